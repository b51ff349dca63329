// Enum of RALNONO.Common.Collective.Enums.BioEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class BioEnums
    {
        [DataContract(Name = "BioReaderPendingType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.BioEnums")]
        public enum BioReaderPendingType
        {
            [EnumMember]
            Configuration = 0,
            [EnumMember]
            Reconnect = 1,
            [EnumMember]
            UPLOAD = 2,
            [EnumMember]
            NONE = 3,
            [EnumMember]
            NotInPendingMode = 4,
            [EnumMember]
            PendingManage = 5,
            [EnumMember]
            PendingInitialization = 6,
            [EnumMember]
            PendingErrors = 7,
            [EnumMember]
            InError = 8
        }
    }
}
