// Enum of RALNONO.Common.Collective.Enums.LogEvents, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums.LogEvents
{
    [DataContract]
    public enum LogEventGeneralSubType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Manual = 1,
        [EnumMember]
        SpecialCommand = 2,
        [EnumMember]
        User = 3,
        [EnumMember]
        NA = 4
    }
}
