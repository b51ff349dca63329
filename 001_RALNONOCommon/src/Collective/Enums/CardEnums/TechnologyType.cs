// Enum of RALNONO.Common.Collective.Enums.CardEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardEnums
    {
        [DataContract(Name = "TechnologyType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
        public enum TechnologyType
        {
            [EnumMember]
            OSDP_RDR = 0,
            [EnumMember]
            Magnetic = 1,
            [EnumMember]
            LPR = 2,
            [EnumMember]
            LicensePlate = 3
        }
    }
}
