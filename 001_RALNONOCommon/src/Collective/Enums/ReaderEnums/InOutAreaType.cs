// Enum of RALNONO.Common.Collective.Enums.ReaderEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ReaderEnums
    {
        [DataContract(Name = "InOutAreaType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ReaderEnums")]
        public enum InOutAreaType : byte
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            Outside = 1,
            [EnumMember]
            Inside = 2,
            [EnumMember]
            UNLOCATED = 3,
            [EnumMember]
            NoIO = 4
        }
    }
}
