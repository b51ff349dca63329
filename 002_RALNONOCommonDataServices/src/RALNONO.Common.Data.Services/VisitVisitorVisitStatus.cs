namespace RALNONO.Common.Data.Services
{
    public enum VisitVisitorVisitStatus
    {
        NotScheduled,
        VisitCompleted
    }
}
