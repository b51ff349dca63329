/*
 * Defines log event codes, one enum per family: access, alarm, audit, communication, general,
 * general owner, system alarm and manual user action. The access, alarm, communication and system
 * alarm families give each member a separate power of two. The audit, general, owner and manual
 * families count upward one by one, so OR-ing two of their codes can land on a third member.
 * Description attributes supply display text that often differs from the member name. The alarm
 * family also adds aliases and two error states beyond those it shares with API_AlarmStatus.
 */
using System;
using System.ComponentModel;

namespace RALNONO.Server.API.Interface.Entities.Enums.LogEvents
{
	/// <summary>
	/// Marked [Flags] with six bits, 0x01 to 0x20, so AccessDenied | UnknownCard is 0x06 and prints
	/// as both names. With no zero member, an empty set prints as 0.
	/// </summary>
	[Flags]
	public enum API_LogEventTypeAccess
	{
		[Description("AccessGranted")]
		AccessGranted			= 0x00000001,
		[Description("AccessDenied")]
		AccessDenied			= 0x00000002,
		[Description("UnknownBadgeCode")]
		UnknownCard				= 0x00000004,
		[Description("DuressCode")]
		DuressCode				= 0x00000008,
		[Description("UnsuccessfulAttempts")]
		UnsuccessfulSuccessiveTrials	= 0x00000010,
		[Description("NonAllocatedCard")]
		NonAllocatedBadge		= 0x00000020
	}

	/// <summary>
	/// The first nine members are single bits from 0x01 to 0x100, and the first eight match
	/// API_AlarmStatus in number and name. No [Flags] attribute is applied. The base type is int,
	/// so 0x100 and higher values fit, which the byte-based API_AlarmStatus cannot hold.
	/// </summary>
	public enum API_LogEventTypeAlarm
	{
		[Description("StartOfAlarmImmediate")]
		StartOfAlarmImmediate		= 0x00000001,
		[Description("StartOfAlarmDelayed")]
		StartOfAlarmDelayed			= 0x00000002,
		[Description("EndOfAlarm")]
		EndOfAlarm					= 0x00000004,
		[Description("LineShort")]
		LineShort					= 0x00000008,
		[Description("LineCut")]
		LineCut						= 0x00000010,
		[Description("Acknowledge")]
		Acknowledge					= 0x00000020,
		[Description("Confirm")]
		Confirm						= 0x00000040,
		[Description("ConfirmAll")]
		ConfirmAll					= 0x00000080,
		/// <summary>
		/// EndOfAlarmWithoutStart shows the same Description text as EndOfAlarm but keeps its own
		/// bit, 0x100.
		/// </summary>
		[Description("EndOfAlarm")]
		EndOfAlarmWithoutStart		= 0x00000100,
		// Short names of the states above that the controllers test against, and the error states.
		IA = Acknowledge,
		CO = Confirm,
		AR = ConfirmAll,
		/// <summary>
		/// ALARM_ACKED and IA are both further names for Acknowledge (0x20), so ToString on that
		/// value may return any of the three. ERROR_ACKED and ERROR_CONFIRMED take the next free
		/// bits, 0x200 and 0x400.
		/// </summary>
		ALARM_ACKED = Acknowledge,
		ERROR_ACKED = 0x00000200,
		ERROR_CONFIRMED = 0x00000400
	}

