namespace RALNONO.Common.Collective.Enums
{
    public enum HardwareTypeId
    {
        LineFeed
    }
}
