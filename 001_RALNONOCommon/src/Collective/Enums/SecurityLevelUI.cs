namespace RALNONO.Common.Collective.Enums
{
    /// <summary>A profile's access to a part of the user interface (numbers as 005's API_UserAccess gives them).</summary>
    public enum SecurityLevelUI : byte
    {
        None = 0,
        Read = 1,
        ReadWrite = 2
    }
}
