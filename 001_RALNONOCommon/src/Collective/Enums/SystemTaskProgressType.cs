// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum SystemTaskProgressType
    {
        [EnumMember]
        NoProgress = 0,
        [EnumMember]
        Rising = 1,
        [EnumMember]
        UnSpecific = 2,
        [EnumMember]
        StackedCannotCommunicateWithNmProcess = 3,
        [EnumMember]
        InProgress = 4,
        [EnumMember]
        Error = 5,
        [EnumMember]
        InProgressFinished = 6,
        [EnumMember]
        None = 7,
        [EnumMember]
        CannotClear = 8,
        [EnumMember]
        Running = 9,
        [EnumMember]
        Success = 10,
        [EnumMember]
        FatalError = 11,
        [EnumMember]
        Default = 12,
        [EnumMember]
        ControllerEvent = 13,
        [EnumMember]
        Info = 14,
        [EnumMember]
        CompleteAction = 15,
        [EnumMember]
        DemandTasksDownloadFinish = 16,
        [EnumMember]
        DemandTasksCompleteAction = 17,
        [EnumMember]
        WaitAndReconnect = 18,
        [EnumMember]
        PreLoading = 19,
        [EnumMember]
        ActionRunningFailure = 20,
        [EnumMember]
        Background = 21,
        [EnumMember]
        Complete = 22,
        [EnumMember]
        NotStarted = 23,
        [EnumMember]
        ControllersUpdate = 24,
        [EnumMember]
        WarningSomeControllerContainsIgnoredCardholders = 25,
        [EnumMember]
        WarningSomeControllerMarkedAsSameAsNeeded = 26,
        [EnumMember]
        WarningSomeControllerContainsBypassedCardholders = 27,
        [EnumMember]
        ErrorOccurred = 28,
        [EnumMember]
        OK = 29,
        [EnumMember]
        NotAv = 30,
        [EnumMember]
        Warning = 31,
        [EnumMember]
        Preprocessing = 32,
        [EnumMember]
        Completed = 33,
        [EnumMember]
        Invalid = 34,
        [EnumMember]
        ProductionNotAvailable = 35,
        [EnumMember]
        ManualOperationNeeded = 36,
        [EnumMember]
        AbortedByUser = 37,
        [EnumMember]
        Failed = 38,
        [EnumMember]
        Unknow = 39,
        [EnumMember]
        MinorError = 40,
        [EnumMember]
        TaskProgressTypeNone = 41,
        [EnumMember]
        Transfer = 42,
        [EnumMember]
        TaskCompleted = 43,
        [EnumMember]
        NotAvailable = 44,
        [EnumMember]
        ReadyToInProgress = 45,
        [EnumMember]
        Fault = 46,
        [EnumMember]
        Cancelled = 47,
        [EnumMember]
        AddResult = 48,
        [EnumMember]
        UpdateResult = 49,
        [EnumMember]
        DeleteResult = 50,
        [EnumMember]
        NothingResultWithOverflow = 51,
        [EnumMember]
        NothingResult = 52,
        [EnumMember]
        Started = 53,
        [EnumMember]
        Finished = 54,
        [EnumMember]
        NotSet = 55,
        [EnumMember]
        TaskIsCanceled = 56,
        [EnumMember]
        Scheduled = 57,
        [EnumMember]
        Handled = 58,
        [EnumMember]
        NotConnectedOperationCanceled = 59,
        [EnumMember]
        NotActiveOperationCanceled = 60,
        [EnumMember]
        NotConnectedStarted = 61,
        [EnumMember]
        NotConnectedFullDownload = 62,
        [EnumMember]
        NotConnectedBiometricReaderDownload = 63,
        [EnumMember]
        NotActiveStarted = 64,
        [EnumMember]
        NotActiveFullDownload = 65,
        [EnumMember]
        PartiallyCompletedNotConnected = 66,
        [EnumMember]
        PartiallyCompletedNotActive = 67,
        [EnumMember]
        PartiallyCompletedNotActiveAndNotConnected = 68,
        [EnumMember]
        MsServerTaskStarted = 69,
        [EnumMember]
        PartiallyCompletedBecauseControllerCapacity = 70,
        [EnumMember]
        PartiallyCompletedBecauseSiteCapacity = 71,
        [EnumMember]
        NonBlockingSystemInProcess = 72,
        [EnumMember]
        ProgressReport = 73
    }
}
