// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum InputNormalStatus : byte
    {
        [EnumMember]
        NormallyOpen = 0,
        [EnumMember]
        NormallyClosed = 1,
        [EnumMember]
        UnknownState = 2,
        [EnumMember]
        Close = 3,
        [EnumMember]
        Open = 4,
        [EnumMember]
        Closed = 5
    }
}