	/// <summary>
	/// Codes run one by one from 0x00 to 0x22 (34). Although written in hex they are not bits:
	/// UpdateOperation | DeleteOperation is 3, which is Initialize. NewOperation, at 0, is also the
	/// default of an unset field.
	/// </summary>
	public enum API_LogEventTypeAudit
	{
		[Description("NewOperation")]
		NewOperation				= 0x00000000,
		[Description("UpdateOperation")]
		UpdateOperation				= 0x00000001,
		[Description("DeleteOperation")]
		DeleteOperation				= 0x00000002,
		[Description("Initialize")]
		Initialize					= 0x00000003,
		[Description("Activated")]
		Activate					= 0x00000004,
		[Description("Deactivated")]
		Deactivate					= 0x00000005,
		[Description("ClearingController")]
		ClearingController			= 0x00000006,
		[Description("UserMessage")]
		UserMessage					= 0x00000007,
		[Description("AlarmZoneActivated")]
		AlarmZoneArmedByKeypad		= 0x00000008,
		[Description("AlarmZoneDisarmedByKeypad")]
		AlarmZoneDisarmedByKeypad	= 0x00000009,
		[Description("MarkedAsArchived")]
		MarkedAsArchived			= 0x0000000a,
		[Description("Restored")]
		Restored					= 0x0000000b,
		[Description("Invalidated")]
		Invalidated					= 0x0000000c,
		[Description("BypassedForAudit")]
		Bypassed					= 0x0000000d,
		[Description("ReturnedToNormal")]
		ReturnedToNormal			= 0x0000000e,
		[Description("ActivatedDuringSpecificTime")]
		ActivatedTimed				= 0x0000000f,
		[Description("ActivatedConstantly")]
		ActivatedConstantly			= 0x00000010,
		[Description("DeactivatedConstantly")]
		DeactivatedConstantly		= 0x00000011,
		[Description("DownloadingCardholders")]
		DownloadingCardholders		= 0x00000012,
		[Description("DownloadingDailyAndWeeklyPrograms")]
		DownloadingDailyAndWeeklyPrograms = 0x00000013,
		[Description("DownloadingReaders")]
		DownloadingReaders			= 0x00000014,
		[Description("DownloadingControllerDefinitions")]
		DownloadingControllerDefinitions = 0x00000015,
		[Description("DownloadingDateAndTime")]
		DownloadingDateAndTime		= 0x00000016,
		[Description("ResettingController")]
		ResettingController			= 0x00000017,
		[Description("InitializeExceptCardholders")]
		InitializingExceptCardholders = 0x00000018,
		[Description("PartSet_Galaxy_")]
		Galaxy_AzPartSet			= 0x00000019,
		[Description("Set_Galaxy_")]
		Galaxy_AzSet				= 0x0000001a,
		[Description("ForceSet_Galaxy_")]
		Galaxy_AzForceSet			= 0x0000001b,
		[Description("SystemReset_Galaxy_")]
		Galaxy_AzSystemReset		= 0x0000001c,
		[Description("AbortSet_Galaxy_")]
		Galaxy_AzAbortSet			= 0x0000001d,
		[Description("Unset_Galaxy_")]
		Galaxy_AzUnset				= 0x0000001e,
		[Description("AutomaticallyInvalidated")]
		AutomaticallyInvalidated	= 0x0000001f,
		[Description("Audit_StartPolling")]
		StartPollingOnSite			= 0x00000020,
		[Description("Audit_StopPolling")]
		StopPollingOnSite			= 0x00000021,
		[Description("ActivateFor5Seconds")]
		ActivateFor5Seconds			= 0x00000022
	}

	/// <summary>
	/// Eight single bits from 0x01 to 0x80. Connecting and disconnecting a reader or a biometric
	/// reader are separate bits, not one state value.
	/// </summary>
	public enum API_LogEventTypeComm
	{
		[Description("CommunicationIsOK")]
		CommunicationOK				= 0x00000001,
		[Description("PollingError")]
		PollingError				= 0x00000002,
		[Description("ReaderDisconnected")]
		ReaderDisconnected			= 0x00000004,
		[Description("ReaderConnected")]
		ReaderConnected				= 0x00000008,
		[Description("SatelliteAlarm")]
		SatelliteAlarm				= 0x00000010,
		[Description("SpecialSatelliteEvent132")]
		Satellite132				= 0x00000020,
		[Description("BiometricReaderDisconnected")]
		BioReaderDisconnected		= 0x00000040,
		[Description("BiometricReaderConnected")]
		BioReaderConnected			= 0x00000080
	}


	/// <summary>
	/// Codes count from 0 (Unknown, also the default) to 0x1b. They mostly come in success and
	/// failure pairs on neighbouring numbers, such as BackupDatabaseSucceeded 5 and
	/// BackupDatabaseFailed 6.
	/// </summary>
	public enum API_LogEventTypeGeneral
	{
		[Description("Gen_Unknown")]
		Unknown						= 0x00000000,
		[Description("GenCleanUpInternalLogs_Succeeded")]
		SuccessfullPurgedLogs		= 0x00000001,
		[Description("Gen_CleanUpInternalLogs_Failed")]
		FailedToPurgeLogs			= 0x00000002,
		[Description("Gen_ApplicationFailure")]
		ExceptionInGUI				= 0x00000003,
		[Description("API_Logs")]
		API_Logs					= 0x00000004,
		[Description("BackupDatabaseSucceeded")]
		BackupDatabaseSucceeded		= 0x00000005,
		[Description("BackupDatabaseFailed")]
		BackupDatabaseFailed		= 0x00000006,
		[Description("BackupJournalSucceeded")]
		BackupJournalSucceeded		= 0x00000007,
		[Description("BackupJournalFailed")]
		BackupJournalFailed			= 0x00000008,
		[Description("RestoreDatabaseSucceeded")]
		RestoreDatabaseSucceeded	= 0x00000009,
		[Description("RestoreDatabaseFailed")]
		RestoreDatabaseFailed		= 0x0000000a,
		[Description("RestoreJournalSucceeded")]
		RestoreJournalSucceeded		= 0x0000000b,
		[Description("RestoreJournalFailed")]
		RestoreJournalFailed		= 0x0000000c,
		[Description("Gen_RunSQLScriptInDatabaseSucceeded")]
		RunSqlInDatabaseSucceeded	= 0x0000000d,
		[Description("Gen_RunSQLScriptInDatabaseFailed")]
		RunSqlInDatabaseFailed		= 0x0000000e,
		[Description("Gen_RunSQLScriptInJournalSucceeded")]
		RunSqlInJournalSucceeded	= 0x0000000f,
		[Description("Gen_RunSQLScriptInJournalFailed")]
		RunSqlInJournalFailed		= 0x00000010,
		[Description("Gen_CleanUpOldCompletedJobs_Succeeded")]
		SuccessfulPurgedOldJobs		= 0x00000011,
		[Description("Gen_CleanUpOldCompletedJobs_Failed")]
		FailedPurgedOldJobs			= 0x00000012,
		[Description("ShrinkDatabase_Succeeded")]
		ShrinkDatabaseSucceeded		= 0x00000013,
		[Description("ShrinkDatabase_Failed")]
		ShrinkDatabaseFailed		= 0x00000014,
		[Description("ShrinkJournal_Succeeded")]
		ShrinkJournalSucceeded		= 0x00000015,
		[Description("ShrinkJournal_Failed")]
		ShrinkJournalFailed			= 0x00000016,
		[Description("Gen_ClosingServersForMaintenance")]
		ClosingServersForMaintenance	= 0x00000017,
		[Description("Gen_RestoringServersAfterMaintenance")]
		RestoringServersAfterMaintenance	= 0x00000018,
		[Description("InitializeController")]
		InitializeController		= 0x00000019,
		[Description("Gen_FullInitAfterConnection")]
		FullInitAfterConnection		= 0x0000001a,
		[Description("Gen_GlobalReflexOccured")]
		GlobalReflexOccured			= 0x0000001b
	}

