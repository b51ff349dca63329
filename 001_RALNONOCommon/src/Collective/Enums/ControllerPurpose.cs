// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ControllerPurpose : byte
    {
        [EnumMember]
        Standard = 1,
        [EnumMember]
        Lift = 2,
        [EnumMember]
        Parking = 3,
        [EnumMember]
        Alarm = 4,
        [EnumMember]
        Commanded = 5,
        [EnumMember]
        LiftController = 6,
        [EnumMember]
        AccessControl = 7
    }
}
