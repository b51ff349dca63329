/*
 * Cardholder states, each with a Description attribute carrying its display text; Validated is 0
 * and the default.
 */
using System.ComponentModel;

namespace RALNONO.Common.Enums {
    public enum CardholderStatus {
        [Description("Validated")]
        Validated = 0,
        [Description("Invalidated")]
        Invalidated = 1,
        [Description("Archived")]
        Archived = 2
    }
}
