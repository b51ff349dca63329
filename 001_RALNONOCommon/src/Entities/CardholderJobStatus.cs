/*
 * Bit flags of a cardholder job's outcome that can be set together; no member is 0, so an unset
 * value matches none.
 */
using System;

namespace RALNONO.Common.Entities
{
    [Flags]
    public enum CardholderJobStatus
    {
        Failed = 1,
        CannotAddToControllerMemory = 2,
        WeeklyProgramAdded = 4,
        UnhandledConfilct = 8,
        CanAddToController = 16,
        Success = 32,
        Tmp = 256
    }
}
