/*
 * Two actions, numbered 0 and 1; the default value is Invalidate.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum VisitorInvalidateActionType
    {
        Invalidate,
        SetAsFreeCard
    }
}
