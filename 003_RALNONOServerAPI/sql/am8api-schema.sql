-- Schema of the Server API's two contexts (Am8ApiDbContext, Am8JournalApiDbContext) on PostgreSQL: the tables that their entities name.
-- Apply with: psql -v ON_ERROR_STOP=1 -h localhost -U am8 -d am8api -f 003_RALNONOServerAPI/sql/am8api-schema.sql

-- The entities declare their date columns as "datetime".
CREATE DOMAIN datetime AS timestamp(3) without time zone;

CREATE TABLE "Areas" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    CONSTRAINT "PK_Areas" PRIMARY KEY ("UID")
);

CREATE TABLE "CardholderTypes" (
    "UID" uuid NOT NULL,
    "TypeName" character varying(50) NOT NULL,
    "DefaultBPTemplate" character varying(100),
    CONSTRAINT "PK_CardholderTypes" PRIMARY KEY ("UID")
);

CREATE TABLE "CustomizedFields" (
    "UID" uuid NOT NULL,
    "Description" character varying(200),
    "CardholderCFName" text,
    "Name" character varying(50) NOT NULL,
    "BooleanDefaultValue" boolean,
    "DateTimeDefaultValue" datetime,
    "FromValue" datetime,
    "ToValue" datetime,
    "NumberDefaultValue" integer,
    "MinValue" integer,
    "MaxValue" integer,
    "StringDefaultValue" text,
    "Discriminator" text,
    "IsMultiLine" boolean,
    CONSTRAINT "PK_CustomizedFields" PRIMARY KEY ("UID")
);

CREATE TABLE "Departments" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "Description" text,
    CONSTRAINT "PK_Departments" PRIMARY KEY ("UID")
);

CREATE TABLE "GenericInformations" (
    "UID" uuid NOT NULL,
    "SerializedData" text,
    CONSTRAINT "PK_GenericInformations" PRIMARY KEY ("UID")
);

CREATE TABLE "LocalReflexes" (
    "UID" uuid NOT NULL,
    CONSTRAINT "PK_LocalReflexes" PRIMARY KEY ("UID")
);

CREATE TABLE "ManualEvents" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "Description" character varying(200),
    "ApiKey" character varying(200),
    CONSTRAINT "PK_ManualEvents" PRIMARY KEY ("UID")
);

CREATE TABLE "Profiles_ScreensAuthorization" (
    "ProfileUID" uuid NOT NULL,
    "ScreenName" character varying(50) NOT NULL,
    "ScreenAuthorization" smallint NOT NULL,
    CONSTRAINT "PK_Profiles_ScreensAuthorization" PRIMARY KEY ("ProfileUID", "ScreenName")
);

CREATE TABLE "Users" (
    "UID" uuid NOT NULL,
    "UserName" character varying(50) NOT NULL,
    "ProfileUID" uuid NOT NULL,
    "Password" text,
    "EnableApi" boolean NOT NULL,
    "ApiKey" uuid NOT NULL,
    CONSTRAINT "PK_Users" PRIMARY KEY ("UID")
);

CREATE TABLE "WeeklyPrograms" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "ApiKey" character varying(200),
    "Description" text,
    CONSTRAINT "PK_WeeklyPrograms" PRIMARY KEY ("UID")
);

CREATE TABLE "InputGroups" (
    "UID" uuid NOT NULL,
    "AlarmStatus" smallint,
    "Description" text,
    "GalaxyAlarmState" smallint NOT NULL,
    "GalaxyControllerUID" uuid,
    "GalaxyGroupNum" integer,
    "GalaxyState" smallint NOT NULL,
    "IsGalaxy" boolean NOT NULL,
    "IsRealTimeStatusArm" boolean NOT NULL,
    "IsWPStatusArm" boolean NOT NULL,
    "LastAlarmActionDate" datetime,
    "LastOperationDateTime" timestamp without time zone NOT NULL,
    "ManualActionDurationMinutes" smallint,
    "ManualActionDurationSeconds" smallint,
    "ManualActionType" smallint NOT NULL,
    "ManualActionUserUID" uuid,
    "Name" character varying(50) NOT NULL,
    "PreAlarmDelay" smallint NOT NULL,
    "PreAlarmProcessUID" uuid,
    "WasPastConstantArm" boolean,
    "WasWPArmWhenManualDefined" boolean,
    "WeeklyProgramUID" uuid,
    CONSTRAINT "PK_InputGroups" PRIMARY KEY ("UID")
);

