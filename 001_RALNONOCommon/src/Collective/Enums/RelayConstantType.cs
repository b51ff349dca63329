// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum RelayConstantType : byte
    {
        [EnumMember]
        Normal = 0,
        [EnumMember]
        ConstantActivated = 1,
        [EnumMember]
        ConstantInhibited = 2,
        [EnumMember]
        ConstantOn = 3,
        [EnumMember]
        ConstantOff = 4,
        [EnumMember]
        None = 5,
        [EnumMember]
        Pulse = 6,
        [EnumMember]
        Activated = 7
    }
}
