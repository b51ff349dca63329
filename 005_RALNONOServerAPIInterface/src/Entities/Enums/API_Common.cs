/*
 * Defines the numeric codes the server API uses for access groups, alarms, cards, cardholders,
 * controllers, inputs, outputs, readers, relays, scheduling, user rights and GUI windows. Every
 * member has an explicit number, so reordering members changes no value. Many members carry a
 * Description attribute whose text can differ from the member name. A few enums add short aliases
 * that share a number with a longer member. Two enums are marked [Flags] and give each member its
 * own bit, so several reasons or reader capabilities fit in one value.
 */
using System;
using System.ComponentModel;

namespace RALNONO.Server.API.Interface.Entities.Enums
{
	// General 
	public enum API_AccessGroupType : byte
	{
		Door = 0,
		Lift = 1,
		Park = 2,
		ELSGW = 3,
		Elevator = 4
	}

	/// <summary>
	/// Each state is its own bit, from 1 to 128, and the eight bits fill the byte. The same numbers
	/// and names open API_LogEventTypeAlarm, so a cast from one to the other maps each state to its
	/// namesake.
	/// </summary>
	public enum API_AlarmStatus : Byte
	{
		StartOfAlarmImmediate		= 1,
		StartOfAlarmDelayed			= 2,
		EndOfAlarm					= 4,
		LineShort					= 8,
		LineCut						= 16,
		Acknowledge					= 32,
		Confirm						= 64,
		ConfirmAll					= 128,
		// Short names of the states above that the controllers test against.
		ACK = Acknowledge,
		/// <summary>
		/// CO and AR, like ACK, share numbers with Confirm, ConfirmAll and Acknowledge. ToString on
		/// such a value may return either name, and Enum.Parse of a short name gives the same value
		/// as the long one.
		/// </summary>
		CO = Confirm,
		AR = ConfirmAll
	}

	/// <summary>
	/// The codes have gaps: 3 to 6, 17 to 124, 128 to 135 and 137 have no member, so a raw byte
	/// cast to this type can give an unnamed value for which Enum.IsDefined is false. Acknowledge,
	/// Confirm and ConfirmAll are 125 to 127 here, not the 32, 64 and 128 of API_AlarmStatus.
	/// </summary>
	public enum API_AlarmTypes : byte
	{
		[Description("Unknown")]
		Unknown					= 0,
		[Description("EndOfAlarm")]
		DigitalEnd				= 1,
		[Description("StartOfAlarm")]
		DigitalStart			= 2,
		[Description("SatelliteError")]
		SattelliteKO			= 7,
		[Description("TableError")]
		TableError				= 8,
		[Description("PowerOff")]
		PowerDown				= 9,
		[Description("PowerOn")]
		PowerUp					= 10,
		[Description("BatteryLow")]
		BatteryEmpty			= 11,
		[Description("LineCut")]
		DigitalLineCut			= 12,
		[Description("LineShort")]
		DigitalLineShort		= 13,
		[Description("ReaderDisfunction")]
		ReaderDisfunctionning	= 14,
		[Description("Sabotage")]
		Sabotage				= 15,
		[Description("BatteryLow")]
		BatteryLow				= 16,

		[Description("Acknowledge")]
		Acknowledge				= 125,
		[Description("Confirm")]
		Confirm					= 126,
		[Description("ConfirmAll")]
		ConfirmAll				= 127,

		[Description("Satellite132")]
		Satellite132			= 136,

		[Description("Intruder")]
		Intruder				= 138,
		[Description("Galaxy")]
		Galaxy					= 139,
		[Description("Gx_Auto_Protect1")]
		AutoProtect1			= 140,
		[Description("Gx_Auto_Protect2")]
		AutoProtect2			= 141
	}

	public enum API_AlarmZoneArmType
	{
		ArmConstantly = 0,
		ArmForDuration = 1,
		ArmUntilNextIntervalInWP = 2,
		// Short names of the arm types above.
		AL = ArmForDuration,
		WP = ArmUntilNextIntervalInWP
	}


	/// <summary>
	/// Matches API_AlarmZoneArmType number for number: constant is 0, timed is 1 and until the next
	/// interval is 2, so matching arm and disarm choices share a value across the two types.
	/// </summary>
	public enum API_AlarmZoneDisarmType
	{
		DisarmConstantly = 0,
		DisarmForDuration = 1,
		DisarmUntilNextIntervalInWP = 2,
		// Short names of the disarm types above.
		DT = DisarmForDuration,
		WP = DisarmUntilNextIntervalInWP
	}

	public enum API_CardStatusType : byte
	{
		Free = 0,
		Used = 1,
		Canceled = 2,
		Lost = 3,
		Stolen = 4,
		Archived = 5,
		Enabled = 6
	};