CREATE TABLE "AccessGroups" (
    "UID" uuid NOT NULL,
    "Name" character varying(300) NOT NULL,
    "ApiKey" character varying(300),
    "AccessGroupType" smallint NOT NULL,
    "Description" text,
    "OwnerSiteUID" uuid NOT NULL,
    CONSTRAINT "PK_AccessGroups" PRIMARY KEY ("UID")
);

CREATE TABLE "AlarmStates" (
    "UID" uuid NOT NULL,
    "ControllerUID" uuid NOT NULL,
    "InputUID" uuid,
    "IsAcknowledged" boolean NOT NULL,
    "IsInputAlarm" boolean NOT NULL,
    "AlarmType" smallint NOT NULL,
    "TechnicalAlarmType" smallint,
    "StartAlarmDate" datetime,
    "EndAlarmDate" datetime,
    "AcknowledgedDate" datetime,
    "AcknowledgedUserUID" uuid,
    "IsPastEvent" boolean NOT NULL,
    "IsDelayed" boolean NOT NULL,
    CONSTRAINT "PK_AlarmStates" PRIMARY KEY ("UID")
);

CREATE TABLE "CardholderCustomizedFields" (
    "UID" uuid NOT NULL,
    "CF_BoolField_1" boolean,
    "CF_BoolField_2" boolean,
    "CF_BoolField_3" boolean,
    "CF_BoolField_4" boolean,
    "CF_BoolField_5" boolean,
    "CF_IntField_1" integer,
    "CF_IntField_2" integer,
    "CF_IntField_3" integer,
    "CF_IntField_4" integer,
    "CF_IntField_5" integer,
    "CF_DateTimeField_1" datetime,
    "CF_DateTimeField_2" datetime,
    "CF_DateTimeField_3" datetime,
    "CF_DateTimeField_4" datetime,
    "CF_DateTimeField_5" datetime,
    "CF_StringField_1" text,
    "CF_StringField_2" text,
    "CF_StringField_3" text,
    "CF_StringField_4" text,
    "CF_StringField_5" text,
    "CF_StringField_6" text,
    "CF_StringField_7" text,
    "CF_StringField_8" text,
    "CF_StringField_9" text,
    "CF_StringField_10" text,
    "CF_StringField_11" text,
    "CF_StringField_12" text,
    "CF_StringField_13" text,
    "CF_StringField_14" text,
    "CF_StringField_15" text,
    "CF_StringField_16" text,
    "CF_StringField_17" text,
    "CF_StringField_18" text,
    "CF_StringField_19" text,
    "CF_StringField_20" text,
    CONSTRAINT "PK_CardholderCustomizedFields" PRIMARY KEY ("UID")
);

CREATE TABLE "CardholderPersonalDetails" (
    "UID" uuid NOT NULL,
    "OfficePhone" character varying(15),
    "CityOrDistrict" character varying(50),
    "StreetOrApartment" character varying(80),
    "PostCode" character varying(15),
    "PrivatePhoneOrFax" character varying(15),
    "Mobile" character varying(15),
    "Email" character varying(50),
    "CarRegistrationNum" character varying(25),
    "Company" character varying(50),
    "IDFreeText" character varying(50),
    "IDType" smallint NOT NULL,
    CONSTRAINT "PK_CardholderPersonalDetails" PRIMARY KEY ("UID")
);

