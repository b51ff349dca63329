// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum AlarmStateForInput : int
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        UnderAlarm = 1,
        [EnumMember]
        UnderAlarmDelayed = 2,
        [EnumMember]
        Acknowledged = 3,
        [EnumMember]
        NotUnderAlarm = 4,
        [EnumMember]
        NotConnected = 5,
        [EnumMember]
        NotActivated = 6,
        [EnumMember]
        NotUnderAlarmByPassed = 7,
        [EnumMember]
        NotConnectedByPassed = 8,
        [EnumMember]
        NotActivatedByPassed = 9,
        [EnumMember]
        ByPassed = 10,
        [EnumMember]
        UnderAlarmDelayedNotActivated = 11,
        [EnumMember]
        UnderAlarmDelayedDisconnected = 12,
        [EnumMember]
        AcknowledgedNotConnected = 13,
        [EnumMember]
        AcknowledgedNotActivated = 14,
        [EnumMember]
        UnderAlarmNotActivated = 15,
        [EnumMember]
        UnderAlarmDisconnected = 16,
        [EnumMember]
        Cut = 17,
        [EnumMember]
        Shorted = 18,
        [EnumMember]
        NotUnderAlarmOmitted = 19,
        [EnumMember]
        NotConnectedOmitted = 20,
        [EnumMember]
        NotActivatedOmitted = 21,
        [EnumMember]
        Omitted = 22,
        [EnumMember]
        UnderAlarmBypassed = 23,
        [EnumMember]
        UnderAlarmDelayedBypassed = 24,
        [EnumMember]
        AcknowledgedBypassed = 25,
        [EnumMember]
        CutBypassed = 26,
        [EnumMember]
        ShortedBypassed = 27,
        [EnumMember]
        UnderAlarmOmitted = 28,
        [EnumMember]
        UnderAlarmDelayedOmitted = 29,
        [EnumMember]
        AcknowledgedOmitted = 30,
        [EnumMember]
        CutOmitted = 31,
        [EnumMember]
        ShortedOmitted = 32,
        [EnumMember]
        UnderAlarmDelayedNotActivatedBypassed = 33,
        [EnumMember]
        UnderAlarmDelayedNotActivatedOmitted = 34,
        [EnumMember]
        UnderAlarmDelayedDisconnectedBypassed = 35,
        [EnumMember]
        UnderAlarmDelayedDisconnectedOmitted = 36,
        [EnumMember]
        UnderAlarmNotActivatedBypassed = 37,
        [EnumMember]
        UnderAlarmNotActivatedOmitted = 38,
        [EnumMember]
        UnderAlarmDisconnectedBypassed = 39,
        [EnumMember]
        UnderAlarmDisconnectedOmitted = 40,
        [EnumMember]
        AcknowledgedNotActivatedBypassed = 41,
        [EnumMember]
        AcknowledgedNotActivatedOmitted = 42,
        [EnumMember]
        AcknowledgedDisconnectedBypassed = 43,
        [EnumMember]
        AcknowledgedDisconnectedOmitted = 44,
        [EnumMember]
        CutNotActivated = 45,
        [EnumMember]
        CutNotActivatedBypassed = 46,
        [EnumMember]
        CutNotActivatedOmitted = 47,
        [EnumMember]
        CutDisconnected = 48,
        [EnumMember]
        CutDisconnectedBypassed = 49,
        [EnumMember]
        CutDisconnectedOmitted = 50,
        [EnumMember]
        ShortedNotActivated = 51,
        [EnumMember]
        ShortedNotActivatedBypassed = 52,
        [EnumMember]
        ShortedNotActivatedOmitted = 53,
        [EnumMember]
        ShortedDisconnected = 54,
        [EnumMember]
        ShortedDisconnectedBypassed = 55,
        [EnumMember]
        ShortedDisconnectedOmitted = 56,
        [EnumMember]
        NormalDetectorIsDisconnected = 57,
        [EnumMember]
        NormalOmitActive = 58,
        [EnumMember]
        NormalOmitActiveDetectorIsDisconnected = 59,
        [EnumMember]
        NormalOmitInactiveDetectorIsDisconnected = 60,
        [EnumMember]
        NormalBypassActive = 61,
        [EnumMember]
        NormalBypassActiveDetectorIsDisconnected = 62,
        [EnumMember]
        NormalBypassInactiveDetectorIsDisconnected = 63,
        [EnumMember]
        NormalActive = 64,
        [EnumMember]
        NormalActiveDetectorIsDisconnected = 65,
        [EnumMember]
        NormalInactiveDetectorIsDisconnected = 66,
        [EnumMember]
        AcknowledgedOmitActive = 67,
        [EnumMember]
        AcknowledgedOmitActiveDetectorIsDisconnected = 68,
        [EnumMember]
        AcknowledgedOmitInactiveDetectorIsDisconnected = 69,
        [EnumMember]
        AcknowledgedBypassActive = 70,
        [EnumMember]
        AcknowledgedBypassActiveDetectorIsDisconnected = 71,
        [EnumMember]
        AcknowledgedBypassInactiveDetectorIsDisconnected = 72,
        [EnumMember]
        AcknowledgedActiveDetectorIsDisconnected = 73,
        [EnumMember]
        AcknowledgedInactiveDetectorIsDisconnected = 74,
        [EnumMember]
        DelayedActiveOmitActive = 75,
        [EnumMember]
        DelayedActiveOmitActiveDetectorIsDisconnected = 76,
        [EnumMember]
        DelayedOmitInactiveDetectorIsDisconnected = 77,
        [EnumMember]
        DelayedActiveBypassActive = 78,
        [EnumMember]
        DelayedBypassActiveDetectorIsDisconnected = 79,
        [EnumMember]
        DelayedBypassInactiveDetectorIsDisconnected = 80,
        [EnumMember]
        DelayedActive = 81,
        [EnumMember]
        DelayedActiveDetectorIsDisconnected = 82,
        [EnumMember]
        DelayedInactiveDetectorIsDisconnected = 83,
        [EnumMember]
        ConfirmedAlarmOmitActive = 84,
        [EnumMember]
        ConfirmedAlarmOmitActiveDetectorIsDisconnected = 85,
        [EnumMember]
        ConfirmedAlarmOmitInactiveDetectorIsDisconnected = 86,
        [EnumMember]
        ConfirmedAlarmBypassActive = 87,
        [EnumMember]
        ConfirmedAlarmBypassActiveDetectorIsDisconnected = 88,
        [EnumMember]
        ConfirmedAlarmBypassInactiveDetectorIsDisconnected = 89,
        [EnumMember]
        ConfirmedAlarm = 90,
        [EnumMember]
        ConfirmedAlarmActiveDetectorIsDisconnected = 91,
        [EnumMember]
        ConfirmedAlarmInactiveDetectorIsDisconnected = 92,
        [EnumMember]
        ConfirmedAlarmDelayedOmitActive = 93,
        [EnumMember]
        ConfirmedAlarmDelayedOmitActiveDetectorIsDisconnected = 94,
        [EnumMember]
        ConfirmedAlarmDelayedOmitInactiveDetectorIsDisconnected = 95,
        [EnumMember]
        ConfirmedAlarmDelayedBypassActive = 96,
        [EnumMember]
        ConfirmedAlarmDelayedBypassActiveDetectorIsDisconnected = 97,
        [EnumMember]
        ConfirmedAlarmDelayedBypassInactiveDetectorIsDisconnected = 98,
        [EnumMember]
        ConfirmedAlarmDelayed = 99,
        [EnumMember]
        ConfirmedAlarmDelayedActiveDetectorIsDisconnected = 100,
        [EnumMember]
        ConfirmedAlarmDelayedInactiveDetectorIsDisconnected = 101,
        [EnumMember]
        InputTriggeredOmitActive = 102,
        [EnumMember]
        InputTriggeredOmitActiveDetectorIsDisconnected = 103,
        [EnumMember]
        InputTriggeredOmitInactiveDetectorIsDisconnected = 104,
        [EnumMember]
        InputTriggeredBypassActive = 105,
        [EnumMember]
        InputTriggeredBypassActiveDetectorIsDisconnected = 106,
        [EnumMember]
        InputTriggeredByPassActiveInactiveDetectorDisconnected = 107,
        [EnumMember]
        InputTriggered = 108,
        [EnumMember]
        InputTriggeredActiveDetectorIsDisconnected = 109,
        [EnumMember]
        InputTriggeredInactiveDetectorIsDisconnected = 110,
        [EnumMember]
        Disabled = 111,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted = 112,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted = 113,
        [EnumMember]
        ControllerOffline_Outputs_Omitted = 114,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed = 115,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed = 116,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed = 117,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Normal = 118,
        [EnumMember]
        ControllerAlarm_Outputs_Normal = 119,
        [EnumMember]
        ControllerOffline_Outputs_Normal = 120,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted_AlarmShortCircuit = 121,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted_ControllerOffline = 122,
        [EnumMember]
        ControllerOffline_Outputs_Omitted_ControllerOffline = 123,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed_AlarmShortCircuit = 124,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed_ControllerOffline = 125,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed_ControllerOffline = 126,
        [EnumMember]
        RerouteSession_ControllerAlarm_Alarm_to_Normal_Transition = 127,
        [EnumMember]
        ControllerAlarm_Alarm_to_Normal_Transition = 128,
        [EnumMember]
        ControllerOffline_Alarm_to_Normal_Transition = 129,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted_TamperAlarm = 130,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted_TamperAlarm = 131,
        [EnumMember]
        ControllerOffline_Outputs_Omitted_TamperAlarm = 132,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed_Tamper = 133,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed_TamperAlarm = 134,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed_TamperAlarm = 135,
        [EnumMember]
        RerouteSession_ControllerAlarm_Tamper_to_Normal_Transition = 136,
        [EnumMember]
        ControllerAlarm_Tamper_to_Normal_Transition = 137,
        [EnumMember]
        ControllerOffline_Tamper_to_Normal_Transition = 138,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted_PowerSupplyAlarm = 139,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted_PowerSupplyAlarm = 140,
        [EnumMember]
        ControllerOffline_Outputs_Omitted_PowerSupplyAlarm = 141,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed_PowerSupply = 142,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed_PowerSupplyAlarm = 143,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed_PowerSupplyAlarm = 144,
        [EnumMember]
        RerouteSession_ControllerAlarm_PowerSupplyAlarm_to_Normal_Transition = 145,
        [EnumMember]
        ControllerAlarm_PowerSupplyAlarm_to_Normal_Transition = 146,
        [EnumMember]
        ControllerOffline_PowerSupplyAlarm_to_Normal_Transition = 147,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted_ACFailed_EventInducedAlarm = 148,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted_ACFailed_EventInducedAlarm = 149,
        [EnumMember]
        ControllerOffline_Outputs_Omitted_ACFailed_EventInducedAlarm = 150,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed_ACFailed_EventInducedAlarm = 151,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed_ACFailed_EventInducedAlarm = 152,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed_ACFailed_EventInducedAlarm = 153,
        [EnumMember]
        RerouteSession_ControllerAlarm_ACFailed_EventInducedAlarm_to_Normal_Transition = 154,
        [EnumMember]
        ControllerAlarm_ACFailed_EventInducedAlarm_to_Normal_Transition = 155,
        [EnumMember]
        ControllerOffline_ACFailed_EventInducedAlarm_to_Normal_Transition = 156,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Omitted_Alarm = 157,
        [EnumMember]
        ControllerAlarm_Outputs_Omitted_Alarm = 158,
        [EnumMember]
        ControllerOffline_Outputs_Omitted_Alarm = 159,
        [EnumMember]
        RerouteSession_ControllerAlarm_Outputs_Bypassed_Alarm = 160,
        [EnumMember]
        ControllerAlarm_Outputs_Bypassed_Alarm = 161,
        [EnumMember]
        ControllerOffline_Outputs_Bypassed_Alarm = 162,
        [EnumMember]
        RerouteSession_ControllerAlarm_Alarm = 163,
        [EnumMember]
        ControllerAlarm_Alarm = 164,
        [EnumMember]
        ControllerOffline_Alarm = 165
    }
}
