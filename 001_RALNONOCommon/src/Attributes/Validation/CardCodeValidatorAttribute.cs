using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    /// <summary>
    /// Carries the comparer key and property names for card-code checks; IsValid adds no check of
    /// its own.
    /// </summary>
    public class CardCodeValidatorAttribute : ValidationAttribute
    {
        public CardCodeValidatorAttribute(string comparerKey, string combinedProperty, string uniqueIdentifier)
        {
            ComparerKey = comparerKey;
            CombinedProperty = combinedProperty;
            UniqueIdentifier = uniqueIdentifier;
        }

        public string CombinedProperty { get; set; }

        public string ComparerKey { get; set; }

        public string SecondCombinedProperty { get; set; }

        public string UniqueIdentifier { get; set; }

        /// <summary>
        /// Always reports success, so this attribute alone imposes no rule
        /// on the value.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            return ValidationResult.Success;
        }
    }
}
