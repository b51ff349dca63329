/*
 * Flags for which data a diagnostic trigger covers; the value 3 means both.
 */
using System;

namespace RALNONO.Common.Enums {
    [Flags]
    public enum DiagnosticTriggerDataType {
        Cardholder = 1,
        Card=2
    }
}
