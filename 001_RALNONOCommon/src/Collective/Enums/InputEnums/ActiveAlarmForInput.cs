// Enum of RALNONO.Common.Collective.Enums.InputEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class InputEnums
    {
        [DataContract(Name = "ActiveAlarmForInput", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.InputEnums")]
        public enum ActiveAlarmForInput
        {
            [EnumMember]
            InputTriggered = 0,
            [EnumMember]
            Alarm = 1,
            [EnumMember]
            None = 2,
            [EnumMember]
            NoAlarm = 3
        }
    }
}
