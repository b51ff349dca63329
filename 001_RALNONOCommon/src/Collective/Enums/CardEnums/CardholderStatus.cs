// Enum of RALNONO.Common.Collective.Enums.CardEnums: a cardholder's status. Validated, Invalidated, Archived and Deleted have 005's numbers; Valid and Invalid are the names the server's callers use for the first two.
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
            Archived = 2,
            [EnumMember]
            Valid = 0,
            [EnumMember]
            Invalid = 1,
            [EnumMember]
            Deleted = 3,
            [EnumMember]
            Saved = 4,
            [EnumMember]
            TemporaryMultipleAccess = 5
        }
    }
}
