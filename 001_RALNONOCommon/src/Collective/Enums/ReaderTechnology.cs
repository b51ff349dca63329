// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ReaderTechnology : int
    {
        [EnumMember]
        MagneticCard = 1,
        [EnumMember]
        BarCode = 2,
        [EnumMember]
        Wiegand = 3,
        [EnumMember]
        Wiegand2 = 4,
        [EnumMember]
        WiegandKeyPad = 5,
        [EnumMember]
        BioSmartCard = 6,
        [EnumMember]
        Touch = 7,
        [EnumMember]
        Radio = 8,
        [EnumMember]
        SonyLPR26Bits = 9,
        [EnumMember]
        LPR = 10
    }
}
