/*
 * A visit's two states; an unset value defaults to Completed, the first member.
 */
namespace RALNONO.Common.Entities
{
    public enum VisitStatus
    {
        Completed,
        Started
    }
}
