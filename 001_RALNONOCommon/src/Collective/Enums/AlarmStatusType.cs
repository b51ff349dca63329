/*
 * Three alarm statuses, numbered 0 to 2 in declaration order; inserting a member shifts the values
 * after it.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum AlarmStatusType
    {
        StatusAcknowledged,
        StatusNormal,
        StatusRestored
    }
}