	public enum API_CardholderStatus : byte
	{
		Validated	= 0,
		Invalidated = 1,
		Archived	= 2,
		Deleted = 3,
		Future = 6,
		Expired = 7
	}

	/// <summary>
	/// Starts at 1, so default(API_ControllerPurpose), which is 0, matches no member. The same
	/// holds for API_CustomizedFieldType and API_DigitalInputType.
	/// </summary>
	public enum API_ControllerPurpose : byte
	{
		[Description("AccessController")]
		Standard = 1,
		[Description("LiftController")]
		Lift = 2,
		[Description("ParkingController")]
		Parking = 3,
		[Description("AlarmController")]
		Alarm = 4
	}

	public enum API_ControllerStatus : byte
	{
		NeverActivated		= 0,
		Activate			= 1,
		NotActivate			= 2,
		Activating			= 3,
		Unnkown				= 4
	}

	public enum API_CustomizedFieldType
	{
		String = 1,
		DateTime = 2,
		Bool = 3,
		Number = 4
	}

	public enum API_DigitalInputStatus
	{
		[Description("Open")]
		Opened			= 0,
		[Description("Close")]
		Closed			= 1,
		[Description("LineCut")]
		LineCut			= 2,
		[Description("LineShort")]
		LineShort		= 3,
		[Description("NotConnectedOrUnknown")]
		Unknown			= 4,
		[Description("Undefined")]
		Undefined		= 5
	}

	public enum API_DigitalInputType : byte
	{
		TwoStates	= 1,
		FourStates	= 2
	}

	public enum API_DigitalOutputStatus
	{
		Opened		= 0,
		Closed		= 1,
		Unknown		= 2,
		ConstantOn	= 3,
		ConstantOff	= 4,
		ActivationDuringSpecificTimeInEffect = 5
	}

	/// <summary>
	/// Entrance is 1 and Exit is 2, and EntranceAndExit is 3, their bitwise OR, even though the
	/// enum is not marked [Flags].
	/// </summary>
	public enum API_EntranceExitType : byte
	{
		[Description("None_ForEntranceExitReaderPurpose")]
		Any				= 0,
		[Description("EntranceReader")]
		Entrance		= 1,
		[Description("ExitReader")]
		Exit			= 2,
		[Description("EntranceReader_ExitReader")]
		EntranceAndExit	= 3
	}

	public enum API_GuiOperation
	{
		Logout = 0,
		Login = 1,
		DisplayMessage = 2,
		BringToFront = 3,
		PlaySound = 4,
		Close = 5,
		OpenWindow = 6
	}

	public enum API_IdType : byte
	{
		IdentityCard	= 0,
		DrivingLicense	= 1,
		Passport		= 2
	}

	public enum API_InOutAreaType : byte
	{
		Unknown		= 0,
		Outside		= 1,
		Inside		= 2
	}

	public enum API_InputDelayType : byte
	{
		OnlyIfUnderAlarm		= 0,
		EvenIfNoMoreUnderAlarm	= 1,
		NoDelay					= 2
	}

	/// <summary>
	/// 2 and 3 mean LineShort and LineCut here but LineCut and LineShort in API_DigitalInputStatus,
	/// so a value cannot be cast from one enum to the other by number.
	/// </summary>
	public enum API_InputLogicalStatus
	{
		On			= 0,
		Off			= 1,
		LineShort	= 2,
		LineCut		= 3,
		Unknown		= 4
	}

	public enum API_InputNormalStatus : byte
	{
		NormallyOpen	= 0,
		NormallyClosed	= 1,
		UnknownState	= 2
	}

	/// <summary>
	/// Each reason owns one bit of an int, from bit 0 (CardError) up to bit 20, so reasons combine
	/// with | and are tested with &amp; or HasFlag. For example, TimeNotOK | ReaderNotAllowed is 8
	/// | 32 = 40, and ToString gives both names separated by a comma. Non is 0, the value with no
	/// bit set.
	/// </summary>
	[Flags]
	public enum API_AccessDeniedReason
	{
		[Description("NoDenyReason")]
		Non							= 0b00000000000000000000,

		// New API reasons values - MUST NOT CHANGE!
		[Description("CardError")]
		CardError					= 0b00000000000000000001,
		[Description("WrongKeypadCode")]
		WrongKeypadCode				= 0b00000000000000000010,
		[Description("FullLockNoAnswerFromDoor")]
		DoorNotOpen					= 0b00000000000000000100,

