/*
 * Bit flags naming kinds of pending work, combinable with | because each main member is a distinct
 * power of two from 1 up to 268435456, with None as 0. Several members are aliases sharing another
 * member's value, and each member carries a Description text.
 */
using System.ComponentModel;

namespace RALNONO.Common
{
    [System.Flags()]
    public enum Pendings
    {
        [Description("None")]
        None = 0,

        [Description("Input")]
        Input = 1,

        [Description("Output")]
        Output = 2,

        [Description("Reader")]
        Reader = 4,

        [Description("LocalReflex")]
        LocalReflex = 8,

        [Description("Holiday")]
        Holiday = 16,

        [Description("DailyProgram")]
        DailyProgram = 32,

        [Description("WeeklyProgram")]
        WeeklyProgram = 64,

        [Description("Cardholder")]
        Cardholder = 128,

        /// <summary>
        /// Shares the description "Cardholder" with Cardholder, so a lookup from description text
        /// back to a member cannot tell the two apart.
        /// </summary>
        [Description("Cardholder")]
        BuildCardholder = 256,

        [Description("FullInit")]
        FullInit = 512,

        [Description("ClearController")]
        ClearController = 1024,

        [Description("CardholderUnits")]
        CardholderUnits = 2048,

        [Description("CardFormat")]
        CardFormat = 4096,

        [Description("ScheduledMAG")]
        ScheduledMag = 8192,

        [Description("ScheduledAdditionalReader")]
        ScheduledReader = 16384,

        [Description("AlarmZone")]
        AlarmZone = 32768,

        [Description("Lift")]
        Lift = 65536,

        [Description("CrisisLevel")]
        CrisisLevel = 131072,

        [Description("~~~Cardholder level")]
        CardholderLevel = 262144,

        [Description("HalfInitialize")]
        HalfInitialize = 524288,

        [Description("AllCardholders")]
        AllCardholders = 1048576,

        [Description("InitAllTable")]
        InitAllTable = 2097152,

        [Description("InitAllIncludeRebuildingInternalCardholderTable")]
        InitAllTableIncludingClearCardholderTable = 4194304,

        /// <summary>
        /// Empty, Inputs, Outputs and ClearCardholderTable are aliases, so Enum.ToString on a
        /// shared value may return either name.
        /// </summary>
        [Description("None")]
        Empty = None,

        [Description("Input")]
        Inputs = Input,

        [Description("Output")]
        Outputs = Output,

        /// <summary>
        /// Combined value 32 | 64 = 96, so HasFlag with it is true only when both program flags are
        /// set.
        /// </summary>
        [Description("DailyAndWeeklyPrograms")]
        DailyAndWeeklyPrograms = DailyProgram | WeeklyProgram,

        [Description("InitAllIncludeRebuildingInternalCardholderTable")]
        ClearCardholderTable = InitAllTableIncludingClearCardholderTable,

        /// <summary>
        /// Continues the power-of-two sequence after 4194304, since the aliases above took no new
        /// bits.
        /// </summary>
        [Description("AccessGroups")]
        AccessGroups = 8388608,

        [Description("Delete")]
        Delete = 16777216,

        [Description("JustDetected")]
        JustDetected = 33554432,

        [Description("ExecuteLearn")]
        ExecuteLearn = 67108864,

        [Description("InputBypassSettings")]
        InputBypassSettings = 134217728,

        /// <summary>
        /// The highest bit, 2^28, still fits in the int underlying this enum.
        /// </summary>
        [Description("LowLevelHardAndLowLevelSchedules")]
        LowLevelHardAndLowLevelSchedules = 268435456,
    }
}
