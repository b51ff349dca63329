// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum InputLogicalStatus : int
    {
        [EnumMember]
        On = 0,
        [EnumMember]
        Off = 1,
        [EnumMember]
        LineShort = 2,
        [EnumMember]
        LineCut = 3,
        [EnumMember]
        Unknown = 4,
        [EnumMember]
        Normal = 5,
        [EnumMember]
        Alarm = 6,
        [EnumMember]
        Tamper = 7,
        [EnumMember]
        Open = 8,
        [EnumMember]
        Error = 9,
        [EnumMember]
        Close = 10,
        [EnumMember]
        ShortCircuit = 11,
        [EnumMember]
        BreakCircuit = 12,
        [EnumMember]
        Inactive = 13,
        [EnumMember]
        Active = 14,
        [EnumMember]
        PolledForInactiveState = 15,
        [EnumMember]
        PolledForActiveState = 16,
        [EnumMember]
        INALID = 17
    }
}
