/*
 * The single member Deleted is 0, so an unset value reads as Deleted.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum CardholderStatusOptions
    {
        Deleted
    }
}
