using System;
using System.ComponentModel;

namespace RALNONO.Common.Enums {
    /// <summary>
    /// Normal is zero, so HasFlag(Normal) is true for every value and cannot test for it.
    /// </summary>
    [Flags]
    public enum CardholderExtendedStatusEnum {
        Normal = 0,
        /// <summary>
        /// Display text differs from the member name.
        /// </summary>
        [Description("Scheduled")]
        OnTemporaryMag = 1,
        WithLimitedSizeScheduledMag = 2,
        WithLimitedSizeScheduledReader = 4,
        WithLongCardCode = 8,
        /// <summary>The name the cardholder service reads the scheduled-group flag under.</summary>
        UnDownloadedMag = OnTemporaryMag
    }
}
