// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ClearMemoryType : int
    {
        [EnumMember]
        EntireMemory = 0,
        [EnumMember]
        EventBuffer = 1,
        [EnumMember]
        AllButCardholders = 2,
        [EnumMember]
        CardholderDatabase = 4,
        [EnumMember]
        CardholdersAndBuffer = 5,
        [EnumMember]
        AllMemoryExceptEventBuffer = 6,
        [EnumMember]
        OnlyHardware = 7,
        [EnumMember]
        OnlyHardAndLowLevel = 8,
        [EnumMember]
        Everything = 9,
        [EnumMember]
        FullFlash = 10,
        [EnumMember]
        Normal = 11
    }
}
