// Enum of RALNONO.Common.Collective.Enums.AreaEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class AreaEnums
    {
        [DataContract(Name = "AreaLockStateCommand", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.AreaEnums")]
        public enum AreaLockStateCommand
        {
        }
    }
}
