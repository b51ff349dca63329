// Enum of RALNONO.Common.Collective.Enums.LogEvents, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums.LogEvents
{
    [DataContract]
    public enum LogEventTypeGeneralOwner
    {
        [EnumMember]
        ScheduledOperation = 1,
        [EnumMember]
        ManualOperation = 2,
        [EnumMember]
        GlobalReflexTest = 3,
        [EnumMember]
        GlobalReflexRun = 4,
        [EnumMember]
        System = 5,
        [EnumMember]
        None = 6,
        [EnumMember]
        OperationCompleted = 7,
        [EnumMember]
        OperationFailed = 8,
        [EnumMember]
        OperationCanceled = 9,
        [EnumMember]
        OperationPartiallyCompleted = 10,
        [EnumMember]
        Application = 11
    }
}
