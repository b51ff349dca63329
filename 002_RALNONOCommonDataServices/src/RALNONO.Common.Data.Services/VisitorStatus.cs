namespace RALNONO.Common.Data.Services
{
    public enum VisitorStatus
    {
        Expected
    }
}
