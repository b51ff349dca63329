/*
 * Declares DelayType with one member, ForInput, whose underlying value is zero.
 */
namespace RALNONO.Common.Dal.DatabaseTypes
{
    public enum DelayType
    {
        ForInput
    }
}
