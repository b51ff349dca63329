/*
 * Loads, saves and spreads the system option set, and handles language changes for users and the
 * database. Options live as one type-tagged JSON row in GenericInformations under the OptionBox
 * key, and the static group singletons are pointed at a box's members. Saving first writes that
 * row and then runs in the background: the NM service is asked to reload, side effects are applied
 * for each OptionSpecialChanges flag, NM receives the box, clients are told through the
 * option-updated trigger, and the change may be audited. Language work runs under one static lock,
 * either updating a user's culture or running an SQL script for each language against the
 * database.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Aspects.CommonAspects;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Entities.Paragon600.PG600.SpecialDays;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Collective.OptionClasses.OptionParameters;
using static RALNONO.Common.Collective.OptionClasses.UsedOptionClasses;
using RALNONO.Common.Collective.Proxy;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.TaskDefinitions.CollectiveParameters;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.PseudoEntities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Services;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Managers;
using System.ComponentModel.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Licensing;
using RALNONO.NetworksAgent.API.Interfaces;
using RALNONO.NetworksAgent.API.Monitor;
using Newtonsoft.Json;
using WcfHelper.Common;
using log4net;
using GenericInformation = RALNONO.Common.Entities.DTO.GenericInformation;
using GenericInformationKeys = RALNONO.Common.Collective.Constants.GenericInformation;



#endregion

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as the IOptionWebService implementation. The KnownType list names the
    /// concrete option-parameter types so the data-contract serializer can carry them
    /// polymorphically inside option data.
    /// </summary>
    [Export(typeof(IOptionWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [KnownType(typeof(BoolOptionsParameter))]
    [KnownType(typeof(DateTimeOptionsParameter))]
    [KnownType(typeof(LogMessageOptions))]
    [KnownType(typeof(RangeOptionsParameter))]
    [KnownType(typeof(SelectionOptionsParameter))]
    [KnownType(typeof(StringOptionsParameter))]
    [KnownType(typeof(UriOptionsParameter))]
    [KnownType(typeof(OptionsParameterGroup))]
    [KnownType(typeof(EnumOptionParameter))]
    [KnownType(typeof(ShortIntegerOptionParameter))]
    [KnownType(typeof(ColorOptionParameter))]
    [KnownType(typeof(ConditionalNumericOptionsParameter))]
    public class OptionWebService : LiteBaseWebService, IOptionWebService
    {
        #region Fields

        /// <summary>
        /// One log4net logger is shared by every instance.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(OptionWebService));

        /// <summary>
        /// Created in the constructor and used for every repository this class opens; each
        /// repository is disposed after one query or update.
        /// </summary>
        private readonly IRepositoryFactory _repositoryFactory;
        /// <summary>
        /// Both triggers are looked up once and shared by all instances: the first tells clients
        /// that options changed, the second asks clients to freeze.
        /// </summary>
        private static readonly ITrigger _optionUpdatedTrigger = TriggersCenter.GetTriggerByType(typeof(OptionUpdateTrigger));
        private static readonly ITrigger _freezeClientTrigger = TriggersCenter.GetTriggerByType(typeof(RALNONO.Common.Triggers.ToClient.FreezeClientQueryTrigger));

        /// <summary>
        /// The proxy resolved under the "NM" key, used for the communication-mode and GAPB reader
        /// refreshes below.
        /// </summary>
        public IApbManagerService AgpProxy;

        /// <summary>
        /// Static, so SetUserCultureLanguage, SetSystemUserCultureLanguage and
        /// UpdateDatabaseToNewCulture run one at a time across all instances of this service.
        /// </summary>
        private static readonly object _cultureLock = new object();

        #endregion

        #region Constructor

        public OptionWebService()
        {
            _repositoryFactory = new RepositoryFactory();
            AgpProxy = RalnonoServiceLocator.GetProxy<IApbManagerService>("NM");
        }

        #endregion

        #region Properties

        public IWatchdogUtils Watchdog
        {
            // Each read resolves a new proxy, so callers keep the value in a local and release it
            // when done, as UpdateWatchdogRestartServices does.
            get { return RalnonoServiceLocator.GetProxy<IWatchdogUtils>("Watchdog"); }
        }

        public INetworkMonitor NetworkProxy
        {
            // Each read resolves a new proxy; most callers here hand it to
            // RalnonoServiceLocator.ReleaseProxy after use.
            get { return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        }

        #endregion

        #region Interface

        #region OptionBoxes loading/saving

        /// <summary>
        /// The incoming box is the fallback defaults: it is written to the store if no row exists,
        /// or if the stored JSON cannot be read. Otherwise the stored box replaces the parameter,
        /// and the rest of the method works on whichever box was kept.
        /// </summary>
        public void LoadOrUpdateOptions(OptionBox box)
        {
            // Holds the caller's box because the parameter is reassigned by the deserialize step
            // and may come back null.
            OptionBox copyBox = box;
            JsonSerializerSettings settings = new JsonSerializerSettings();
            // TypeNameHandling.All writes and reads $type markers, so the concrete
            // option-parameter classes survive the round trip. Unknown members are ignored, so
            // stored JSON with properties that no longer exist still loads.
            settings.TypeNameHandling = TypeNameHandling.All;
            settings.ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor;
            settings.MissingMemberHandling = MissingMemberHandling.Ignore;
            using (RalnonoDatabaseContext context = RALNONODatabaseFactory.GetDB())
            {
                // Only one row is used for all options, found by its fixed UID.
                GenericInformation serializedData = context.GenericInformations.FirstOrDefault(p => p.UID == GenericInformationKeys.OptionBox);
                string generatedData = JsonConvert.SerializeObject(box, settings);
                GenericInformation dataToSave = new GenericInformation
                {
                    UID = GenericInformationKeys.OptionBox,
                    SerializedData = generatedData
                };
                // First run, with nothing stored, so the caller's defaults become the stored
                // options.
                if (serializedData == null)
                {
                    context.GenericInformations.AddOrUpdate(dataToSave);
                    context.SaveChanges();
                }
                else
                {
                    try
                    {
                        // If this throws, box still holds the caller's defaults, so the catch
                        // branch needs no reassignment.
                        box = JsonConvert.DeserializeObject<OptionBox>(serializedData.SerializedData, settings);
                        if (box == null)
                        {
                            _logger.Warn("Unable to DESERIALIZE OPTION BOX [NULL] - "
                                         + serializedData.SerializedData);
                            SaveDefaultOptions(context, dataToSave, generatedData);
                            box = copyBox;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn("Unable to DESERIALIZE OPTION BOX - "
                                     + serializedData.SerializedData, ex);
                        SaveDefaultOptions(context, dataToSave, generatedData);
                    }
                }
            }
            // From here on the box, loaded or default, is cleaned and then attached to the static
            // option groups.
            box.RemoveRedondantEnglishOption();
            box.SetSingletonInstances();
            // A null member means the stored JSON lacked a group the current OptionBox has.
            // Defaults fill only the gaps, the whole box is saved back, and the singletons are
            // wired again so they point at the filled members.
            if (box.AnyMemberNull())
            {
                // if one field is null, it means that we had added a new type inside and didnt save it back to database
                _logger.ErrorFormat("Some data has been added in the Options. Update DEFAULT and save back");
                OptionDefaultSetter.FillOrRestoreDefaultFields(box);
                // now save it back to database
                SaveOptionsToDatabase(box);
                // Connect at box to static classes
                box.SetSingletonInstances();
            }
        }

        /// <summary>
        /// Overwrites the stored row with the default JSON and logs it. It is used only when the
        /// stored data could not be turned back into a box.
        /// </summary>
        private void SaveDefaultOptions(RalnonoDatabaseContext context, GenericInformation generatedData, string serializedData)
        {
            context.GenericInformations.AddOrUpdate(generatedData);
            context.SaveChanges();
            _logger.Warn("DEFAULT Saved INSTEAD - " + serializedData);
        }

        /// <summary>
        /// Serializes with the same type-name settings the loader uses, so the row can be read back
        /// with the concrete types intact. AddOrUpdate on the fixed UID keeps a single row.
        /// </summary>
        public void SaveOptionsToDatabase(OptionBox box)
        {
            using (RalnonoDatabaseContext context = RALNONODatabaseFactory.GetDB())
            {
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.TypeNameHandling = TypeNameHandling.All;
                settings.ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor;
                string generatedData = JsonConvert.SerializeObject(box, settings);
                GenericInformation dataToSave = new GenericInformation
                {
                    UID = GenericInformationKeys.OptionBox,
                    SerializedData = generatedData
                };
                context.GenericInformations.AddOrUpdate(dataToSave);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the names of daily programs where Interval5 differs from Interval6 or Interval7
        /// differs from Interval8. The filter runs in the repository query, and only the names are
        /// materialized.
        /// </summary>
        public IList<string> GetDailyProgramsUsing4Zones()
        {
            using (var repo = _repositoryFactory.CreateDailyProgramRepository())
            {
                List<string> daylist =
                    repo.Query(
                        p => p.Interval7 != p.Interval8 || p.Interval5 != p.Interval6)
                        .Select(d => d.Name).ToList();
                return daylist;
            }
        }

        /// <summary>
        /// Item1 is this server's own log level; Item2 and Item3 are the two levels NM reports,
        /// passed through in the same order.
        /// </summary>
        public Tuple<LogLevelType, LogLevelType, LogLevelType> GetLogSettingFromServers()
        {
            LogLevelType mainLevel = LogSettingHelper.GetLogLevel();
            var proxy = NetworkProxy;
            Tuple<LogLevelType, LogLevelType> levelSetting = proxy.GetLogSettingFromServers();
            RalnonoServiceLocator.ReleaseProxy(proxy);
            return new Tuple<LogLevelType, LogLevelType, LogLevelType>(mainLevel, levelSetting.Item1,
                levelSetting.Item2);
        }

        /// <summary>
        /// Leaves out the Never and UsePersonalWeeklyProgram entries, and keeps a program when
        /// either special-day slot holds anything other than DailyProgram.AlwaysUID.
        /// </summary>
        public IList<string> GetWeeklyProgramsUsingSpecialDays()
        {
            Guid emptyUID = DailyProgram.AlwaysUID;
            using (var repo = _repositoryFactory.CreateWeeklyProgramRepository())
            {
                List<string> weelist =
                    repo.Query(
                        w =>
                            w.UID != WeeklyProgram.NeverUID && w.UID != WeeklyProgram.UsePersonalWeeklyProgram &&
                            (w.Special1UID != emptyUID || w.Special2UID != emptyUID))
                        .Select(wp => wp.Name)
                        .ToList();
                return weelist;
            }
        }

        /// <summary>
        /// Builds a new box and fills it from the current singleton instances, giving a snapshot of
        /// the options now in memory.
        /// </summary>
        public OptionBox LoadFromServer()
        {
            OptionBox optionBox = new OptionBox();
            optionBox.FillBoxWithSingletonInstances();
            return optionBox;
        }

        /// <summary>
        /// NM is updated directly, and a failure there is only logged. The option-updated trigger
        /// still fires, so clients learn of the change even when NM is unreachable.
        /// </summary>
        public void PropagateOptions(Guid sessionUID, OptionBox optionBox, OptionSpecialChanges specialChanges, bool manageChanges = true, bool silentUpdate = false)
        {
            if (manageChanges)
            {
                ManageOptionChanges(optionBox);
            }
            // Update NM - do not need to notify clients

            try
            {
                var proxy = NetworkProxy;
                proxy.SaveOptions(optionBox, specialChanges);
                RalnonoServiceLocator.ReleaseProxy(proxy);
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to reach NM to update Options", ex);
            }
            _optionUpdatedTrigger.Fire(new TriggerData()
            {
                Data = new OptionUpdatedTriggerData()
                {
                    SessionUID = sessionUID,
                    Options = optionBox,
                    SilentUpdate = silentUpdate
                }
            });
        }

        /// <summary>
        /// Saves the options currently in memory with no category, so no audit entry is written. No
        /// special changes are applied and baud-rate handling is skipped; a missing session key is
        /// replaced by a new GUID.
        /// </summary>
        public void SaveActualOptions(Guid? sessionKey)
        {
            OptionBox optionBox = new OptionBox();
            optionBox.FillBoxWithSingletonInstances();
            SaveOptions(sessionKey ?? Guid.NewGuid(), optionBox, string.Empty, OptionSpecialChanges.UpdateNothing, false, "");
        }

        /// <summary>
        /// The caller's box becomes the live singleton state right away, and the rest runs in a
        /// background task, so the method returns before anything is stored.
        /// </summary>
        public void SaveOptions(Guid sessionUID, OptionBox optionBox, string category, OptionSpecialChanges specialChanges, bool manageChanges = true, string cultureNewString = "", bool silentUpdate = false)
        {
            optionBox.SetSingletonInstances();
            _logger.Info("SaveOptions - " + Environment.StackTrace);
            // The WCF user name and UID are read here on the request thread, and the task uses
            // these copies.
            string userName = WcfUserName;
            Guid userUID = WcfUserUID;
            Task dbTask = Task.Run(() =>
            {
                // The order matters: the row must be written before NM is asked to reload from the
                // database, and special changes such as a new journal connection string take
                // effect before clients are notified.
                SaveOptionsToDatabase(optionBox);
                NetworkProxy.ReloadOptionsFromDatabase();
                ManageSpecialOptionsAfterSave(specialChanges, cultureNewString);
                PropagateOptions(sessionUID, optionBox, specialChanges, manageChanges, silentUpdate);
                // A non-empty category records one audit entry for the change: a PseudoOption
                // named after the category, against the multi-site root site.
                if (category != string.Empty)
                {
                    AuditHelper.AuditCollectionForUser(new List<PseudoOption>() { new PseudoOption() { UID = Guid.Empty, Name = category } }, GetName, AuditOperations.Change, userUID.ToString(), userName, Guids.MultiSiteRootSiteUID, UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID));
                }
            });
            // Runs only if the background task faults. It logs the error and still fires the
            // update trigger, without the silent flag, so clients reload the box.
            dbTask.ContinueWith(x =>
            {
                _logger.Error("ERROR in SaveOptions", x.Exception);
                _optionUpdatedTrigger.Fire(new TriggerData()
                {
                    Data = new OptionUpdatedTriggerData()
                    {
                        SessionUID = sessionUID,
                        Options = optionBox
                    }
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Name selector passed to AuditHelper so the audit entry shows the category name.
        /// </summary>
        private string GetName(PseudoOption option)
        {
            return option.Name;
        }

        #endregion OptionBoxes

        #region Languages

        /// <summary>
        /// First throws if the user UID does not exist. The updated user is then pushed to every
        /// connected client.
        /// </summary>
        public void SetUserCultureLanguage(Guid userUID, string cultureName)
        {
            lock (_cultureLock)
            {
                using (var repo = _repositoryFactory.CreateUserRepository())
                {
                    User user = repo.Query(u => u.UID == userUID).First();
                    user.CultureName = cultureName;
                    repo.UpdateAll(new List<User>() { user });
                    WebServiceHelper.SendUpdateToAllClients(new List<User>() { user });
                }
            }
        }

        /// <summary>
        /// Area translation runs only while the unlocated area still has the exact name
        /// "Unlocated". Any other name returns early, so the area names are left alone.
        /// </summary>
        public void TranslateMissingFieldsIfNeeded(string cultureName)
        {
            var repo = _repositoryFactory.CreateAreaRepository();
            using (repo)
            {
                string unassignedAreaName = repo.Query(u => u.UID == Common.Entities.DTO.Area.UnlocatedUID).First().Name;
                if(unassignedAreaName != "Unlocated")
                {
                    return;
                }
            }
            DBTranslatorHelper.TranslateAreas(cultureName);
        }

        /// <summary>
        /// Same as SetUserCultureLanguage, but always for the user with UID Guids.DdsUser.
        /// </summary>
        public void SetSystemUserCultureLanguage(string cultureName)
        {
            lock (_cultureLock)
            {
                using (var repo = _repositoryFactory.CreateUserRepository())
                {
                    User user = repo.Query(u => u.UID == Guids.DdsUser).First();
                    user.CultureName = cultureName;
                    repo.UpdateAll(new List<User>() { user });
                    WebServiceHelper.SendUpdateToAllClients(new List<User>() { user });
                }
            }
        }

        #endregion Languages



        /// <summary>
        /// Both outputs start as error placeholders. If a lookup throws, the exception is logged
        /// and whatever was set so far is returned, so the journal value can stay a placeholder
        /// while the entity string is filled.
        /// </summary>
        public void GetConnectionStrings(out string dbConnection, out string journalConnection)
        {
            dbConnection = "ERROR: CANNOT FIND STRING";
            journalConnection = "ERROR: CANNOT FIND JOURNAL STRING";
            try 
            {
                dbConnection = ConnectionStringUpdater.GetPureEntityConnectionString();
                journalConnection = ConnectionStringUpdater.GetPureJournalConnectionString();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("Cannot find connection strings - {0}", ex.Message);
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Acts only when the incoming baud rate differs from the current singleton value. The
        /// first site in the repository gets the new rate, and the site service pushes it to the
        /// main and slave servers.
        /// </summary>
        private void ManageOptionChanges(OptionBox optionBox)
        {
            if (optionBox.CommunicationSettings.BaudRate.Value != CommunicationSettingGroup.Instance.BaudRate.Value)
            {
                Site site;
                using (var repo = _repositoryFactory.CreateSiteRepository())
                {
                    // Any site matches the query; the first one returned is used.
                    site = repo.Query(p => true).FirstOrDefault();
                }
                // With no site there is nothing to update, so the rate change is not pushed
                // anywhere.
                if (site == null)
                {
                    _logger.WarnFormat("NO SITE CREATED IN THE SYSTEM");
                    return;
                }
                CommunicationSettingGroup.Instance.BaudRate.SetEnumValue();
                site.Baudrate = CommunicationSettingGroup.Instance.BaudRate.GetEnumIntValue();
                // update main server and slave servers rates
                ISiteWebService siteWebService = MefServiceLocator.GetInstance<ISiteWebService>();
                ServiceResponse tempResult = siteWebService.UpdateSiteBaudrates(new List<Site>() { site }, false);
                RalnonoServiceLocator.ReleaseProxy(siteWebService);
            }
        }

        #region Languages

        #region Update Database to new culture

        /// <summary>
        /// Update the database to the new language. Does :
        /// 1) Run the language Sql on databse,
        /// 2) Fire a freeze context trigger to the clients. 
        /// </summary>
        /// <param name="languageName"></param>
        public void UpdateDatabaseToNewCulture(string languageName)
        {
            // Kept outside the try so the catch can log which script path was tried.
            string fileActuallyRead = "No File";
            lock (_cultureLock)
            {
                try
                {
                    Assembly asm = Assembly.GetAssembly(typeof (OptionWebService));
                    string path = asm.Location;
                    // Cutting the DLL file name off its full path leaves the assembly's folder
                    // with a trailing separator, which is the base for the Scripts folder.
                    int indexOfDll = path.IndexOf(asm.ManifestModule.Name, StringComparison.Ordinal);
                    string location = path.Substring(0, indexOfDll);
                    string scriptsFolder = Path.GetFullPath(location + "Scripts\\");
                    fileActuallyRead = location + "Scripts\\UpdateDb_" + languageName + ".sql";
                    string fullScriptPath = Path.GetFullPath(fileActuallyRead);
                    // Both paths are made full before comparing, so a languageName such as "..\x"
                    // that escapes the Scripts folder is rejected before any file is opened.
                    if (!fullScriptPath.StartsWith(scriptsFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("Language script path is outside the scripts folder", nameof(languageName));
                    }
                    DatabaseFactory dbFactory = new DatabaseFactory();
                    FileInfo f = new FileInfo(fullScriptPath);
                    StreamReader reader = f.OpenText();
                    string text = reader.ReadToEnd();
                    reader.Close();
                    DataContext context = dbFactory.GetDataContext();
                    string dbName = GetDatabaseName(dbFactory);
                    StringBuilder sb = new StringBuilder(text);
                    // Every occurrence of this literal in the script is replaced with the name of
                    // the current database. If GetDatabaseName finds no name, it is replaced with
                    // an empty string.
                    sb.Replace("AC8", dbName);
                    text = sb.ToString();
                    // The finally block resets the flag even if the script throws, so database
                    // access is not left held.
                    DatabaseFactory.WaitForOperationToComplete = true;     // IMPORTANT !! Dont release DB access while language Sql hasnt been completed
                    try
                    {
                        RunSqlScript(context, text);
                    }
                    finally
                    {
                        DatabaseFactory.WaitForOperationToComplete = false;     // Allow DB access
                    }
                    // Clients are frozen only after the script has run. Any exception along the
                    // way, including a bad path or a missing file, is logged as a warning and
                    // skips the freeze.
                    _freezeClientTrigger.Fire(new TriggerData()
                    {
                        Data = new RequestFreezeContextTriggerData()
                        {
                            Freeze = FreezeState.Frozen
                        }
                    });
                }
                catch (Exception ex)
                {
                    _logger.WarnFormat("----UNABLE TO RUN {0} ON COMPUTER", fileActuallyRead);
                    _logger.Warn(ex);
                }
            }
        }

        /// <summary>
        /// Uses the Database property of the connection when it is set. Otherwise it reads the
        /// value after "Initial Catalog=" in the connection string, matching the key
        /// case-insensitively but copying the name with its original case.
        /// </summary>
        private string GetDatabaseName(DatabaseFactory dbFactory)
        {
            string dbName = dbFactory.GetDB().Connection.Database;
            if (dbName == string.Empty)
            {
                //otherwise we could have an Entity Connection String here
                string connectionString = dbFactory.GetDB().Connection.ConnectionString;
                string loweredString = connectionString.ToLower();
                // Searching a lowered copy keeps the positions the same as in the original string,
                // which the Substring calls below rely on.
                int posAfterCatalog = loweredString.IndexOf("Initial Catalog=".ToLower());
                if (posAfterCatalog == -1)
                {
                    _logger.ErrorFormat("[{0}] NOT FOUND IN Connection String [{1}]", "Initial Catalog=", connectionString);
                    return string.Empty;
                }
                posAfterCatalog += "Initial Catalog=".Length;
                // Catches a string that ends right after "Initial Catalog=", where there is no
                // name to read.
                if (posAfterCatalog >= connectionString.Length)
                {
                    _logger.ErrorFormat("[{0}] NOT FOUND IN Connection String [{1}] (string to short)", "Initial Catalog=", connectionString);
                    return string.Empty;
                }
                int posAfterSemicolon = loweredString.IndexOf(";", posAfterCatalog, StringComparison.Ordinal);
                // For example, "Data Source=s;Initial Catalog= MyDb ;User ID=u" gives position 31
                // after the key; the next ';' is at 36, so the substring is " MyDb ", and trimming
                // the spaces gives "MyDb". If no ';' follows, the name runs to the end of the
                // string.
                dbName = posAfterSemicolon == -1 ?
                    connectionString.Substring(posAfterCatalog) :
                    connectionString.Substring(posAfterCatalog, posAfterSemicolon - posAfterCatalog);
                dbName = dbName.TrimStart(' ');
                dbName = dbName.TrimEnd(' ');
            }
            return dbName;
        }

        /// <summary>
        /// The Retry aspect wraps the call with these attempt, delay and timeout settings.
        /// </summary>
        [Retry(MaximumNumberOfAttempt = 1, DelayMillisecondsBetweenAttempt = 0, TimeoutException = 10000)]
        public void RunSqlScript(DataContext context, string script)
        {
            //Execute
            int result = context.ExecuteCommand(script);
            // The count logged is the value returned by DataContext.ExecuteCommand for the whole
            // script.
            _logger.InfoFormat("Language SQL executed with <{0}> lines in DB", result);
        }

        public string GetEntityConnectionString()
        {
            return ConnectionStringUpdater.GetPureEntityConnectionString();
        }

        /// <summary>
        /// Reads the culture of User.AdminUser. First throws if that user is missing.
        /// </summary>
        public string GetSystemLanguageFromDatabase()
        {
            using (var repo = _repositoryFactory.CreateUserRepository())
            {
                string name = repo.Query(p => p.UID == User.AdminUser).Select(p => p.CultureName).First();
                return name;
            }
        }

        #endregion

        #endregion Languages 

        #endregion Interface

        #region Helpers

        /// <summary>
        /// Each flag of OptionSpecialChanges is tested on its own, so several side effects can run
        /// in one save. The last two steps run whatever the flags are.
        /// </summary>
        private void ManageSpecialOptionsAfterSave(OptionSpecialChanges specialChanges, string newCulture)
        {
            if ((specialChanges & OptionSpecialChanges.LoggingConnectionString) == OptionSpecialChanges.LoggingConnectionString)
            {
                LogManagementHelper.SetConnectionString(SqlGroup.Instance.JournalConnectionString.FinalValue);
            }

            // Every reader with InOutType 3 is reset to 0 and clients are sent an update for those
            // readers. Nothing is written when no reader has type 3.
            if ((specialChanges & OptionSpecialChanges.Antipassback) == OptionSpecialChanges.Antipassback)
            {
                    using (var repo = _repositoryFactory.CreateReaderRepository())
                    {
                        var antipassbackReaders = repo.Query(p => p.InOutType == 3).ToList();
                        // ONLY set the antipassback readers to IO
                        if (antipassbackReaders.Any())
                        {
                            // clear the list by setting them to IO
                            antipassbackReaders.ForEach(p => p.InOutType = 0);
                            repo.UpdateAll(antipassbackReaders);
                            WebServiceHelper.SendRefreshEntities(antipassbackReaders.Select(p => p.UID).ToList(), typeof(Reader), RefreshElementType.Update);
                }
            }
            }

            if ((specialChanges & OptionSpecialChanges.MainServerLogLevel) == OptionSpecialChanges.MainServerLogLevel)
            {
                LogSettingHelper.UpdateLevel((LogLevelType)SystemLogGroup.Instance.MainServerLogSettingLevel.FinalValue);
            }

            // The database strings and the area names are both translated into the culture passed
            // to SaveOptions.
            if ((specialChanges & OptionSpecialChanges.NewLanguage) == OptionSpecialChanges.NewLanguage)
            {
                DBTranslatorHelper.TranslateDBStrings(newCulture);
                DBTranslatorHelper.TranslateAreas(newCulture);    
            }

            // The NM calls for the communication mode and GAPB run in their own tasks, so this
            // method does not wait for them, and their failures are not observed here.
            if ((specialChanges & OptionSpecialChanges.CommunicationMode) == OptionSpecialChanges.CommunicationMode)
            {
                Task.Run(() =>
            {
                AgpProxy.RefreshCommunicationMode();
                    });
            }

            if ((specialChanges & OptionSpecialChanges.UseGapb) == OptionSpecialChanges.UseGapb)
            {
                Task.Run(() =>
                {
                    AgpProxy.ReDownloadAllRelevantReaders();
                    // Reads the setting after the singletons took the new box, so cardholder APB
                    // levels are reset only when GAPB has just been enabled.
                    if (GapbGroup.Instance.UseGAPB.FinalValue)
                    {
                        using (var repo = _repositoryFactory.CreateCardholdersRepository())
                        {
                            repo.ResetAPBLevelForEveryCardholders();
                        }
                    }
                });
            }

            if ((specialChanges & OptionSpecialChanges.MaintenanceRestartServices) == OptionSpecialChanges.MaintenanceRestartServices)
            {
                UpdateWatchdogRestartServices();
            }

            // The connection strings are updated from the flags and the "Invalidate Visitors" task
            // is refreshed on every save. The dictionary lookup expects that task name to be
            // registered.
            ConnectionStringUpdater.Update(specialChanges);
            GeneralTaskScheduler.Instance.TaskDictionary["Invalidate Visitors"].RefreshTaskData();
        }

        /// <summary>
        /// The setting and the time of day are read on the calling thread, so the background call
        /// sends the values saved just now.
        /// </summary>
        private void UpdateWatchdogRestartServices()
        {
            bool restart = MaintenanceGroup.Instance.RestartServicesEveryNight.FinalValue;
            TimeSpan time = MaintenanceGroup.Instance.RestartTime.FinalValue.TimeOfDay;
            Task.Run(() =>
            {
                string message = restart ?
                    $"Options maintenance restart services was changed. Will RESTART every night from: {time}." :
                    $"Options maintenance restart services was changed. Will NOT RESTART every night!";
                _logger.Warn(message);
                var proxy = Watchdog;
                proxy.UpdateMaintenanceRestartServices(restart, time);
                RalnonoServiceLocator.ReleaseProxy(proxy);
            }).ContinueWith(t => _logger.Warn("Unable to connect to watchdog"), TaskContinuationOptions.OnlyOnFaulted);
        }

        #endregion
    }
}
