/*
 * Four options numbered 0 to 3 in order; the default is Deleted.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum StatusOption
    {
        Deleted,
        Disabled,
        Entered,
        Removed
    }
}
