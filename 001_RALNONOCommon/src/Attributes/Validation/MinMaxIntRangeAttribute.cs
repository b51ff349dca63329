/*
 * Checks an int against lower and upper bounds read from other properties of the same object; each
 * bound applies only when its property name is set and its value is not null. A null value passes.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace RALNONO.Common.Attributes.Validation
{
    public class MinMaxIntRangeAttribute : ValidationAttribute
    {
        public string MaxPropertyName { get; set; }
        public string MinPropertyName { get; set; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
                return ValidationResult.Success;

            int val = (int)value;
            int? min = GetValueFrom(MinPropertyName, validationContext.ObjectInstance);
            int? max = GetValueFrom(MaxPropertyName, validationContext.ObjectInstance);

            // With both bounds present, a value outside either gets the combined message; for
            // example min 1, max 10 and value 12 give ValueMustBeBetween_0_And_1_#@#1#@#10. The
            // single-bound messages below are reached only when one bound is missing.
            if (min.HasValue && max.HasValue)
            {
                if (val > max.Value || val < min.Value)
                {
                    return new ValidationResult("ValueMustBeBetween_0_And_1_#@#" + min.Value + "#@#" + max.Value);
                }
            }

            if (min.HasValue)
            {
                if (val < min.Value)
                {
                    return new ValidationResult("ValueMustBeGreaterThan_0_#@#" + min.Value);
                }
            }

            if (max.HasValue)
            {
                if (val > max.Value)
                {
                    return new ValidationResult("ValueMustBeSmallerThan_0_#@#" + max.Value);
                }
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// An empty name means no bound; a name not found on the object throws, and a non-int value
        /// fails the cast.
        /// </summary>
        private int? GetValueFrom(string prop, object obj)
        {
            if (string.IsNullOrEmpty(prop))
            {
                return null;
            }

            PropertyInfo info = obj.GetType().GetProperty(prop);

            object value = info.GetValue(obj);

            if (value == null)
            {
                return null;
            }

            return (int)value;
        }
    }
}
