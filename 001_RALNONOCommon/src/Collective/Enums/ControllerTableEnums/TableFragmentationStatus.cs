// Enum of RALNONO.Common.Collective.Enums.ControllerTableEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ControllerTableEnums
    {
        [DataContract(Name = "TableFragmentationStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEnums")]
        public enum TableFragmentationStatus : int
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            NotFragmented = 1,
            [EnumMember]
            SlightlyFragmented = 2,
            [EnumMember]
            ModeratelyFragmented = 3,
            [EnumMember]
            HeavilyFragmented = 4,
            [EnumMember]
            NoFragmentation = 5,
            [EnumMember]
            Fragmented = 6
        }
    }
}
