// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum InputTypes
    {
        [EnumMember]
        IntrusionAlarm = 0,
        [EnumMember]
        Normal = 1
    }
}
