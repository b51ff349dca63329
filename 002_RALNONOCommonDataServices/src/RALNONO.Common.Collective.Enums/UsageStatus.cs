namespace RALNONO.Common.Collective.Enums
{
    public enum UsageStatus
    {
        Active,
        Pending
    }
}
