// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum GalaxyGroupActions
    {
        [EnumMember]
        Arm = 0,
        [EnumMember]
        Disarm = 1,
        [EnumMember]
        ReleaseArm = 2,
        [EnumMember]
        ReleaseDisArm = 3,
        [EnumMember]
        Evacuate = 4,
        [EnumMember]
        StopEvacuate = 5
    }
}