		// Now regular reasons
		[Description("NotAuthorizedAtThisTime")]
		TimeNotOK					= 0b00000000000000001000,
		[Description("AntiPassBackNotOK")]
		AntiPassBackNotOK			= 0b00000000000000010000,
		[Description("ReaderNotAllowed")]
		ReaderNotAllowed			= 0b00000000000000100000,
		[Description("SiteCodeNotOK")]
		WrongSiteCode				= 0b00000000000001000000,
		[Description("CardholderInhibited")]
		CardholderInhibited			= 0b00000000000010000000,
		[Description("NoCardAfter10Sec")]
		NoCardAfter10Sec			= 0b00000000000100000000,
		[Description("CardholderNotEscortType")]
		CardholderNotEscortType		= 0b00000000001000000000,
		[Description("UnknownBadgeCode")]
		CardUnknown                 = 0b00000000010000000000,
		[Description("UsedWhenControllerExpectedToSupervisorAndItIsNotAndTransaction")]
		Supervisor                  = 0b00000000100000000000,

		// New API reasons values - MUST NOT CHANGE!
		[Description("CancelledCard")]
		CancelledCard				= 0b00000001000000000000,
		[Description("LostCard")]
		LostCard					= 0b00000010000000000000,
		[Description("StolenCard")]
		StolenCard					= 0b00000100000000000000,

		// Now regular reasons
		[Description("AccessGroup")]
		AccessGroup					= 0b00001000000000000000,
		[Description("NotAllocatedFreeBadge")]
		NonAllocatedCard			= 0b00010000000000000000,
		[Description("DeletedBadge")]
		DeletedCard					= 0b00100000000000000000,
		[Description("FalseAcceptedAccess_ConsiderInitializingTheController")]
		FalseAcceptedAccess			= 0b01000000000000000000,

		// Now regular reasons
		[Description("InvalidCardholder")]
		UnvalidatedCardholder		= 0b10000000000000000000,
		/// <summary>
		/// This literal has 21 binary digits, one more than the others, which puts it at bit 20
		/// (1048576), just above UnvalidatedCardholder at bit 19 (524288).
		/// </summary>
		[Description("CardholderValidationOutOfDate")]
		TempUnvalidatedCardholder	= 0b100000000000000000000
	}

	public enum API_LogEventType
	{
		Warning		= 4,
		Information	= 5,
		Alarm		= 6
	}


	public enum API_PeriodType
	{
		Seconds = 0,
		Minutes = 1
	}

	/// <summary>
	/// Members are consecutive numbers that each name one card type, while API_ReaderFunctionType
	/// uses bits. TypeA is 3 here but 16 there, so a value of one enum cannot be cast to the other.
	/// </summary>
	public enum API_ReaderCardType
	{
		None				= 0,
		Wiegand				= 1,
		Magnetic			= 2,
		TypeA				= 3,
		TypeB				= 4,
		TypeC				= 5,
		TypeD				= 6,
		TypeE				= 7,
		TypeF				= 8,
		TypeG				= 9,
		TypeH				= 10,
		SmartCard13_65MHzUID = 11,
		LongCode = 12
	}


	/// <summary>
	/// One bit per reader technology, bits 0 to 11, so a reader handling Wiegand and TypeA is 1 |
	/// 16 = 17. There is no zero member, so a value with no bit set prints as 0.
	/// </summary>
	[Flags]
	public enum API_ReaderFunctionType
	{
		[Description("Wiegand")]
		Wiegand = 0b000000000000001,
		[Description("Magnetic")]
		Magnetic = 0b000000000000010,
		[Description("Biometric")]
		Biometric = 0b000000000000100,
		[Description("LicensePlateRecognition")]			// LPR
		LPR = 0b000000000001000,
		[Description("TypeA")]
		Type_A = 0b000000000010000,
		[Description("TypeB")]
		Type_B = 0b000000000100000,
		[Description("TypeC")]
		Type_C = 0b000000001000000,
		[Description("TypeD")]
		Type_D = 0b000000010000000,
		[Description("TypeE")]
		Type_E = 0b000000100000000,
		[Description("TypeF")]
		Type_F = 0b000001000000000,
		[Description("TypeG")]
		Type_G = 0b000010000000000,
		[Description("TypeH")]
		Type_H = 0b000100000000000
	}

	/// <summary>
	/// Agrees with API_RelayControlType at 0 and 1. Here 2 is ConstantInhibited, but there 2 is
	/// ActivateDuringSpecificTime and deactivation is 3.
	/// </summary>
	public enum API_RelayConstantType : byte
	{
		Normal				= 0,
		ConstantActivated	= 1,
		ConstantInhibited	= 2
	}

	public enum API_RelayControlType
	{
		[Description("Normal")]
		Normal						= 0,
		[Description("AlwaysActivated")]
		AlwaysActivated				= 1,
		[Description("ActivateDuringSpecificTime")]
		ActivateDuringSpecificTime	= 2,
		[Description("AlwaysDectivated")]
		AlwaysDeactivated			= 3,
		OpenRelay = 4,
		CloseRelay = 5,
		OpenRelayFor = 6
	}

