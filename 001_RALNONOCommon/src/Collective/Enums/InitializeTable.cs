// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum InitializeTable
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Initialize_ExceptionCodes = 1,
        [EnumMember]
        Initialize_Holidays = 2,
        [EnumMember]
        Initialize_Normal = 3,
        [EnumMember]
        Initialize_Cards = 4,
        [EnumMember]
        Initialize_Readers = 5,
        [EnumMember]
        Initialize_Inputs = 6,
        [EnumMember]
        Initialize_Outputs = 7,
        [EnumMember]
        Initialize_CardHolders = 8
    }
}
