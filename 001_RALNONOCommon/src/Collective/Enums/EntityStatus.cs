namespace RALNONO.Common.Collective.Enums
{
    /// <summary>Whether an entity such as a controller is in use.</summary>
    public enum EntityStatus
    {
        Inactive,
        Active
    }
}
