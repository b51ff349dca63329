// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum LogEventTypeAlarm
    {
        [EnumMember]
        StartOfAlarmImmediate = 1,
        [EnumMember]
        StartOfAlarmDelayed = 2,
        [EnumMember]
        EndOfAlarm = 4,
        [EnumMember]
        LineShort = 8,
        [EnumMember]
        LineCut = 16,
        [EnumMember]
        Acknowledge = 32,
        [EnumMember]
        Confirm = 64,
        [EnumMember]
        ConfirmAll = 128,
        [EnumMember]
        EndOfAlarmWithoutStart = 256,
        [EnumMember]
        Alarm = 257,
        [EnumMember]
        ConfirmedAlarm = 258,
        [EnumMember]
        ConfirmedAlarmDelayed = 259,
        [EnumMember]
        OmitStarted = 260,
        [EnumMember]
        BypassStarted = 261,
        [EnumMember]
        BypassInProgress = 262,
        [EnumMember]
        OmitFinished = 263,
        [EnumMember]
        IntrusionAlarmCleared = 264,
        [EnumMember]
        Normal = 265,
        [EnumMember]
        EvInputToNormalAlarmState = 266,
        [EnumMember]
        EvInputToNormalAlarmStatePart2 = 267,
        [EnumMember]
        EvInActive = 268,
        [EnumMember]
        EvShortCircuitAlarm = 269,
        [EnumMember]
        EvTamperAlarm = 270,
        [EnumMember]
        EvPowerSupplyFailedAlarm = 271,
        [EnumMember]
        EvACFailedAlarm = 272,
        [EnumMember]
        EvActive = 273,
        [EnumMember]
        EvBatteryLowAlarm = 274,
        [EnumMember]
        EvtAlarm = 275,
        [EnumMember]
        EvtTempSecure = 276,
        [EnumMember]
        EvtPermSecure = 277,
        [EnumMember]
        EvtAck = 278,
        [EnumMember]
        EvtSecure = 279,
        [EnumMember]
        EvtUnknown = 280,
        [EnumMember]
        EvtPermUnknown = 281,
        [EnumMember]
        AlarmAcknowledged = 282,
        [EnumMember]
        AlarmConfirmed = 283,
        [EnumMember]
        AllAlarmsConfirmed = 284,
        [EnumMember]
        MajorAlarm = 285,
        [EnumMember]
        MinorAlarm = 286,
        [EnumMember]
        CriticalAlarm = 287,
        [EnumMember]
        MapAlarm = 288,
        [EnumMember]
        SecurityConfigAlarm = 289,
        [EnumMember]
        SystemConfigAlarm = 290,
        [EnumMember]
        NoAlarm = 291,
        [EnumMember]
        PanicAlarm = 292,
        [EnumMember]
        TamperAlarm = 293
    }
}
