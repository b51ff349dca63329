/*
 * Two-value enum whose default, value 0, is InProgress, not None.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum SiteUpdateStatus
    {
        InProgress,
        None
    }
}
