/*
 * Attaches validation, translation and marker attributes to cardholder property names, and holds
 * no logic of its own. Most properties are typed object, so the attributes carry the meaning
 * rather than the values. Standard data annotations set length limits, required fields and
 * database mapping. Custom attributes add conditional-required, value-comparison and date-order
 * checks, and TranslatedName gives a key per property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Entities.Parents;
using RALNONO.Common.Entities.Tools;
using RALNONO.Common.Helpers.Converters;
using RALNONO.Common.Validation.Data;

namespace RALNONO.Common.Entities.MetaData
{
    public class CardholderMetadata
    {
        [MachineField]
        public object ID { get; set; }

        [Downloadable]
        [TranslatedName("APBLevel")]
        public object ActualAntipassbackLevel {get; set; }

        /// <summary>
        /// Limited to 50 characters. It is required only as decided by the property named
        /// CardholderIdNumberRequired, and an empty string does not satisfy the requirement.
        /// </summary>
        [StringLength(50, ErrorMessage = "CardholderNumberMaxLength_50_Exceeded")]
        [RequireWithCondition(ErrorMessage = "CardholderNumberCannotBeEmptyWhenUniqueCardholderNumberIsRequired", OtherPropertyName = "CardholderIdNumberRequired", AllowEmptyStrings = false)]
        [TranslatedName("CardholderIDnumber")]
        public object CardholderIdNumber { get; set; }

        /// <summary>
        /// Unlike most members, it is typed as the concrete child class rather than object.
        /// </summary>
        [ChildsField(typeof(CardholderPersonalDetail), false)]
        [TranslatedName("PersonalDetails")]
        public CardholderPersonalDetail CardholderPersonalDetail { get; set; }

        [TranslatedName("CardholderType")]
        public object CardholderTypeUID { get; set; }

        [Downloadable]
        [TranslatedName("Cards")]
        public object Cards { get; set; }

        [MachineField]
        public object ChDepartment { get; set; }

        [MachineField]
        public object ChLastReader { get; set; }

        [MachineField]
        public object ChSecurityGroup { get; set; }

        [MachineField]
        public object ExtendedStatus { get; set; }
        
        /// <summary>
        /// Limited to 100 characters, with no required rule, unlike LastName.
        /// </summary>
        [StringLength(100, ErrorMessage = "FirstNameMaxLength_100_Exceeded")]
        [TranslatedName("FirstName")]
        public object FirstName { get; set; }

        [TranslatedName("~~~'From Date' Valid")]
        public object FromDateValid { get; set; }

        [Downloadable]
        [TranslatedName("GrantAccessForSupervisor")]
        public object GrantAccessForSupervisor { get; set; }

        /// <summary>
        /// ToDateValid's comparison lists this flag and IsToDateActive as its condition properties,
        /// and both are declared as bool.
        /// </summary>
        [TranslatedName("FromDateActivity")]
        public bool IsFromDateActive { get; set; }

        [Downloadable]
        [TranslatedName("Supervisor")]
        public object IsSupervisor { get; set; }

        [TranslatedName("ToDateActivity")]
        public bool IsToDateActive { get; set; }

        [Downloadable]
        [TranslatedName("AtMotorizedReaderBadgeIsNotReturned")]
        public object KeepCardOnMotorizedReader { get; set; }

        [MachineField]
        public object LastDownloadTime { get; set; }

        /// <summary>
        /// Must be present, non-empty and at most 100 characters.
        /// </summary>
        [Required(ErrorMessage = "LastNameIsRequired", AllowEmptyStrings = false)]
        [StringLength(100, ErrorMessage = "LastNameMaxLength_100_Exceeded")]
        [TranslatedName("LastName")]
        public object LastName { get; set; }

        [MachineField]
        public object LastPassDate { get; set; }

        [MachineField]
        public object LastReaderPassUID { get; set; }

        [Downloadable]
        [TranslatedName("NeedEscort")]
        public object NeedEscort { get; set; }

        [Downloadable]
        [TranslatedName("NoAccessDuringHolidays")]
        public object NoAccessDuringHoliday { get; set; }

        [Downloadable]
        [TranslatedName("WithoutAPB")]
        public object NoAntiPassback { get; set; }

        [Downloadable]
        [TranslatedName("PersonalCrisisLevel")]
        public object PersonalCrisisLevel { get; set; }

        [Downloadable]
        [TranslatedName("PersonalWeeklyProgram")]
        public object PersonalWeeklyProgramUID { get; set; }

        [TranslatedName("Photo")]
        public object Photo { get; set; }
        
        /// <summary>
        /// The length rule sets 4 as both limit and MinimumLength, so "123" fails while an empty
        /// string passes through AllowEmptyString. The next rule then rejects exactly "0000", so
        /// "1234" is accepted and "0000" gets InvalidPinCode.
        /// </summary>
        [CustomStringLength(4, ErrorMessage = "ThePinCodeMustBeComposedOf4DigitsAndDifferentFrom_0000_", MinimumLength = 4, AllowEmptyString = true, AllowFiveStars = true)]
        [StringCompare(StringCompareOptions.IsNotEqual, new string[1] { "0000" }, ErrorMessage = "InvalidPinCode")]
        [Downloadable]
        [TranslatedName("PinCode")]
        public object PinCode { get; set; }

        [Downloadable]
        [TranslatedName("ResetAPBLevelWhenDownload")]
        public object ResetAPBLevelWhenDownload { get; set; }

        /// <summary>
        /// Carries both MachineField and a TranslatedName, unlike the other machine fields.
        /// </summary>
        [Downloadable]
        [MachineField]
        [TranslatedName("MultipleAccessGroup")]
        public object SecurityGroupUID { get; set; }

        [Downloadable]
        [MachineField]
        public object Status { get; set; }

        /// <summary>
        /// Compared against FromDateValid with IsAfter, and the comparison is conditioned on the
        /// two activity flags. Failure reports ToDateMustBeLaterThanFromDate.
        /// </summary>
        [DateCompareFieldValidation(OtherPropertyName = "FromDateValid", CompareOperator = DateCompareOperators.IsAfter, ConditionToComparePropertiesName = new string[2] { "IsFromDateActive", "IsToDateActive" }, ErrorMessage = "ToDateMustBeLaterThanFromDate")]
        [TranslatedName("ToDateValid")]
        public object ToDateValid { get; set; }
        
        [MachineField]
        public object CardsToRemove { get; set; }

        [MachineField]
        public object FromPopup { get; set; }

        #region Machine properties
        [MachineField]
        public object ChReaderFunctionUID { get; set; }

        /// <summary>
        /// Plain bool and int here, unlike the object-typed machine fields beside them.
        /// </summary>
        [MachineField]
        public bool ImportIsAdditionnal { get; set; }

        [MachineField]
        public int ChReaderFunction { get; set; }

        [MachineField]
        public object InsideAreaUID { get; set; }

        [MachineField]
        public object EscortOrSupervisor { get; set; }
        #endregion

        #region Not Mapped
        /// <summary>
        /// NotMapped excludes this flag from database mapping.
        /// </summary>
        [NotMapped]
        public bool IsWrong
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Typed string, like LiftAccessGroupUIDs, rather than object.
        /// </summary>
        [Downloadable]
        [TranslatedName("CardholderDoorAccessGroups")]
        public string AccessGroupUIDs { get; set; }

        [Downloadable]
        [TranslatedName("CardholderLiftAccessGroup")]
        public string LiftAccessGroupUIDs { get; set; }
    }
}
