// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum DigitalOutputStatus : int
    {
        [EnumMember]
        Opened = 0,
        [EnumMember]
        Closed = 1,
        [EnumMember]
        Unknown = 2,
        [EnumMember]
        ConstantOn = 3,
        [EnumMember]
        ConstantOff = 4,
        [EnumMember]
        NoData = 5,
        [EnumMember]
        ControllerControlled = 6,
        [EnumMember]
        EnableOn = 7,
        [EnumMember]
        EnableConstantOn = 8,
        [EnumMember]
        EnableOff = 9,
        [EnumMember]
        EnableConstantOff = 10,
        [EnumMember]
        Disable = 11,
        [EnumMember]
        Disabled = 12,
        [EnumMember]
        High = 13,
        [EnumMember]
        Low = 14,
        [EnumMember]
        Open = 15,
        [EnumMember]
        Close = 16
    }
}
