// Enum of RALNONO.Common.Collective.Enums.ReaderEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class ReaderEnums
    {
        [DataContract(Name = "EntranceExitType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ReaderEnums")]
        public enum EntranceExitType : byte
        {
            [EnumMember]
            Any = 0,
            [EnumMember]
            Entrance = 1,
            [EnumMember]
            Exit = 2,
            [EnumMember]
            EntranceAndExit = 3,
            [EnumMember]
            NotManaged = 4,
            [EnumMember]
            Toggle = 5
        }
    }
}
