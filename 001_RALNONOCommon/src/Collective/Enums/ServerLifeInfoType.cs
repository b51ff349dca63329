// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ServerLifeInfoType
    {
        [EnumMember]
        NmConnected = 0,
        [EnumMember]
        NmDisconnected = 1,
        [EnumMember]
        NeedLogoff = 2,
        [EnumMember]
        ServerClosing = 3,
        [EnumMember]
        ServerStarted = 4
    }
}
