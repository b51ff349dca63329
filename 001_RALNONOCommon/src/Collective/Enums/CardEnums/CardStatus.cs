// Enum of RALNONO.Common.Collective.Enums.CardEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardEnums
    {
        [DataContract(Name = "CardStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
        public enum CardStatus : byte
        {
            [EnumMember]
            Free = 0,
            [EnumMember]
            Used = 1,
            [EnumMember]
            Canceled = 2,
            [EnumMember]
            Lost = 3,
            [EnumMember]
            Stolen = 4,
            [EnumMember]
            Archived = 5,
            [EnumMember]
            New = 6,
            [EnumMember]
            Activated = 7,
            [EnumMember]
            Available = 8,
            [EnumMember]
            Active = 9,
            [EnumMember]
            NotDefined = 10,
            [EnumMember]
            Deactivated = 11
        }
    }
}
