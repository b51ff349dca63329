// Enum of RALNONO.Common.Collective.Enums.InputGroupEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class InputGroupEnums
    {
        [DataContract(Name = "ManualState", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.InputGroupEnums")]
        public enum ManualState
        {
            [EnumMember]
            ArmWithReady = 0,
            [EnumMember]
            Ready = 1
        }
    }
}
