/*
 * Four kinds of area tree change, numbered 0 to 3 in declaration order, with no explicit values.
 */
namespace RALNONO.Common.Collective.Enums
{
    public enum AreaTreeChangeType
    {
        Add,
        Edit,
        Relocate,
        Remove
    }
}
