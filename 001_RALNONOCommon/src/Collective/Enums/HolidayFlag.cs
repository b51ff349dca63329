using System;

namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The kinds of holiday that a holiday download carries; a job may carry several.</summary>
    [Flags]
    public enum HolidayFlag
    {
        NoDeferral = 1,
        LocalDeferral = 2,
        LinkRelease = 4
    }
}
