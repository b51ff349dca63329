namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The kind of a holiday (stored in Holiday.HolidayType as 0 to 2).</summary>
    public enum HolidayType : byte
    {
        Local = 0,
        Holding = 1,
        Propagated = 2
    }
}