CREATE TABLE "Cardholders" (
    "UID" uuid NOT NULL,
    "CardholderTypeUID" uuid NOT NULL,
    "PinCode" character varying(4),
    "LastName" character varying(100) NOT NULL,
    "CardholderIdNumber" character varying(50),
    "DepartmentUID" uuid,
    "Description" text,
    "FirstName" character varying(100),
    "GrantAccessForSupervisor" boolean NOT NULL,
    "FromDateValid" datetime,
    "IsFromDateActive" boolean NOT NULL,
    "ToDateValid" datetime,
    "IsToDateActive" boolean NOT NULL,
    "IsSupervisor" boolean NOT NULL,
    "NeedEscort" boolean NOT NULL,
    "PersonalWeeklyProgramUID" uuid,
    "Photo" bytea,
    "SharedStatus" text,
    "SecurityGroupUID" uuid,
    "AccessGroupUIDs" text,
    "LiftAccessGroupUIDs" text,
    "LastDownloadTime" datetime,
    "LastInOutArea" smallint NOT NULL,
    "LastInOutReaderUID" uuid,
    "LastInOutDate" datetime,
    "LastAreaReaderDate" datetime,
    "LastAreaReaderUID" uuid,
    "LastPassDate" datetime,
    "LastReaderPassUID" uuid,
    "InsideAreaUID" uuid NOT NULL,
    "Status" smallint NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    CONSTRAINT "PK_Cardholders" PRIMARY KEY ("UID")
);

CREATE TABLE "Cards" (
    "UID" uuid NOT NULL,
    "ReaderFunctionUID" uuid NOT NULL,
    "Status" smallint NOT NULL,
    "CardCode" character varying(50) NOT NULL,
    "CardholderUID" uuid,
    "Description" text,
    "TechnologyType" smallint NOT NULL,
    CONSTRAINT "PK_Cards" PRIMARY KEY ("UID")
);

CREATE TABLE "Controllers" (
    "UID" uuid NOT NULL,
    "Address" smallint NOT NULL,
    "NetworkUID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "IsPooling" boolean NOT NULL,
    "Status" smallint NOT NULL,
    "Purpose" smallint NOT NULL,
    "IsConnected" boolean NOT NULL,
    "DisconnectTime" datetime,
    "UpdateStatus" smallint NOT NULL,
    "Description" text,
    "Script" text,
    "FirmwareVersion" character varying(50),
    "HardwareVersion" character varying(50),
    "ApiKey" character varying(200),
    CONSTRAINT "PK_Controllers" PRIMARY KEY ("UID")
);

CREATE TABLE "Inputs" (
    "UID" uuid NOT NULL,
    "Number" integer NOT NULL,
    "Name" character varying(100) NOT NULL,
    "Descriprion" text,
    "WeeklyProgramUID" uuid,
    "DelayType" smallint,
    "DelayTime" integer,
    "InputType" smallint NOT NULL,
    "StatusType" smallint NOT NULL,
    "ControllerUID" uuid NOT NULL,
    "CameraUID" uuid,
    "LastEventDate" datetime,
    "LastEventType" integer,
    "LatestAction" smallint,
    "InputGroupUID" uuid,
    "AlarmPriority" smallint NOT NULL,
    "IsArm" boolean NOT NULL,
    "IsBypassed" boolean NOT NULL,
    "Instructions" text,
    "IsGalaxy" boolean NOT NULL,
    "Omitted" smallint NOT NULL,
    "ApiKey" character varying(200),
    CONSTRAINT "PK_Inputs" PRIMARY KEY ("UID")
);

CREATE TABLE "Outputs" (
    "UID" uuid NOT NULL,
    "Number" smallint NOT NULL,
    "Name" character varying(50) NOT NULL,
    "Description" text,
    "WeeklyProgramUID" uuid,
    "ControllerUID" uuid NOT NULL,
    "LiftReaderUID" uuid,
    "ConstantState" smallint NOT NULL,
    "ApiKey" character varying(200),
    CONSTRAINT "PK_Outputs" PRIMARY KEY ("UID")
);

