namespace RALNONO.Common.Collective.Enums
{
    public enum HolidayFlag
    {
        LinkRelease,
        LocalDeferral,
        NoDeferral
    }
}
