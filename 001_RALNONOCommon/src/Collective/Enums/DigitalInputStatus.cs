// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum DigitalInputStatus : int
    {
        [EnumMember]
        Opened = 0,
        [EnumMember]
        Closed = 1,
        [EnumMember]
        LineCut = 2,
        [EnumMember]
        LineShort = 3,
        [EnumMember]
        Unknown = 4,
        [EnumMember]
        Undefined = 5,
        [EnumMember]
        NinthState = 6,
        [EnumMember]
        Normal = 7,
        [EnumMember]
        Short = 8,
        [EnumMember]
        Open = 9,
        [EnumMember]
        Error = 10,
        [EnumMember]
        ShortCircuit = 11,
        [EnumMember]
        Close = 12,
        [EnumMember]
        BreakCircuit = 13,
        [EnumMember]
        UnTampered = 14,
        [EnumMember]
        Tampered = 15,
        [EnumMember]
        PowerReceived = 16,
        [EnumMember]
        PowerFailure = 17,
        [EnumMember]
        BatteryLow = 18,
        [EnumMember]
        BatteryNormal = 19,
        [EnumMember]
        Disabled = 20,
        [EnumMember]
        Low = 21,
        [EnumMember]
        High = 22,
        [EnumMember]
        Shorted = 23,
        [EnumMember]
        Inactive = 24,
        [EnumMember]
        Active = 25,
        [EnumMember]
        PolledForInactiveState = 26,
        [EnumMember]
        PolledForActiveState = 27,
        [EnumMember]
        Logical_Open = 28,
        [EnumMember]
        Logical_Short = 29,
        [EnumMember]
        Logical_Shunt = 30,
        [EnumMember]
        Normally_Open = 31
    }
}
