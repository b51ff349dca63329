// Enum of RALNONO.Common.Collective.Enums.ControllerTableEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ControllerTableEnums
    {
        [DataContract(Name = "TableControllerState", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEnums")]
        public enum TableControllerState : int
        {
            [EnumMember]
            Unknown = 0,
            [EnumMember]
            Ready = 1,
            [EnumMember]
            Disconnected = 2,
            [EnumMember]
            Deactivated = 3,
            [EnumMember]
            UnderOperation = 4,
            [EnumMember]
            Defragmenting = 5,
            [EnumMember]
            IncompleteConfig = 6,
            [EnumMember]
            Inaccessible = 7,
            [EnumMember]
            Updating = 8,
            [EnumMember]
            Normal = 9
        }
    }
}
