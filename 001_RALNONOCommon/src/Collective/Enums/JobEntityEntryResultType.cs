// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum JobEntityEntryResultType
    {
        [EnumMember]
        NotSet = 0,
        [EnumMember]
        Error = 1,
        [EnumMember]
        Create = 2,
        [EnumMember]
        Update = 3,
        [EnumMember]
        Remove = 4,
        [EnumMember]
        Nothing = 5,
        [EnumMember]
        Unknown = 6
    }
}
