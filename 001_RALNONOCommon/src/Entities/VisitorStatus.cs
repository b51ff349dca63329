/*
 * A visitor's single state, Expected, which is also the enum's default.
 */
namespace RALNONO.Common.Entities
{
    public enum VisitorStatus
    {
        Expected
    }
}
