// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum CardStatuses : byte
    {
        [EnumMember]
        Free = 0,
        [EnumMember]
        Used = 1,
        [EnumMember]
        Canceled = 2,
        [EnumMember]
        Lost = 3,
        [EnumMember]
        Stolen = 4,
        [EnumMember]
        Archived = 5
    }
}
