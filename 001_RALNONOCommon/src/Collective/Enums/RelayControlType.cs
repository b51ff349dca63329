// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum RelayControlType : int
    {
        [EnumMember]
        Normal = 0,
        [EnumMember]
        AlwaysActivated = 1,
        [EnumMember]
        ActivateDuringSpecificTime = 2,
        [EnumMember]
        AlwaysDeactivated = 3,
        [EnumMember]
        Pulse = 4,
        [EnumMember]
        Restore = 5,
        [EnumMember]
        Activate = 6,
        [EnumMember]
        Maintain = 7
    }
}
