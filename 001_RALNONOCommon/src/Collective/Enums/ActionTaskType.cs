// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ActionTaskType
    {
        [EnumMember]
        NoType = 0,
        [EnumMember]
        SaveGlobalReflex = 1,
        [EnumMember]
        UpdateGlobalReflex = 2,
        [EnumMember]
        DeleteGlobalReflex = 3,
        [EnumMember]
        ReplaceCardsInDb = 4,
        [EnumMember]
        DeleteProcess = 5,
        [EnumMember]
        NewProcess = 6,
        [EnumMember]
        UpdateProcess = 7,
        [EnumMember]
        InsertGlobalReflexes = 8,
        [EnumMember]
        UpdateGlobalReflexes = 9,
        [EnumMember]
        DeleteGlobalReflexes = 10,
        [EnumMember]
        NoTask = 11,
        [EnumMember]
        DownloadReadersFromArea = 12,
        [EnumMember]
        DeleteControllers = 13,
        [EnumMember]
        ActionCompleteDeleteOutputs = 14,
        [EnumMember]
        ActionLiftUpdate = 15,
        [EnumMember]
        ActionAddJobNoNotFound = 16,
        [EnumMember]
        ClearMemoryNone = 17,
        [EnumMember]
        ClearMemoryOnlyHardware = 18,
        [EnumMember]
        ClearMemoryHardAndLowLevel = 19,
        [EnumMember]
        ClearMemoryEverything = 20,
        [EnumMember]
        CreateFakeTransactions = 21,
        [EnumMember]
        InitializeExceptCardholders = 22,
        [EnumMember]
        ResetMemory = 23,
        [EnumMember]
        DownloadAllCardholders = 24,
        [EnumMember]
        SendDefinitions = 25,
        [EnumMember]
        SendDailyAndWeeklyPrograms = 26,
        [EnumMember]
        SendDateTime = 27,
        [EnumMember]
        SendFreeCommand = 28,
        [EnumMember]
        SendReaders = 29,
        [EnumMember]
        ActivateRelay = 30,
        [EnumMember]
        OpenRelay = 31,
        [EnumMember]
        GrantDoorAccess = 32,
        [EnumMember]
        RestoreRelay = 33,
        [EnumMember]
        MaintainRelay = 34,
        [EnumMember]
        SentMessageText = 35,
        [EnumMember]
        SimulateInputs = 36,
        [EnumMember]
        ReadersWrite = 37,
        [EnumMember]
        ReadersRead = 38,
        [EnumMember]
        BuildCards = 39,
        [EnumMember]
        Initialization = 40,
        [EnumMember]
        Activation = 41,
        [EnumMember]
        Transfer = 42,
        [EnumMember]
        ChangePool = 43,
        [EnumMember]
        RemoveFromNetwork = 44,
        [EnumMember]
        Delete = 45,
        [EnumMember]
        Update = 46,
        [EnumMember]
        DeleteWithNoNM = 47,
        [EnumMember]
        AcknowledgeWithNoNM = 48,
        [EnumMember]
        InitializeGalaxy = 49,
        [EnumMember]
        RemoveInput = 50,
        [EnumMember]
        ArmConstantly = 51,
        [EnumMember]
        DisarmConstantly = 52,
        [EnumMember]
        ArmDurationMin = 53,
        [EnumMember]
        ArmDurationSec = 54,
        [EnumMember]
        DisarmDurationMin = 55,
        [EnumMember]
        DisarmDurationSec = 56,
        [EnumMember]
        ReturnToNormal = 57,
        [EnumMember]
        UnknownReturnToDefault = 58,
        [EnumMember]
        ReturnToWeeklyProgram = 59,
        [EnumMember]
        SynchronizeGalaxy = 60,
        [EnumMember]
        UpdateWithNoNM = 61,
        [EnumMember]
        ControllerReturnToNormal = 62,
        [EnumMember]
        ControllerDisarmDurationSec = 63,
        [EnumMember]
        ControllerDisarmDurationMin = 64,
        [EnumMember]
        ControllerUnknownReturnToDefault = 65,
        [EnumMember]
        Initialize = 66,
        [EnumMember]
        Download = 67,
        [EnumMember]
        RemoveGalaxy = 68,
        [EnumMember]
        DownloadCardholder = 69,
        [EnumMember]
        DeactivateController = 70,
        [EnumMember]
        UpdateController = 71,
        [EnumMember]
        DeleteController = 72,
        [EnumMember]
        UpdateControllerLicenseEntities = 73,
        [EnumMember]
        UpdateControllerModel = 74,
        [EnumMember]
        TransferControllerSameNetworkInNetworksManager = 75,
        [EnumMember]
        TransferControllerDifferentNetworkInNetworksManager = 76,
        [EnumMember]
        ReaderBaudrateUpdate = 77,
        [EnumMember]
        DailyProgram = 78,
        [EnumMember]
        DailyProgramDownload = 79,
        [EnumMember]
        Add = 80,
        [EnumMember]
        DeleteGalaxyControllers = 81,
        [EnumMember]
        DeleteTemporaryMag = 82,
        [EnumMember]
        EditTemporaryMag = 83,
        [EnumMember]
        AddTemporaryMag = 84,
        [EnumMember]
        SaveReader = 85,
        [EnumMember]
        DeleteNetworks = 86,
        [EnumMember]
        CreateNetworks = 87,
        [EnumMember]
        UpdateNetworks = 88,
        [EnumMember]
        TransferNetwork = 89,
        [EnumMember]
        TransferControllersOnly = 90,
        [EnumMember]
        DownloadCardholders = 91,
        [EnumMember]
        ExitCardholderDelete = 92,
        [EnumMember]
        DeleteCardholders = 93,
        [EnumMember]
        DeleteCardholdersWithoutCard = 94,
        [EnumMember]
        DeleteDuplicateCardholders = 95,
        [EnumMember]
        DeleteDuplicateCardholdersWithoutCard = 96,
        [EnumMember]
        DeleteCardholder = 97,
        [EnumMember]
        DeleteCardholderWithoutCard = 98,
        [EnumMember]
        AddDeleteDuplicateCardholdersWithoutCard = 99,
        [EnumMember]
        StartSitePolling = 100,
        [EnumMember]
        StopSitePolling = 101,
        [EnumMember]
        ChangingCommunicationBaudrate = 102,
        [EnumMember]
        DeleteCards = 103,
        [EnumMember]
        UpdateCards = 104,
        [EnumMember]
        SwitchCardholderBadge = 105,
        [EnumMember]
        CardholderModificationDetected = 106,
        [EnumMember]
        Card_Updating = 107,
        [EnumMember]
        Activate = 108,
        [EnumMember]
        Deactivate = 109,
        [EnumMember]
        DownloadInputs = 110,
        [EnumMember]
        CreateInputs = 111,
        [EnumMember]
        DeleteInputs = 112,
        [EnumMember]
        DownloadINtoAccessGroup = 113,
        [EnumMember]
        DownloadMag = 114,
        [EnumMember]
        DeleteExpirableEntities = 115,
        [EnumMember]
        UpdateScheduledAdditionalReader = 116,
        [EnumMember]
        ForceUpdateScheduledAdditionalReader = 117,
        [EnumMember]
        DeleteLocalReflexes = 118,
        [EnumMember]
        PendingAddOperation = 119,
        [EnumMember]
        UpdateLocalReflexes = 120,
        [EnumMember]
        TRANSFER_DEVICE_BETWEEN_NETWORKS = 121,
        [EnumMember]
        RemoveAndDeleteCardholder = 122,
        [EnumMember]
        RemoveCardholder = 123,
        [EnumMember]
        ReleaseRoomWithDuplicatedCards = 124,
        [EnumMember]
        ReplaceCardCompromised = 125,
        [EnumMember]
        ReplaceCardLost = 126,
        [EnumMember]
        UnassignCardToCardholder = 127,
        [EnumMember]
        Init = 128,
        [EnumMember]
        AutoSitePolling = 129,
        [EnumMember]
        FinalizeHardwareFirmwareUpdate = 130,
        [EnumMember]
        InitAfterAnUpdate = 131,
        [EnumMember]
        UploadCardholderWithCards = 132,
        [EnumMember]
        UploadCardholder = 133,
        [EnumMember]
        Download_AllHolidays = 134,
        [EnumMember]
        Delete_AllHolidays = 135,
        [EnumMember]
        Update_AllHolidaysWithoutSentEverywhere = 136,
        [EnumMember]
        WeeklyProgramSave = 137,
        [EnumMember]
        WeeklyProgramCreate = 138,
        [EnumMember]
        SitesDelete = 139,
        [EnumMember]
        PhotoUpdate = 140,
        [EnumMember]
        DeleteMAG = 141,
        [EnumMember]
        AddMAG = 142,
        [EnumMember]
        ChangeMAG = 143,
        [EnumMember]
        DeleteAccessGroup = 144,
        [EnumMember]
        LiftAccessGroupDeletion = 145,
        [EnumMember]
        LiftAccessGroupForcedUpdate = 146,
        [EnumMember]
        DoorAccessGroupForceUpdate = 147,
        [EnumMember]
        LiftAccessGroupCreation = 148,
        [EnumMember]
        DoorAccessGroupCreation = 149,
        [EnumMember]
        LiftAccessGroupUpdate = 150,
        [EnumMember]
        MagCreation = 151,
        [EnumMember]
        DoorAccessGroupUpdate = 152,
        [EnumMember]
        SaveCardholders = 153,
        [EnumMember]
        CardholderAccessRights = 154,
        [EnumMember]
        CardholderDelete = 155,
        [EnumMember]
        ReaderSchindlerPdbAdd = 156,
        [EnumMember]
        DeleteEntities = 157,
        [EnumMember]
        BioInitReader = 158,
        [EnumMember]
        BioFullInitReader = 159,
        [EnumMember]
        GalaxyUpdateZones = 160,
        [EnumMember]
        GalaxyOmitZone = 161,
        [EnumMember]
        GalaxyUnOmitZone = 162,
        [EnumMember]
        Areas_GalaxyGroupArm = 163,
        [EnumMember]
        Areas_GalaxyGroupDisArm = 164,
        [EnumMember]
        Areas_GalaxyGroupReleaseArm = 165,
        [EnumMember]
        Areas_GalaxyGroupReleaseDisArm = 166,
        [EnumMember]
        Areas_GalaxyGroupEvacuate = 167,
        [EnumMember]
        Areas_GalaxyGroupAlarmStopEvacuate = 168,
        [EnumMember]
        ActivationOnSiteStart = 169,
        [EnumMember]
        ActivationOnSiteStop = 170,
        [EnumMember]
        ActionTaskCommunicationChangeBaudRate = 171,
        [EnumMember]
        DeactivationOnController = 172,
        [EnumMember]
        ActivationOnControllers = 173,
        [EnumMember]
        ControllersInitialization = 174,
        [EnumMember]
        ActionTaskControllersInitializationAfterReconnection = 175,
        [EnumMember]
        ControllersPartialInitialization = 176,
        [EnumMember]
        ControllersFullInitialization = 177,
        [EnumMember]
        CardsDownload = 178,
        [EnumMember]
        ActionTaskCardholderUpdating = 179,
        [EnumMember]
        ControllerFullInitializationWithDefragmentation = 180,
        [EnumMember]
        ControllerDeleting = 181,
        [EnumMember]
        CardsRemovalFromControllers = 182,
        [EnumMember]
        ActionTaskCardholderDeletingAndBadgeInvalidatingAsyncTask = 183,
        [EnumMember]
        CardholderUpdatingInControllers = 184,
        [EnumMember]
        CardholderUpdatingInControllersAfterDeletingReaders = 185,
        [EnumMember]
        SiteCreation = 186,
        [EnumMember]
        SiteDeleting = 187,
        [EnumMember]
        NetworkCreation = 188,
        [EnumMember]
        ControllersCreation = 189,
        [EnumMember]
        ActionTaskControllerUpdating = 190,
        [EnumMember]
        ControllerMoveToAnotherNetwork = 191,
        [EnumMember]
        ActionTaskControllerBaudRateChanging = 192,
        [EnumMember]
        NetworkUpdating = 193,
        [EnumMember]
        NetworkDeleting = 194,
        [EnumMember]
        CardDownload = 195,
        [EnumMember]
        ActionTaskCardholderStolenAsyncTask = 196,
        [EnumMember]
        ActionTaskCardholderLostAsyncTask = 197,
        [EnumMember]
        ActionTaskCardholderCanceledAsyncTask = 198,
        [EnumMember]
        WeeklyProgramDownload = 199,
        [EnumMember]
        HolidayDownload = 200,
        [EnumMember]
        ActionTaskUpdatingDailyProgramsGridAsyncTask = 201,
        [EnumMember]
        ActionTaskUpdatingWeeklyProgramsGridAsyncTask = 202,
        [EnumMember]
        ActionTaskUpdatingHolidaysGridAsyncTask = 203,
        [EnumMember]
        HolidaysRemovalFromControllers = 204,
        [EnumMember]
        ActionTaskInputInitializingVirtualAsyncTask = 205,
        [EnumMember]
        ActionTaskInputInitializingAsyncTask = 206,
        [EnumMember]
        ActionTaskInputDeletingAsyncTask = 207,
        [EnumMember]
        ActionTaskOutputInitializingAsyncTask = 208,
        [EnumMember]
        ActionTaskOutputInitializingVirtualAsyncTask = 209,
        [EnumMember]
        ActionTaskOutputDeletingAsyncTask = 210,
        [EnumMember]
        ReaderRemovalFromControllers = 211,
        [EnumMember]
        ReaderInitializingAsyncTask = 212,
        [EnumMember]
        ActionTaskReaderUpdatingAsyncTask = 213,
        [EnumMember]
        LocalReflexInitializing = 214,
        [EnumMember]
        LocalReflexDeleting = 215,
        [EnumMember]
        ActionTaskLocalReflexInitializingAsyncTask = 216,
        [EnumMember]
        ActionTaskCardholderDeletingAsyncTask = 217,
        [EnumMember]
        MultipleAccessGroupCreation = 218,
        [EnumMember]
        ActionTaskMultipleAccessGroupDeletingAsyncTask = 219,
        [EnumMember]
        ActionTaskControllersMultipleAccessGroupUpdating = 220,
        [EnumMember]
        ControllerSoftReset = 221,
        [EnumMember]
        ActionTaskClearAllControllerMemoriesAsyncTask = 222,
        [EnumMember]
        ActionTaskClearCardholderDefinitionsAsyncTask = 223,
        [EnumMember]
        ActionTaskClearAllControllerMemoriesExceptCardholdersAsyncTask = 224,
        [EnumMember]
        ActionTaskClearEventBufferAsyncTask = 225,
        [EnumMember]
        ControllerControllerDateTime = 226,
        [EnumMember]
        ControllerSimulatedTransaction = 227,
        [EnumMember]
        ControllerFreeCommand = 228,
        [EnumMember]
        RelayContollerActivationFiveSeconds = 229,
        [EnumMember]
        RelayContollerActivationContinuously = 230,
        [EnumMember]
        RelayContollerBackToNormal = 231,
        [EnumMember]
        ControllerCardholderDefiitions = 232,
        [EnumMember]
        ControllerWithoutCardholderDefiitionsInitialization = 233,
        [EnumMember]
        ControllerDailyWeeklyProgramDefiitions = 234,
        [EnumMember]
        ControllerControllerDefiitions = 235,
        [EnumMember]
        ControllerReaderDefiitions = 236,
        [EnumMember]
        ControllersForNetworkInitialization = 237,
        [EnumMember]
        ControllersForNetworkReset = 238,
        [EnumMember]
        NetworkAddressModification = 239,
        [EnumMember]
        NetworkSplitServerModification = 240,
        [EnumMember]
        ControllerDisplayText = 241,
        [EnumMember]
        ActionTaskAdditionalScheduledReaderInitializingAsyncTask = 242,
        [EnumMember]
        ActionTaskAdditionalScheduledReaderRefreshingAsyncTask = 243,
        [EnumMember]
        ActionTaskAdditionalScheduledReaderDeletingAsyncTask = 244,
        [EnumMember]
        ActionTaskScheduledMultipleAccessGroupInitializingAsyncTask = 245,
        [EnumMember]
        ActionTaskScheduledMultipleAccessGroupDeletingAsyncTask = 246,
        [EnumMember]
        ActionTaskScheduledMultipleAccessGroupRefreshingAsyncTask = 247,
        [EnumMember]
        AlarmZoneArming = 248,
        [EnumMember]
        AlarmZoneArmingWithParam1InMinutes = 249,
        [EnumMember]
        AlarmZoneArmingWithParam1InSeconds = 250,
        [EnumMember]
        AlarmZoneArmingWithParam1UntilNextInterval = 251,
        [EnumMember]
        AlarmZoneDisarming = 252,
        [EnumMember]
        AlarmZoneDisarmingWithParam1InMinutes = 253,
        [EnumMember]
        AlarmZoneDisarmingWithParam1InSeconds = 254,
        [EnumMember]
        AlarmZoneDisarmingWithParam1UntilNextInterval = 255,
        [EnumMember]
        AlarmZoneNewInitializing = 256,
        [EnumMember]
        AlarmZoneInitializing = 257,
        [EnumMember]
        AlarmZoneUpdating = 258,
        [EnumMember]
        AlarmZoneUpdatingWithInitializing = 259,
        [EnumMember]
        AlarmZoneDeletingFromTheControllers = 260,
        [EnumMember]
        AlarmZoneDeletingFromTheDatabase = 261,
        [EnumMember]
        AlarmZoneReseting = 262,
        [EnumMember]
        AlarmZoneRemovingInput = 263,
        [EnumMember]
        AlarmZoneAcknownledgment = 264,
        [EnumMember]
        AlarmZoneConfirmation = 265,
        [EnumMember]
        GalaxyGroupCreation = 266,
        [EnumMember]
        GalaxyGroupModification = 267,
        [EnumMember]
        GalaxyGroupDeletion = 268,
        [EnumMember]
        GalaxyInputSimulation = 269,
        [EnumMember]
        GalaxyGlobalReflexLaunch = 270,
        [EnumMember]
        GlobalReflexArmingOfAlarmZone = 271,
        [EnumMember]
        GlobalReflexDisarmingOfAlarmZone = 272,
        [EnumMember]
        GlobalReflexDisarmingOfAlarmZoneWithParam1InMinutes = 273,
        [EnumMember]
        GlobalReflexDisarmingOfAlarmZoneWithParam1InSeconds = 274,
        [EnumMember]
        GlobalReflexCreationForAlarmZone = 275,
        [EnumMember]
        GlobalReflexCreation = 276,
        [EnumMember]
        GlobalReflexUpdate_AlarmZone = 277,
        [EnumMember]
        GlobalReflexUpdate_OutputReflex = 278,
        [EnumMember]
        GlobalReflexDeletingOfAlarmZone = 279,
        [EnumMember]
        GlobalReflexDeletingOfOutputReflex = 280,
        [EnumMember]
        ForcedArmingAlarmZone = 281,
        [EnumMember]
        ForcedDisarmingAlarmZone = 282,
        [EnumMember]
        AccessGroupUpdate = 283,
        [EnumMember]
        AccessGroupDelete = 284,
        [EnumMember]
        LiftAccessGroupDelete = 285,
        [EnumMember]
        AccessGroupCreation = 286,
        [EnumMember]
        MultipleAccessGroupCreationAlt = 287,
        [EnumMember]
        AccessGroupUpdateWithDownload = 288,
        [EnumMember]
        LiftAccessGroupUpdateWithDownload = 289,
        [EnumMember]
        VisitorUsersCardsToFree = 290,
        [EnumMember]
        VisitorUsersCardInvalidating = 291,
        [EnumMember]
        BiometricReaderInitialization = 292,
        [EnumMember]
        BiometricReaderInitializationAfterReconnect = 293,
        [EnumMember]
        BiometricReaderClear = 294,
        [EnumMember]
        BiometricReaderApplyResetFactorySettings = 295,
        [EnumMember]
        ActionTaskCardholderInvalidatingAsyncTask = 296,
        [EnumMember]
        ActionTaskCardholderDeletionAsyncTask = 297,
        [EnumMember]
        ActionTaskCardholderArchivingAsyncTask = 298,
        [EnumMember]
        ActionTaskCardholderArchivingWithDeletingBadgeAsyncTask = 299,
        [EnumMember]
        BadgeUpdating = 300,
        [EnumMember]
        ActionTaskCardholderUpdatingAsyncTask = 301,
        [EnumMember]
        ProcessCreation = 302,
        [EnumMember]
        ProcessUpdating = 303,
        [EnumMember]
        ProcessDeleting = 304,
        [EnumMember]
        GalaxyZoneActionSet = 305,
        [EnumMember]
        GalaxyZoneActionUnset = 306,
        [EnumMember]
        GalaxyZoneActionPartialSet = 307,
        [EnumMember]
        GalaxyZoneActionForceSet = 308,
        [EnumMember]
        GalaxyZoneActionAbortSet = 309,
        [EnumMember]
        GalaxyZoneActionSystemReset = 310,
        [EnumMember]
        GalaxyInputDeveloperActionInputOmit = 311,
        [EnumMember]
        GalaxyInputDeveloperActionInputUnomit = 312,
        [EnumMember]
        GalaxyGxZoneRuntimeSavesDatabase = 313,
        [EnumMember]
        RelayContollerActivationSilentControllerRemoteAccess = 314,
        [EnumMember]
        RelayContollerActivationCustomControllerRemoteAccess = 315,
        [EnumMember]
        VideoCameraInitializing = 316,
        [EnumMember]
        VideoCameraDeleting = 317,
        [EnumMember]
        VideoCameraModifying = 318,
        /// <summary>No task, as a controller's TaskStatus byte holds it: another name of NoType.</summary>
        NONE = NoType,
        [EnumMember]
        LOADING = 320,
        [EnumMember]
        UPDATING = 321,
        [EnumMember]
        CONFIGURATION_CHANGED = 322,
        [EnumMember]
        REFRESH_STATE = 323,
        [EnumMember]
        IS_READY = 324,
        [EnumMember]
        ResetDevice = 325,
        [EnumMember]
        ClearUntrackedCardholderData = 326,
        [EnumMember]
        CardAsFree = 327,
        [EnumMember]
        InvalidateVisitors = 328,
        [EnumMember]
        BodyDownload = 329,
        [EnumMember]
        BodyUnpass = 330,
        [EnumMember]
        BodyLost = 331,
        [EnumMember]
        BodyStolen = 332
    }
}
