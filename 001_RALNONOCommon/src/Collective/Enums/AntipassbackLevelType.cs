namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The antipassback levels of an area, as the byte that the area holds.</summary>
    public static class AntipassbackLevelType
    {
        public const byte Disable = 0;
    }
}
