/*
 * Holds one schedule value, MagShouldBeDownloadedImmediately, which equals the default, 0.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum ScheduleMagType
    {
        MagShouldBeDownloadedImmediately
    }
}
