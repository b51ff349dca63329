/*
 * Date comparison operators with explicit values 0 to 3, IsAfter being the default.
 */
using System.ComponentModel.DataAnnotations;

namespace RALNONO.Common.Attributes.Validation
{
    public enum DateCompareOperators
    {
        IsAfter = 0,
        IsBefore = 1,
        IsEquel = 2,
        IsBetween = 3,
    }
}
