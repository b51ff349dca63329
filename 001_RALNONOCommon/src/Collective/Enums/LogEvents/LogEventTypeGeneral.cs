// Enum of RALNONO.Common.Collective.Enums.LogEvents, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums.LogEvents
{
    [DataContract]
    public enum LogEventTypeGeneral
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        SuccessfullPurgedLogs = 1,
        [EnumMember]
        FailedToPurgeLogs = 2,
        [EnumMember]
        ExceptionInGUI = 3,
        [EnumMember]
        API_Logs = 4,
        [EnumMember]
        BackupDatabaseSucceeded = 5,
        [EnumMember]
        BackupDatabaseFailed = 6,
        [EnumMember]
        BackupJournalSucceeded = 7,
        [EnumMember]
        BackupJournalFailed = 8,
        [EnumMember]
        RestoreDatabaseSucceeded = 9,
        [EnumMember]
        RestoreDatabaseFailed = 10,
        [EnumMember]
        RestoreJournalSucceeded = 11,
        [EnumMember]
        RestoreJournalFailed = 12,
        [EnumMember]
        RunSqlInDatabaseSucceeded = 13,
        [EnumMember]
        RunSqlInDatabaseFailed = 14,
        [EnumMember]
        RunSqlInJournalSucceeded = 15,
        [EnumMember]
        RunSqlInJournalFailed = 16,
        [EnumMember]
        SuccessfulPurgedOldJobs = 17,
        [EnumMember]
        FailedPurgedOldJobs = 18,
        [EnumMember]
        ShrinkDatabaseSucceeded = 19,
        [EnumMember]
        ShrinkDatabaseFailed = 20,
        [EnumMember]
        ShrinkJournalSucceeded = 21,
        [EnumMember]
        ShrinkJournalFailed = 22,
        [EnumMember]
        ClosingServersForMaintenance = 23,
        [EnumMember]
        RestoringServersAfterMaintenance = 24,
        [EnumMember]
        InitializeController = 25,
        [EnumMember]
        FullInitAfterConnection = 26,
        [EnumMember]
        GlobalReflexOccured = 27,
        [EnumMember]
        EvtExecGlobalReflex = 28,
        [EnumMember]
        EvtRestoreJournalSucceeded = 29,
        [EnumMember]
        EvtRestoreJournalFailed = 30,
        [EnumMember]
        EvtRestoreDatabaseSucceeded = 31,
        [EnumMember]
        EvtRestoreDatabaseFailed = 32,
        [EnumMember]
        GlobalAntiPassbackPolicyActivated = 33,
        [EnumMember]
        SqlCommand = 34,
        [EnumMember]
        SqlCommandJournal = 35,
        [EnumMember]
        SqlJournalUnableToCompileCommand = 36,
        [EnumMember]
        SqlUnableToCompileCommand = 37,
        [EnumMember]
        BackupDatabase = 38,
        [EnumMember]
        BackupJournal = 39,
        [EnumMember]
        JournalArchiveComplete = 40,
        [EnumMember]
        JournalArchiveError = 41,
        [EnumMember]
        ControllersAllInitialization = 42,
        [EnumMember]
        ControllersPartialInitialization = 43,
        [EnumMember]
        ControllerInitializationWithoutCardholders = 44,
        [EnumMember]
        DatabaseShrink = 45,
        [EnumMember]
        DatabaseShrinkFailed = 46,
        [EnumMember]
        DatabaseJournalShrink = 47,
        [EnumMember]
        DatabaseJournalShrinkFailed = 48
    }
}
