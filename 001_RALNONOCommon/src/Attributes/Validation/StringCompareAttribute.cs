/*
 * Depending on the option, rejects a string that equals, or starts with, any comparer given to the
 * constructor; any other option accepts every string. Non-string values, null included, throw
 * NotSupportedException.
 */
using RALNONO.Common.Validation.Data;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace RALNONO.Common.Attributes.Validation
{
    public class StringCompareAttribute : ValidationAttribute
    {
        private string[] _comparers;
        private StringCompareOptions _compareOption;

        public StringCompareAttribute(StringCompareOptions option, params string[] comparers)
        {
            _compareOption = option;

            _comparers = comparers;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (!(value is string))
            {
                throw new NotSupportedException("Not supported for not string values");
            }

            string valueStr = value as string;

            if (_compareOption == StringCompareOptions.IsNotEqual)
            {
                // Equality here is exact and case-sensitive.
                if (_comparers.Any(c => c == valueStr))
                {
                    return new ValidationResult(ErrorMessage);
                }
                else
                {
                    return ValidationResult.Success;
                }
            }

            if (_compareOption == StringCompareOptions.DoesNotStartWith)
            {
                // Example: comparers "A" and "B" reject "Apple" but accept "apple"; StartsWith
                // with one argument compares by the current culture, and an empty comparer matches
                // every value.
                if (_comparers.Any(c => valueStr.StartsWith(c)))
                {
                    return new ValidationResult(ErrorMessage);
                }
            }

            return ValidationResult.Success;
        }
    }
}
