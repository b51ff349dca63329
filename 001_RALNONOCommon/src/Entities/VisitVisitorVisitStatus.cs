/*
 * A visitor's two visit states; an unset value defaults to NotScheduled.
 */
namespace RALNONO.Common.Entities
{
    public enum VisitVisitorVisitStatus
    {
        NotScheduled,
        VisitCompleted
    }
}
