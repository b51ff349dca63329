/*
 * Six kinds of alarm zone job, numbered 0 to 5 as declared, so a new member belongs at the end.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum AlarmZoneJobType
    {
        ArmDisarm,
        Delete,
        Download,
        Initialize,
        Insert,
        Update
    }
}
