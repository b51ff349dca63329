using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace RALNONO.Server.API.Interface.Validation
{
    /// <summary>
    ///     Date Compare to Date Field,  current field must be later or equal to other
    /// </summary>
    public class DateCompareFieldValidationAttribute : ValidationAttribute
    {
        public string OtherPropertyName { get; set; }

        public string SecondPropertyName { get; set; }

        /// <summary>
        /// The value is cast straight to DateTime, so the attribute only fits DateTime or DateTime?
        /// properties; a null value passes without looking at the other property.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }

            var currentValue = (DateTime) value;
            // GetProperty returns null when OtherPropertyName does not name a public property, and
            // the following GetValue call then throws instead of failing validation.
            var property = validationContext.ObjectInstance.GetType().GetProperty(OtherPropertyName);

            //get the date Instance value
            var otherDateValue = property.GetValue(validationContext.ObjectInstance);

            //if toDate value set then compare with FromDate else not validated
            if (otherDateValue != null)
            {
                // validate date field
                if (currentValue < (DateTime) otherDateValue)
                    return new ValidationResult(ErrorMessage);
            }

            // Equal dates pass, because only a strictly earlier value is rejected. For example, 1
            // March against 1 March is valid, while 28 February against 1 March fails.
            return ValidationResult.Success;
        }
    }
}
