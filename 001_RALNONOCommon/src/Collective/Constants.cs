// Fixed values of RALNONO.Common.Collective: well-known UIDs, device limits, timer delays and names, as the callers use them.
using System;

namespace RALNONO.Common.Collective
{
    public static class Constants
    {
        #region Device limits

        public const int MaxCardNumberOpen = 1000;
        public const int MaxCardNumberTPL2D = 5000;
        public const int MaxCardNumberTPL4D = 10000;
        public const int MaxCardNumberMega = 60000;

        public const int ReadersNum = 2;
        public const int ReadersNumOpen = 1;
        public const int RealReadersNumTPL2 = 2;
        public const int RealReadersNumMEGA2D = 4;

        public const int MaxInputNum = 8;
        public const int InputNumOpen = 2;
        public const int MaxInputNumDS = 4;
        public const int MaxInputNumTPLDR = 4;
        public const int MaxRelayNum = 4;
        public const int RelayNumOpen = 1;

        public const short MaxReflexNumber = 16;
        public const short MaxReflexNumberNew = 32;
        public const short MaxReflexNumberMega = 64;

        public const int MaxDailyProgram = 64;
        public const int DefaultDailyProgram = 128;
        public const int MaxAccessWeeklyProgram = 64;
        public const int MaxAccessWeeklyProgramMega = 128;
        public const int MaxEventWeeklyProgram = 32;
        public const int MaxEventWeeklyProgramMega = 64;

        /// <summary>The input and alarm-zone counts of the Galaxy panels, as their model names give them.</summary>
        public const int MaxG80Inputs = 80;
        public const int MaxG128Inputs = 128;
        public const int MaxG384Inputs = 384;
        public const int MaxGD510Inputs = 510;
        public const int MaxGD640Inputs = 640;
        public const int MaxGD960Inputs = 960;
        public const int Galaxy80AZ = 8;
        public const int Galaxy128AZ = 16;
        public const int Galaxy384AZ = 32;
        public const int GalaxyGD510AZ = 32;
        public const int GalaxyGD640AZ = 64;
        public const int GalaxyGD960AZ = 96;

        public const int MaximumHolidayDays = 365;
        public const int MaximumCardGroupForWebService = 500;

        /// <summary>Fragmentation thresholds of ControllerTableAnalysis (holes per hundred used slots).</summary>
        public const float SlightlyFragmentedRatio = 10f;
        public const float ModeratelyFragmentedRatio = 20f;

        #endregion

        #region Defaults

        public const int DefaultBaudrate = 9600;
        public const int DefaultSecLevelDoorOpenDelay = 5;
        public const int DefaultSecLevelDoorCloseDelay = 10;
        public const int DefaultSecLevelDoorLockoutDelay = 0;
        public const long NoInfoDataAvailable = -1;
        public static readonly DateTime DefaultConnectedTime = new DateTime(2000, 1, 1);
        public static readonly DateTime UnknownFirwmareDefaultDate = new DateTime(2000, 1, 1);
        public const char AreaPathSplitChar = '\\';

        #endregion

        #region Timers

        /// <summary>Seconds.</summary>
        public const double CheckStatusTimer = 30;
        /// <summary>Seconds.</summary>
        public const double CheckCommunicationTimer = 30;
        /// <summary>Seconds.</summary>
        public const double TimerDelayForActionTaskManager = 5;
        /// <summary>Milliseconds.</summary>
        public const double AlarmCheckTimerDelayForGui = 1000;
        /// <summary>Milliseconds.</summary>
        public const int AlarmZoneManagerDelay = 1000;
        public static readonly TimeSpan DelayToCheckNM = TimeSpan.FromSeconds(30);

        #endregion

