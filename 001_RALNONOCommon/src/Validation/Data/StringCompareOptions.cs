/*
 * Defines two string conditions: not equal, or not starting with a given value.
 */
namespace RALNONO.Common.Validation.Data
{
    public enum StringCompareOptions { IsNotEqual, DoesNotStartWith}
}
