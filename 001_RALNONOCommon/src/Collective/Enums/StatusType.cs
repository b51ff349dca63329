namespace RALNONO.Common.Collective.Enums
{
    /// <summary>How a controller that answers is running: alone or online with the server.</summary>
    public enum StatusType : byte
    {
        Standalone,
        Online
    }
}
