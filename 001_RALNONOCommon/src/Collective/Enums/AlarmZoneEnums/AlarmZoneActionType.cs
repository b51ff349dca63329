// Enum of RALNONO.Common.Collective.Enums.AlarmZoneEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class AlarmZoneEnums
    {
        [DataContract(Name = "AlarmZoneActionType", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.AlarmZoneEnums")]
        public enum AlarmZoneActionType : int
        {
            [EnumMember]
            None = 0,
            [EnumMember]
            ArmConstantly = 1,
            [EnumMember]
            ArmForDuration = 2,
            [EnumMember]
            ArmUntilNextIntervalInWP = 3,
            [EnumMember]
            DisarmConstantly = 4,
            [EnumMember]
            DisarmForDuration = 5,
            [EnumMember]
            DisarmUntilNextIntervalInWP = 6,
            [EnumMember]
            TemporaryManualWithDuration = 7,
            [EnumMember]
            WeeklyProgramWithDuration = 8,
            [EnumMember]
            NormalAction = 9,
            [EnumMember]
            Enable = 10,
            [EnumMember]
            Disable = 11,
            [EnumMember]
            EnableDelay = 12,
            [EnumMember]
            ReturnToNormal = 13,
            [EnumMember]
            UnknownReturnToDefault = 14,
            [EnumMember]
            WP = 15,
            [EnumMember]
            ArmWithReady = 16,
            [EnumMember]
            Ready = 17
        }
    }
}