        public static class Guids
        {
            /// <summary>Well-known rows. The root site, the employee type, the security groups, the personal weekly
            /// program, the unlocated area and the option box have the UIDs that 005 gives them.</summary>
            public static readonly Guid MultiSiteRootSiteUID = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid CardholderEmployee = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid CardholderVisitor = new Guid("22222222-2222-2222-2222-222222222222");
            public static readonly Guid AnytimeAnywhereAccessGroup = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid NoTimeNowhereAccessGroup = new Guid("22222222-2222-2222-2222-222222222222");
            public static readonly Guid AlwaysDP = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid NeverDP = new Guid("22222222-2222-2222-2222-222222222222");
            public static readonly Guid AlwaysWP = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid NeverWP = new Guid("22222222-2222-2222-2222-222222222222");
            public static readonly Guid UnknownReader = new Guid("33333333-3333-3333-3333-333333333334");
            public static readonly Guid SiteAreaUID = new Guid("00000000-0000-0000-0000-100000000002");
            public static readonly Guid UnlocatedAreaUID = new Guid("00000000-0000-0000-0000-100000000003");
            public static readonly Guid IOControllerPowerSupplyUID = new Guid("44444444-4444-4444-4444-444444444441");
            public static readonly Guid IOControllerBoxUID = new Guid("44444444-4444-4444-4444-444444444442");
            public static readonly Guid IOControllerBatteryUID = new Guid("44444444-4444-4444-4444-444444444443");
            /// <summary>The root of the organization chart (a department), and the user the split communication service signs in as.</summary>
            public static readonly Guid OrganizationChart = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid DdsUser = new Guid("44444444-4444-4444-4444-444444444444");
            public static readonly Guid UsePersonalWeeklyProgram = new Guid("33333333-3333-3333-3333-333333333333");
            public static readonly Guid EveryTimeEverywhereSecurityGroup = new Guid("11111111-1111-1111-1111-111111111111");
            public static readonly Guid NoTimeNoWhereSecurityGroup = new Guid("22222222-2222-2222-2222-222222222222");
            public static readonly Guid RootAreaUID = new Guid("00000000-0000-0000-0000-100000000001");
            public static readonly Guid UndefinedAreaUID = new Guid("00000000-0000-0000-0000-100000000004");
            public static readonly Guid OutOfSiteAreaUID = new Guid("00000000-0000-0000-0000-100000000005");
        }

        public static class MultiSite
        {
            public const string AdditionalSitesSeparator = ";";
            public const char AdditionalSitesSeparatorChar = ';';

            /// <summary>The values of a cardholder's SharedStatus.</summary>
            public static class CardholderType
            {
                public const string Local = "Local";
                public const string Global = "Global";
                public const string Shared = "Shared";
            }
        }

        public static class Types
        {
            /// <summary>The Type column of a network: TCP networks are created with 0.</summary>
            public enum NetworkType
            {
                TCP = 0,
                Com = 1
            }
        }

        public static class FileNames
        {
            public const string RestoreLogFile = "RestoreLog.txt";
        }

        /// <summary>The split communication service's files and the names inside them.</summary>
        public static class Split
        {
            public const string SecComService = "SecComService";
            public const string SecComServiceConfigFile = "SecComService.exe.config";
            public const string SecComServiceIniFile = "SecComService.ini";
            public const string configuration = "configuration";
            public const string appSettings = "appSettings";
            public const string add = "add";
            public const string key = "key";
            public const string value = "value";
            public const string communicationSection = "Communication";
            public const string protocolKey = "Protocol";
            /// <summary>The protocol number of DDS, which the ini file states by leaving the key out.</summary>
            public const int DDSProtocol = 1;
        }

        public static class Options
        {
            /// <summary>Whether a new reader raises an alarm when its connection fails.</summary>
            public const bool FireReaderAlarmOnImplementedFirmware = true;
        }

        public static class ELSGW
        {
            /// <summary>Offset from a reader's number to its lift relay's number.</summary>
            public const short InternalRelayNumber = 16;
        }

        public static class Biometric
        {
            /// <summary>The scan quality a reset biometric reader gets: that of a new reader.</summary>
            public const byte DefaultScanQuality = 0;
        }

        public static class GenericInformation
        {
            /// <summary>The key of the stored option box.</summary>
            public static readonly Guid OptionBox = new Guid("00000000-0000-0000-0000-000000000003");
        }

        public static class Exceptions
        {
        }
    }
}
