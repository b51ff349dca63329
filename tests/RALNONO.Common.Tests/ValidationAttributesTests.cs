// Rules of 001's validation attributes, checked the way the entities are validated (DataAnnotations' Validator).
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Validation;
using RALNONO.Common.Validation.Data;
using Xunit;
using UniqueEntity = RALNONO.Common.Collective.Interfaces.IUniqueEntity;
using Entity = RALNONO.Common.Collective.Interfaces.IEntity;

namespace RALNONO.Common.Tests
{
    public class ValidationAttributesTests
    {
        /// <summary>
        /// Runs the validation attributes on the instance's properties and collects the failures;
        /// an empty list means the instance passed.
        /// </summary>
        private static List<ValidationResult> Validate(object instance)
        {
            var results = new List<ValidationResult>();
            // The final true makes the Validator check every property attribute, not only
            // [Required], without which the custom attributes here would not run; the returned
            // bool is ignored because the list carries the outcome.
            Validator.TryValidateObject(instance, new ValidationContext(instance), results, true);
            return results;
        }

        /// <summary>
        /// Min and Max are nullable so a test can leave either bound out; the attribute reads them
        /// through the property names it is given.
        /// </summary>
        private class Ranged
        {
            [MinMaxIntRange(MinPropertyName = nameof(Min), MaxPropertyName = nameof(Max))]
            public int Value { get; set; }
            public int? Min { get; set; }
            public int? Max { get; set; }
        }

        [Fact]
        public void MinMaxIntRange_GivesTheBetweenMessageWithBothBounds_AndTheOneSidedOneWithOneBound()
        {
            // The message is a resource key followed by each bound after a "#@#" separator: Value
            // 5 with Min 10 and Max 20 gives the between key plus "#@#10#@#20", and one bound
            // gives the one-sided key with that bound alone.
            Assert.Equal("ValueMustBeBetween_0_And_1_#@#10#@#20", Validate(new Ranged { Value = 5, Min = 10, Max = 20 }).Single().ErrorMessage);
            Assert.Equal("ValueMustBeGreaterThan_0_#@#10", Validate(new Ranged { Value = 5, Min = 10 }).Single().ErrorMessage);
            Assert.Equal("ValueMustBeSmallerThan_0_#@#20", Validate(new Ranged { Value = 25, Max = 20 }).Single().ErrorMessage);
            // The bounds are inclusive: Value 20 with Max 20 passes.
            Assert.Empty(Validate(new Ranged { Value = 20, Min = 10, Max = 20 }));
            // With neither bound set no range applies, so even 1000 passes.
            Assert.Empty(Validate(new Ranged { Value = 1000 }));
        }

        private class Period
        {
            public DateTime? From { get; set; }

            [DateCompareFieldValidation(OtherPropertyName = nameof(From), CompareOperator = DateCompareOperators.IsAfter, ConditionToComparePropertiesName = new[] { nameof(Checked) }, ErrorMessage = "ToBeforeFrom")]
            public DateTime? To { get; set; }

            public bool? Checked { get; set; }
        }

        [Fact]
        public void DateCompare_IsAfter_RefusesAnEarlierDate_AcceptsAnEqualOne_AndSkipsWhenTheConditionIsFalse()
        {
            var from = new DateTime(2020, 1, 10);
            // Checked is left null here and the comparison still runs; only an explicit false, as
            // in the case below, switches the rule off.
            Assert.Equal("ToBeforeFrom", Validate(new Period { From = from, To = from.AddDays(-1) }).Single().ErrorMessage);
            // IsAfter accepts an equal date, so in effect To must be on or after From.
            Assert.Empty(Validate(new Period { From = from, To = from }));
            Assert.Empty(Validate(new Period { From = from, To = from.AddDays(-1), Checked = false }));
            // With From missing there is nothing to compare against and To passes.
            Assert.Empty(Validate(new Period { To = from }));
        }

        private class Conditional
        {
            public bool IsVisitor { get; set; }

            /// <summary>
            /// AllowEmptyStrings = false makes an empty Host count as missing while IsVisitor is
            /// true.
            /// </summary>
            [RequireWithCondition(OtherPropertyName = nameof(IsVisitor), AllowEmptyStrings = false, ErrorMessage = "HostRequired")]
            public string Host { get; set; }
        }

        [Fact]
        public void RequireWithCondition_RequiresTheValueOnlyWhileTheOtherPropertyIsTrue()
        {
            Assert.Equal("HostRequired", Validate(new Conditional { IsVisitor = true, Host = "" }).Single().ErrorMessage);
            Assert.Empty(Validate(new Conditional { IsVisitor = true, Host = "Dana" }));
            // With IsVisitor false, a null Host passes.
            Assert.Empty(Validate(new Conditional { IsVisitor = false }));
        }

        private class Named
        {
            [StringCompare(StringCompareOptions.IsNotEqual, "<None>", ErrorMessage = "Reserved")]
            public string Name { get; set; }

            /// <summary>
            /// Code starts as "A" so a test that sets only Name gets a single result, coming from
            /// Name.
            /// </summary>
            [StringCompare(StringCompareOptions.DoesNotStartWith, "~", ErrorMessage = "BadStart")]
            public string Code { get; set; } = "A";
        }

