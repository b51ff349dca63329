// Enum of RALNONO.Common.Collective.Enums: the kinds of shared asset, numbered as the first character of the asset views' AssetType (1 networks, 2 controllers, 3 inputs, 4 outputs, 5 readers, 6 local reflexes).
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
        ReaderShared = 5,
        [EnumMember]
        InputShared = 3,
        [EnumMember]
        OutputShared = 4,
        [EnumMember]
        InputGroupShared = 7,
        [EnumMember]
        AreaShared = 8,
        [EnumMember]
        HolidayShared = 9
    }
}