CREATE TABLE "Readers" (
    "UID" uuid NOT NULL,
    "Name" character varying(100) NOT NULL,
    "Description" text,
    "Number" smallint NOT NULL,
    "ControllerUID" uuid NOT NULL,
    "FirstOutputUID" uuid,
    "SecondOutputUID" uuid,
    "WeeklyProgramUID" uuid NOT NULL,
    "ReaderFunctionIDs" integer NOT NULL,
    "ApiKey" character varying(200),
    "DoorAlarmInputUID" uuid,
    "DoorControlInput1UID" uuid,
    "DoorControlInput2UID" uuid,
    "DoorRemoteInputUID" uuid,
    "MotorizedReaderInputUID" uuid,
    CONSTRAINT "PK_Readers" PRIMARY KEY ("UID")
);

CREATE TABLE "ScheduledAdditionalReaders" (
    "UID" uuid NOT NULL,
    "CardholderUID" uuid NOT NULL,
    "ReaderUID" uuid NOT NULL,
    "WPUID" uuid,
    "FromDateValid" datetime,
    "ToDateValid" datetime,
    "Status" smallint NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    CONSTRAINT "PK_ScheduledAdditionalReaders" PRIMARY KEY ("UID")
);

CREATE TABLE "Networks" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "Type" smallint NOT NULL,
    "Baudrate" integer NOT NULL,
    "IsDynamicMemoryLoaction" boolean NOT NULL,
    "NetworkAgentUID" uuid,
    "IsPolling" boolean NOT NULL,
    "SiteUID" uuid,
    "ConnectionState" smallint NOT NULL,
    "Description" text,
    "IsGalaxy" boolean NOT NULL,
    "ApiKey" character varying(200),
    CONSTRAINT "PK_Networks" PRIMARY KEY ("UID")
);

CREATE TABLE "ScheduledMags" (
    "UID" uuid NOT NULL,
    "CardholderUID" uuid NOT NULL,
    "ScheduledSecurityGroupUID" uuid NOT NULL,
    "OriginSecurityGroupUID" uuid NOT NULL,
    "FromDateValid" datetime,
    "ToDateValid" datetime,
    "Status" smallint NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    CONSTRAINT "PK_ScheduledMags" PRIMARY KEY ("UID")
);

CREATE TABLE "SecurityGroups" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "ApiKey" text,
    "Description" text,
    "IsAppliedToVisitor" boolean NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    CONSTRAINT "PK_SecurityGroups" PRIMARY KEY ("UID")
);

CREATE TABLE "Sites" (
    "UID" uuid NOT NULL,
    "Name" character varying(50) NOT NULL,
    "ApiKey" text,
    "Description" character varying(250),
    "IsPolling" boolean NOT NULL,
    "FirstWorkDayInWeek" character varying(3) NOT NULL,
    "HasSpecialDays" boolean NOT NULL,
    "Baudrate" integer NOT NULL,
    "DefaultCardholderMagUID" uuid NOT NULL,
    "DefaultCardholderDagUIDs" text NOT NULL,
    "DefaultCardholderLagUIDs" text NOT NULL,
    CONSTRAINT "PK_Sites" PRIMARY KEY ("UID")
);

