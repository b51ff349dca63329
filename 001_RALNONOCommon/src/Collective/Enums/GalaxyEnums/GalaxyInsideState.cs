// Enum of RALNONO.Common.Collective.Enums.GalaxyEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class GalaxyEnums
    {
        [DataContract(Name = "GalaxyInsideState", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.GalaxyEnums")]
        public enum GalaxyInsideState
        {
            [EnumMember]
            TamperShortCircuit = 0,
            [EnumMember]
            Closed = 1,
            [EnumMember]
            Open = 2,
            [EnumMember]
            LowResistance = 3,
            [EnumMember]
            HighResistance = 4,
            [EnumMember]
            TamperOpenCircuit = 5,
            [EnumMember]
            Masked = 6,
            [EnumMember]
            Fault = 7,
            [EnumMember]
            Disabled = 8,
            [EnumMember]
            NotUsed = 9,
            [EnumMember]
            RoomTamperReset = 10
        }
    }
}
