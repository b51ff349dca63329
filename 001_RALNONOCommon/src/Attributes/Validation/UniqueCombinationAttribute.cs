/*
 * Checks that a value is unique together with another property of the same object by delegating to
 * a predicate registered under ComparerKey in a static table. Predicates must be registered with
 * AddPredicate before validation; an unregistered key makes every value pass.
 */
using RALNONO.Common.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    public class UniqueCombinationAttribute : ValidationAttribute
    {
        /// <summary>
        /// Shared by every instance and keyed by comparer name; a later registration under the same
        /// name replaces the earlier one.
        /// </summary>
        private static readonly Dictionary<string, Predicate<ValidationData>> _dictionary = new Dictionary<string, Predicate<ValidationData>>();

        public UniqueCombinationAttribute(string comparerKey, string combinedProperty, string uniqueIdentifier, bool withOwnerSite = false)
        {
            ComparerKey = comparerKey;
            CombinedProperty = combinedProperty;
            UniqueIdentifier = uniqueIdentifier;
            WithOwnerSite = withOwnerSite;
        }

        public bool WithOwnerSite { get; set; }

        public string CombinedProperty { get; set; }

        public string SecondCombinedProperty { get; set; }

        public string UniqueIdentifier { get; set; }

        public string ComparerKey { get; set; }

        public static void AddPredicate(string name, Predicate<ValidationData> predicate)
        {
            if (_dictionary.ContainsKey(name))
            {
                _dictionary.Remove(name);
            }
            _dictionary.Add(name, predicate);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (!_dictionary.ContainsKey(ComparerKey))
            {
                return ValidationResult.Success;
            }
            // CombinedProperty and UniqueIdentifier must name existing properties, and the
            // identifier must hold a Guid, or this throws.
            object combinedValue = validationContext.ObjectInstance.GetType().GetProperty(CombinedProperty).GetValue(validationContext.ObjectInstance, null);
            object uniqueKey = validationContext.ObjectInstance.GetType().GetProperty(UniqueIdentifier).GetValue(validationContext.ObjectInstance, null);
            var data = new ValidationData { ValidatedData = value, CombinedValue = combinedValue, UID = (Guid)uniqueKey };
            // ThirdValue is assigned only when SecondCombinedProperty is set.
            if (!string.IsNullOrEmpty(SecondCombinedProperty))
            {
                object thirdValue = validationContext.ObjectInstance.GetType().GetProperty(SecondCombinedProperty).GetValue(validationContext.ObjectInstance, null);
                data.ThirdValue = thirdValue;
            }

            // A true result from the predicate means the combination is unique.
            bool result = _dictionary[ComparerKey].Invoke(data);

            if (result)
            {
                return ValidationResult.Success;
            }

            // The default message is the key followed by #@#, the validated member name, #@# and
            // CombinedProperty; ErrorMessage replaces it when set. Both member names are attached
            // to the result.
            string errorMessage = "TheCombinationOf_0_And_1_IsNotUnique#@#" + validationContext.MemberName + "#@#" + CombinedProperty;
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                errorMessage = ErrorMessage;
            }

            return new ValidationResult(errorMessage, new[] { validationContext.MemberName, CombinedProperty });
        }
    }
}
