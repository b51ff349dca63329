// Enum of RALNONO.Common.Collective.Enums.ControllerTableEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ControllerTableEnums
    {
        [DataContract(Name = "TableFullnessStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEnums")]
        public enum TableFullnessStatus : int
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            Empty = 1,
            [EnumMember]
            LessThan50Pct = 2,
            [EnumMember]
            Between50And80Pct = 3,
            [EnumMember]
            Between80And90Pct = 4,
            [EnumMember]
            MoreThan90Pct = 5,
            [EnumMember]
            Normal = 6,
            [EnumMember]
            WorryLevel = 7,
            [EnumMember]
            CriticalLevel = 8,
            [EnumMember]
            FullyLoaded = 9
        }
    }
}
