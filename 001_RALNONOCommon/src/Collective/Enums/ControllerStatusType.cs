/*
 * Activating is 0, InActive 1 and Unknown 2, so unset values read as Activating.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum ControllerStatusType
    {
        Activating,
        InActive,
        Unknown
    }
}
