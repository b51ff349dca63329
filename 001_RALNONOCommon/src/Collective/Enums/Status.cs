namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The state that a controller's (and a cardholder's) Status byte holds.</summary>
    public enum Status : byte
    {
        Available,
        Active,
        Pending,
        UpdateFailed,
        Deactivated,
        Disconnected,
        Valid
    }
}
