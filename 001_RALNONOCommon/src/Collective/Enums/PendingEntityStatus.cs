// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum PendingEntityStatus
    {
        [EnumMember]
        Error = 0,
        [EnumMember]
        Disconnected = 1,
        [EnumMember]
        Watching = 2,
        [EnumMember]
        Active = 3
    }
}