	/// <summary>
	/// Codes 1 to 0x0f. Here 4, 5 and 6 equal Warning, Information and Alarm in API_LogEventType,
	/// and ExceptionInGUI is 3, as in API_LogEventTypeGeneral.
	/// </summary>
	public enum API_LogEventTypeGeneralOwner
	{
		[Description("ScheduledOperation")]
		ScheduledOperation			= 0x00000001,
		[Description("Gen_ManualOperation")]
		ManualOperation				= 0x00000002,
		/// <summary>
		/// This Description is a composite format string, so string.Format with one argument fills
		/// {0`. For example, the argument Client gives "Exception in Application &lt;Client&gt;".
		/// </summary>
		[Description("Exception in Application <{0}>")]
		ExceptionInGUI				= 0x00000003,
		[Description("Warning")]
		Warning						= 0x00000004,
		[Description("Information")]
		Information					= 0x00000005,
		[Description("Alarm")]
		Alarm						= 0x00000006,
		[Description("SQLServer")]
		SQLServer					= 0x00000007,
		[Description("Started")]
		TaskStarted					= 0x00000008,
		[Description("Completed")]
		TaskCompleted				= 0x00000009,
		[Description("Error")]
		TaskError					= 0x0000000a,
		[Description("Gen_PartiallyCompleted")]
		TaskPartiallyCompleted		= 0x0000000b,
		[Description("GlobalReflexTest")]
		GlobalReflexTest			= 0x0000000c,
		[Description("GlobalReflex")]
		GlobalReflexAutomatic		= 0x0000000d,
		[Description("NotActivated")]
		TaskControllerNotActivated	= 0x0000000e,
		[Description("Disconnected")]
		TaskControllerDisconnected	= 0x0000000f
	}

	/// <summary>
	/// Single bits from 0x01 to 0x2000, with 0x20 unused between SabotageBoxOpened and BoxClosed.
	/// Opposite events such as PowerDown and PowerUp, or PowerSupplyFailure and PowerSupplyOK, take
	/// separate bits.
	/// </summary>
	public enum API_LogEventTypeSystemAlarm
	{
		[Description("TableError")]
		TableError						= 0x00000001,
		[Description("LowBattery")]
		LowBattery						= 0x00000002,
		[Description("PowerDown")]
		PowerDown						= 0x00000004,
		[Description("PowerUp")]
		PowerUp							= 0x00000008,
		[Description("Sabotage_BoxOpened_")]
		SabotageBoxOpened				= 0x00000010,
		[Description("BoxWasClosed")]
		BoxClosed						= 0x00000040,
		[Description("PowerSupplyFailure")]
		PowerSupplyFailure				= 0x00000080,
		[Description("PowerSupplyOK")]
		PowerSupplyOK					= 0x00000100,
		[Description("FragmentedController")]
		FragmentedController			= 0x00000200,
		[Description("HeavilyFragmentedController")]
		HeavilyFragmentedController		= 0x00000400,
		[Description("ControllerIsBetween80_And90_Full")]
		AlmostFull						= 0x00000800,
		[Description("ControllerIsMoreThan90_Full")]
		AlmostTotallyFull				= 0x00001000,
		[Description("ControllerIsMoreThan90_Full")]
		GalaxyEvent						= 0x00002000
	}

	/// <summary>
	/// Only two codes, 1 and 2, for an alarm acknowledged or confirmed by hand; 0 has no member.
	/// </summary>
	public enum API_LogEventTypeUserManual
	{
		AcknowledgeAlarm				= 1,
		ConfirmAlarm					= 2
	}
}
