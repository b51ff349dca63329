/*
 * Answers license-usage queries by element name and returns every answer as a string. An answer is
 * a count or a "True"/"False" flag read from the database through short-lived contexts, a value
 * read from the license's keys, or a limit check passed on to the license provider.
 * GetCurrentState sends each element name to one private calculator. Separately, a one-minute time
 * trigger subscribed in the constructor runs a check that fires the provider's violation trigger
 * when the license status is not valid or the provider reports incompatibility. CurrentLicense and
 * LicenseProvider are assigned from outside and read by both paths; while LicenseProvider is null,
 * the periodic check does nothing.
 */
using System;
using RALNONO.Common.Collective.Enums;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Diagnostics;
using System.Linq;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using log4net;
using PostSharp.Patterns.Caching;
using RALNONO.NetworksAgent.API;
using RALNONO.Licensing;
using RALNONO.Licensing.Contracts;
using RALNONO.Licensing.Crypto;
using RALNONO.Licensing.Triggers;
using LogicNP.CryptoLicensing;
using RxTriggers.SignalR.Common.Contracts;
using RALNONO.Aspects.CommonAspects;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;
using WcfHelper.Common.Client;
using RALNONO.G6.Services.Contracts;

namespace RALNONO.Common.Data.Services.Helpers
{
    public class LicenseCalculator : ILicenseCalculator
    {
        private static readonly ILog _logger;
        /// <summary>
        /// Built in the constructor. Each tick calls FireValidationTriggerIfNeeded.
        /// </summary>
        protected ITrigger _checkLicenseTimeTrigger { get; set; }
        private IDisposable _checkLicenseTriggerSubscription;
        /// <summary>
        /// Shared context slot that each database-backed calculator reassigns in its own using
        /// block. It is valid only inside that block and is disposed when the block ends.
        /// </summary>
        private RALNONODataEntities _database;

        public LicenseCalculator()
        {
            // The first tick comes one minute after construction and later ticks come every
            // minute. Until LicenseProvider is assigned, each tick returns at once.
            _checkLicenseTimeTrigger = new TimeTrigger()
            {
                Interval = TimeSpan.FromMinutes(1),
                StartTime = DateTime.Now + TimeSpan.FromMinutes(1)
            };
            _checkLicenseTriggerSubscription = _checkLicenseTimeTrigger.Subscribe(p => FireValidationTriggerIfNeeded());

        }

        public event EventHandler StateChanged;

        static LicenseCalculator()
        {
            _logger = LogManager.GetLogger(typeof(LicenseCalculator));
        }

        /// <summary>
        /// Read by IsDateExpired and by the periodic status check. The key lookups elsewhere read
        /// LicenseProvider.CurrentLicense instead, so the two can differ.
        /// </summary>
        public License CurrentLicense { get; set; }

        public LocalFileLicenseProvider LicenseProvider { get; set; }

        /// <summary>
        /// Element names must match exactly, including case. Flag checks return bool.ToString()
        /// text ("True"/"False"). Counts come back as decimal digits, so five cardholders gives
        /// "5".
        /// </summary>
        public string GetCurrentState(string element)
        {
            switch (element)
            {
                case "Cardholders":
                    return CalculateCardholders();
                case "Controllers":
                    return CalculateControllers();
                case "Workstations":
                    return CalculateWorkstations();
                case "Maps":
                    return CalculateMaps();
                case "Sites":
                    return CalculateSites();
                case "WorkstationsNames":
                    return LoadWorkstations();
                case "Cameras":
                    return CalculateCameras();
                case "WebClients":
                    return CalculateWebClients();
                case "Readers":
                    return CalculateReaders();
                case "BioReaders":
                    return CalculateBioReaders();
                case "Bio":
                    return IsAnyBioReader();
                case "LPR":
                    return IsAnyLPRReaderOrCard();
                case "Lift":
                    return IsAnyLiftController();
                case "Area":
                    return IsAnyAreaExist();
                case "MultiSplit":
                    return IsMultiSplitExist();
                case "ActiveDirectory":
                    return IsActiveDirectoryExist();
                case "API":
                    return IsAnyApiEnabled();
                case "ExpireDate":
                    return IsDateExpired();
                case "Galaxy":
                    return IsAnyGalaxyControllerOrNetwork();
                case "VideoEntry":
                    return IsAnyVideoProviders();
                case "TreatmentMaintenancePeriod":
                    return GetSupportMaintenanceEndDate();
                case "UpgradeMaintenancePeriod":
                    return GetUpgradeMaintenanceEndDate();
                case "ContentId":
                    return GetLicenseContentId();
                case "LicenseID":
                    return GetLicenseId();
                case "Protocol":
                case "Networks":
                case "LicenseDate":
                case "LicenseVersion":
                case "General":
                case "OrderID":
                    // These six names get "0" without any database or license lookup.
                    return "0";
                default:
                    // Any name not listed above, including a misspelled one, goes to the
                    // provider's CheckLimit.
                    return GeneralCalculator(element);
            }
        }

