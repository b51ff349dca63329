// Enum of RALNONO.Common.Collective.Enums.CardEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardEnums
    {
        [DataContract(Name = "CardStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
        public enum CardStatus
        {
            [EnumMember]
            New = 0,
            [EnumMember]
            Activated = 1,
            [EnumMember]
            Available = 2,
            [EnumMember]
            Active = 3,
            [EnumMember]
            Free = 4,
            [EnumMember]
            Used = 5,
            [EnumMember]
            Lost = 6,
            [EnumMember]
            Canceled = 7,
            [EnumMember]
            Stolen = 8,
            [EnumMember]
            NotDefined = 9,
            [EnumMember]
            Deactivated = 10
        }
    }
}
