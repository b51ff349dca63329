// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum UpdateStatusType : byte
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        WaitingForDelete = 1,
        [EnumMember]
        WaitingForUpdate = 2,
        [EnumMember]
        WaitingForInsert = 3,
        [EnumMember]
        WaitingForInitialize = 4,
        [EnumMember]
        WaitingForChangeBaudeRate = 5,
        [EnumMember]
        Activating = 6,
        [EnumMember]
        DeActivating = 7,
        [EnumMember]
        Building = 8,
        [EnumMember]
        ClearingController = 9,
        [EnumMember]
        DownloadingCardholders = 10,
        [EnumMember]
        DownloadDailyAndWeeklyPrograms = 11,
        [EnumMember]
        DownloadReaders = 12,
        [EnumMember]
        DownloadControllerDefinitions = 13,
        [EnumMember]
        DownloadDateTime = 14,
        [EnumMember]
        ResetController = 15,
        [EnumMember]
        InitializeExceptCardholders = 16,
        [EnumMember]
        NotAttributed = 127,
        [EnumMember]
        all = 128,
        [EnumMember]
        Delete = 129,
        [EnumMember]
        Update = 130,
        [EnumMember]
        Add = 131,
        [EnumMember]
        Initialize = 132,
        [EnumMember]
        ChangingBaudrate = 133,
        [EnumMember]
        Enable = 134,
        [EnumMember]
        Disable = 135,
        [EnumMember]
        Clear = 136,
        [EnumMember]
        Creation = 137,
        [EnumMember]
        Edit = 138,
        [EnumMember]
        UID = 139,
        [EnumMember]
        MarkToDelete = 140,
        [EnumMember]
        Custom = 141,
        [EnumMember]
        A = 142,
        [EnumMember]
        End = 143,
        [EnumMember]
        OP = 144,
        [EnumMember]
        Group = 145,
        [EnumMember]
        Div = 146,
        [EnumMember]
        Synchronized = 147,
        [EnumMember]
        Unsynchronized = 148,
        [EnumMember]
        Open = 149,
        [EnumMember]
        Close = 150,
        [EnumMember]
        Cancel = 151,
        [EnumMember]
        Deleted = 152,
        [EnumMember]
        PENDING_DELETE = 153,
        [EnumMember]
        ActionTerminated = 154,
        [EnumMember]
        Initializing = 155,
        [EnumMember]
        Deactivating = 156,
        [EnumMember]
        Clearing = 157,
        [EnumMember]
        InitializingExceptCardholders = 158,
        [EnumMember]
        Reseting = 159,
        [EnumMember]
        SendingCardholders = 160,
        [EnumMember]
        SendingFullConfiguration = 161,
        [EnumMember]
        SendingDailyAndWeeklyPrograms = 162,
        [EnumMember]
        SendDefinitions = 163,
        [EnumMember]
        SendingHardware = 164,
        [EnumMember]
        UnderInitialization = 165,
        [EnumMember]
        Ready = 166,
        [EnumMember]
        ReadyAndOnline = 167,
        [EnumMember]
        Frozen = 168,
        [EnumMember]
        ReadyButDeactivated = 169,
        [EnumMember]
        Init = 170,
        [EnumMember]
        Ok = 171,
        [EnumMember]
        IsFrozen = 172,
        [EnumMember]
        BeingAdded = 173,
        [EnumMember]
        Reset = 174,
        [EnumMember]
        ChangeStatusPending = 175,
        [EnumMember]
        Modified = 176,
        [EnumMember]
        Inserted = 177,
        [EnumMember]
        Updated = 178,
        [EnumMember]
        WithoutStatus = 179,
        [EnumMember]
        Confirmed = 180,
        [EnumMember]
        ReadyToStart = 181,
        [EnumMember]
        InProcess = 182,
        [EnumMember]
        Loading = 183,
        [EnumMember]
        Disconnected = 184,
        [EnumMember]
        Unknown = 185,
        [EnumMember]
        Updating = 186,
        [EnumMember]
        ConfigurationChanged = 187,
        [EnumMember]
        Refreshing = 188,
        [EnumMember]
        Completed = 189
    }
}
