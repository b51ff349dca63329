// Enum of RALNONO.Common.Collective.Enums.ReaderEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ReaderEnums
    {
        [DataContract(Name = "ReaderPurpose", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ReaderEnums")]
        public enum ReaderPurpose
        {
            [EnumMember]
            BioVerify = 0,
            [EnumMember]
            Lpr = 1,
            [EnumMember]
            Business = 2
        }
    }
}
