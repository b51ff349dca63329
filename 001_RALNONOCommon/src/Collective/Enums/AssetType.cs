// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum AssetType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        SerialNetworkShared = 1,
        [EnumMember]
        ControllerShared = 2,
        [EnumMember]
        ReaderShared = 3,
        [EnumMember]
        InputShared = 4,
        [EnumMember]
        OutputShared = 5,
        [EnumMember]
        InputGroupShared = 6,
        [EnumMember]
        AreaShared = 7,
        [EnumMember]
        HolidayShared = 8
    }
}
