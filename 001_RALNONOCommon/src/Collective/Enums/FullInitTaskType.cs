/*
 * Seven members, numbered 0 to 6 in alphabetical order, with Auto as the default; inserting one
 * shifts later values.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum FullInitTaskType
    {
        Auto,
        FinalizeAfterHwdFwdOperation,
        FromSupervision,
        FromUser,
        Manual,
        Reconnection,
        UpdateAll
    }
}
