// Enum of RALNONO.Common.Collective.Enums.CardEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardEnums
    {
        [DataContract(Name = "CardholderStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
        public enum CardholderStatus : byte
        {
            [EnumMember]
            Validated = 0,
            [EnumMember]
            Invalidated = 1,
            [EnumMember]
            Archived = 2
        }
    }
}
