// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ControllerStatus : int
    {
        [EnumMember]
        NeverActivated = 0,
        [EnumMember]
        Activate = 1,
        [EnumMember]
        NotActivate = 2,
        [EnumMember]
        Activating = 3,
        [EnumMember]
        Unnkown = 4,
        [EnumMember]
        Active = 5,
        [EnumMember]
        Error = 6,
        [EnumMember]
        Uninitialized = 7,
        [EnumMember]
        Proper = 8,
        [EnumMember]
        Normal = 9,
        [EnumMember]
        Inactive = 10,
        [EnumMember]
        Deactivated = 11,
        [EnumMember]
        Locked = 12,
        [EnumMember]
        Online = 13,
        [EnumMember]
        OnlineUnauthorized = 14,
        [EnumMember]
        OfflineNonActivated = 15,
        [EnumMember]
        Replacement = 16,
        [EnumMember]
        Offline = 17
    }
}
