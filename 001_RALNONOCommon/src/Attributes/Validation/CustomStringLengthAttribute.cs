/*
 * Adds two exemptions to the maximum-length check: a null or empty value passes when
 * AllowEmptyString is set, and exactly "*****" passes when AllowFiveStars is set; all else goes to
 * the base check.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    public class CustomStringLengthAttribute : StringLengthAttribute
    {
        public CustomStringLengthAttribute(int maximumLength)
            : base(maximumLength)
        {
        }

        public bool AllowEmptyString { get; set; }

        public bool AllowFiveStars { get; set; }

        public override bool IsValid(object value)
        {
            if ((AllowEmptyString && (value == null || value.ToString() == string.Empty)) || (value?.ToString() == "*****" && AllowFiveStars))
            {
                return true;
            }

            return base.IsValid(value);
        }
    }
}
