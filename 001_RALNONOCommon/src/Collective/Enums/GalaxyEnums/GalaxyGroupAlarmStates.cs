// Enum of RALNONO.Common.Collective.Enums.GalaxyEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class GalaxyEnums
    {
        [DataContract(Name = "GalaxyGroupAlarmStates", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.GalaxyEnums")]
        public enum GalaxyGroupAlarmStates
        {
            [EnumMember]
            Unknown = 0
        }
    }
}
