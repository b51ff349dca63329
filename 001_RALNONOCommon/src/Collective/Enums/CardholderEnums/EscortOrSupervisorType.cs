// Enum of RALNONO.Common.Collective.Enums.CardholderEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardholderEnums
    {
        [DataContract(Name = "EscortOrSupervisorType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardholderEnums")]
        public enum EscortOrSupervisorType
        {
            [EnumMember]
            BOTH_UNCHECKED = 0,
            [EnumMember]
            SUPERVISOR_CHECKED = 1,
            [EnumMember]
            BOTH_CHECKED = 2,
            [EnumMember]
            ESCORT_CHECKED = 3
        }
    }
}
