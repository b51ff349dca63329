// Enum of RALNONO.Common.Collective.Enums.ControllerTableEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ControllerTableEnums
    {
        [DataContract(Name = "TableTopRecordStatus", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEnums")]
        public enum TableTopRecordStatus : int
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            LessThan50Pct = 1,
            [EnumMember]
            Between50And80Pct = 2,
            [EnumMember]
            Between80And90Pct = 3,
            [EnumMember]
            MoreThan90Pct = 4,
            [EnumMember]
            Normal = 5,
            [EnumMember]
            WorryLevel = 6,
            [EnumMember]
            CriticalLevel = 7,
            [EnumMember]
            FullyLoaded = 8
        }
    }
}
