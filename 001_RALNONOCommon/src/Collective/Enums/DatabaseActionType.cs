/*
 * The single member Deleting is 0, so an unset value reads as Deleting.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum DatabaseActionType
    {
        Deleting
    }
}
