/*
 * Declares the display-name keys and the length and format limits for the cardholder's contact and
 * personal fields. Most fields pair a TranslatedName with a StringLength cap. StringLength passes
 * null, so every field here may be left empty: none of them is Required.
 * CalculatedPlateInternalCode and DefaultBPTemplate are MachineField members and have no
 * TranslatedName.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.Validation;
    using RALNONO.Common.Entities.Tools;
    using System.ComponentModel.DataAnnotations;

    public class CardholderPersonalDetailsMetadata
    {
        /// <summary>
        /// The limit is inclusive: 15 characters pass, and 16 characters fail with
        /// OfficePhoneNumberMax_LengthIs15.
        /// </summary>
        [Attributes.PropertyData.TranslatedName("OfficePhone")]
        [StringLength(15, ErrorMessage = "OfficePhoneNumberMax_LengthIs15")]
        public object OfficePhone { get; set; }

        [Attributes.PropertyData.TranslatedName("CityOrDistrict")]
        [StringLength(50, ErrorMessage = "CityNameMaxLength_50_Exceeded")]
        public object CityOrDistrict { get; set; }

        [Attributes.PropertyData.TranslatedName("StreetOrApartment")]
        [StringLength(80, ErrorMessage = "StreetNameOrAppartmentNumberIsTooLong")]
        public object StreetOrApartment { get; set; }

        [Attributes.PropertyData.TranslatedName("PostCode")]
        [StringLength(15, ErrorMessage = "PostCodeLengthIsTooLong")]
        public object PostCode { get; set; }

        [Attributes.PropertyData.TranslatedName("PrivatePhoneOrFax")]
        [StringLength(15, ErrorMessage = "PersonalPhoneNumberMax_LengthIs15")]
        public object PrivatePhoneOrFax { get; set; }

        /// <summary>
        /// The property name CarRegistrationNum differs from its translated name key, CarNumber.
        /// </summary>
        [Attributes.PropertyData.TranslatedName("CarNumber")]
        [StringLength(25, ErrorMessage = "CarRegistrationNumberIsTooLong")]
        public object CarRegistrationNum { get; set; }

        /// <summary>
        /// Carries only MachineField, so no length or format rule applies to this value.
        /// </summary>
        [MachineField]
        public object  CalculatedPlateInternalCode { get; set; }

        [Attributes.PropertyData.TranslatedName("Company")]
        [StringLength(50, ErrorMessage = "CompanyNameMaxLength_50_Exceeded")]
        public object Company { get; set; }

        [Attributes.PropertyData.TranslatedName("IDNumber")]
        [StringLength(50, ErrorMessage = "IDTextMaxLength_50_Exceeded")]
        public object IDFreeText { get; set; }

        /// <summary>
        /// This StringLength has no ErrorMessage, so a value longer than 100 characters gets the
        /// framework's default length message instead of a named key.
        /// </summary>
        [MachineField]
        [StringLength(100)]
        public object DefaultBPTemplate { get; set; }

        /// <summary>
        /// Two independent checks apply: the project's Email format attribute and a 50-character
        /// cap, so a well-formed 51-character address still fails.
        /// </summary>
        [Attributes.PropertyData.TranslatedName("Email")]
        [Email(ErrorMessage = "EmailIsNotInValidFormat")]
        [StringLength(50, ErrorMessage = "EmailMaxLength_50_Exceeded")]
        public object Email { get; set; }

        /// <summary>
        /// Has only a translated name, so Mobile has no length or format limit.
        /// </summary>
        [Attributes.PropertyData.TranslatedName("Mobile")]
        public object Mobile { get; set; }

    }
}
