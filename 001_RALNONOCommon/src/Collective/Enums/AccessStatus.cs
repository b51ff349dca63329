namespace RALNONO.Common.Collective.Enums
{
    /// <summary>Whether a card gives access.</summary>
    public enum AccessStatus : byte
    {
        Invalid,
        Valid
    }
}
