// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum LogSeverityType
    {
        [EnumMember]
        Critical = 0,
        [EnumMember]
        None = 1,
        [EnumMember]
        Debug = 2,
        [EnumMember]
        Info = 3,
        [EnumMember]
        Warning = 4,
        [EnumMember]
        Error = 5
    }
}