CREATE TABLE "AccessEventsLog" (
    "UID" uuid NOT NULL,
    "LogID" bigint GENERATED BY DEFAULT AS IDENTITY,
    "AccessDeniedCode" integer NOT NULL,
    "CardCode" text,
    "CardholderFirstName" text,
    "CardholderIdNumber" text,
    "CardholderLastName" text,
    "CardholderTypeName" text,
    "CardholderTypeUID" uuid,
    "CardholderUID" uuid NOT NULL,
    "CarRegistrationNum" text,
    "DateTime" datetime NOT NULL,
    "EscortCardCode" text,
    "EscortFirstName" text,
    "EscortLastName" text,
    "EscortUID" uuid,
    "InOutType" smallint NOT NULL,
    "IsEscort" boolean NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "IsSlave" boolean NOT NULL,
    "JournalUpdateDateTime" datetime NOT NULL,
    "ReaderFunctionCodes" integer NOT NULL,
    "ReaderName" text,
    "ReaderUID" uuid NOT NULL,
    "TransactionCode" smallint NOT NULL,
    "Type" integer NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_AccessEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "AlarmEventsLog" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "InputUID" uuid NOT NULL,
    "InputName" character varying(100),
    "Type" integer NOT NULL,
    "IsAcknowledged" boolean,
    "IsConfirmed" boolean,
    "UserLastName" character varying(100),
    "UserUID" uuid,
    "UserFirstName" character varying(100),
    "UserName" character varying(50),
    "JournalUpdateDateTime" datetime NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "ConfirmationComments" text,
    "AlarmUID" uuid NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_AlarmEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "AuditEventsLog" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "UserUID" uuid NOT NULL,
    "ObjectName" character varying(50) NOT NULL,
    "Type" integer NOT NULL,
    "UserFirstName" character varying(100),
    "OperationName" character varying(50),
    "UserLastName" character varying(100),
    "JournalUpdateDateTime" datetime NOT NULL,
    "Data" character varying(50),
    "UserName" character varying(50) NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_AuditEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "CommEventsLog" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "ControllerName" character varying(50) NOT NULL,
    "Type" integer NOT NULL,
    "ReaderUID" uuid,
    "ControllerUID" uuid,
    "NetworkName" character varying(50),
    "NetworkUID" uuid,
    "ReaderName" character varying(100),
    "SatelliteNumber" smallint,
    "SatelliteError" smallint,
    "JournalUpdateDateTime" datetime NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_CommEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "ExtendedUnionEvents" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "EventType" character varying(9),
    "CardCode" character varying(50),
    "AlarmUID" uuid,
    "AlarmType" integer,
    "ControllerUID" uuid,
    "ControllerName" text,
    "InputUID" uuid,
    "InputName" character varying(100),
    "ReaderUID" uuid,
    "ReaderName" character varying(50),
    "Access_ReaderName" character varying(50),
    "NetworkUID" uuid,
    "GenType" integer,
    "AuditType" integer,
    "CommType" integer,
    "TechnicalType" integer,
    "ObjectName" text,
    "NetworkName" character varying(50),
    "ConfirmationComments" text,
    "Data" character varying(50),
    "CardholderUID" uuid,
    "CardholderFirstName" character varying(50),
    "CardholderLastName" character varying(50),
    "AccessDeniedCode" integer,
    "GenUserOrGlobalReflexName" text,
    "UserName" character varying(50),
    "IsAcknowledged" boolean,
    "IsConfirmed" boolean,
    "GenAdditionalInformation" text,
    CONSTRAINT "PK_ExtendedUnionEvents" PRIMARY KEY ("UID")
);

CREATE TABLE "GeneralEventsLog" (
    "UID" uuid NOT NULL,
    "OwnerType" integer NOT NULL,
    "AdditionalInformation" character varying(100),
    "DateTime" datetime NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "JournalUpdateDateTime" datetime NOT NULL,
    "TechnicalInformation" character varying(5000),
    "Type" integer NOT NULL,
    "UserFirstName" character varying(100),
    "UserLastName" character varying(100),
    "UserOrGlobalReflexName" character varying(200),
    "UserUID" uuid,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_GeneralEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "TechnicalEventsLog" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "ControllerUID" uuid NOT NULL,
    "ControllerName" character varying(50) NOT NULL,
    "Type" integer NOT NULL,
    "ReaderName" character varying(100),
    "InputName" character varying(100),
    "ReaderUID" uuid,
    "InputUID" uuid,
    "TableErrorNumber" smallint,
    "JournalUpdateDateTime" datetime NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_TechnicalEventsLog" PRIMARY KEY ("UID")
);

CREATE TABLE "UserManualEventsLog" (
    "UID" uuid NOT NULL,
    "DateTime" datetime NOT NULL,
    "UserUID" uuid NOT NULL,
    "UserFirstName" character varying(100),
    "UserLastName" character varying(100) NOT NULL,
    "Type" integer NOT NULL,
    "UserComments" character varying(100),
    "JournalUpdateDateTime" datetime NOT NULL,
    "IsPastEvent" boolean NOT NULL,
    "OwnerSiteUID" uuid NOT NULL,
    "AdditionalSites" text,
    "OwnerSiteName" character varying(100),
    "AdditionalSitesNames" text,
    CONSTRAINT "PK_UserManualEventsLog" PRIMARY KEY ("UID")
);
