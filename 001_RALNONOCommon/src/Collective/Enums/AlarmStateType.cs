/*
 * Two alarm states, numbered 0 and 1 in declaration order, so reordering the members changes their
 * values.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum AlarmStateType
    {
        Acknowledged,
        Confirmed
    }
}
