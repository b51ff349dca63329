/*
 * Exposes system-level operations to clients as a single shared exported service: NM connectivity
 * checks, activation and polling state broadcasts, backup, restore and reset of the main and
 * journal databases, ad-hoc SQL execution, and bookkeeping of running security group and
 * cardholder operations. Most state is static and shared across instances: the NM connection flag,
 * the check guard, both waiting lists and the last broadcast states. A timer trigger set up in the
 * static constructor, incoming triggers and public calls all update that state. Changes reach
 * clients by firing triggers from TriggersCenter rather than through return values. Restore and
 * reset run on background tasks that stop Windows services, work on the database, tell clients to
 * log off, then start the watchdog service and exit the process.
 */
using System.Threading;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Services
{
    using RALNONO.Aspects;
    using RALNONO.Common.Audit;
    using RALNONO.Common.CustomTypes;
    using RALNONO.Common.CustomTypes.LogEvents;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.Data.Services.Helpers;
    using RALNONO.Common.Data.Services.Managers;
    using RALNONO.Common.Dal;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Entities.PseudoEntities;
    using RALNONO.Common.Helpers;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.Interfaces.WebServices;
    using RALNONO.Common.ToolClasses;
    using RALNONO.Common.UidTranslation;
    using RALNONO.Common.Collective;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Enums.LogEvents;
    using RALNONO.Common.Collective.Proxy;
    using RALNONO.Common.Collective.Services;
    using RALNONO.Common.Data.Services.Composition;
    using RALNONO.Common.Data.Services.Helpers.ArgumentPackage;
    using RALNONO.Common.Data.Services.Validators;
    using RALNONO.Common.Dirigent.Data;
    using RALNONO.Common.Dirigent.Model;
    using RALNONO.Common.GlobalReflex;
    using RALNONO.NetworksAgent.API.Monitor;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.ServiceModel.Activation;
    using System.Threading.Tasks;
    using GalaSoft.MvvmLight.Messaging;
    using log4net;
    using RxTriggers.SignalR.Common;
    using RxTriggers.SignalR.Common.Entities;
    using RxTriggers.SignalR.Common.TriggersType;
    using WcfHelper.Common;
    using WcfHelper.Common.Extensions;
    using Triggers = RALNONO.Common.Triggers;
    using RALNONO.Common.Triggers;
    using RALNONO.Common.Triggers.ToClient;
    using RALNONO.Common.Triggers.FromControllers;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Linq;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.CustomTypes.TriggerData.DirigentData;
    using RALNONO.Common.CustomTypes.TriggerData.UserSettings.AlarmViewSettings;
    using RALNONO.Common.Dal;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.ToolClasses;
    using AutoMapper;

/// <summary>
    /// System Communication ASMX service
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(ISystemWebService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class SystemWebService : ISystemWebService, IPingService, IRegisterService
    {
        #region Constructors

        /// <summary>
        /// Runs once, before the type is first used and after all static field initializers, so
        /// _NMTrigger and _managedExceptionTrigger are already assigned when subscribed here. It
        /// wires a periodic NM check and handlers for NM life info and managed exceptions.
        /// </summary>
        static SystemWebService()
        {
            // The first timed check fires one DelayToCheckNM interval after type initialization,
            // not immediately; SystemIsGrowingUp forces an earlier check.
            _NmCheckingTimeTrigger = new TimeTrigger
            {
                Interval = Constants.DelayToCheckNM,
                StartTime = DateTime.Now + Constants.DelayToCheckNM
            };

            _NmCheckingTimeTrigger.Subscribe(d => CheckIfNMisConnectedAndSendMessage(), "");

            _NMTrigger.Subscribe(NMInfoArrived);
            _managedExceptionTrigger.Subscribe(ManagedExceptionArrived);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Pings NM and compares the result with the last known _NMisConnected. Only on a change,
        /// or when forceCheck is set, does it re-evaluate the polling state and broadcast
        /// NmConnected or NmDisconnected to clients. Example: the flag is true and the ping fails,
        /// so the flag becomes false, ManagePollingState runs and NmDisconnected is fired once;
        /// later failed pings fire nothing unless forced.
        /// </summary>
        private static void CheckIfNMisConnectedAndSendMessage(bool forceCheck = false)
        {
            // Cheap unlocked read first; the same test is repeated under _checkLock before going
            // on.
            if (_isCheckingNM) return;
            
            lock (_checkLock)
            {
                if (_isCheckingNM) return;
                _isCheckingNM = false;
            } 
         

            // May block for up to three proxy calls and two 20 ms sleeps.
            bool isConnected = CheckConnectionToNM();

            if (isConnected)
            {
                // The method is static, so the shared instance is fetched from the MEF container
                // to reach the instance method ManagePollingState.
                var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();


                // Broadcasts only on the false-to-true transition or when forced, so a steady
                // connected state stays silent.
                if (_NMisConnected == false || forceCheck)
                {
                    _NMisConnected = true;
                    systemWebService.ManagePollingState();
                    _lifeInfoClientTrigger.Fire(new TriggerData
                    {
                        Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.NmConnected, ForcedChecked = forceCheck }
                    });
                }
                _NMisConnected = true;
            }
            else
            {
                var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();

                // Mirror of the connected branch: broadcasts only on the true-to-false transition
                // or when forced.
                if (_NMisConnected == true || forceCheck)
                {
                    _NMisConnected = false;
                    systemWebService.ManagePollingState();
                    _lifeInfoClientTrigger.Fire(new TriggerData
                    {
                        Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.NmDisconnected, ForcedChecked = forceCheck }
                    });
                }
                _NMisConnected = false;
            }

            _isCheckingNM = false;
        }

        /// <summary>
        /// Looks up the cardholder by UID. Both out values start as empty strings and stay so when
        /// no cardholder matches. FirstName is coalesced to empty, while LastName is copied as
        /// stored and can therefore be null. The repository is disposed by the using block.
        /// </summary>
        private void GetNameOfUser(out string firstName, out string lastName, Guid cardholderUID)
        {
            firstName = string.Empty;
            lastName = string.Empty;
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                var cardholder = cardholdersRepository.Query(p => p.UID == cardholderUID).FirstOrDefault();
                if (cardholder != null)
                {
                    firstName = cardholder.FirstName ?? string.Empty;
                    lastName = cardholder.LastName;
                }
            }
        }

        /// <summary>
        /// Takes a manual backup of the journal or the main database, chosen by isJournal, and
        /// passes beforeRestore as true so BackupManager can tell this backup apart from a regular
        /// one.
        /// </summary>
        private void BackupDatabaseBeforeRestore(string fileName, bool isJournal, Guid userUID, string userName, Guid cardholderUID)
        {
            _logger.Debug("--- Backing up database before restoring from <" + fileName + ">");
            //Backup current DB before restore
            if (isJournal)
            {
                BackupJournal(LogEventGeneralSubType.Manual, userUID, userName, cardholderUID, true);
            }
            else
            {
                BackupDatabase(LogEventGeneralSubType.Manual, userUID, userName, cardholderUID, true);
            }
        }

        /// <summary>
        /// Reads the header of the backup file with RESTORE HEADERONLY and compares the source
        /// database name with the target database name. On a mismatch or any exception, the
        /// returned response carries an error message. Otherwise it comes back with only
        /// CaptionFormatString set. RestoreDatabaseOperation checks IsSuccessfullyCompleted on it
        /// before starting a restore.
        /// </summary>
        private ServiceResponse IsBackupCompatible(string fileName, ServerConnectionInfo info)
        {
            var response =  new ServiceResponse{CaptionFormatString = "RestoreDatabase"};

            string databasename = string.Empty;

            // The header query does not depend on a current database, so the connection string
            // omits it.
            string connectionString = info.GetConnectionStringWithoutDatabase();

            var connection = new SqlConnection(connectionString);
            
            try
            {
                using (connection)
                {
                    //Take whole backup file name and pass it through to the following SQL statement
                    string query = "RESTORE HEADERONLY FROM DISK = @fileName";

                    using (var command = new SqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@fileName", fileName);
                        connection.Open();

                        // A CommandTimeout of 0 makes ADO.NET wait without limit, since reading
                        // the header of a large backup file can take a while.
                        command.CommandTimeout = 0;
                        command.CommandType = System.Data.CommandType.Text;

                        // _reader is an instance field so that the catch block below can close it
                        // if reading fails.
                        _reader = command.ExecuteReader();

                        // With no rows, databasename keeps its initial string.Empty, and the
                        // comparison below decides the outcome.
                        if (_reader.HasRows)
                        {
                            _reader.Read();
                            // Column index 9 of the header row is taken as the name of the
                            // database the backup came from.
                            databasename = _reader.GetString(9);
                        }

                        _reader.Close();
                        connection.Close();
                    }

                }

                //Check if the backup file corresponds to current ralnono database
                if (databasename != info.DatabaseName)
                {
                    response.ErrorMessages.Add(new ErrorData
                    {
                        Message = "TheSelectedFileIsABackupOfThe_0_Database_ItIsIncompatibleWithThe_1_RestoreOperation_",
                        ErrorParams = new[] { databasename, info.DatabaseName }
                    });
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Closes whatever was opened before the failure, then reports the exception as a
                // translatable error that names the file and the target database.
                if (_reader != null)
                {
                    _reader.Close();
                }
                connection.Close();
                _logger.Warn(string.Format("Exception in checking compatibility between backup file and database operation: {0}", ex));
                response.ErrorMessages.Add(new ErrorData
                {
                    Message = "ExceptionInCheckingCompatibilityBetweenBackupFile_0_AndDatabaseOperation_1__",
                    ErrorParams = new[] { fileName, info.DatabaseName }
                });
                return response;
            }

            return response;
        }

        /// <summary>
        /// Each get returns a fresh proxy from the service locator under the key "Watchdog"; the
        /// caller is expected to release it, as RestoreDatabaseOperation does.
        /// </summary>
        public IWatchdogUtils WatchdogUtils
        {
            get { return RalnonoServiceLocator.GetProxy<IWatchdogUtils>("Watchdog"); }
        }

        /// <summary>
        /// Runs the whole restore on a background task. It locks the OptionsView on clients,
        /// suppresses exception popups, announces maintenance, stops three services and restores
        /// through BackupManager. It then makes sure NM is stopped, unlocks the view, tells clients
        /// to log off, and exits via CloseAndRestartRALNONOServer. On any exception it reports a
        /// fatal error, puts the database back to multi-user, logs clients off and exits the same
        /// way.
        /// </summary>
        private void RestoreDbAndServers(string fileName, bool isJournal)
        {
            Task.Run(() =>
            {
                var taskUID = Guid.NewGuid();
                var titleText = isJournal ? "RestoringJournalDB" : "RestoringTheDB";
                var successText = isJournal ? "RestoringJournalDBThenLoggingOutAndRestartingServers" : "RestoringTheDBThenLoggingOutAndRestartingServers";

                try
                {

                    //ActivityIndicator
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(titleText), SystemTaskProgressType.Running);

                    //Inform clients that there is an update screen.
                    _lockUnlockTrigger.Fire(new TriggerData
                    {
                        Data = new LockTriggerData
                        {
                            Lock = true,
                            ViewName = "OptionsView"
                        }
                    });
                    // While this static flag is set, ManagedExceptionArrived drops every incoming
                    // exception, so the service stops below do not reach clients as crash dialogs.
                    _blockAllExceptionMessageBoxes = true;

                    //Inform clients that an update critical operation is running then NM and Watchdog can be stopped safely 
                    _maintenanceTrigger.Fire(new TriggerData
                    {
                        Data = new MaintenanceTriggerData() { Operation = MaintenanceOperationType.RestoreDataBase }
                    });

                    // The order matters: the watchdog is stopped first, then NM and the remaining
                    // service, before the database is touched.
                    StopService("RalnonoWatchdog");
                    StopService("RalnonoNMService");
                    StopService("RalnonoSuprema");
                    // Fixed 3 second pause after the stop requests before the restore begins.
                    Thread.Sleep(3000);

                    _logger.Info("----ENTERING THE RESTORE PROCESS-------");
                    BackupManager.Instance.RestoreDatabase(fileName, isJournal);

                    // Stops NM if it is still running and blocks until it reports Stopped.
                    WaitForNmToBeStopped();

                    //Remove the updating screen
                    _lockUnlockTrigger.Fire(new TriggerData
                    {
                        Data = new LockTriggerData
                        {
                            Lock = false,
                            ViewName = "OptionsView"
                        }
                    });

                    _logger.Info("----Ask the GUI to  LOGOFF");
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(successText), SystemTaskProgressType.Success);
                    // Gives clients time to show the success message before they are told to log
                    // off.
                    Thread.Sleep(1500); //to be sure everybody got the message

                    _lifeInfoClientTrigger.Fire(new TriggerData
                    {
                        Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.NeedLogoff }
                    });
                    Thread.Sleep(600);

                    _logger.Info("----CLOSE THE RALNONOServer (IT SHOULD RESTART ALONE)");

                    // Passing true writes StartNm=1 to the configuration before the process exits.
                    CloseAndRestartRALNONOServer(true);
                }
                catch (Exception)
                {
                    // The failure path reuses the successText key as the message, with the
                    // FatalError progress type.
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(successText), SystemTaskProgressType.FatalError);
                    Thread.Sleep(3000);//to be sure everybody got the message

                    // Returns the database to multi-user mode so it stays usable after a failed
                    // restore.
                    BackupManager.Instance.RestoreDatabaseToMultiUser(isJournal);

                    _lifeInfoClientTrigger.Fire(new TriggerData
                    {
                        Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.NeedLogoff }
                    });
                    Thread.Sleep(600);

                    _logger.Info("----CLOSE THE RALNONOServer (IT SHOULD RESTART ALONE)");

                    CloseAndRestartRALNONOServer(true);
                }
            });
        }

        #endregion

        #region Privates Members

        //Triggers
        private readonly ITrigger _activationStateTrigger = TriggersCenter.GetTriggerByType(typeof(SystemActivationChangedTrigger), trackTriggering: true);
        /// <summary>
        /// Instance trigger handles, fetched once per instance with triggering tracked.
        /// </summary>
        private readonly ITrigger _lockUnlockTrigger = TriggersCenter.GetTriggerByType(typeof(LockScreenTrigger), trackTriggering: true);
        private readonly ITrigger _pollingStateTrigger = TriggersCenter.GetTriggerByType(typeof(PollingStateChangedTrigger), trackTriggering: true);

        //Private Members
        private readonly RepositoryFactory _repositoryFactory = new RepositoryFactory();
        /// <summary>
        /// Assigned by Register and then used by CheckActiveState for its controller queries.
        /// </summary>
        private IControllersRepository _controllerRepository;
        /// <summary>
        /// Lazy-initialization flag checked by the Check and Manage methods before they touch
        /// _controllerRepository.
        /// </summary>
        private bool _isRegistered;
        /// <summary>
        /// Shared between the try and catch blocks of IsBackupCompatible.
        /// </summary>
        private SqlDataReader _reader;

        #endregion

        #region Internal Members

        /// <summary>
        /// Shared by every instance and by the static handlers.
        /// </summary>
        internal static ILog _logger = LogManager.GetLogger(typeof(SystemWebService));

        #endregion

        #region Private Static Members

        //Triggers
        private static readonly ITrigger _NMTrigger = TriggersCenter.GetTriggerByType(typeof(ServerLifeInfoTrigger), trackTriggering: true);
        /// <summary>
        /// UIDs of running cardholder group operations, kept without duplicates by
        /// AddSystemOperation. Add and Remove change it under _systemOperationLock.
        /// </summary>
        private static readonly IList<Guid> _cardGroupWaitingList = new List<Guid>();
        /// <summary>
        /// Guards the _isCheckingNM test in CheckIfNMisConnectedAndSendMessage.
        /// </summary>
        private static readonly object _checkLock = new object();
        private static readonly ITrigger _clientMessageTrigger = TriggersCenter.GetTriggerByType(typeof(ClientMessageTrigger), trackTriggering: true);
        private static readonly ITrigger _lifeInfoClientTrigger = TriggersCenter.GetTriggerByType(typeof(ServerLifeInfoClientTrigger), trackTriggering: true);
        private static readonly ITrigger _lockCardTrigger = TriggersCenter.GetTriggerByType(typeof(CardLockTrigger), trackTriggering: true);
        /// <summary>
        /// Maps a security group UID to the time its lock was added. ManageStuckMagLocks uses the
        /// timestamp to expire entries.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, DateTime> _magWaitingList = new ConcurrentDictionary<Guid, DateTime>();
        private static readonly ITrigger _maintenanceTrigger = TriggersCenter.GetTriggerByType(typeof(MaintenanceTrigger), trackTriggering: true);
        private static readonly ITrigger _managedExceptionTrigger = TriggersCenter.GetTriggerByType(typeof(ManagedExceptionTrigger),
            trackTriggering: true);
        private static readonly ITrigger _pendingTrigger = TriggersCenter.GetTriggerByType(typeof(PendingUpdateTrigger), trackTriggering: true);
        private static readonly ITrigger _sanityClientTrigger = TriggersCenter.GetTriggerByType(typeof(SanityTestClientTrigger), true);
        private static readonly ITrigger _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(GeneralEventTrigger), true);

        /// <summary>
        /// Serializes AddSystemOperation, RemoveSystemOperation and UnlockAllMagSystemOperations.
        /// </summary>
        private static readonly object _systemOperationLock = new object();

        /// <summary>
        /// Starts as true, so the first check that finds NM down broadcasts NmDisconnected, while
        /// one that finds it up broadcasts nothing unless forced.
        /// </summary>
        private static bool _NMisConnected = true;

        //Private Static Members
        private static TimeTrigger _NmCheckingTimeTrigger;
        /// <summary>
        /// Set during a restore to silence ManagedExceptionArrived.
        /// </summary>
        private static bool _blockAllExceptionMessageBoxes;
        /// <summary>
        /// Counts NM disconnection warnings; CheckConnectionToNM stops warning once it reaches 100.
        /// </summary>
        private static int _exceptionCounter;
        private static bool _isCheckingNM;
        /// <summary>
        /// Set by clients through ManagedExceptionIsDisplayed so only one exception dialog is shown
        /// at a time.
        /// </summary>
        private static bool _managedExceptionIsDisplayed;
        /// <summary>
        /// Starts as Undefined, which CheckActiveState never returns, so the first
        /// ManageActiveState call always broadcasts.
        /// </summary>
        private static SystemActivationState _oldActivationState = SystemActivationState.Undefined;
        private static PollingStatusType _oldPollingState = PollingStatusType.Undefined;
        private static ConcurrentDictionary<Guid, bool> _NMSessionDictionary = new ConcurrentDictionary<Guid, bool>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Forwards the workstation sanity report to WorkstationConnectivityManager.
        /// </summary>
        public void SanityClientArrived(Guid managerUID)
        {
            WorkstationConnectivityManager.Instance.ClientInfoArrived(managerUID);
        }

        /// <summary>
        /// Makes up to three ping attempts against the NM proxy, sleeping 20 ms before the second
        /// and third, and returns true as soon as one succeeds. After the third failure it logs the
        /// message at Verbose level. Across the process lifetime it warns only for the first 100
        /// such failures, adding an error log on the 100th.
        /// </summary>
        public static bool CheckConnectionToNM()
        {
            var isRunning = false;
            try
            {
                var proxy = RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
                proxy.PingNM();
                RalnonoServiceLocator.ReleaseProxy(proxy);
                isRunning = true;
            }
            catch (Exception)
            {
                try
                {
                    Thread.Sleep(20);
                    var proxy = RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
                    proxy.PingNM();
                    RalnonoServiceLocator.ReleaseProxy(proxy);
                    isRunning = true;
                }
                catch (Exception)
                {
                    try
                    {
                        Thread.Sleep(20);
                        var proxy = RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
                        proxy.PingNM();
                        RalnonoServiceLocator.ReleaseProxy(proxy);
                        isRunning = true;
                    }
                    catch (Exception e)
                    {
                        _logger.Verbose(e.Message);
                        if (_exceptionCounter < 100)
                        {
                            _logger.Warn("NM WAS DISCONNECTED - 3 times tried...");
                            _exceptionCounter++;
                            if (_exceptionCounter == 100)
                            {
                                _logger.Error("!!!!!NO MORE WARNING FOR NM WAS DISCONNECTED!!!!");
                            }
                        }
                    }
                }

            }

            return isRunning;
        }

        /// <summary>
        /// Adds the system operation.
        /// </summary>
        /// <param name="lockType">Type of the lock.</param>
        /// <param name="uid">The uid.</param>
        public void AddSystemOperation(Type lockType, Guid uid)
        {

            // SecurityGroup UIDs go into the timestamped dictionary. Since TryAdd does not
            // overwrite, a repeated add keeps the original timestamp. Cardholder UIDs go into the
            // list only when absent. Any other type is ignored. The two tests are separate ifs,
            // though a type can match only one.
            lock (_systemOperationLock)
            {
                if (lockType == typeof (SecurityGroup))
                {
                    _magWaitingList.TryAdd(uid, DateTime.Now);
                    _logger.InfoFormat("----ADDING <MAG> LOCK - {0}", uid);
                }


                if (lockType == typeof(Cardholder))
                {
                    if(_cardGroupWaitingList.Any(p => p == uid))
                    {
                        _logger.InfoFormat("---- <CARDHOLDER> LOCK ALREADY EXISTS - {0}", uid);
                    }
                    else
                    {
                        _cardGroupWaitingList.Add(uid);
                    }

                    _logger.InfoFormat("----ADDING <CARDHOLDER> LOCK - {0}", uid);
                }
            }

        }

        /// <summary>
        /// Backs up the database.
        /// </summary>
        /// <param name="operationType">Type of the operation.</param>
        /// <param name="uid">The UID.</param>
        /// <param name="name">The name.</param>
        /// <param name="cardholderUID"></param>
        /// <param name="beforeRestore"></param>
        /// <returns></returns>
        public void BackupDatabase(LogEventGeneralSubType operationType, Guid uid, string name, Guid cardholderUID, bool beforeRestore = false)
        {
            // Resolves the cardholder's first and last name and hands them to BackupManager along
            // with the operation type and user identity.
            string firstName;
            string lastName;
            GetNameOfUser(out firstName, out lastName, cardholderUID);
            BackupManager.Instance.BackupDatabase(beforeRestore, operationType, uid, name, firstName, lastName);
        }

        /// <summary>
        /// Same as BackupDatabase but backs up the journal database.
        /// </summary>
        public void BackupJournal(LogEventGeneralSubType operationType, Guid uid, string name, Guid cardholderUID, bool beforeRestore = false)
        {
            string firstName;
            string lastName;
            GetNameOfUser(out firstName, out lastName, cardholderUID);
            BackupManager.Instance.BackupJournal(beforeRestore, operationType, uid, name, firstName, lastName);
        }

        /// <summary>
        /// A Pending controller takes precedence and gives Incomplete; otherwise any Active
        /// controller gives Complete; otherwise BasicConfiguration. Example: one Active and one
        /// Pending controller gives Incomplete; no controllers at all gives BasicConfiguration.
        /// </summary>
        public SystemActivationState CheckActiveState()
        {
            if (!_isRegistered) Register();

            var notConfigurationMode = _controllerRepository.Query(p => p.Status == UsageStatus.Active).Any();
            var discoveryMode = _controllerRepository.Query(p => p.Status == UsageStatus.Pending).Any();

            if (discoveryMode)
            {
                return SystemActivationState.Incomplete;
            }

            return notConfigurationMode ? SystemActivationState.Complete : SystemActivationState.BasicConfiguration;
        }

        /// <summary>
        /// Forces an activation broadcast, then refreshes the polling state, then asks clients to
        /// refresh pending controllers.
        /// </summary>
        public void CheckAndManageAllStates()
        {
            ManageActiveState(true);
            ManagePollingState();
            RefreshPendings();
        }

        /// <summary>
        /// Runs a script against the main or journal database. The stored procedure flag selects an
        /// Entity Framework DbContext and ExecuteSqlCommand; otherwise ExecuteStoreCommand is used
        /// on a context from DatabaseFactory. A blank or whitespace script returns at once with no
        /// event. Every other call records a general event, either the success type or the
        /// unable-to-compile type with the caught exception.
        /// </summary>
        public void RunSqlScriptIntoDatabase(string reflexName, Guid reflexUID, bool isJournal, bool isStoredProcedure, string script)
        {
            _logger.Info(string.Format("RunSqlScriptIntoDatabase JOURNAL={0} SP={1}", isJournal, isStoredProcedure));
            // The full script text goes to the Info log.
            _logger.Info("SCRIPT = " + script);

            LogEventTypeGeneral eventType;
            // Stays null on success, so the general event below records no exception.
            Exception exception = null;

            if (string.IsNullOrWhiteSpace(script))
            {
                _logger.Info("EMPTY SCRIPT - NO MESSAGE");
                return;
            }
            
            try
            {
                if (!isJournal)
                {
                    eventType = LogEventTypeGeneral.SqlCommand;

                    if (isStoredProcedure)
                    {
                        using (var db = new RalnonoDatabaseContext())
                        {
                            // The result is the number of rows affected.
                            var sqlResult = db.Database.ExecuteSqlCommand(script);
                            _logger.Info(string.Format("STORED PROCEDURE RESULT = {0}", sqlResult));
                        }
                    }
                    else
                    {
                        var factory = new DatabaseFactory();
                        var context = factory.GetDB();
                        var sqlResult = context.ExecuteStoreCommand(script);
                        _logger.Info(string.Format("SQL RESULT = {0}", sqlResult));
                    }
                }
                else
                {
                    eventType = LogEventTypeGeneral.SqlCommandJournal;

                    if (isStoredProcedure)
                    {
                        
                        using (var db = new RALNONO.Journal.Dal.Journal8Db())
                        {
                            var sqlResult = db.Database.ExecuteSqlCommand(script);
                            _logger.Info(string.Format("STORED PROCEDURE RESULT (JOURNAL)= {0}", sqlResult));
                        }
                    }
                    else
                    {
                        var context = DatabaseFactory.GetJournalDB();
                        var sqlResult = context.ExecuteStoreCommand(script);
                        _logger.Info(string.Format("SQL RESULT (JOURNAL)= {0}", sqlResult));
                    }
                }
               
            }
            catch (Exception e)
            {
                _logger.Warn("Exception in Script", e);
                // Assigned in the catch so eventType is definitely set before the event is
                // recorded; the failure type depends only on isJournal.
                eventType = isJournal ? LogEventTypeGeneral.SqlJournalUnableToCompileCommand : LogEventTypeGeneral.SqlUnableToCompileCommand;
                exception = e;
            }

            // The reflex UID and name are recorded as the source of the event.
            BackupManager.Instance
                         .AddGeneralEvent(eventType, LogEventGeneralSubType.SpecialCommand, reflexUID, reflexName, string.Empty, string.Empty, exception);
        }

        /// <summary>
        /// Checks if the NM is connected and sends a message
        /// </summary>
        /// <param name="forceCheck">if set to <c>true</c> [force check].</param>
        public void CheckNM(bool forceCheck = false)
        {
            // Instance entry point to the static check, so a forced check broadcasts the current
            // NM state even without a transition.
            CheckIfNMisConnectedAndSendMessage(forceCheck);
        }

        /// <summary>
        /// Single attempt with no retry or catch, unlike CheckConnectionToNM, so a failed ping
        /// throws to the caller.
        /// </summary>
        public void PingNM()
        {
            var proxy = RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");
            proxy.PingNM();
            RalnonoServiceLocator.ReleaseProxy(proxy);
        }

        /// <summary>
        /// Returns Running when any site is polling or when no site exists at all, and Stopped only
        /// when sites exist and none is polling. Example: three sites, none polling, gives Stopped;
        /// zero sites gives Running.
        /// </summary>
        public PollingStatusType CheckPollingState()
        {
            if (!_isRegistered) Register();

            bool siteIspollingOrNoSiteCreated;
            using (var sr = _repositoryFactory.CreateSiteRepository())
            {
                var noSite = !sr.Query(p => true).Any();
                var isPolling = sr.Query(p => p.IsPolling).Any();

                siteIspollingOrNoSiteCreated = isPolling || noSite;
            }
            

            var pollingStatus = siteIspollingOrNoSiteCreated
                                    ? PollingStatusType.Running
                                    : PollingStatusType.Stopped;

            return pollingStatus;
        }

        /// <summary>
        /// Clears the database and close application.
        /// </summary>
        public void ClearDatabaseAndRestart()
        {
            // Returns at once and does the work on a background task. It stops three services,
            // runs the ResetDatabase script with variables for AC8 and then ResetJournalDatabase
            // for AC8Journal, both with empty path variables. It then waits for NM to stop, tells
            // clients to log off and exits the process.
            Task.Run(() =>
            {
                StopService("RalnonoWatchdog");
                StopService("RalnonoNMService");
                StopService("RalnonoSuprema");
                string databaseName = "AC8";
                string defaultFilePrefix = "AC8";
                string defaultDataPath = string.Empty;
                string defaultLogPath = string.Empty;

                // Builds the SQLCMD :setvar header that is handed to RunSqlFile with the script.
                string replaceString = GenerateReplacementStringForScripts(databaseName, defaultFilePrefix, defaultDataPath, defaultLogPath);
                _logger.Info("---Running script Clear RALNONODatabase-----");
                // RunSqlFile logs failures instead of throwing, so the journal reset still runs
                // when the main reset fails.
                RunSqlFile("ResetDatabase", replaceString);

                databaseName = "AC8Journal";
                defaultFilePrefix = "AC8Journal";
                replaceString = GenerateReplacementStringForScripts(databaseName, defaultFilePrefix, defaultDataPath, defaultLogPath);
                _logger.Info("---Running script Clear Journal-----");
                RunSqlFile("ResetJournalDatabase", replaceString);

                WaitForNmToBeStopped();

                _logger.Info("----Ask the GUI to  LOGOFF");
                _lifeInfoClientTrigger.Fire(new TriggerData
                {
                    Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.NeedLogoff }
                });
                Thread.Sleep(300); //to be sure everybody got the message

                _logger.Info("----CLOSE THE RALNONOServer (IT SHOULD RESTART ALONE)");
                CloseAndRestartRALNONOServer(true);
            });
        }

        public string GetBackupDirectory()
        {
            return BackupManager.Instance.GetBackupDirectory();
        }

        /// <summary>
        /// Gets the mag blocking list.
        /// </summary>
        /// <returns></returns>
        public ConcurrentDictionary<Guid, DateTime> GetMagBlockingList()
        {
            // Returns the live static dictionary itself, so callers see and can change the shared
            // lock state.
            return _magWaitingList;
        }

        /// <summary>
        /// True while any cardholder group operation is registered.
        /// </summary>
        public bool IsCardGroupLocked()
        {
            var isLocked = _cardGroupWaitingList.Any();
            return isLocked;
        }

        /// <summary>
        /// Drops security group locks held longer than 120 seconds. Example: a lock added at
        /// 10:00:00 is removed by a call at 10:02:01 but kept at 10:01:59. Removing entries while
        /// enumerating a ConcurrentDictionary does not throw.
        /// </summary>
        public void ManageStuckMagLocks()
        {
            if (!_magWaitingList.Any())
                return;

            var timeNow = DateTime.Now;

            foreach (var wItem in _magWaitingList)
            {
                if (wItem.Value + TimeSpan.FromSeconds(120) < timeNow)
                {
                    _logger.WarnFormat("Timeout Releasing the MAG [{0}] (locked from {1})", wItem.Key, wItem.Value);

                    DateTime dateTime;
                    _magWaitingList.TryRemove(wItem.Key, out dateTime);
                }
            }
        }

        /// <summary>
        /// Combines flags for each non-empty list. Example: one security group lock and two
        /// cardholder locks give MagGroup | CardholderGroup; both lists empty give None.
        /// </summary>
        public WaitingOperationType IsSystemOperationRunning()
        {
            var magLocks = _magWaitingList.Count();
            var cardholderLocks = _cardGroupWaitingList.Count();

            var waitingType = WaitingOperationType.None;
            if (magLocks != 0) waitingType |= WaitingOperationType.MagGroup;
            if (cardholderLocks != 0) waitingType |= WaitingOperationType.CardholderGroup;
            return waitingType;
        }

        /// <summary>
        /// Lists the names of controllers whose UpdateStatus is UnderInitialization; the repository
        /// is disposed before returning.
        /// </summary>
        public List<string> GetControllerNamesUnderInitialize()
        {
            List<string> controllerList;
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                controllerList = controllerRepository.Query(p => p.UpdateStatus == (byte)UpdateStatusType.UnderInitialization)
                                                     .Select(q => q.Name).ToList();
            }
            return controllerList;
        }

        public bool CheckIsHardwarePrerequisitesFailed()
        {
            var isFailed = Utils.HardwarePrerequisiteUtil.CheckIsPrerequisitesFailed();

            return isFailed;
        }

        /// <summary>
        /// Pairs the machine name with the dictionary of failed prerequisites, both read from
        /// HardwarePrerequisiteUtil.
        /// </summary>
        public Tuple<string, Dictionary<string, Tuple<string, string[]>>> GetFailedPrerequisitesAndMachineName()
        {
            return new Tuple<string, Dictionary<string, Tuple<string, string[]>>>(Utils.HardwarePrerequisiteUtil.MachineName, 
                                                                                  Utils.HardwarePrerequisiteUtil.PrerequisiteFailedDic);
        }

        /// <summary>
        /// Broadcasts the activation state when it differs from the last broadcast one or when
        /// forced, and remembers it for the next comparison.
        /// </summary>
        public void ManageActiveState(bool forceUpdate = false)
        {
            if (!_isRegistered) Register();

            var activationState = CheckActiveState();

            if (activationState != _oldActivationState || forceUpdate)
            {
                _oldActivationState = activationState;
                _activationStateTrigger.Fire(new TriggerData
                {
                    Data = new SystemActivationTriggerData
                    {
                        State = activationState
                    }
                });
            }
        }

        public void ManageConnectionControllerNumber()
        {
        }

        public void ManagePollingState()
        {
            if (!_isRegistered) Register();

            var pollingState = CheckPollingState();

            // CheckPollingState returns only Running or Stopped, so while _oldPollingState holds
            // Undefined this test is true and the trigger fires.
            if (pollingState != _oldPollingState)
            {
                _pollingStateTrigger.Fire(new TriggerData
                {
                    Data = new PollingStateTriggerData
                    {
                        State = pollingState
                    }
                });
            }
        }

        public void ManagedExceptionIsDisplayed(bool isDisplayed)
        {
            _managedExceptionIsDisplayed = isDisplayed;
        }

        /// <summary>
        /// Liveness probe: any successful call returns true.
        /// </summary>
        public bool Ping()
        {
            return true;
        }

        /// <summary>
        /// Refreshes the pendings.
        /// </summary>
        public void RefreshPendings()
        {
            // Asks clients to refresh their pending items for the Controller entity type.
            _pendingTrigger.Fire(new TriggerData
            {
                Data = new PendingUpdateTriggerData
                {
                    EntityType = AssemblyNameHelper.Controller
                }
            });
        }

        /// <summary>
        /// Called lazily by the Check and Manage methods; each call creates a new controller
        /// repository.
        /// </summary>
        public void Register()
        {
            _controllerRepository = _repositoryFactory.CreateControllerRepository();
            _isRegistered = true;
        }

        public void UnlockAllMagSystemOperations()
        {
            lock (_systemOperationLock)
            {
                _magWaitingList.Clear();
            }
        }

        /// <summary>
        /// Mirror of AddSystemOperation: it removes the UID from the list matching the type and
        /// logs when it is absent. For cardholders, Guid.Empty returns at once, and the lock
        /// statement releases the lock on that return.
        /// </summary>
        public void RemoveSystemOperation(Type lockType, Guid uid)
        {
            lock (_systemOperationLock)
            {
                if (lockType == typeof (SecurityGroup))
                {
                    if (_magWaitingList.ContainsKey(uid))
                    {
                        DateTime outTime;
                        _magWaitingList.TryRemove(uid, out outTime);
                        _logger.InfoFormat("----MAG LOCK REMOVING - {0}", uid);
                    }
                    else
                    {
                        _logger.InfoFormat("----{0} NOT FOUND IN OPERATION SYSTEM - MAG", uid);
                    }
                }

                if (lockType == typeof(Cardholder))
                {
                    if (uid == Guid.Empty) return;

                    if (_cardGroupWaitingList.Contains(uid))
                    {
                        _cardGroupWaitingList.Remove(uid);
                        _logger.InfoFormat("----REMOVING <CARDHOLDER> LOCK - {0}", uid);
                    }
                    else
                    {
                        _logger.InfoFormat("----{0} NOT FOUND IN OPERATION SYSTEM - CARD GROUP", uid);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the database operation.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="isJournal"></param>
        /// <param name="userUID"></param>
        /// <param name="userName"></param>
        /// <param name="cardholderUID"></param>
        public ServiceResponse RestoreDatabaseOperation(string fileName, bool isJournal, Guid userUID, string userName, Guid cardholderUID)
        {
            
            // Compatibility is checked synchronously so the caller gets the errors at once. The
            // backup and the restore itself run afterwards on a background task, and the response
            // is returned before they start.
            var dbInfo = isJournal ? ConnectionStringUpdater.GetJournalConnectionInfo() : ConnectionStringUpdater.GetDatabaseConnectionInfo();
            var response = IsBackupCompatible(fileName, dbInfo);

            if (!response.IsSuccessfullyCompleted)
            {
                return response;
            }

            Task.Run(() =>
            {
                string firstName;
                string lastName;
                GetNameOfUser(out firstName, out lastName, cardholderUID);

                // The current database is backed up before the watchdog is asked to restore over
                // it.
                BackupDatabaseBeforeRestore(fileName, isJournal, userUID, userName, cardholderUID);

                var installDataDirectory = BackupManager.Instance.GetInstallDataDirectory();
                var watchdogUtils = WatchdogUtils;
                // The restore itself is delegated to the watchdog service along with the install
                // data directory, the connection info and the user's identity.
                watchdogUtils.RestoreDatabaseOperation(installDataDirectory, fileName, isJournal, dbInfo, userUID, userName, firstName, lastName);
                RalnonoServiceLocator.ReleaseProxy(watchdogUtils);
            }).ContinueWith(t => _logger.Warn("Unable to connect to watchdog"), TaskContinuationOptions.OnlyOnFaulted);

            return response;
        }

        /// <summary>
        /// Systems the is closing.
        /// </summary>
        public void SystemIsClosing()
        {
            // Tells clients the server is shutting down.
            _lifeInfoClientTrigger.Fire(new TriggerData
            {
                Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.ServerClosing }
            });
        }

        /// <summary>
        /// Systems the is growing up.
        /// </summary>
        public void SystemIsGrowingUp()
        {
            
            
            // Announces startup, then forces an NM check on a background task so clients get the
            // current NM state regardless of any transition.
            _lifeInfoClientTrigger.Fire(new TriggerData
            {
                Data = new ServerLifeInfoTriggerData { Info = ServerLifeInfoType.ServerStarted }
            });

            Task.Run(() => CheckNM(true));
        }

        public void UnregisterClient(string clientName)
        {
            // Unregistration runs on a background task, so this returns before the client is
            // removed.
            Task.Run(() => TriggersCenter.UnregisterClient(clientName));
        }

        /// <summary>
        /// Copies the 4 bytes of the int, in machine byte order, into the first 4 bytes of a zeroed
        /// 16-byte array. On a little-endian machine 1 becomes
        /// 00000001-0000-0000-0000-000000000000, and distinct ints give distinct Guids.
        /// </summary>
        public static Guid Int2Guid(int value)
        {
            byte[] bytes = new byte[16];
            BitConverter.GetBytes(value).CopyTo(bytes, 0);
            return new Guid(bytes);
        }

        /// <summary>
        /// For Delete it loads the logical view by id and audits under its stored name, replacing
        /// the name argument, or warns and returns when no row matches. Other operations use the
        /// given name as is. Both paths audit one pseudo entity with the converted id, under the
        /// multi-site root site.
        /// </summary>
        public void AuditLogicalView(int id, string name, AuditOperations operations, Guid userUID, string userName)
        {
            if (operations == AuditOperations.Delete)
            {
                using (var db = new RalnonoDatabaseContext())
                {
                    var lv = db.LogicalViews.FirstOrDefault(p => p.id == id);

                    if (lv == null)
                    {
                        _logger.Warn(string.Format("Cannot found the LogicalView (id {0})", id));
                        return;
                    }

                    name = lv.name;

                    AuditHelper.AuditCollectionForUser(new List<PseudoLogicalView>
                                        {
                                            new PseudoLogicalView
                                            {
                                                Name = name,
                                                UID = Int2Guid(id)
                                            }
                                        },
                                        GetLogicalViewName,
                                        operations,
                                        userUID.ToString(),
                                        userName,
                                        Constants.Guids.MultiSiteRootSiteUID,
                                        UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID));

                }
            }
            else
            {
                AuditHelper.AuditCollectionForUser(new List<PseudoLogicalView>
                                        {
                                            new PseudoLogicalView
                                            {
                                                Name = name,
                                                UID = Int2Guid(id)
                                            }
                                        },
                                        GetLogicalViewName,
                                        operations,
                                        userUID.ToString(),
                                        userName,
                                        Constants.Guids.MultiSiteRootSiteUID,
                                        UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID));
            }
        }

        /// <summary>
        /// Name selector passed to AuditHelper for the audited pseudo entities.
        /// </summary>
        string GetLogicalViewName(PseudoLogicalView logicalView)
        {
            return logicalView.Name;
        }

        public void TestServerSanityFromListener(Guid managerUID, Guid sessionUID)
        {
        }

        /// <summary>
        /// Unlocks the card group operation.
        /// </summary>
        public void UnlockCardGroupOperation()
        {
            // Logs the count and the first entry before clearing the cardholder list, then
            // releases screens and the system operation through CardWebServiceHelper with
            // Guid.Empty. An empty list only logs.
            var count = _cardGroupWaitingList.Count;
            if (count == 0)
            {
                _logger.Info("NO CARD GROUP OPERATION TO UNLOCK!!!");
                return;
            }

            _logger.InfoFormat("UNLOCKING CARD GROUP OPERATION - Pending={0}. First = {1}", count, _cardGroupWaitingList.First());
            _cardGroupWaitingList.Clear();

            CardWebServiceHelper.ReleaseScreensAndSystemOperation(Guid.Empty);
        }

        /// <summary>
        /// Unlocks all the stuck Lock.
        /// </summary>
        public void UnlockEverything()
        {
            // Clears both waiting lists, waits 200 ms, then fires an unlock on the card lock
            // trigger so client screens are released.
            _magWaitingList.Clear();
            _cardGroupWaitingList.Clear();
            _logger.Debug("Release Screens - Send Trigger");
            Thread.Sleep(200);
            _lockCardTrigger.Fire(new TriggerData { Data = new LockData { Lock = false } });
        }

        public bool IsNmConnected()
        {
            return _NMisConnected;
        }

        /// <summary>
        /// Turns a managed exception report into a client message box. It snapshots
        /// WaitForOperationToComplete on arrival and validates the payload. It drops the message
        /// while a restore blocks popups or a dialog is already shown. Repository stack traces
        /// become a database issue and are dropped if a database operation is or was waiting; any
        /// other trace is reported as a probable process crash, naming the process.
        /// </summary>
        [TaskThread]
        private static void ManagedExceptionArrived(TriggerData triggerData)
        {
            // Captured first so that an operation flag cleared while this handler runs still
            // suppresses the message.
            var waitingAtArrival = DatabaseFactory.WaitForOperationToComplete;

            if (triggerData == null)
            {
                _logger.Warn("NULL TRigger Data for Client Message");
                return;
            }

            var msg = triggerData.Data as ManagedExceptionTriggerData;

            if (msg == null)
            {
                _logger.Warn("Illegal client message");
                return;
            }

            var message = msg.Message + "\n" + msg.StackTrace + "\n(" + msg.TimeStamp + ") - [" + msg.ProcessName + "]";
            _logger.Warn("Message for GUI Arrived:");
            _logger.Warn(message);

            if (_blockAllExceptionMessageBoxes)
            {
                _logger.Info("BLOCKING MESSAGE - RESTART OPERATION RUNNING...");
                return;
            }

            _logger.Info("NOT BLOCKED...");

            if (_managedExceptionIsDisplayed)
            {
                _logger.Warn("Managed Exception arrived: will not be displayed (already in the screen");
                _logger.Warn(message);
                return;
            }
            var caption = "ExceptionDetected";
            if (msg.StackTrace.Contains("Repository"))
            {
                caption = "DatabaseIssue";
                message = "ThereIsAProblemWithDatabaseConnectionProcess_0_";

                if (DatabaseFactory.WaitForOperationToComplete || waitingAtArrival)
                {
                    _logger.Info("Some repository access was rejected in NM when locking Database");
                    return;
                }
            }
            else
                message = "ProbablyServer_0_Crashed";

            // Only the process name RALNONO.WService maps to RALNONOServer; any other process is
            // shown as the other display name.
            var procName = msg.ProcessName == "RALNONO.WService" ? "RALNONOServer" : "Network Manager";

            var clientTrigger = new ClientMessageTriggerData
            {
                IsException = true,
                Caption = caption,
                MessageBoxImage = MessageBoxImageType.Error,
                Message = message,
                Params = new[] { procName }
            };
            _clientMessageTrigger.Fire(new TriggerData
            {
                Data = clientTrigger
            });
        }

        /// <summary>
        /// For ServerLifeInfoTriggerData, the flag becomes true only for NmConnected, and any other
        /// info value sets it false. Every non-null payload, of whatever type, is then forwarded to
        /// clients.
        /// </summary>
        private static void NMInfoArrived(TriggerData data)
        {
            if (data == null) return;

            var triggerData = data.Data as ServerLifeInfoTriggerData;
            if (triggerData != null)
            {
                _logger.DebugFormat("NM Life Info Arrived - {0}", triggerData.Info);
                _NMisConnected = triggerData.Info == ServerLifeInfoType.NmConnected;
            }

            //Then send the trigger to the clients 
            _lifeInfoClientTrigger.Fire(data);
        }

        /// <summary>
        /// Never returns. Optionally writes StartNm=1 to the executable's appSettings and reloads
        /// the section, starts the watchdog service, then exits with code 1. The StartNm key must
        /// already exist in the configuration.
        /// </summary>
        private void CloseAndRestartRALNONOServer(bool restartNmWhenOpening)
        {
            if (restartNmWhenOpening)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings["StartNm"].Value = "1";
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }

            StartService("RalnonoWatchdog");
            Environment.Exit(1);
        }
        
        private string GenerateReplacementStringForScripts(string databaseName, string defaultFilePrefix, string defaultDataPath, string defaultLogPath)
        {
            // Example: AC8 with empty paths produces four :setvar lines, DatabaseName "AC8",
            // DefaultFilePrefix "AC8", DefaultDataPath "" and DefaultLogPath "", each on its own
            // CRLF line.
            const string replaceString = "\r\n:setvar DatabaseName \"{0}\" \r\n:setvar DefaultFilePrefix \"{1}\" \r\n:setvar DefaultDataPath \"{2}\" \r\n:setvar DefaultLogPath \"{3}\"\r\n";

            var result = string.Format(replaceString, databaseName, defaultFilePrefix, defaultDataPath, defaultLogPath);

            return result;
        }

        /// <summary>
        /// Requests a stop and blocks until the service reports Stopped, with no timeout. Any
        /// exception, such as an unknown or already stopped service, is logged and swallowed, so
        /// callers go on regardless.
        /// </summary>
        private void StopService(string serviceName)
        {
            _logger.Info("------- START TRYING KILLING " + serviceName + "------");
            try
            {
                var sc = new System.ServiceProcess.ServiceController(serviceName);
                if (sc != null)
                {
                    sc.Stop();
                    sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
                    _logger.Info("-------" + serviceName + " service stopped----------");
                }
            }
            catch (Exception e)
            {
                _logger.Error("ERROR IN STOP " + serviceName, e);
            }
        }

        /// <summary>
        /// Counterpart of StopService: requests a start and blocks until Running, logging and
        /// swallowing any exception.
        /// </summary>
        private void StartService(string serviceName)
        {
            _logger.Info("------- START " + serviceName + "------");
            try
            {
                var sc = new System.ServiceProcess.ServiceController(serviceName);
                if (sc != null)
                {
                    sc.Start();
                    sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Running);
                    _logger.Info("-------" + serviceName + " service started----------");
                }
            }
            catch (Exception e)
            {
                _logger.Error("ERROR IN START " + serviceName, e);
            }
        }

        /// <summary>
        /// Finds Scripts\&lt;scriptName&gt;.sql beside this assembly by cutting the module file
        /// name off the assembly path. Example: C:\App\X.dll gives
        /// C:\App\Scripts\ResetDatabase.sql. It reads the file and runs it through a LINQ
        /// DataContext. Failures are logged, not thrown.
        /// </summary>
        private void RunSqlFile(string scriptName, string replaceString)
        {
            var fileLocation = "No File";
            try
            {
                var curAsm = Assembly.GetAssembly(typeof (SystemWebService));
                var loc = curAsm.Location;
                // IndexOf finds the first occurrence of the module name in the full path, and
                // everything before it is kept as the folder.
                var index = loc.IndexOf(curAsm.ManifestModule.Name);
                var path = loc.Substring(0, index);

                fileLocation = path + "Scripts\\" + scriptName + ".sql";

                var factory = new DatabaseFactory();
                factory.GetDB();
                var file = new FileInfo(fileLocation);
                StreamReader stream = file.OpenText();
                string script = stream.ReadToEnd();
                stream.Close();

                DataContext context = factory.GetDataContext();
                RunSqlScriptWithContext(context, script);

                // Cleared on both paths so ManagedExceptionArrived stops suppressing repository
                // exceptions once the script is done.
                DatabaseFactory.WaitForOperationToComplete = false;
            }
            catch (Exception e)
            {
                DatabaseFactory.WaitForOperationToComplete = false;
                _logger.WarnFormat("----UNABLE TO RUN {0} ON COMPUTER", fileLocation);
                _logger.Warn(e);
            }
        }

        private void RunSqlScriptWithContext(DataContext context, string script)
        {
            // ExecuteCommand returns the number of rows affected, which is what gets logged.
            var result = context.ExecuteCommand(script);
            _logger.InfoFormat("Language SQL executed with <{0}> lines in DB", result);
        }

        /// <summary>
        /// Requests an NM start, waits 1 second without checking the status, then disposes the
        /// controller; a failure is logged and the success log is skipped.
        /// </summary>
        private void StartNmProcess()
        {
            try
            {
                var sc = new System.ServiceProcess.ServiceController("RalnonoNMService");
                sc.Start();
                Thread.Sleep(1000);
                sc.Dispose();
            }
            catch (Exception e)
            {
                _logger.Error("COULD NOT START THE NM SERVICE! ", e);
                return;
            }
            _logger.Info("-----NM Service Start Request launched---");
        }

        /// <summary>
        /// Stop is requested only when the service is neither Stopped nor StopPending, since
        /// ServiceController.Stop throws on a stopped service. It then blocks without timeout until
        /// Stopped. Exceptions are not caught here, so in RestoreDbAndServers they reach its
        /// failure path.
        /// </summary>
        private void WaitForNmToBeStopped()
        {
            _logger.Info("---WAIT FOR NM TO CLOSE -----");
            var sc = new System.ServiceProcess.ServiceController("RalnonoNMService");
            if (sc.Status != System.ServiceProcess.ServiceControllerStatus.Stopped &&
                sc.Status != System.ServiceProcess.ServiceControllerStatus.StopPending)
            {
                sc.Stop();
            }
            sc.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
        }

        #endregion
    }
}