        private string IsActiveDirectoryExist()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // The flag is set by a single user with either a non-empty AD username or a
                // non-empty Sid.
                bool hasUsers =
                    _database.Users.Any(p => !string.IsNullOrEmpty(p.AD_Username) || !string.IsNullOrEmpty(p.Sid));
                return hasUsers.ToString();
            }
        }

        private string IsMultiSplitExist()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                bool hasAgents = _database.NetwokAgents.Any(p => p.UID != new Guid());
                return hasAgents.ToString();
            }
        }

        private string IsAnyVideoProviders()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // Returns the raw count, for example "2" for two configurations, not a True/False
                // flag.
                int videoProvidersCount = _database.VideoConfigurations.Count();
                return videoProvidersCount.ToString();
            }
        }

        private string CalculateCameras()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                try
                {
                    // Raw SQL over LogicalView that counts distinct entity ids of one entity type,
                    // so an entity that appears in several rows is counted once.
                    var execQuery = _database.ExecuteStoreQuery<int>("select count(distinct [entityid])  from [LogicalView] where entitytype = 3 ");
                    int camerasCount = execQuery.First();
                    return camerasCount.ToString();
                }
                catch (Exception)
                {
                    // Any failure lands here and is reported as zero. That includes a query error
                    // and First throwing on an empty result.
                    return "0";
                }
            }
        }

        private string CalculateWebClients()
        {
            // With no provider the answer is "0". Otherwise it is "True" or "False".
            if (LicenseProvider == null)
            {
                return "0";
            }
            else
            {
                // int.Parse throws if the WebClients key is missing or not numeric. A value of "3"
                // gives "True" and "0" gives "False".
                var webclients = int.Parse(LicenseProvider.CurrentLicense["WebClients"]) > 0;
                return webclients.ToString();
            }

        }
        [RetryAspect(3, 1000)]
        private string CalculateBioReaders()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                int BioReaderCount = (from r in _database.Readers
                                      where r.IsBioReader == true
                                      select r).Count();
                return BioReaderCount.ToString();
            }

        }

        private string CalculateSites()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // The multi-site root site is excluded, so a root site plus two sites reports "2".
                int SitesCount = (from s in _database.Sites
                                  where s.UID != Guids.MultiSiteRootSiteUID
                                  select s)
                                .Count();
                return SitesCount.ToString();
            }

        }

        private string GetLicenseContentId()
        {
            // Yields null when no provider is set. Otherwise the indexer's value is returned
            // unchanged.
            var contantId = LicenseProvider?.CurrentLicense["ContentId"];
            return contantId;
        }

        private string GetLicenseId()
        {
            var licenseId = LicenseProvider?.CurrentLicense["LicenseID"];
            return licenseId;
        }

        private string GetUpgradeMaintenanceEndDate()
        {
            string upgradePeriod = LicenseProvider?.CurrentLicense["UpgradeMaintenancePeriod"];

            // A null provider or a non-numeric period does not stop here. It makes
            // GetFinalDateFromActivation return empty, so the caller gets "Error".
            if (upgradePeriod == "0")
                return "Unlimited";// while period = 0 we get what ever You have now 
            var utcDate = GetFinalDateFromActivation(upgradePeriod, "Upgrade");
            return !string.IsNullOrEmpty(utcDate) ? utcDate : "Error";
        }

        /// <summary>
        /// Reads period as a whole number of months and adds it to the license's ActivationDate
        /// key. That key must match the invariant "f" pattern "dddd, dd MMMM yyyy HH:mm". The time
        /// of day is dropped and the date is formatted with the invariant "D" pattern. A parse
        /// failure of either value returns empty. AddMonths clamps to the last valid day, so a
        /// January 31 activation plus one month lands on the last day of February.
        /// </summary>
        private string GetFinalDateFromActivation(string period, string t)
        {
            int convertedPeriod;
            bool okPeriod = int.TryParse(period, out convertedPeriod);
            if (okPeriod)
            {
                // t only labels the log line, for example "Upgrade" or "Support".
                _logger.Info($"{t} MaintenancePeriod = <{convertedPeriod}>");

                string activationDateAsStr = LicenseProvider?.CurrentLicense["ActivationDate"];
                DateTime activationDate;
                bool okDateParse = DateTime.TryParseExact(activationDateAsStr, "f", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out activationDate);

                if (okDateParse)
                {
                    _logger.Info($"ActivationDate = <{activationDate}>");
                    DateTime endDate = activationDate.AddMonths(convertedPeriod).Date;
                    string exdate = endDate.ToString("D", System.Globalization.CultureInfo.InvariantCulture);
                    return exdate;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// PostSharp caching stores the result under the named profile. Repeated requests can
        /// return a previously computed value instead of rereading the license.
        /// </summary>
        [Cache(ProfileName = "10S")]
        private string GetSupportMaintenanceEndDate()
        {
            string supportPeriod = LicenseProvider?.CurrentLicense["TreatmentMaintenancePeriod"];
            if (supportPeriod == "0")
            {
                _logger.Info($"SupportMaintenancePeriod = <0>");
                return "Unlimited"; // while period = 0 we get what ever You have now
            }

            var supportdate = GetFinalDateFromActivation(supportPeriod, "Support");
            return !string.IsNullOrEmpty(supportdate) ? supportdate : "Error";
        }

        /// <summary>
        /// Reads CurrentLicense, not the provider. The DateExpires property is checked first and
        /// the "ExpireDate" key second. DateTime.MinValue in either one means "no expiry".
        /// </summary>
        private string IsDateExpired()
        {
            var license = CurrentLicense;
            if (license == null)
            {
                return false.ToString();
            }

            // Only dates are compared, so a license expiring today counts as expired only from
            // tomorrow.
            if (license.DateExpires.Date != DateTime.MinValue.Date && license.DateExpires.Date < DateTime.Now.Date)
            {
                return true.ToString();
            }

            DateTime exdate;
            // Reached when DateExpires is unset or not yet past. The key must match the invariant
            // "D" pattern, and a parse failure counts as not expired.
            var result = DateTime.TryParseExact(license["ExpireDate"], "D", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out exdate);
            if (result)
            {
                return (exdate.Date != DateTime.MinValue.Date && exdate.Date < DateTime.Now.Date).ToString();
            }

            return false.ToString();
        }

        private string IsAnyApiEnabled()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // A single user with EnableApi set makes this "True".
                var isEnabled = _database.Users.Any(p => p.EnableApi);
                return isEnabled.ToString();
            }
        }
        [RetryAspect(3, 1000)]
        private string CalculateCardholders()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // FirstOrDefault gives null when the procedure returns no rows or a null value.
                // Both cases are reported as "0".
                int? count = _database.SP_GetCountOfValidCardholdersWithCards().FirstOrDefault();

                if (count != null)
                    return count.ToString();
                else
                    return "0";
            }

        }

        private string CalculateControllers()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // Counts every controller with no filter on type or purpose.
                int ControllersCount = (from c in _database.Controllers
                                        select c)
                                       .Count();
                return ControllersCount.ToString();
            }
        }
        /// <summary>
        /// The debugger steps over this method, so exceptions caught in it do not interrupt
        /// stepping.
        /// </summary>
        [DebuggerStepThrough]
        private string CalculateMaps()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                try
                {
                    // Schema-qualified raw query. Any exception becomes "0", not an error passed
                    // up to the caller.
                    int MapsCount = _database.ExecuteStoreQuery<int>("SELECT count( [MapId]) from [G6].[Maps]").First();
                    return MapsCount.ToString();
                }
                catch (Exception)
                {
                    return "0";
                }
            }

        }

        [RetryAspect(3, 1000)]
        private string CalculateReaders()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                int readersCount = _database.Readers.Count();
                return readersCount.ToString();
            }

        }

        private string CalculateWorkstations()
        {
            XmlServicesConfiguration.Instance.LoadConfiguration();
            var curent = XmlServicesConfiguration.Instance.SelfDefinition.Address; // find myself to remove in the calculation
            var result = XmlServicesConfiguration.Instance.Servers.Count(s => s.Role == "GUI" && s.Address != curent && s.Address != "127.0.0.1").ToString();
            return result;


        }

        /// <summary>
        /// An invalid status takes precedence. Incompatibility is checked only when CurrentLicense
        /// is null or valid. The trigger fires again on every tick while the condition holds, which
        /// means once a minute.
        /// </summary>
        private void FireValidationTriggerIfNeeded()
        {
            if (LicenseProvider == null)
            {
                return;
            }
            // A null CurrentLicense skips this branch, and only the incompatibility check runs.
            if (CurrentLicense != null && CurrentLicense.Status != LicenseStatus.Valid)
            {
                _logger.Error($"License NOT VALID due to {CurrentLicense.Status}");
                LicenseProvider.LicenseViolationTrigger.Fire(new TriggerData()
                {
                    Data = new LicenseViolationTriggerData()
                    {
                        ViolationType = ViolationType.LicenseStatus,
                        Data = CurrentLicense.Status.ToString()
                    }
                });
            }
            else
            if (LicenseProvider.IsIncompatible)
            {
                var incompatibleList = LicenseProvider.GetIncompatibilityKeys();

                // The cancel flag is static on the provider type. When it is set, a marker entry
                // is added to the list the provider returned before that list is sent.
                if (LocalFileLicenseProvider.IsLicenseCanceled)
                {
                    incompatibleList.Add("StateIsCanceled");
                }

                LicenseProvider.LicenseViolationTrigger.Fire(new TriggerData()
                {
                    Data = new LicenseViolationTriggerData()
                    {
                        IncompatibleList = incompatibleList,
                        ViolationType = ViolationType.Incompatible
                    }
                });
            }
        }

        /// <summary>
        /// Returns "Unknown" without a provider. Otherwise it returns CheckLimit's result converted
        /// to text.
        /// </summary>
        private string GeneralCalculator(string element)
        {
            if (LicenseProvider == null)
            {
                return "Unknown";
            }
            return LicenseProvider.CheckLimit(element).ToString();
        }

        private string IsAnyAreaExist()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                var countAreas = _database.Areas.Count();
                // The area count must exceed four, so four areas gives "False" and five gives
                // "True".
                bool hasAreas = countAreas > 4;
                return hasAreas.ToString();
            }
        }

        [RetryAspect(3, 1000)]
        private string IsAnyBioReader()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                var anyBio = _database.Readers.Count(r => r.IsBioReader);
                bool hasBio = anyBio > 0;
                return hasBio.ToString();
            }
        }
        [RetryAspect(3, 1000)]
        private string IsAnyGalaxyControllerOrNetwork()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // Runs two separate count queries, one for controllers of the listed panel types
                // and one for networks flagged IsGalaxy. A match in either one gives "True".
                var anyGalaxyControllers = _database.Controllers.Count(c =>
                    c.Type == (int)PanelTypes.Edge || c.Type == (int)PanelTypes.EdgeLift ||
                    c.Type == (int)PanelTypes.MOD4 || c.Type == (int)PanelTypes.MOD8 ||
                    c.Type == (int)PanelTypes.HAD4udv4 || c.Type == (int)PanelTypes.HADes4ethernet ||
                    c.Type == (int)PanelTypes.HADes8ethernet);
                var anyGalaxyNetwork = _database.Networks.Count(n => n.IsGalaxy);
                bool hasGalaxy = anyGalaxyControllers > 0 || anyGalaxyNetwork > 0;
                return hasGalaxy.ToString();
            }
        }

        [RetryAspect(3, 1000)]
        private string IsAnyGlobalReflex()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // Uses the same count-then-compare pattern as the other flag checks, here over the
                // GR_Reflex table.
                var anyGrReflex = _database.GR_Reflex.Count();
                bool hasGr = anyGrReflex > 0;
                return hasGr.ToString();
            }
        }
        [RetryAspect(3, 1000)]
        private string IsAnyLiftController()
        {
            using (_database = DatabaseFactory.GetTransientContext())
            {
                // Only controllers whose Purpose equals the Lift value are counted.
                var anyLiftControllers = _database.Controllers.Count(c => c.Purpose == (int)ControllerPurpose.Lift);
                bool hasLift = anyLiftControllers > 0;
                return hasLift.ToString();
            }
        }
        [RetryAspect(3, 1000)]
        private string IsAnyLPRReaderOrCard()
        {
            // Uses a local context here instead of the shared _database field.
            using (var database = DatabaseFactory.GetTransientContext())
            {
                var anyLprReaders = database.Readers.Count(r => r.IsParkingReader);
                // An LPR card counts only when it is assigned to a cardholder. Cards with a null
                // CardholderUID are ignored.
                var anyLprCards = database.Cards.Count(c => c.ReaderFunctionUID == ReaderFunction.LprUID && c.CardholderUID != null);
                bool hasLpr = anyLprReaders > 0 || anyLprCards > 0;
                return hasLpr.ToString();
            }
        }

        private string LoadWorkstations()
        {
            // Unlike CalculateWorkstations, this uses the configuration as it is already loaded.
            // It returns the matching addresses joined by semicolons, or an empty string when
            // there are none.
            var curent = XmlServicesConfiguration.Instance.SelfDefinition.Address;
            var names = XmlServicesConfiguration.Instance.Servers.Where(s => s.Role == "GUI" && s.Address != curent && s.Address != "127.0.0.1").Select(s => s.Address).ToList();
            return string.Join(";", names);
        }
    }
}
