// Enum of RALNONO.Common.Collective.Enums.BioEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class BioEnums
    {
        [DataContract(Name = "BioFingerprintStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.BioEnums")]
        public enum BioFingerprintStatus : int
        {
            [EnumMember]
            NoFingerprint = 0,
            [EnumMember]
            AlreadyExist = 1,
            [EnumMember]
            SuccessfullyLoaded = 2,
            [EnumMember]
            Enrolling = 3,
            [EnumMember]
            Error = 4,
            [EnumMember]
            Enrolled = 5,
            [EnumMember]
            Empty = 6,
            [EnumMember]
            New = 7,
            [EnumMember]
            Valid = 8,
            [EnumMember]
            Stored = 9
        }
    }
}
