namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The latest action seen on an input.</summary>
    public enum ActionType : byte
    {
        Activated,
        Inactivated
    }
}