        [Fact]
        public void StringCompare_RefusesAnEqualValue_OrAValueThatStartsWithAComparer()
        {
            Assert.Equal("Reserved", Validate(new Named { Name = "<None>" }).Single().ErrorMessage);
            Assert.Equal("BadStart", Validate(new Named { Name = "x", Code = "~x" }).Single().ErrorMessage);
            // Text that merely contains the reserved value, or has "~" anywhere but first, passes;
            // only an exact match and a leading "~" fail.
            Assert.Empty(Validate(new Named { Name = "<None>x", Code = "x~" }));
        }

        [Fact]
        public void NotAllowedCardCode_RefusesTheReservedCodesWhateverTheirLeadingZerosAndCase()
        {
            // IsValid is called directly here, without a validation context or a model class.
            var attribute = new NotAllowedCardCode();
            Assert.False(attribute.IsValid("00ffffff"));
            Assert.False(attribute.IsValid("25565535"));
            Assert.True(attribute.IsValid("FFFFFE"));
            // A null code passes this attribute.
            Assert.True(attribute.IsValid(null));
        }

        [Fact]
        public void CustomStringLength_LetsFiveStarsAndEmptyPassOnlyWhenAllowed()
        {
            // With length 3, "abcd" fails at four characters, and "*****" at five passes only when
            // AllowFiveStars is set.
            Assert.True(new CustomStringLengthAttribute(3) { AllowFiveStars = true }.IsValid("*****"));
            Assert.False(new CustomStringLengthAttribute(3).IsValid("*****"));
            Assert.True(new CustomStringLengthAttribute(3) { AllowEmptyString = true }.IsValid(""));
            Assert.False(new CustomStringLengthAttribute(3).IsValid("abcd"));
        }

        [Fact]
        public void Email_AcceptsNamesAndIpDomains_AndRefusesAMissingTopLevel()
        {
            var email = new EmailAttribute();
            // A dotted local part and an IPv4 domain pass; doubled dots and a domain without a
            // dot, such as localhost, fail.
            Assert.True(email.IsValid("first.last@example.com"));
            Assert.True(email.IsValid("ops@10.0.0.1"));
            Assert.False(email.IsValid("first..last@example.com"));
            Assert.False(email.IsValid("someone@localhost"));
        }

        private class Door : Entity, UniqueEntity
        {
            public Guid UID { get; set; }

            [UniqueName("DoorNameComparerForTests", ErrorMessage = "NameMustBeUnique")]
            public string Name { get; set; }

            public Guid GetUID() => UID;
        }

        private class DoorNames : INamesCheckable
        {
            public readonly Dictionary<Guid, string> Names = new Dictionary<Guid, string>();
            /// <summary>
            /// Returns every stored name except the one under detectUID, so an entity checked under
            /// its own UID never clashes with itself.
            /// </summary>
            public List<string> GetAllNames(Guid detectUID) => Names.Where(p => p.Key != detectUID).Select(p => p.Value).ToList();
        }

        [Fact]
        public void UniqueName_RefusesANameThatAnotherEntityHolds_IgnoringCase_ButNotItsOwn()
        {
            var names = new DoorNames();
            var existing = Guid.NewGuid();
            names.Names[existing] = "Main Door";
            // AddRepository is static, so this registration outlives the test; the key is specific
            // to these tests and must match the one in the attribute.
            UniqueNameAttribute.AddRepository("DoorNameComparerForTests", names);

            // "MAIN door" clashes with the stored "Main Door", so the name comparison ignores
            // case.
            Assert.Equal("NameMustBeUnique", Validate(new Door { UID = Guid.NewGuid(), Name = "MAIN door" }).Single().ErrorMessage);
            // The same name under the UID that holds it passes, because GetAllNames leaves that
            // entry out.
            Assert.Empty(Validate(new Door { UID = existing, Name = "Main Door" }));
            Assert.Empty(Validate(new Door { UID = Guid.NewGuid(), Name = "Side Door" }));
        }

        private class Badge
        {
            public Guid UID { get; set; }
            public int Facility { get; set; }

            [UniqueCombination("BadgeCodeComparerForTests", nameof(Facility), nameof(UID), ErrorMessage = "CodeTaken")]
            public string Code { get; set; }
        }

        [Fact]
        public void UniqueCombination_HandsTheValueItsCombinedValueAndUidToThePredicate()
        {
            ValidationData seen = null;
            // The predicate records the ValidationData it receives and returns false, meaning
            // taken, only for code "12" combined with value 7.
            UniqueCombinationAttribute.AddPredicate("BadgeCodeComparerForTests", d => { seen = d; return !(d.ValidatedData as string == "12" && (int)d.CombinedValue == 7); });
            var uid = Guid.NewGuid();

            // The attribute names Facility as the combined value and UID as the identity, so code
            // 12 at facility 7 is refused and the predicate sees this badge's UID.
            Assert.Equal("CodeTaken", Validate(new Badge { UID = uid, Facility = 7, Code = "12" }).Single().ErrorMessage);
            Assert.Equal(uid, seen.UID);
            // The same code at facility 8 passes, so uniqueness holds per combination, not per
            // code.
            Assert.Empty(Validate(new Badge { UID = uid, Facility = 8, Code = "12" }));
        }
    }
}
