using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace RALNONO.Server.API.Interface.Validation
{
    /// <summary>
    ///     Unless Validation
    /// </summary>
    public class RequireWithConditionAttribute : ValidationAttribute
    {
        /// <summary>
        /// By default the value is required when the other property is true, and an empty string
        /// counts as a supplied value.
        /// </summary>
        public RequireWithConditionAttribute()
        {
            IsOtherPropertyTrue = true;
            AllowEmptyStrings = true;
        }

        /// <summary>
        ///     The other property name that will be use
        /// </summary>
        public string OtherPropertyName { get; set; }

        /// <summary>
        ///     Indicate which value of the other property makes this value required
        /// </summary>
        public bool IsOtherPropertyTrue { get; set; }

        /// <summary>
        ///     Indicate wether allow empty strings or not
        /// </summary>
        public bool AllowEmptyStrings { get; set; }

        /// <summary>
        ///     Override of IsValid
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // A missing or unknown other property, or one that is not a bool, is a
            // misconfiguration of the attribute. It throws instead of producing a validation
            // error.
            if (string.IsNullOrEmpty(OtherPropertyName))
            {
                throw new NotSupportedException("OtherPropertyName Can't be empty");
            }

            // get the other property value
            var propertyInfo = validationContext.ObjectInstance.GetType().GetProperty(OtherPropertyName);
            if (propertyInfo == null)
            {
                throw new ApplicationException("other property is not found");
            }

            var otherPropertyValue = propertyInfo.GetValue(validationContext.ObjectInstance, null);
            // A null bool? fails this check as well, so the other property must hold an actual
            // bool value when validation runs.
            if (!(otherPropertyValue is bool))
            {
                throw new NotSupportedException("other property value type must be bool");
            }

            // The value is checked only when the other property equals IsOtherPropertyTrue; every
            // other combination passes.
            var isValid = true;
            var propValue = (bool) otherPropertyValue;
            // if other property is true
            if (IsOtherPropertyTrue && propValue)
                isValid = CheckValue(value);

                // if other property is false
            else if (!IsOtherPropertyTrue && !propValue)
                isValid = CheckValue(value);

                // else other property is not the specifed value
            else
                isValid = true;

            return isValid
                ? ValidationResult.Success
                : new ValidationResult(ErrorMessage);
        }

        /// <summary>
        /// Null always fails. Empty strings fail only when AllowEmptyStrings is false, and any
        /// other non-null value passes.
        /// </summary>
        private bool CheckValue(object value)
        {
            // value is null then return false
            if (value == null)
            {
                return false;
            }

            // if string 
            if (value is string && !AllowEmptyStrings)
            {
                return !string.IsNullOrEmpty(value.ToString());
            }

            return true;
        }
    }
}
