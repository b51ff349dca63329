// Enum of RALNONO.Common.Collective.Enums.ControllerEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums.ControllerEnums
{
    [DataContract]
    public enum ControllerStatusForChild
    {
        [EnumMember]
        NotAvailable = 0,
        [EnumMember]
        Connected = 1,
        [EnumMember]
        UnknownLastSeen = 2,
        [EnumMember]
        DoesntExist = 3,
        [EnumMember]
        Alarm = 4,
        [EnumMember]
        Deactivated = 5,
        [EnumMember]
        Problem = 6,
        [EnumMember]
        Online = 7,
        [EnumMember]
        Offline = 8
    }
}
