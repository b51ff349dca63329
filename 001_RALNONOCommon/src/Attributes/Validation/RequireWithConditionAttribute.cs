/*
 * Makes a value required only while a bool property named by OtherPropertyName equals
 * IsOtherPropertyTrue; otherwise any value passes. By default the condition is the other property
 * being true, and empty strings count as present.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace RALNONO.Common.Attributes.Validation
{
    public class RequireWithConditionAttribute : ValidationAttribute
    {
        public RequireWithConditionAttribute()
        {
            this.IsOtherPropertyTrue = true;
            this.AllowEmptyStrings = true;
        }

        public string OtherPropertyName { get; set; }
        public bool IsOtherPropertyTrue { get; set; }
        public bool AllowEmptyStrings { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {

            // Misconfiguration throws instead of failing validation: a missing name, a property
            // not found, or a non-bool value, null included, each raise an exception.
            if (string.IsNullOrEmpty(OtherPropertyName))
            {
                throw new NotSupportedException("OtherPropertyName Can't be empty");
            }

            PropertyInfo property = validationContext.ObjectInstance.GetType().GetProperty(OtherPropertyName);
            if (property == null)
            {
                throw new ApplicationException("other property is not found");
            }
            object propValue = property.GetValue(validationContext.ObjectInstance, null);
            if (!(propValue is bool))
            {
                throw new NotSupportedException("other property value type must be bool");
            }

            bool isValid;

            bool objValue = (bool)propValue;
            // Example: with IsOtherPropertyTrue false and the other property false, the value is
            // checked; with the other property true, it passes unchecked.
            if (this.IsOtherPropertyTrue && objValue)
            {
                isValid = CheckValue(value);
            }
            else if (!this.IsOtherPropertyTrue && !objValue)
            {
                isValid = CheckValue(value);
            }
            else
            {
                isValid = true;
            }

            if (isValid)
            {
                return ValidationResult.Success;
            }

            return new ValidationResult(this.ErrorMessage);
        }

        /// <summary>
        /// Null always fails; an empty string fails only when AllowEmptyStrings is false; any other
        /// value passes.
        /// </summary>
        private bool CheckValue(object value)
        {
            if (value == null)
            {
                return false;
            }

            if (value is string && !this.AllowEmptyStrings)
            {
                return !string.IsNullOrEmpty(value.ToString());
            }

            return true;
        }
    }
}