	public enum API_ScheduledEntityStatus : Byte
	{
		[Description("WillBeCheckedShortly")]
		NewUnknownOrUpdated		= 0,
		[Description("AskToDownload")]
		AskToDownload			= 1,
		[Description("DownloadedToController")]
		Downloaded				= 2,
		[Description("AskToDelete")]
		AskToDelete				= 3,
		[Description("Deleting")]
		Deleting				= 4,
		[Description("WaitForControllerConnection")]
		WaitForConnection		= 5,
		[Description("Expired")]
		AfterTime				= 6,
		[Description("NotSavedYet")]
		NotSavedYet				= 7,
		[Description("FutureDateOfDownload")]
		FutureDownload			= 8,
		[Description("CardholderWithoutBadgeCode")]
		NoCardCode				= 9,
		[Description("NotValidCardholder")]
		NotValidated			= 10,
		PendingUpdateOnDevice = 11,
		DeletedPendingDeleteFromDevice = 12,
		ManuallyChange = 13,
		ManuallyUpdate = 14,
		NewScheduled = 15
	}

	/// <summary>
	/// Steps 0 to 16 run without gaps, then NotAttributed sits apart at 127, leaving 17 to 126
	/// unnamed.
	/// </summary>
	public enum API_UpdateStatusType : byte
	{
		None						= 0,
		WaitingForDelete			= 1,
		WaitingForUpdate			= 2,
		WaitingForInsert			= 3,
		WaitingForInitialize		= 4,
		WaitingForChangeBaudeRate	= 5,
		Activating					= 6,
		DeActivating				= 7,
		Building					= 8,
		ClearingController			= 9,
		DownloadingCardholders		= 10,
		DownloadDailyAndWeeklyPrograms = 11,
		DownloadReaders				= 12,
		DownloadControllerDefinitions = 13,
		DownloadDateTime			= 14,
		ResetController				= 15,
		InitializeExceptCardholders	= 16,

		NotAttributed = 127,
	}

	/// <summary>
	/// The numbers rise with the rights they grant: None 0, Read 1, ReadWrite 2. A test such as
	/// access &gt;= Read therefore holds for both Read and ReadWrite. Readonly is another name for
	/// 1.
	/// </summary>
	public enum API_UserAccess : byte
	{
		None		= 0,
		Read		= 1,
		ReadWrite	= 2,
		Readonly = Read
	}

	/// <summary>
	/// Window codes run from 0 to 58 with no gaps. Similar names such as ControllerPropertiesView
	/// (6) and ControllerProperties (47) are separate codes.
	/// </summary>
	public enum API_Windows
	{
		CardholderPopupView			= 0,
		ReaderPopupView				= 1,
		OutputPopupView				= 2,
		InputPopupView				= 3,
		LocalReflexPopupView		= 4,
		NetworkPropertiesView		= 5,
		ControllerPropertiesView	= 6,
		SitePropertiesView			= 7,
		OutputGroupPropertiesView	= 8,
		InputGroupPropertiesView	= 9,
		ReaderGroupPropertiesView	= 10,
		LocalReflexGroupPropertiesView = 11,
		GalaxyZonesView				= 12,
		LiteAZDetailsView			= 13,
		DiagnosticView				= 14,
		HistoryEventsView			= 15,
		TimeAttendanceView			= 16,
		IndicationsView				= 17,
		AlertsGridView				= 18,
		DisplayPhotoView			= 19,
		AlarmZoneSecurityView		= 20,
		VideoPlusHost				= 21,
		SecurityCenter				= 22,
		InOutAttendanceView			= 23,
		AreaRollCallManagementView	= 24,
		LicenseView					= 25,
		PendingActivityView			= 26,
		AlarmActivityView			= 27,
		AreaRollCallDetailsView		= 28,
		CardHolderData = 29,
		EventViewer = 30,
		AreaSecurity = 31,
		EventHistoryReal = 32,
		AreaReport = 33,
		AreaVideoSecurity = 34,
		CardHolderDetails = 35,
		Diagnostics = 36,
		Display = 37,
		ControllerZones = 38,
		GlobalEventReport = 39,
		Report = 40,
		EventLog = 41,
		VideoSecurity = 42,
		TimeReport = 43,
		TimeAndAttendance = 44,
		LicenseAgreement = 45,
		AlarmZoneSetup = 46,
		ControllerProperties = 47,
		SiteProperties = 48,
		ReaderProperties = 49,
		ReaderPropertiesController = 50,
		OutputProperties = 51,
		OutputPropertiesController = 52,
		InputProperties = 53,
		InputPropertiesController = 54,
		NetworkProperties = 55,
		LocalReflex = 56,
		LocalReflexController = 57,
		CardReader = 58
	}
}
