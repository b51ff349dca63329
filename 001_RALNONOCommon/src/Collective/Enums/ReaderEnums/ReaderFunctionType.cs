// Enum of RALNONO.Common.Collective.Enums.ReaderEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ReaderEnums
    {
        [System.Flags]
        [DataContract(Name = "ReaderFunctionType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ReaderEnums")]
        public enum ReaderFunctionType : int
        {
            [EnumMember]
            Wiegand = 1,
            [EnumMember]
            Magnetic = 2,
            [EnumMember]
            Biometric = 4,
            [EnumMember]
            LPR = 8,
            [EnumMember]
            Type_A = 16,
            [EnumMember]
            Type_B = 32,
            [EnumMember]
            Type_C = 64,
            [EnumMember]
            Type_D = 128,
            [EnumMember]
            Type_E = 256,
            [EnumMember]
            Type_F = 512,
            [EnumMember]
            Type_G = 1024,
            [EnumMember]
            Type_H = 2048,
            [EnumMember]
            LPR_Camera = 4096,
            [EnumMember]
            Entry_Scanner = 8192,
            [EnumMember]
            Lpr = 16384,
            [EnumMember]
            JobSchedule = 32768
        }
    }
}
