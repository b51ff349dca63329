namespace RALNONO.Common.Collective.Enums
{
    /// <summary>A controller's Status byte when it is in use or still waiting to be set up.</summary>
    public static class UsageStatus
    {
        public const byte Active = (byte)Status.Active;
        public const byte Pending = (byte)Status.Pending;
    }
}
