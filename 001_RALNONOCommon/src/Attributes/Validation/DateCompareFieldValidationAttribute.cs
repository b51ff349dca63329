/*
 * Validates a DateTime property against another date property of the same object, chosen by
 * OtherPropertyName and CompareOperator. Bool properties listed in
 * ConditionToComparePropertiesName can switch the check off, and IsBetween also bounds the value
 * from above with SecondPropertyName.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace RALNONO.Common.Attributes.Validation
{
    public class DateCompareFieldValidationAttribute : ValidationAttribute
    {
        public DateCompareOperators CompareOperator { get; set; }
        public string[] ConditionToComparePropertiesName { get; set; }
        public string OtherPropertyName { get; set; }
        public string SecondPropertyName { get; set; }

        /// <summary>
        /// A null value passes; otherwise it must be a DateTime, and OtherPropertyName must name a
        /// readable property, because it is read before any condition is checked.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
                return ValidationResult.Success;

            DateTime val = (DateTime)value;

            PropertyInfo otherPropertyInfo = validationContext.ObjectInstance.GetType().GetProperty(this.OtherPropertyName);
            object otherPropertyValue = otherPropertyInfo.GetValue(validationContext.ObjectInstance);

            // Any listed condition property holding false skips the whole comparison; null
            // conditions are ignored, and every non-null one must be a bool.
            if (ConditionToComparePropertiesName != null)
            {
                foreach (var propertyName in ConditionToComparePropertiesName)
                {
                    PropertyInfo propertyInfo = validationContext.ObjectInstance.GetType().GetProperty(propertyName);
                    object result = propertyInfo.GetValue(validationContext.ObjectInstance);
                    if (result != null)
                    {
                        // If false return because there is no need to 
                        if (!(bool)result)
                        {
                            return ValidationResult.Success;
                        }
                    }
                }
            }

            // A missing other date skips IsAfter and IsBefore, but IsBetween still checks the
            // upper bound.
            if (otherPropertyValue == null && CompareOperator != DateCompareOperators.IsBetween)
                return ValidationResult.Success;

            switch (this.CompareOperator)
            {
                // Equal dates pass both IsAfter and IsBefore; only a strictly earlier or strictly
                // later value fails.
                case DateCompareOperators.IsAfter:
                    if (val < (DateTime)otherPropertyValue)
                    {
                        return new ValidationResult(ErrorMessage);
                    }
                    break;
                case DateCompareOperators.IsBefore:
                    if (val > (DateTime)otherPropertyValue)
                    {
                        return new ValidationResult(ErrorMessage);
                    }
                    break;
                // IsEquel performs no comparison, so it always passes.
                case DateCompareOperators.IsEquel:
                    break;
                // Example: with the other date as lower bound and the second as upper bound, a
                // value after the upper bound returns the key TheDateMustBeEarlierThan_0_ followed
                // by #@# and that bound; the upper bound is checked before the lower one.
                case DateCompareOperators.IsBetween:
                    PropertyInfo secondPropertyInfo = validationContext.ObjectInstance.GetType().GetProperty(this.SecondPropertyName);
                    object secondPropertyValue = secondPropertyInfo.GetValue(validationContext.ObjectInstance);
                    if (secondPropertyValue != null)
                    {
                        if (val > (DateTime)secondPropertyValue)
                        {
                            return new ValidationResult("TheDateMustBeEarlierThan_0_#@#" + secondPropertyValue);
                        }
                    }
                    if (otherPropertyValue != null)
                    {
                        if (val < (DateTime)otherPropertyValue)
                        {
                            return new ValidationResult("TheDateMustBeLaterThan_0_#@#" + otherPropertyValue);
                        }
                    }
                    break;
            }
            return ValidationResult.Success;
        }
    }
}
