/*
 * Starts, wires and stops the server process. Run connects to the main and journal databases,
 * initializes MEF composition, and hosts the query, WCF, licensing, SignalR and visitor web
 * services. It then calls ListenToEvents, which subscribes handlers to server-side triggers and
 * fetches the client-facing triggers those handlers fire. The handlers update cardholder, input
 * and alarm zone state through repositories and re-fire the results with related UIDs, and
 * SetApiEventSender also posts selected events to an HTTP API. Background tasks and a dedicated
 * WinForms message-pump thread finish start-up. Stop announces closing, closes the hidden form and
 * kills the process shortly afterwards.
 */
namespace RALNONO.Common.Data.Services
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Configuration;
    using System.Configuration.Internal;
    using System.Data.Services;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceProcess;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using RALNONO.Aspects;
    using RALNONO.Aspects.Attributes;
    using RALNONO.Aspects.Helpers;
    using RALNONO.Common.Aspects;
    using RALNONO.Common.Audit;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Enums.LogEvents;
    using RALNONO.Common.Collective.Extention;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Collective.OptionClasses;
    using RALNONO.Common.CustomTypes;
    using RALNONO.Common.CustomTypes.Editable;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.Data.Services.Helpers;
    using RALNONO.Common.Data.Services.Managers;
    using RALNONO.Common.Data.Services.Services;
    using RALNONO.Common.Data.Services.Services.Biometrics;
    using RALNONO.Common.Data.Services.Services.Galaxy;
    using RALNONO.Common.Data.Services.Services.Visitors;
    using RALNONO.Common.Dal;
    using RALNONO.Common.Dal.Actions;
    using RALNONO.Common.Database;
    using RALNONO.Common.Database.ReportTemplates;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Enums;
    using RALNONO.Common.Helpers;
    using RALNONO.Common.Helpers.Readers;
    using RALNONO.Common.Interfaces.Repositories;
    using RALNONO.Common.Interfaces.WebServices;
    using RALNONO.Common.Managers;
    using RALNONO.Common.Messages;
    using RALNONO.Common.Triggers;
    using RALNONO.Common.Triggers.FromControllers;
    using RALNONO.Common.Triggers.Galaxy;
    using RALNONO.Common.Triggers.ToClient;
    using RALNONO.G6.Contracts.Interfaces;
    using RALNONO.G6.Services;
    using RALNONO.Journal.Dal;
    using RALNONO.Licensing.Common;
    using RALNONO.Licensing.Crypto;
    using WcfHelper.Common;
    using WcfHelper.Common.Extensions;

    using GalaSoft.MvvmLight.Messaging;

    using Microsoft.Owin.Hosting;

    using Newtonsoft.Json;

    using RxTriggers.SignalR.Common;
    using RxTriggers.SignalR.Common.Entities;
    using RxTriggers.SignalR.Net.Server;
    using RxTriggers.SignalR.Common.Triggers;

    using Action = System.Action;
    using Process = System.Diagnostics.Process;
    using Constants = RALNONO.Common.Collective.Constants;

    /// <summary>
    /// Holds the trigger fields, repository factories and hosted service handles shared by Run,
    /// ListenToEvents and the trigger handlers. Most of these fields stay null until Run reaches
    /// the step that assigns them.
    /// </summary>
    public class RALNONOServerRunner
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RALNONOServerRunner));

        private readonly ITrigger _sanityClientTrigger;

        private readonly ITrigger _sanityTrigger;

        /// <summary>
        /// Alarm entries waiting to go to clients as one batch. SendAlarmsToClientIfNeeded drains
        /// it while holding _lockAlarmQueue.
        /// </summary>
        private readonly ConcurrentQueue<AlarmEventsLog> _waitingAlarms;

        /// <summary>
        /// Created in the constructor, so it can be used before Run. It is separate from _factory,
        /// which Run creates later and which the access and alarm handlers use.
        /// </summary>
        private readonly IRepositoryFactory _repositoryFactory;

        #region fields

        /// <summary>
        /// This field and the trigger fields below are fetched from TriggersCenter in
        /// ListenToEvents. They stay null until ListenToEvents runs, so every handler or helper
        /// that fires one depends on that call having happened.
        /// </summary>
        private ITrigger _accessClientTrigger;

        private ITrigger _alarmClientTrigger;

        private ITrigger _commClientTrigger;

        private ITrigger _galaxyClientTrigger;

        private ITrigger _auditClientTrigger;

        private ITrigger _controllerStatusTrigger;

        private ITrigger _entranceExitTrigger;

        private ITrigger _readerPassTrigger;

        private ITrigger _jobMonitorTrigger;

        private ITrigger _generalEventTrigger;

        private ITrigger _closeGuiTrigger;

        private ITrigger _loadGuiTrigger;

        private ITrigger _cardholderAreaTrigger;

        private ITrigger _tableErrorTrigger;

        /// <summary>
        /// Assigned in Run just before ListenToEvents. SendClientAccessTrigger and
        /// ManageAlarmTriggerArrived create their repositories from it.
        /// </summary>
        private IRepositoryFactory _factory;

        private ITrigger _refreshClientTrigger;

        private ITrigger _technicalClientTrigger;

        private ITrigger _pendingTrigger;

        private ITrigger _pendingClientTrigger;

        private ITrigger _controllerCommandTrigger;

        private ITrigger _clientControllerCommandTrigger;

        private ITrigger _clientConnectivityTrigger;

        private ITrigger _connectivityTrigger;

        /// <summary>
        /// The locker object.
        /// </summary>
        private readonly object _lockAlarmQueue;

        /// <summary>
        /// Read and cleared only inside the lock in SendAlarmsToClientIfNeeded. While it is false,
        /// a timer tick leaves the queued alarms where they are.
        /// </summary>
        private bool _newAlarmArrived;

        /// <summary>
        /// Created near the end of Run. Each tick calls SendAlarmsToClientIfNeeded, at the interval
        /// given by Constants.AlarmCheckTimerDelayForGui.
        /// </summary>
        private ITrigger _alarmRefreshTimerTrigger;

        /// <summary>
        /// RunServiceIfNeeded fires this with SetServerNmReport on every path, so ListenToEvents
        /// must have assigned it first.
        /// </summary>
        private ITrigger _maintenanceTrigger;
        /// <summary>
        /// Kept as a field after ListenToEvents subscribes ScheduledReaderArrived to it.
        /// </summary>
        private ITrigger _scheduledReaderTrigger;

        /// <summary>
        /// Server-side IO change trigger. IoChangedDataArrived listens to it, and SetApiEventSender
        /// forwards its payloads under the IO path.
        /// </summary>
        private ITrigger _ioChangedTrigger;

        private ITrigger _ioChangedClientTrigger;

        /// <summary>
        /// GlobalReflexWasActivated listens here. The paired client trigger below carries the
        /// reflex data on to clients.
        /// </summary>
        private ITrigger _globalReflexLogTrigger;

        private ITrigger _globalReflexClientTrigger;

        private ITrigger _taskTrigger;
        /// <summary>
        /// Created in Run. Stop checks it for null before stopping it, so a Stop before Run does
        /// not fail on this field.
        /// </summary>
        private ServiceWatcher _apiWatcher;
    #endregion

        /// <summary>
        /// Assigned inside a background task in Run, so it can still be null for a short time after
        /// Run returns.
        /// </summary>
        private SignalrServer _signalrServer;

        /// <summary>
        /// Set on the message-pump thread. It holds the subscription that pushes date and time to
        /// the network monitor when the machine clock changes.
        /// </summary>
        private IDisposable _timeChangeTriggerSubscription;

        /// <summary>
        /// Handle of the OWIN visitors web app. It is assigned on a background task by
        /// LoadVisitorAPIServices.
        /// </summary>
        private IDisposable _visitsAPI;

        private IServerToNmConnectionManager _connectionManager;
        /// <summary>
        /// Gets the network proxy.
        /// </summary>
        /// <value>
        /// The network proxy.
        /// </value>
        private NetworksAgent.API.Monitor.INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<NetworksAgent.API.Monitor.INetworkMonitor>("NM", false, false);

        /// <summary>
        /// Created on the message-pump thread by RunMessagePump. Stop closes it inside a try/catch,
        /// so any exception, including a null form when the pump never started, is swallowed.
        /// </summary>
        private HiddenForm _form;

        /// <summary>
        /// Prepares only the alarm queue, its lock, the early repository factory and the sanity
        /// triggers. All other trigger wiring waits for ListenToEvents.
        /// </summary>
        public RALNONOServerRunner()
        {
            _sanityClientTrigger = TriggersCenter.GetTriggerByType(typeof(SanityTestClientTrigger), true);
            _sanityTrigger = TriggersCenter.GetTriggerByType(typeof(SanityTestTrigger), true);
            _waitingAlarms = new ConcurrentQueue<AlarmEventsLog>();
            _repositoryFactory = new RepositoryFactory();
            _lockAlarmQueue = new object();
            _newAlarmArrived = false;
        }

        /// <summary>
        /// Tears down in this order: tell the system web service the system is closing, stop the
        /// job-result registrator and the API watcher, close the hidden form, and finally queue a
        /// process kill.
        /// </summary>
        public void Stop()
        {
            _logger.Info("STOPPING RALNONOServer.......");

            // The caller sleeps 5 seconds before the shutdown calls below. The process is killed
            // 2 seconds after those calls finish.
            Thread.Sleep(5000);

            // Resolved through MEF, so this requires Composition.MefServiceLocator to have been
            // initialized by Run.
            var systemWebService = Composition.MefServiceLocator.GetInstance<ISystemWebService>();
            systemWebService.SystemIsClosing();

            // Stops the registrator that ListenToEvents started with MakeItRun.
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.Stop();
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.Stop();

            if (_apiWatcher != null)
            {
                _apiWatcher.Stop();
            }

            try
            {
                _form.Close();
            }
            catch
            {
            }

            // The kill is queued to the thread pool and not awaited, so Stop returns to its caller
            // before the process ends.
            Task.Run(() =>
            {
                Thread.Sleep(2000);
                var currentProcess = Process.GetCurrentProcess();
                currentProcess.Kill();
            });
        }

#region services for all clients
        /// <summary>
        /// Subscribes the server-side handlers and fetches the client triggers they fire. Run calls
        /// this before SetApiEventSender, RunServiceIfNeeded, CheckWDLogFromRestore and the audit
        /// hook, all of which use the trigger fields assigned here.
        /// </summary>
        public void ListenToEvents()
        {
            var accessTrigger = TriggersCenter.GetTriggerByType(typeof(AccessTrigger), true);
            accessTrigger.Subscribe(SendClientAccessTrigger, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            var alarmTrigger = TriggersCenter.GetTriggerByType(typeof(AlarmTrigger), true);
            // Alarm triggers go to ManageAlarmTriggerArrived. That handler records the event on
            // its input; it does not re-fire the alarm.
            alarmTrigger.Subscribe(ManageAlarmTriggerArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            var technicalTrigger = TriggersCenter.GetTriggerByType(typeof(TechnicalTrigger), true);
            technicalTrigger.Subscribe(SendClientTechnicalTrigger, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            var commonTrigger = TriggersCenter.GetTriggerByType(typeof(CommTrigger), true);
            commonTrigger.Subscribe(SendClientCommTrigger, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            // Galaxy Event trigger
            var galaxyEventTrigger = TriggersCenter.GetTriggerByType(typeof(GalaxyEventTrigger), true);
            galaxyEventTrigger.Subscribe(ManageGalaxyEventArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            var systemUpdateTrigger = TriggersCenter.GetTriggerByType(typeof(SystemUpdateTrigger), true);
            // System update triggers make SendRefreshSystem recheck connectivity and polling state
            // before it refreshes clients.
            systemUpdateTrigger.Subscribe(SendRefreshSystem, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            var controllerConnectivityTrigger = TriggersCenter.GetTriggerByType(typeof(ControllerConnectivityTrigger), true);
            // Connectivity results are forwarded to clients and used to resend status for the
            // child devices of the controllers involved.
            controllerConnectivityTrigger.Subscribe(CompleteConnectivity, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            _scheduledReaderTrigger = TriggersCenter.GetTriggerByType(typeof(ScheduleManagerTrigger), true);
            _scheduledReaderTrigger.Subscribe(ScheduledReaderArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            #region to client
            // The fields from here on are the triggers that handlers fire toward clients. Some of
            // them use the same trigger types subscribed above.
            _accessClientTrigger = TriggersCenter.GetTriggerByType(typeof(AccessTrigger), true);
            _alarmClientTrigger = TriggersCenter.GetTriggerByType(typeof(AlarmTrigger), true);
            _technicalClientTrigger = TriggersCenter.GetTriggerByType(typeof(ClientTechnicalTrigger), true);

            _commClientTrigger = TriggersCenter.GetTriggerByType(typeof(CommTrigger), true);
            _galaxyClientTrigger = TriggersCenter.GetTriggerByType<GalaxyClientEventTrigger>(true);
            _refreshClientTrigger = TriggersCenter.GetTriggerByType(typeof(RefreshClientTrigger), true);

            _connectivityTrigger = TriggersCenter.GetTriggerByType(typeof(ConnectivityChangedTrigger), true);

            _taskTrigger = TriggersCenter.GetTriggerByType(typeof(TaskTrigger), true);

            _pendingTrigger = TriggersCenter.GetTriggerByType(typeof(PendingUpdateTrigger), true);
            // Kept as a field and subscribed. SendRefreshSystem also calls ManagePendingUpdate
            // directly when connectivity changes.
            _pendingTrigger.Subscribe(ManagePendingUpdate, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            _pendingClientTrigger = TriggersCenter.GetTriggerByType(typeof(PendingUpdateClientTrigger), true);
            _auditClientTrigger = TriggersCenter.GetTriggerByType(typeof(AuditClientTrigger), true);
            _controllerCommandTrigger = TriggersCenter.GetTriggerByType(typeof(ControllerCommandTrigger), true);
            _controllerCommandTrigger.Subscribe(ControllerCommandArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);
             
            _clientControllerCommandTrigger = TriggersCenter.GetTriggerByType(typeof(ClientControllerCommandTrigger), true);
            _clientConnectivityTrigger = TriggersCenter.GetTriggerByType(typeof(ClientConnectivityTrigger), true);

            _maintenanceTrigger = TriggersCenter.GetTriggerByType(typeof (MaintenanceTrigger), true);
            
            _ioChangedTrigger = TriggersCenter.GetTriggerByType(typeof(IoChangeTrigger), true);
            _ioChangedClientTrigger = TriggersCenter.GetTriggerByType(typeof(IoChangeClientTrigger), true);
            // The client IO trigger is fetched on the line above, before this subscription, so
            // IoChangedDataArrived has a target as soon as it can be called.
            _ioChangedTrigger.Subscribe(IoChangedDataArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            _globalReflexLogTrigger = TriggersCenter.GetTriggerByType(typeof(GlobalReflexToLogTrigger), true);
            _globalReflexLogTrigger.Subscribe(GlobalReflexWasActivated, XmlServicesConfiguration.Instance.SelfDefinition.Name);
            _globalReflexClientTrigger = TriggersCenter.GetTriggerByType(typeof(GlobalReflexToLogClientTrigger), true);

            _controllerStatusTrigger = TriggersCenter.GetTriggerByType(typeof(ControllerStateChangedTrigger), true);

            _entranceExitTrigger = TriggersCenter.GetTriggerByType(typeof(EntranceExitTrigger), true);

            _readerPassTrigger = TriggersCenter.GetTriggerByType(typeof(ReaderPassTrigger), true);

            _jobMonitorTrigger = TriggersCenter.GetTriggerByType(typeof(JobMonitorTrigger), true);
            // JobMonitorTriggerArrived turns job monitor data into controller refreshes for
            // clients.
            _jobMonitorTrigger.Subscribe(JobMonitorTriggerArrived, XmlServicesConfiguration.Instance.SelfDefinition.Name);

            _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(GeneralEventTrigger), true);
            // General events are written to the journal by a Log2JournalAction subscriber. It is
            // registered with an empty name, unlike the self-named handlers above.
            _generalEventTrigger.Subscribe(new Log2JournalAction(), string.Empty);
            
            _closeGuiTrigger = TriggersCenter.GetTriggerByType(typeof(Collective.CommonTriggers.CloseGuiTrigger), true);
            _closeGuiTrigger.Subscribe(CloseAllGuis, string.Empty);

            _loadGuiTrigger = TriggersCenter.GetTriggerByType(typeof(Collective.CommonTriggers.LoadGuiTrigger), true);
            _loadGuiTrigger.Subscribe(LoadServerGui, string.Empty);

            _cardholderAreaTrigger = TriggersCenter.GetTriggerByType(typeof(CardholderAreaTrigger), true);
            
            // Starts the job-result registrator that Stop later stops, then the SignalR trigger
            // registration, the connection manager and the alarm zone, grid serialization and
            // customized-field managers.
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.MakeItRun();
            SignalrRALNONOServerTriggerRegistrator.Init();
            var connectionManeger = new ConnectionManager();
            connectionManeger.Run();
            AlarmZoneManager.Start();
            GridSerializationManager.Start();
            CustomizedFieldsManager.Init(new CustomizedFieldsManagerForServer());
            #endregion

        }

        /// <summary>
        /// Publishes the database's available cultures to the language option group, fills an
        /// OptionBox from the singleton option instances and saves it through the option web
        /// service. With exactly one TranslateTo value on entry, the InstallDefaultLanguage app
        /// setting first becomes the default culture and the default language value. With two or
        /// more values, the box is saved as filled.
        /// </summary>
        private void AdaptOptionsToAvailableLanguages()
        {
            // Captured before SetAvailableLanguages runs, so the check below sees the count the
            // options held on entry.
            var numberLangFromOption = UsedOptionClasses.LanguageGroup.Instance.TranslateTo.ValuesList.Count;
            var langContainer = new CoreLanguageContainer();
            var availableCulturesFromDb = langContainer.CulturesAvailable();
            var availableCultureNamesfromDb = langContainer.GetCultureNativeNames(availableCulturesFromDb);
            UsedOptionClasses.LanguageGroup.Instance.SetAvailableLanguages(availableCultureNamesfromDb);
            var optionBox = new OptionBox();
            optionBox.FillBoxWithSingletonInstances();
            if (numberLangFromOption == 1)
            {
                // This is the case of a database with a single language.. need to set English correctly in options before calling SaveOptionsToDatabase
                var nativeEnglishName = ConfigurationManager.AppSettings["InstallDefaultLanguage"];
                langContainer.SetDefaultCultureInOptions(nativeEnglishName, optionBox);
                optionBox.SetDefaultValueForLanguage(nativeEnglishName, UsedOptionClasses.LanguageGroup.Instance.TranslateTo);
            }

            var optionService = Composition.MefServiceLocator.GetInstance<IOptionWebService>();
            optionService.SaveOptionsToDatabase(optionBox);
        }

        private void CloseAllGuis(TriggerData triggerData)
        {
            return;
        }

        private void LoadServerGui(TriggerData triggerData)
        {
            return;
        }

        /// <summary>
        /// Converts job monitor data into an update refresh of the listed controllers for all
        /// clients. Any other payload type is logged and dropped.
        /// </summary>
        private void JobMonitorTriggerArrived(TriggerData obj)
        {
            var jobMonitorData = obj.Data as JobMonitorTriggerData;
            if (jobMonitorData == null)
            {
                _logger.Warn("illegal TriggerData for JobMonitorTriggerData");
                return;
            }

            WebServiceHelper.SendRefreshEntities(jobMonitorData.ControllerUIDs, typeof(RALNONO.Common.Entities.Controller), RefreshElementType.Update, string.Empty, false);
        }

        /// <summary>
        /// Writes a general journal entry for a global reflex run or test, then fires the reflex
        /// data to clients with the incoming related UIDs.
        /// </summary>
        private void GlobalReflexWasActivated(TriggerData triggerData)
        {
            var grTriggeringData = triggerData?.Data as GlobalReflexToLogTriggerData;
            if (grTriggeringData == null)
            {
                _logger.Warn("Unknown received GlobalReflexToLogTriggerData");
                return;
            }

            User user = null;
            Guid siteUID = Guid.Empty;
            using (var repository = _repositoryFactory.CreateGR_ReflexRepository())
            {
                // Loads the reflex together with its alarm zone links, their input groups and
                // those groups' users in one query, so the user below is reachable without more
                // loads.
                var item = repository.Query(p => p.UID == grTriggeringData.UID, GR_Reflex.AlarmZones_GlobalReflexesName + "." + AlarmZones_GlobalReflexes.InputGroupName + "." + InputGroup.UserName).FirstOrDefault();
                if (item != null && item.AlarmZones_GlobalReflexes != null && item.AlarmZones_GlobalReflexes.Any())
                {
                    // Only the first alarm zone link supplies the user; any other links are
                    // ignored.
                    user = item.AlarmZones_GlobalReflexes.First().InputGroup.User;
                }
                // If no reflex matches, the site stays Guid.Empty and the event is logged without
                // a site.
                siteUID = item?.OwnerSiteUID ?? Guid.Empty;
            }

            // Falls back to the admin user when the reflex, its links or the group's user is
            // missing. First throws if no admin row exists.
            if (user == null)
            {
                using (var query = _repositoryFactory.CreateUserRepository())
                {
                    user = query.Query(p => p.UID == User.AdminUser).First();
                }
            }

            // FromTest selects the test owner type; otherwise the entry is logged as a real run.
            LogEventTypeGeneralOwner ownerType = grTriggeringData.FromTest ? LogEventTypeGeneralOwner.GlobalReflexTest : 
                                                                              LogEventTypeGeneralOwner.GlobalReflexRun;
            var entity = new GeneralEventsLog
                             {
                                 DateTime = grTriggeringData.DateTime,
                                 IsPastEvent = false,
                                 Type = (int)LogEventTypeGeneral.EvtExecGlobalReflex,
                                 OwnerType = (int)ownerType,
                                 UserLastName = user.Name ,
                                 UserOrGlobalReflexName = grTriggeringData.Name,
                                 UserUID = user.UID,
                                 OwnerSiteUID = siteUID,
                                 OwnerSiteName = UserHelper.GetSiteName(siteUID),
                                 UID = Guid.NewGuid()
                             };
            entity.AddUID(siteUID);
            // Logged synchronously through the same journal action that the general event trigger
            // uses, so the entry exists before the client trigger fires below.
            var action = new Log2JournalAction();
            action.Execute(new TriggerData { Data = entity });

            var dataToClient = Cloner.Clone(grTriggeringData);
            _globalReflexClientTrigger.Fire(new TriggerData { Data = dataToClient, RelatedUIDs = grTriggeringData.RelatedUIDs.ToList() });
        }

        /// <summary>
        /// Handles only a List&lt;RefreshConnectivityData&gt; payload and ignores other types
        /// without logging. The client trigger and the child status update run as separate
        /// background tasks, so their order is not fixed and this handler returns before either
        /// finishes.
        /// </summary>
        private void CompleteConnectivity(TriggerData obj)
        {
            var candidate = obj?.Data;

            var dataArray = candidate as List<RefreshConnectivityData>;
            if (dataArray != null)
            {
                Task.Run(()=>_clientConnectivityTrigger.Fire(new TriggerData {Data = dataArray}));
                Task.Run(()=>SendControllerStatusForChildren(dataArray));
            }
        }

        /// <summary>
        /// Keeps entries whose Type is the Controller entity's assembly-qualified name and collects
        /// distinct UIDs from Result.Item1. Example: entries for controllers A, A and B plus one
        /// reader entry give [A, B], which is passed on once. If no controller entries exist,
        /// nothing is sent.
        /// </summary>
        private void SendControllerStatusForChildren(List<RefreshConnectivityData> list)
        {
            var parentStatusList = list.Where(p => p.Type == typeof(RALNONO.Common.Entities.Controller).AssemblyQualifiedName);
            if (parentStatusList.Any() == false)
            {
                return;
            } 
            var parentUidList = parentStatusList.Select(p => p.Result.Item1).Distinct().ToList(); // Item1 is controller UID

            ControllerWebServiceHelper.SendControllerTriggerForChildren(parentUidList);
        }

        /// <summary>
        /// Routes by operation. AdditionalReader goes to the scheduled additional reader service;
        /// every other operation value goes to the scheduled mag service.
        /// </summary>
        private void ScheduledReaderArrived(TriggerData triggerData)
        {
            if (triggerData == null)
            {
                _logger.Warn("ScheduledReaderArrived - triggerData = null");
                return;
            }

            var data = triggerData.Data as ScheduleManagerTriggerData;
            if (data == null)
            {
                _logger.Warn("ScheduledReaderArrived DATA = NULL or illegal type");
                return;
            }
            if (data.Operation == ScheduleManagerOperation.AdditionalReader)
            {
                var service = Composition.MefServiceLocator.GetInstance<IScheduledAdditionalReaderWebService>();
                service.CompleteScheduledOperation(data);
            }
            else
            {
                var service = Composition.MefServiceLocator.GetInstance<IScheduledMagWebService>();
                service.CompleteScheduledOperation(data);
            }
        }

        /// <summary>
        /// Re-fires IO change data to clients on a background task, passing the incoming
        /// RelatedUIDs along unchanged. A null trigger or a wrong payload type is logged and
        /// dropped.
        /// </summary>
        private void IoChangedDataArrived(TriggerData data)
        {
            if (data == null)
            {
                _logger.Warn("IoChangedDataArrived Trigger DAta is NULL");
                return;
            }

            var ioChangeData = data.Data as IoChangeTriggerData;
            if (ioChangeData == null)
            {
                _logger.Warn("IoChangedData Arrived Update data in Trigger DATA");
                return;
            }

            Task.Run(()=>_ioChangedClientTrigger.Fire(new TriggerData {Data = ioChangeData, RelatedUIDs = data.RelatedUIDs}));
        }

        /// <summary>
        /// A null trigger or a wrong payload type is ignored without logging. The related UIDs sent
        /// to clients come from the command data, not from the incoming trigger.
        /// </summary>
        private void ControllerCommandArrived(TriggerData obj)
        {
            var ccData = obj?.Data as ControllerCommandTriggerData;
            if (ccData != null)
            {
                _clientControllerCommandTrigger.Fire(new TriggerData { Data = ccData, RelatedUIDs = ccData.RelatedUIDs.ToList() });
            }
        }

        /// <summary>
        /// Forwards pending-update data to clients. SendRefreshSystem also calls it directly with a
        /// Controller-type payload when the connection state changes.
        /// </summary>
        private void ManagePendingUpdate(TriggerData data)
        {
            if (data == null)
            {
                _logger.Warn("Pending Update Trigger DAta is NULL");
                return;
            }

            var pendingData = data.Data as PendingUpdateTriggerData;
            if (pendingData == null)
            {
                _logger.Warn("Illegal Pending Update data in Trigger DATA");
                return;
            }

            _pendingClientTrigger.Fire(new TriggerData { Data = pendingData });
        }
#endregion

        /// <summary>
        /// Runs this ACServer Service
        /// </summary>        
        public void Run()
        {
            // Start-up order matters here. MEF must be initialized before any GetInstance call,
            // the services must be hosted before ListenToEvents, and ListenToEvents must assign
            // the trigger fields before the API sender, the restore log check, the NM start and
            // the message registration use them.
            _logger.Info("----RALNONOServer is starting------");

            // AutoMapper configuration runs on the thread pool and is not awaited, so the rest of
            // start-up continues while mapping is still being set up.
            Task.Run(() =>
            {
                AutoMapperConfigurator.Configure();
            });

            // Both converters are registered before SetJsonSettings applies the JSON settings.
            JsonExtensions.AddConverter("BaseGRConditionConverter", new GlobalReflex.GR.ReflexTypes.BaseGRConditionConverter());
            JsonExtensions.AddConverter("JobResult", new JobResultConverter());
            JsonExtensions.SetJsonSettings();
            // Throws if either database cannot be reached. That ends Run before any service is
            // hosted or trigger is wired.
            ConnectToDatabase();
            Composition.MefServiceLocator.Initialize();
            // Hosts the two query data services. A failure in either is logged and start-up
            // continues.
            LoadBasicServices();

            _logger.Info("----RALNONOServer is starting (MINIMAL SERVICES)------");

            BackupManager.Start();
            EntityLockManager.Start();
            AlarmZoneHelper.Start();

            NetworksAgent.API.Managers.JobConstructor.Start(new RepositoryFactory());
            LoadServices();

            // configure audit 
            AuditHelper.InitRepositoryFactory(new RepositoryFactory());

            // configure and load biometric repositories and writers/receivers
            BiometricHelper.Start();

            // load visitors api
            LoadVisitorAPIServices();
            ControllerPurposeConfigurator.Start();
            // Filled from the constructor's repository factory straight after the configurator
            // starts.
            ControllerPurposeConfigurator.Instance.FillDataFromRepository(_repositoryFactory);

            // load licensing
            LocalFileLicenseProvider.CurrentProvider.LicenseCalculator = new Helpers.LicenseCalculator();
            LicenseService.LocalProvider = LocalFileLicenseProvider.CurrentProvider;
            WcfHelper.Common.ServicesManager.Default.LoadService<LicenseService>();
            
            // The SignalR host starts on a background task, and a start failure is only logged.
            // The RalnonoServerPortForTriggers setting overrides the built-in default listen
            // prefix.
            Task.Run(() =>
                {
                    var signalRServerStr = AppConfigHelper.GetKeyValueOrDefault<string>("RalnonoServerPortForTriggers", "http://*:7654");
                    _signalrServer = new SignalrServer(signalRServerStr);
                    try
                    {
                        _signalrServer.StartServer();
                        _logger.Info("SignalR Server started at: " + signalRServerStr);
                    }
                    catch (Exception exp)
                    {
                        _logger.Error("ERROR start signalR server", exp);
                    }
                });

            WcfHelper.Common.ServicesManager.Default.LoadService<Services.HandshakeService>();
            _factory = new RepositoryFactory();

            // The lambda reads _auditClientTrigger when an audit is recorded, relying on
            // ListenToEvents below to have assigned it.
            AuditHelper.AfterAuditAction = o =>
            {
                // An audit object that does not implement IRelatedUIDs is fired with null
                // RelatedUIDs.
                _auditClientTrigger.Fire(new TriggerData() { Data = o, RelatedUIDs = (o as IRelatedUIDs)?.RelatedUIDs.ToList() });
            };

            // The first site row returned sets the polling flag. With no sites, polling is set to
            // false.
            using (var repoSite = _factory.CreateSiteRepository())
            {
                var rootSiteState = repoSite.Query(p => true).FirstOrDefault();
                ControllerWebServiceHelper.IsSitePolling = rootSiteState != null && rootSiteState.IsPolling;
            }

            ListenToEvents();

            // let API receive events
            _apiWatcher = new ServiceWatcher("RALNONO.Server.API", "RalnonoApiService", "Web API Service");
            // AutoStartAPI defaults to true when the key is missing. When it is false, the watcher
            // is created but not started.
            var autoStartApi = AppConfigHelper.GetKeyValueOrDefault("AutoStartAPI", true);
            _logger.Debug($"auto start API - [{autoStartApi}]");
            if (autoStartApi)
            {
                _apiWatcher.Start(false);
            }
            // API forwarding is wired even when the watcher was not started. The PassEventsToApi
            // option decides, event by event, whether anything is sent.
            SetApiEventSender();

            var controllerService = RalnonoServiceLocator.GetProxy<IControllerWebService>(XmlServicesConfiguration.Instance.SelfDefinition, false);
            var systemwebService = RalnonoServiceLocator.GetProxy<ISystemWebService>(XmlServicesConfiguration.Instance.SelfDefinition, false);
            // A failed ping is logged as a warning and does not stop start-up.
            StartUpCheck(systemwebService);

            // Seeds IsWholeSystemConnected. SendRefreshSystem later compares fresh results against
            // this value to detect a change.
            StartServerController(controllerService);

            var malService = Composition.MefServiceLocator.GetInstance<ISystemWebService>();
            malService.SystemIsGrowingUp();
            malService.ManagePollingState();
            RalnonoServiceLocator.ReleaseProxy(malService);

            // Repairs known bad cardholder and reader data before options are loaded.
            FixUncorrectFields();

            // Loads options from the database, or from file when the database has none, then
            // adapts them to the available languages and saves them.
            LoadOptions();
            RunServiceIfNeeded();

            _connectionManager = new ServerToNmConnectionManager();

            // The constant is read as milliseconds.
            _alarmRefreshTimerTrigger = new TimeTrigger
            {
                Interval =
                    TimeSpan.FromMilliseconds(
                        Constants.AlarmCheckTimerDelayForGui)
            };
            _alarmRefreshTimerTrigger.Subscribe(p => SendAlarmsToClientIfNeeded());

            // Messages
            RegisterMessages();


            AreaCounterManager.Start();

            GeneralTaskScheduler.Start();
            GeneralTaskScheduler.Instance.AddTask(new Data.Services.Managers.GeneralTasks.InvalidateVisitorGeneralTask());

            BackwardMaintenanceHelper.Start();
            ArchiveJournalManager.Start();
            // Needs _generalEventTrigger, which ListenToEvents assigned earlier in Run.
            CheckWDLogFromRestore();

            Task.Run(() => MapFilesBackCompatibility());
            Task.Run(()=>InitLanguageIssues());
            Task.Run(() => ArchiveJournalManager.Instance.ArchiveLogs());

            // Old-log cleanup waits 12 seconds, and old-job cleanup follows 5 seconds after that.
            // Both sleeps block a thread-pool thread.
            Task.Run(() =>
            {
                Thread.Sleep(12000);
                BackwardMaintenanceHelper.Instance.DeleteOldLogs();
                Thread.Sleep(5000);
                BackwardMaintenanceHelper.Instance.PeriodDeleteOldJobs();
            });

            // The pump gets its own dedicated thread because Application.Run blocks until the
            // hidden form closes. Stop closing _form is what ends it.
            new Thread(RunMessagePump).Start();

            // Imports server-side badge templates into the database in the background.
            Task.Run(() => MoveLocalBatchTemplatesToDb());
        }

        /// <summary>
        /// Starts the language manager with the admin user's culture and translates missing option
        /// fields into that culture. It then checks the license, logs the assembly version, starts
        /// reader functions and loads reflexes. Run starts this on a background task, so reflexes
        /// may still be loading after Run returns.
        /// </summary>
        private void InitLanguageIssues()
        {
            using (var userRepository = _repositoryFactory.CreateUserRepository())
            {
                // First throws if no admin user exists, which ends this background task before
                // anything else in it runs.
                var adminCultureName = userRepository.Query(p => p.UID == User.AdminUser).First().CultureName;
                var liteLangContainer = new LiteLanguageContainer(adminCultureName);
                LanguageManager.Start(liteLangContainer);
            }

            var optionService = Composition.MefServiceLocator.GetInstance<IOptionWebService>();
            // Uses the culture of the container started just above.
            optionService.TranslateMissingFieldsIfNeeded(LanguageManager.LanguageContainer.CurrentCultureInfo.Name);
            ManageLicense();

            try
            {
                // The version of the assembly that defines VersionAttribute is logged. If reading
                // it fails, the error is logged and reader functions and reflexes still start.
                var version = typeof(VersionAttribute).Assembly.GetName().Version;
                _logger.Warn($"ACSERVER VERSION NUMBER = {version}");
            }
            catch (Exception exception)
            {
                _logger.Error("CANNOT READ LICENSE FILE",exception);
            }
            LiteReaderFunctionHelper.Start(_repositoryFactory.CreateReaderFunctionRepository());
            LoadReflexCenter();
        }

        /// <summary>
        /// Fetches a license only when none is current, and lets SetLicenseIfValid decide whether
        /// to keep it. The resulting license, which may still be null, is logged.
        /// </summary>
        private void ManageLicense()
        {
            var lp = LocalFileLicenseProvider.CurrentProvider;
            var license = lp.CurrentLicense;

            if (license == null)
            {
                var license2 = lp.GetLicense();
                lp.SetLicenseIfValid(license2);
            }

            _logger.Debug($"License: {lp.CurrentLicense}");
        }

        /// <summary>
        /// Calls the position service through the self proxy when one is returned. ReleaseProxy is
        /// called either way with whatever GetProxy returned.
        /// </summary>
        private void MapFilesBackCompatibility()
        {
            var posService = RalnonoServiceLocator.GetProxy<IUowPositionService>("self");
            if (posService != null)
            {
                posService.MapFilesBackCompatibility();
            }

            RalnonoServiceLocator.ReleaseProxy(posService);
        }

        /// <summary>
        /// Turns a restore result file into one general journal event. The file holds
        /// pipe-separated fields: journal flag, success flag, user UID, name, first name, last
        /// name, and an optional JSON exception. Example: a journal flag of true and a success flag
        /// of false with six fields gives EvtRestoreJournalFailed and no exception.
        /// </summary>
        private void CheckWDLogFromRestore()
        {
            if (File.Exists(RALNONO.Common.Collective.Constants.FileNames.RestoreLogFile) == false)
            {
                return;
            }

            try
            {
                var st = File.ReadAllText(Constants.FileNames.RestoreLogFile);
                // The file is deleted right after reading and before parsing, so a malformed file
                // is reported once and is not read again on the next start.
                File.Delete(Constants.FileNames.RestoreLogFile);
                var splitter = st.Split('|');
                // Boolean.Parse throws on anything but true or false in any case. Fewer than six
                // fields throws an index error. Both end in the catch below.
                var isJournal = Boolean.Parse(splitter[0]);
                var isSucceded = Boolean.Parse(splitter[1]);
                // A UID that cannot be parsed becomes Guid.Empty without any error.
                Guid.TryParse(splitter[2], out var uid);
                var name = splitter[3];
                var firstName = splitter[4];
                var lastName = splitter[5];
                var jsonException = splitter.Length > 6 ? splitter[6] : null;

                Exception exc = null;
                if (jsonException != null)
                {
                    exc = JsonConvert.DeserializeObject<Exception>(jsonException);
                }

                var eventType = GetGeneralEventTypeFromRestoreLog(isJournal, isSucceded);
                if (eventType == null)
                {
                    return;
                }

                // Both the log entry and the trigger are tagged with the multi-site root site UID
                // and its name.
                var msg = new TriggerData()
                              {
                                  Data =
                                      new GeneralEventsLog(eventType.Value, exc)
                                          {
                                              OwnerType = (int)LogEventTypeGeneralOwner.System,
                                              UserFirstName = firstName,
                                              UserUID = uid,
                                              UserLastName = lastName,
                                              UserOrGlobalReflexName = name,
                                              OperationSubType = (byte)LogEvent.LogEventOperationSubType.Restore,
                                              RelatedUIDs = new ObservableCollection<string>() { Constants.Guids.MultiSiteRootSiteUID.ToString() },
                                              OwnerSiteUID = Constants.Guids.MultiSiteRootSiteUID,
                                              OwnerSiteName = UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID)
                                          },
                                  RelatedUIDs = new List<string>() { Constants.Guids.MultiSiteRootSiteUID.ToString() },

                              };
                // Reaches the journal subscriber and, when enabled, the API forwarder, because
                // both were registered earlier in Run.
                _generalEventTrigger.Fire(msg);
            }
            catch (Exception exception)
            {
                _logger.Warn($"Cannot read file: {Constants.FileNames.RestoreLogFile} after restore", exception);
            }

  

        }

        /// <summary>
        /// Maps the two restore flags to an event type: journal or database, succeeded or failed.
        /// </summary>
        private LogEventTypeGeneral? GetGeneralEventTypeFromRestoreLog(bool isJournal, bool isSucceded)
        {
            if (isJournal && isSucceded)
            {
                return LogEventTypeGeneral.EvtRestoreJournalSucceeded;
            }
            if (isJournal && (isSucceded == false ))
            {
                return LogEventTypeGeneral.EvtRestoreJournalFailed;
            }

            if ((isJournal == false) && isSucceded)
            {
                return LogEventTypeGeneral.EvtRestoreDatabaseSucceeded;
            }

            if ((isJournal == false) && (isSucceded == false))
            {
                return LogEventTypeGeneral.EvtRestoreDatabaseFailed;
            }

            return null;
        }

        /// <summary>
        /// Adds a second subscriber to seven triggers. Each one posts its payload under its own
        /// path segment: access, alarm, comm, general, audit, technical and IO. The IO subscriber
        /// listens to the server-side IO trigger, not the client one.
        /// </summary>
        private void SetApiEventSender()
        {
            _accessClientTrigger.Subscribe(s => SendEventToApi(s.Data, "access"));
            _alarmClientTrigger.Subscribe(s => SendEventToApi(s.Data, "alarm"));
            _commClientTrigger.Subscribe(s => SendEventToApi(s.Data, "comm"));
            _generalEventTrigger.Subscribe(s => SendEventToApi(s.Data, "general"));
            _auditClientTrigger.Subscribe(s => SendEventToApi(s.Data, "audit"));
            _technicalClientTrigger.Subscribe(s => SendEventToApi(s.Data, "technical"));
            _ioChangedTrigger.Subscribe(s => SendEventToApi(s.Data, "IO"));
        }

        /// <summary>
        /// Checks the PassEventsToApi option on each event, so changing the option takes effect
        /// without a restart. The target is ApiBaseUrl, then api/events/, then the path segment, so
        /// ApiBaseUrl needs a trailing slash. Example: a base ending in a slash and the path alarm
        /// give the base followed by api/events/alarm.
        /// </summary>
        private void SendEventToApi(object data, string urlPath)
        {
            if (UsedOptionClasses.CommunicationSettingGroup.Instance.PassEventsToApi.FinalValue==false)
                return;

            var url = ConfigurationManager.AppSettings["ApiBaseUrl"];
            if (string.IsNullOrEmpty(url))
            {
                _logger.Error("ApiBaseUrl not found in app.config");
                return;
            }

            var urlPostLocation = $"{url}api/events/{urlPath}";
            var client = new RestSharp.RestClient(urlPostLocation);
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddHeader("Postman-Token", "fa937564-4dc3-4be4-b5fb-7f6856338e9c");
            request.AddHeader("Cache-Control", "no-cache");
            request.AddHeader("Content-Type", "application/json");

            // List payloads, such as the alarm batches built by SendAlarmsToClientIfNeeded, are
            // posted one item per request with the same client and request. Anything else is
            // posted as a single body.
            var v = data as System.Collections.IList;
            if (v != null)
                foreach (var d in v)
                    ExecuteRest(d, request, client);
            else
                ExecuteRest(data, request, client);
        }

        /// <summary>
        /// Posts synchronously, so a slow API delays the trigger subscriber that called it. A
        /// failed response with status code 0, which RestSharp reports when no HTTP response
        /// arrived, is not logged. Other failed responses are logged as warnings with their
        /// details, and thrown exceptions are logged as errors.
        /// </summary>
        private static void ExecuteRest(object data, RestSharp.RestRequest request, RestSharp.RestClient client)
        {
            _logger.Verbose("ExecuteRest - send event to API - " + JsonConvert.SerializeObject(request));
            // The same request object is reused for every item, so any earlier body parameter is
            // removed before this item's body is added.
            request.Parameters.RemoveAll(p => p.Type == RestSharp.ParameterType.RequestBody);
            request.AddParameter("undefined", JsonConvert.SerializeObject(data), RestSharp.ParameterType.RequestBody);
            try
            {
                var response = client.Execute(request);
                _logger.Verbose("ExecuteRest - send event to API Result- " + JsonConvert.SerializeObject(response));
                if (response.IsSuccessful == false)
                {
                    if (response.StatusCode != 0)
                        _logger.Warn(
                            $"REST response failed to deliver event to API, status code: {response.StatusCode}, {response.ErrorMessage}, {response.ErrorException}, {response.Content}, {response.ResponseUri}, {response.StatusDescription}, {response.Server}");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("error send REST to API", ex);
            }
        }

        /// <summary>
        /// Runs one Count query per context so the connection is opened at start-up rather than on
        /// first use. Any failure is logged and rethrown, which stops Run.
        /// </summary>
        private void ConnectToDatabase()
        {
            _logger.Info("First connection to the Database (Apply Migrations if have)");

            // main database
            try
            {
                using (var mainContext = new RalnonoDatabaseContext())
                {
                    var _ = mainContext.Cardholders.Count();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("First connection to Main DB failed", ex);
                throw;
            }
            // Journal database
            try
            {
                using (var journalContext = new Journal8Db())
                {
                    var _ = journalContext.AccessEventsLogs.Count();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("First connection to Journal DB failed", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the message pump.
        /// </summary>
        /// <remarks>
        /// This method performs the core message loop in a WinForms app.
        /// </remarks>
        private void RunMessagePump()
        {
            // Subscribed on the pump thread. Each machine time change gets a network monitor
            // proxy, asks it to update the date and time on all devices, and releases it.
            _timeChangeTriggerSubscription = TriggersCenter.GetTriggerByType<MachineTimeChangeTrigger>(true).Subscribe(
                s =>
                    {
                        var nmProxy = RalnonoServiceLocator.GetProxy<NetworksAgent.API.Monitor.INetworkMonitor>(false, false);
                        nmProxy.UpdateDateTimeToAll();
                        RalnonoServiceLocator.ReleaseProxy(nmProxy);
                    });
            EventLog.WriteEntry("SimpleService.MessagePump", "Starting SimpleService Message Pump");
            _form = new HiddenForm();
            // Blocks this thread until the hidden form closes.
            Application.Run(_form);
        }

        /// <summary>
        /// Starts the visitors OWIN web API on a fixed local port inside a background task and
        /// keeps the returned handle in _visitsAPI.
        /// </summary>
        private void LoadVisitorAPIServices()
        {
            string baseAddress = "http://localhost:10222/";
            Task.Run(() =>
                {
                    _visitsAPI = WebApp.Start<VisitorsAPI>(url: baseAddress);
                    _logger.Debug("Inside Web API");
                });
        }

        /// <summary>
        /// Marks the reflex center as running on the server and installs the server weekly-program
        /// cache before LoadReflexes, so reflexes load with both in place.
        /// </summary>
        private void LoadReflexCenter()
        {
            var reflexCenter = GlobalReflex.LiteGR.ReflexCenter.Instance;
            Helpers.ServerCommonManager.Manager.ReflexCenter = reflexCenter;
            reflexCenter.Self = GlobalReflex.LiteGR.Model.RunOn.Server;
            GlobalReflex.GR.Managers.BaseWeeklyProgramGrCacheManager.Init(new GlobalReflex.GR.Managers.WeeklyProgramGrCacheManagerOnServer());

            reflexCenter.LoadReflexes();

        }

        /// <summary>
        /// Each AuditMessage sent through the MvvmLight messenger is written by AuditLogger with an
        /// empty user UID and the user name No-User. A matching AuditEventsLog, tagged with the
        /// message's site, is then fired to clients.
        /// </summary>
        private void RegisterMessages()
        {
            Messenger.Default.Register<AuditMessage>(this, m =>
                {
                    AuditLogger.Log(Guid.Empty, "No-User", m.Message, m.OperationType, m.Data, m.OwnerSiteUID,
                        UserHelper.GetSiteName(m.OwnerSiteUID), null, null);

                    var log = new AuditEventsLog()
                    {
                        Data = m.Data,
                        DateTime = DateTime.Now,
                        UserName = "No-User",
                        ObjectName = m.Message,
                        Type = (int)m.OperationType,
                        OwnerSiteUID = m.OwnerSiteUID,
                        OwnerSiteName = UserHelper.GetSiteName(m.OwnerSiteUID)
                    };
                                log.AddUID(m.OwnerSiteUID);

                    _auditClientTrigger.Fire(new TriggerData() { Data = log, RelatedUIDs = log.RelatedUIDs.ToList() });

                });
        }

        /// <summary>
        /// When the StartNm setting is 1, starts or checks the RalnonoNMService Windows service and
        /// resets StartNm to 0, so the next start skips this branch. It then waits 20 seconds and
        /// starts the service again if it is not reported running. Every path, including a missing
        /// key that throws into the catch, ends by firing SetServerNmReport on the maintenance
        /// trigger.
        /// </summary>
        private void RunServiceIfNeeded()
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var value = config.AppSettings.Settings["StartNm"].Value;
                if (value == "1")
                {
                    _logger.Info("----- Try to RUN NM SERVER ----");

                    var serviceController = new ServiceController("RalnonoNMService");
                    // If the service is already reported running, the code waits 10 seconds and
                    // reads Status again before deciding to start it.
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        serviceController.Start();
                    }
                    else
                    {
                        _logger.Info("----THE NM IS ALREADY RUNNING -----");
                        Thread.Sleep(10000);
                        if (serviceController.Status != ServiceControllerStatus.Running)
                        {
                            _logger.Info("----THE NM STOPPED , We RESTART IT  -----");
                            serviceController.Start();   
                        }
                    }
                    // Saved with ConfigurationSaveMode.Modified, and the appSettings section is
                    // then refreshed, so later reads in this process also see 0.
                    config.AppSettings.Settings["StartNm"].Value = "0";
                    config.Save(ConfigurationSaveMode.Modified);
                    
                    ConfigurationManager.RefreshSection("appSettings");

                    Thread.Sleep(TimeSpan.FromSeconds(20));
                    if (serviceController.Status != ServiceControllerStatus.Running)
                    {
                        _logger.Info("----- Try to RE-RUN NM SERVER ----");
                        serviceController.Start();
                    }
                    else
                    {
                        _logger.Info("----- NM seems to be alive ----");
                    }
                    _maintenanceTrigger.Fire(new TriggerData()
                    {
                        Data = new MaintenanceTriggerData()
                        {
                            Operation =
                                MaintenanceOperationType.SetServerNmReport
                        }
                    });

                }
                else
                {
                    _maintenanceTrigger.Fire(new TriggerData()
                    {
                        Data = new MaintenanceTriggerData()
                        {
                            Operation =
                                MaintenanceOperationType.SetServerNmReport
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Unable to check App Settings and run the NM Service", ex);
                _maintenanceTrigger.Fire(new TriggerData()
                {
                    Data = new MaintenanceTriggerData()
                    {
                        Operation =
                            MaintenanceOperationType.SetServerNmReport
                    }
                });
            }
        }

        /// <summary>
        /// Starts from default option values. Only when the database has no option box row does it
        /// load options from file, fall back to defaults if the file's namespaces do not match, and
        /// delete the default option files. The option service then loads or merges the box, and
        /// the result is adapted to the available languages.
        /// </summary>
        private void LoadOptions()
        {
            _logger.Info("Loading Options INTO SERVER");
            var optionService = Composition.MefServiceLocator.GetInstance<IOptionWebService>();

            var context = RALNONODatabaseFactory.GetDB();
            var optionExist = context.GenericInformations.Any(p => p.UID == Constants.GenericInformation.OptionBox);
            var optionBox = new OptionBox();
            UsedOptionClasses.OptionDefaultSetter.SetOptionBoxAndAllGroups(optionBox);
            optionBox.SetSingletonInstances();
            if (optionExist == false)
            {
                _logger.Info("OPTION INFO not FOUND IN DATABASE. Try to load from FILE");
                var optionSaver = new OptionSaver();
                // Replaces the default box built above with the one read from file.
                optionBox = optionSaver.LoadOptions();
                var compatible = optionBox.CheckNamespaces();
                if (compatible == false)
                {
                    _logger.Warn("SystemOption old file was found as NOT Compatible. Resetting to default");
                    // Resets the file-loaded box to defaults in place before it is passed on.
                    UsedOptionClasses.OptionDefaultSetter.SetOptionBoxAndAllGroups(optionBox);
                }
                optionSaver.DeleteDefaultOptionFiles();
            }

            optionService.LoadOrUpdateOptions(optionBox);
            AdaptOptionsToAvailableLanguages();
        }


        /// <summary>
        /// Repairs two kinds of data. A cardholder whose LastPassDate is on or before the minimum
        /// parsed below has it cleared, and slave readers with DontCopyParamToRdr34 off have it set
        /// on. FirstOrDefault means at most one cardholder is updated per call.
        /// </summary>
        private void FixUncorrectFields()
        {
            var repositoryFactory = new RepositoryFactory();
            DateTime minDateSource;
            var success = DateTime.TryParse("1900-01-02 00:00:00", out minDateSource);
            using (var cardholderRepository = repositoryFactory.CreateCardholdersRepository())
            {
                var cardholder = cardholderRepository.Query(p => (p.LastPassDate != null) && (p.LastPassDate <= minDateSource)).FirstOrDefault();
                if (cardholder != null)
                {
                    cardholder.LastPassDate = null;
                    cardholderRepository.UpdateAll(new List<Cardholder>{cardholder});
                }
            }

            using (var readerRepository = repositoryFactory.CreateReaderRepository())
            {
                var readers = readerRepository.Query(p => (p.IsSlaveReader && (p.DontCopyParamToRdr34 == false))).ToList();
                if (readers.Any())
                {
                    _logger.Info($"Needed to FIX {readers.Count} SLAVE readers with wrong DontCopy Flag");
                    readers.ForEach(p=>p.DontCopyParamToRdr34=true);
                    readerRepository.UpdateAll(readers);
                }
            }

            repositoryFactory.Dispose();
        }

        /// <summary>
        /// Starts the server controller.
        /// </summary>
        /// <param name="service">The service.</param>
        private void StartServerController(IControllerWebService service)
        {
            ServerController.Instance.IsWholeSystemConnected = service.CheckAllConnectionInDatabase();
        }

        /// <summary>
        /// Pings NM once. A failure is logged as a warning and not rethrown.
        /// </summary>
        internal void StartUpCheck(ISystemWebService service)
        {
            try
            {
                service.PingNM();
            }
            catch (Exception exception)
            {
                _logger.Warn("Startup check didn't succeed", exception);
            }
        }

        /// <summary>
        /// Loads the services.
        /// </summary>
        private static void LoadServices()
        {
            TriggerData.KnownTypes.AddRange(JobResult.GetJobResultTypes());
            TriggerData.KnownTypes.Add(typeof(GlobalReflex.GR.GRTriggerData));

            var servicesManager = WcfHelper.Common.ServicesManager.Default;
            UpdateEntityManager.Init();

            servicesManager.LoadService<CardWebService>(TransferMode.Buffered);
            servicesManager.LoadService<CardholderWebService>();
            servicesManager.LoadService<ControllerWebService>();
            servicesManager.LoadService<InputWebService>(TransferMode.Buffered);
            servicesManager.LoadService<LocalReflexWebService>();
            servicesManager.LoadService<NetworkWebService>();
            servicesManager.LoadService<OutputWebService>();
            servicesManager.LoadService<ReaderWebService>();
            servicesManager.LoadService<SiteWebService>();
            servicesManager.LoadService<WeeklyProgramWebService>();
            servicesManager.LoadService<HolidayWebService>();
            servicesManager.LoadService<OrganizationWebService>();
            servicesManager.LoadService<DailyProgramWebService>();
            servicesManager.LoadService<ProfileWebService>();
            servicesManager.LoadService<ProfileAuthorizationWebService>();
            servicesManager.LoadService<SecurityGroupWebService>();
            servicesManager.LoadService<AccessGroupWebService>();
            servicesManager.LoadService<AccessGroupUnitWebService>();
            servicesManager.LoadService<UsersWebService>();
            servicesManager.LoadService<EventsWebService>();
            servicesManager.LoadService<SystemWebService>();
            servicesManager.LoadService<OptionWebService>();
            servicesManager.LoadService<DiagnosticWebService>();
            servicesManager.LoadService<DiagnosticScreenWebService>();
            servicesManager.LoadService<AlarmStateWebService>();
            servicesManager.LoadService<TypeWebService>();
            servicesManager.LoadService<ScheduledAdditionalReaderWebService>();
            servicesManager.LoadService<ScheduledMagWebService>();
            servicesManager.LoadService<AlarmZoneWebService>();
            servicesManager.LoadService<LiteGlobalReflexWebService>();
            servicesManager.LoadService<GlobalReflexWebService>();
            servicesManager.LoadService<RALNONO.G6.Services.UowPositionService>();
            servicesManager.LoadService<VisitWebService>();
            servicesManager.LoadService<VisitVisitorWebService>();
            servicesManager.LoadService<BadgePrintSetupWebService>();
            servicesManager.LoadService<BioRALNONOServerService>();
            servicesManager.LoadService<BiometricWebService>();
            servicesManager.LoadService<BioReaderWebService>();
            servicesManager.LoadService<ProcessWebService>();
            servicesManager.LoadService<GalaxyInputGroupWebService>();
            servicesManager.LoadService<GalaxyInputWebService>();
            servicesManager.LoadService<ImportCardholderWebService>();
            servicesManager.LoadService<VideoConfigurationWebService>();
            servicesManager.LoadService<CustomizedFieldWebService>();
            servicesManager.LoadService<AreaWebService>();
            servicesManager.LoadService<SoftwareWebService>();
            servicesManager.LoadService<ManualEventWebService>();
            servicesManager.LoadService<GridTemplateWebService>();
            servicesManager.LoadService<WatchdogPortalWebService>();
            servicesManager.LoadService<Organization8WebService>();
            servicesManager.LoadService<NetworkAgentWebService>();

        }

        /// <summary>
        /// Loads the basic services.
        /// </summary>
        /// <returns></returns>
        private static WcfHelper.Common.IServicesManager LoadBasicServices()
        {
            DataServiceHost host = null;
            var manager = WcfHelper.Common.ServicesManager.Default;

            try
            {
                var address = new Uri(manager.GetServiceAddress<Services.RALNONOQuery>(BindingType.Http));
                host = new DataServiceHost(typeof(Services.RALNONOQuery), new[] { address });
                manager.AddHost(typeof(Services.RALNONOQuery), host);
            }
            catch (Exception exception)
            {
                _logger.Error("Error Loading RALNONOQuery Data Service", exception);
                if (host != null)
                {
                    host.Abort();
                }
            }

            try
            {
                var address = new Uri(manager.GetServiceAddress<JournalQuery>(BindingType.Http));
                host = new DataServiceHost(typeof(JournalQuery), new[] { address });
                manager.AddHost(typeof(JournalQuery), host);
            }
            catch (Exception exception)
            {
                _logger.Error("Error Loading JournalQuery Data Service", exception);
                if (host != null)
                {
                    host.Abort();
                }
            }

            return manager;
        }

        /// <summary>
        /// For each access event: triggers area counting, and for granted access updates last-pass
        /// data for the cardholder and, when escorted, for the escort. Arm and disarm transaction
        /// codes are then applied. The casts are unchecked, so the payload must be an
        /// AccessEventsLog.
        /// </summary>
        private void SendClientAccessTrigger(Object t)
        {
            _logger.Debug("Access trigger arrived to RALNONOServer, before send client trigger");
            var data = (TriggerData)t;
            var accessData = (AccessEventsLog)data.Data;

            ManageAreaChanges(accessData);

            if (accessData.IsAccessGranted())
            {
                var isEscorted = accessData.EscortUID.HasValue;
                using (var repository = _factory.CreateCardholdersRepository())
                {
                    // The cardholder is flagged Escorted or NotEscorted depending on whether
                    // EscortUID has a value. The escort is then updated as EscortingPerson from
                    // the same access data.
                    UpdateCardholderReaderFields(repository, accessData.CardholderUID, accessData, isEscorted ? ReaderEnums.EscortingFlagForEntranceType.Escorted : ReaderEnums.EscortingFlagForEntranceType.NotEscorted);
                    if (isEscorted)
                    {
                        UpdateCardholderReaderFields(repository, accessData.EscortUID.Value, accessData, ReaderEnums.EscortingFlagForEntranceType.EscortingPerson);
                    }
                }
            }
            ManageTransactionCode(accessData);
        }

        /// <summary>
        /// Asks the area counter manager to start its count timer after every access event, granted
        /// or not.
        /// </summary>
        [ManageExceptionAspect]
        private void ManageAreaChanges(AccessEventsLog accessData)
        {
            AreaCounterManager.Instance.ActivateTimerForCount();
        }

        /// <summary>
        /// In/out handling runs only when InOutType is nonzero. The last-pass date and reader are
        /// updated in every case, with the unknown-reader GUID stored as null, and a reader pass
        /// trigger is fired with the same values.
        /// </summary>
        private void UpdateCardholderReaderFields(ICardholdersRepository cardholderRepository, Guid cardholderUID, AccessEventsLog accessData, ReaderEnums.EscortingFlagForEntranceType escortType)
        {
            if (accessData.InOutType != 0)
            {
                UpdateCardholderInOutReaderFields(cardholderRepository, cardholderUID, accessData, escortType);
            }

            cardholderRepository.UpdateLastPassParameters(cardholderUID, accessData.DateTime, accessData.ReaderUID == Constants.Guids.UnknownReader ? (Guid?)null : accessData.ReaderUID);
            _readerPassTrigger.Fire(new TriggerData
                                        {
                                            Data =
                                                new ReaderPassTriggerData(accessData.DateTime,
                                                                          accessData.ReaderUID == Constants.Guids.UnknownReader ? (Guid?)null : accessData.ReaderUID, 
                                                                          accessData.ReaderName,
                                                                          cardholderUID, escortType)
                                        });
        }

        /// <summary>
        /// Entrance sets the cardholder Inside, and any other managed type except Toggle sets it
        /// Outside. Toggle flips Outside and Inside and keeps NoIO. NotManaged changes nothing and
        /// fires no trigger, but the in/out last-pass parameters are still saved below.
        /// </summary>
        private void UpdateCardholderInOutReaderFields(ICardholdersRepository cardholderRepository, Guid cardholderUID, AccessEventsLog accessData, ReaderEnums.EscortingFlagForEntranceType escortType)
        {
            var cardholder = cardholderRepository.Query(c => c.UID == cardholderUID).FirstOrDefault();

            // cardholder could have been deleted before processing the tx
            if (cardholder.IsNull())
            {
                return;
            }

            ReaderEnums.EntranceExitType entranceType = (ReaderEnums.EntranceExitType)accessData.InOutType;
            // entrance or exit
            if (entranceType != ReaderEnums.EntranceExitType.NotManaged)
            {
                ReaderEnums.InOutAreaType newAreaType = entranceType == ReaderEnums.EntranceExitType.Entrance
                                                            ? ReaderEnums.InOutAreaType.Inside
                                                            : ReaderEnums.InOutAreaType.Outside;
                if (entranceType == ReaderEnums.EntranceExitType.Toggle)
                {
                    switch (cardholder.LastInOutAreaType)
                    {
                        case ReaderEnums.InOutAreaType.Outside:
                            cardholder.LastInOutAreaType = ReaderEnums.InOutAreaType.Inside;
                            break;
                        case ReaderEnums.InOutAreaType.Inside:
                            cardholder.LastInOutAreaType = ReaderEnums.InOutAreaType.Outside;
                            break;
                        case ReaderEnums.InOutAreaType.NoIO:
                            cardholder.LastInOutAreaType = ReaderEnums.InOutAreaType.NoIO;
                            break;
                        default:
                            _logger.WarnFormat("Unknown type {0} no change in Cardholder", cardholder.LastInOutArea); // donothing
                            break;
                    }
                }
                else
                {
                    cardholder.LastInOutAreaType = newAreaType;
                }

                _entranceExitTrigger.Fire(new TriggerData { Data = new EntranceExitTriggerData(cardholder.UID, accessData.ReaderUID, accessData.DateTime, entranceType, cardholder.LastInOutArea, escortType) });
            }

            cardholderRepository.UpdateLastPassInOutParameters(cardholderUID, cardholder.LastInOutArea, accessData.DateTime, accessData.ReaderUID);
        }

        /// <summary>
        /// Codes 0 and 1 are ignored. Without an alarm zone, only Arm and Disarm continue, and they
        /// target every input group of the event's controller; otherwise the event's zone is the
        /// only target. For ArmDelay, the reader's AlarmZoneNumberOrF3 is read: 0 means no delay is
        /// defined, a value below 192 is a delay in seconds for zone 0, and a value of 192 or more
        /// is zone (value minus 192) with no delay.
        /// </summary>
        private void ManageTransactionCode(AccessEventsLog accessEventsLog)
        {
            var tx = accessEventsLog.TransactionCode;
            if ((tx == 0) || ((tx) == 1))
            {
                return;
            }
            if (accessEventsLog.AlarmZoneUID == null && tx != (byte)ReaderEnums.TransactionCode.Arm && (byte)ReaderEnums.TransactionCode.Disarm != tx)
            {
                return;
            }

            List<Guid> idList;
            if (((tx == (byte)ReaderEnums.TransactionCode.Arm) ||
                 ((byte)ReaderEnums.TransactionCode.Disarm == tx)) && accessEventsLog.AlarmZoneUID == null)
            {
                _logger.Info("Arm/Disarm ALL AZ detected!");
                using (var repo = _repositoryFactory.CreateControllersInputGroupRepository())
                {
                    idList = repo.Query(p => p.ControllerUID == accessEventsLog.ControllerUID.Value).Select(q => q.InputGroupUID).ToList();
                }
            }
            else
            {
                idList = new List<Guid> { accessEventsLog.AlarmZoneUID.Value };

            }

            var alarmZoneWebService = RalnonoServiceLocator.GetProxy<IAlarmZoneWebService>("self");
            switch (tx)
            {
                case (byte)ReaderEnums.TransactionCode.Arm:
                    alarmZoneWebService.UpdateAlarmZoneStatusFromControllerEvent(idList, accessEventsLog.ReaderName, AlarmZoneEnums.AlarmZoneActionType.Enable);
                    break;
                case (byte)ReaderEnums.TransactionCode.Disarm:
                    alarmZoneWebService.UpdateAlarmZoneStatusFromControllerEvent(idList, accessEventsLog.ReaderName, AlarmZoneEnums.AlarmZoneActionType.Disable);
                    break;
                case (byte)ReaderEnums.TransactionCode.ArmDelay:
                    using (var repository = _repositoryFactory.CreateReaderRepository())
                    {
                        var reader = repository.Query(p => p.UID == accessEventsLog.ReaderUID).FirstOrDefault();
                        var setting = reader.AlarmZoneNumberOrF3;
                        // A setting of 0 returns from the whole method, so no alarm zone update is
                        // sent for that event.
                        if (setting == 0)
                        {
                            _logger.InfoFormat("Supervisor  entering [{0}]. No Delay defined for its Alarm Zone", reader.Name);
                            return ;
                        }
                        byte delaySecs = 0;
                        byte zoneNumber = 0;

                        // Example: 30 gives a 30-second delay and zone 0; 195 gives no delay and
                        // zone 3.
                        delaySecs = setting < 192 ? setting : (byte)0;
                        zoneNumber = setting >= 192 ? (byte)(setting - 192) : (byte)0;
                        alarmZoneWebService.UpdateAlarmZoneStatusFromControllerEvent(idList, accessEventsLog.ReaderName, AlarmZoneEnums.AlarmZoneActionType.EnableDelay, delaySecs, zoneNumber);
                    }
                    break;
                default:
                    _logger.InfoFormat("Not managed Transaction code <{0}>", tx);
                    break;
            }
        }

        /// <summary>
        /// For a list payload, only the first entry is handled. The event is recorded on its input,
        /// the result is pushed to clients, and the alarm zone state is re-evaluated. For an
        /// unknown input, only PermSecure has an effect.
        /// </summary>
        private void ManageAlarmTriggerArrived(Object t)
        {
            var candidate = ((TriggerData)t).Data;
            AlarmEventsLog data;
            var dataList = candidate as IList<AlarmEventsLog>;
            if (dataList != null)
            {
                data = dataList.First();
            }
            else
            {
                data = candidate as AlarmEventsLog;
            }

            if (data == null)
            {
                _logger.InfoFormat("Wrong Data for Alarm Trigger");
                return;
            }

            var eventType = (LogEventTypeAlarm)data.Type;
            var repository = _factory.CreateInputRepository();
            var input = repository.Query(inp => inp.UID == data.InputUID).FirstOrDefault();
            if (input != null)
            {
                // While the input's last event is EvtAlarm and the new event is not a temp or perm
                // secure, the last event stays EvtAlarm. Only LatestAction may change, for Ack,
                // Secure, Unknown or PermUnknown, with PermUnknown stored as Unknown.
                if (input.LastEventType != null 
                    && 
                    (input.LastEventType.Value == (int)LogEventTypeAlarm.EvtAlarm) 
                    && 
                    (eventType != LogEventTypeAlarm.EvtTempSecure) 
                    && (eventType != LogEventTypeAlarm.EvtPermSecure))
                {
                    if ((eventType == LogEventTypeAlarm.EvtAck) || (eventType == LogEventTypeAlarm.EvtSecure) || (eventType == LogEventTypeAlarm.EvtUnknown) || (eventType == LogEventTypeAlarm.EvtPermUnknown))
                    {
                        input.LatestAction = (byte)(eventType == LogEventTypeAlarm.EvtPermUnknown ? LogEventTypeAlarm.EvtUnknown : eventType);
                        repository.UpdateAll(new[] { input });
                    }

                    // Also skips the alarm zone status update at the end of the method.
                    return;
                }
                else
                {
                    if ((eventType == LogEventTypeAlarm.EvtTempSecure) || (eventType == LogEventTypeAlarm.EvtPermSecure))
                    {
                        // A temp or perm secure clears the latest action before the new event is
                        // stored below.
                        input.LatestAction = null;
                    }

                    // Issue #197664: C2P Supervisor Alarm Manager (SAM):  Only the last Secure/Unknown event is reflected in the EventFilter
                    // do not log this sequence..
                    if (input.LastEventType.HasValue)
                        if ((input.LastEventType.Value == (int)LogEventTypeAlarm.EvtSecure) && (eventType == LogEventTypeAlarm.EvtUnknown))
                        {
                            // Nothing is saved or sent, and the alarm zone update below is also
                            // skipped.
                            return;
                        }

                    // The next alarm trigger for this input compares its event against this stored
                    // type.
                    input.LastEventDate = data.DateTime;
                    input.LastEventType = data.Type;

                    repository.UpdateAll(new[] { input });

                    // send client INFO
                    WebServiceHelper.SendUpdateToAllClients(new List<Input>() { input }, RefreshElementType.Update);
                }


                //Let check AlarmZone State - SAM
                AlarmZoneHelper.Instance.UpdateAlarmZoneStatusAboutInput(input);
            }
            else
            {
                if (eventType == LogEventTypeAlarm.EvtPermSecure)
                {
                    // Seems that we received a CLEAR ALARM on "Unknown Input present, but what controller??"
                    // For instance, when a controller is broken.. 
                    // To ensure that "Something Happened" lets set the UnknownInputLastAction
                    // And To ensure this is a useful information lets clean all inputs..
                    var entityContext = DatabaseFactory.GetTransientContext();
                    // Clears LatestAction on every row of Inputs with a raw store command,
                    // bypassing the repository.
                    entityContext.ExecuteStoreCommand("UPDATE Inputs SET LatestAction = NULL");

                }
            }
        }
#region COMMUNICATION

        /// <summary>
        /// Re-fires Galaxy event logs to clients. A null trigger or a wrong payload type is logged
        /// and dropped.
        /// </summary>
        private void ManageGalaxyEventArrived(TriggerData triggerData)
        {
            if (triggerData == null)
            {
                _logger.WarnFormat("Gx Trigger data WAS NULL");
                return;
            }

            var galaxyEventsLog = triggerData.Data as GalaxyEventsLog;
            if (galaxyEventsLog == null)
            {
                _logger.WarnFormat("Gx GalaxyEventsLog data WAS NULL");
                return;
            }

            _galaxyClientTrigger.Fire(new TriggerData { Data = galaxyEventsLog });
        }

        /// <summary>
        /// Runs on each alarm timer tick. If the flag is set, it clears the flag under
        /// _lockAlarmQueue, drains the queue into one list and fires a single client alarm trigger;
        /// an empty drain fires nothing. Example: three alarms queued between ticks reach clients
        /// as one list of three, which SendEventToApi then posts one by one.
        /// </summary>
        private void SendAlarmsToClientIfNeeded()
        {
            lock (_lockAlarmQueue)
            {
                if (_newAlarmArrived)
                {
                    _newAlarmArrived = false;
                    var list = new List<AlarmEventsLog>();
                    while (!_waitingAlarms.IsEmpty)
                    {
                        AlarmEventsLog result;
                        _waitingAlarms.TryDequeue(out result);
                        list.Add(result);
                    }
                    if (list.Any())
                    {
                        var t = new TriggerData() { Data = list };
                        _alarmClientTrigger.Fire(t);
                    }
                }
            }
        }

        private void SendClientCommTrigger(Object t)
        {
        }
        private void SendClientTechnicalTrigger(Object t)
        {
        }

        /// <summary>
        /// Rechecks connections and polling state on each system update. Only when the result
        /// differs from the stored flag does it store the result, fire the connectivity trigger
        /// with the bool, recheck polling and replay a Controller pending update. Example: stored
        /// true and checked false leads to storing false and firing false. The incoming trigger is
        /// then forwarded to clients in either case, and exceptions are logged.
        /// </summary>
        private void SendRefreshSystem(object t)
        {
            _logger.Verbose("RALNONOServer Refresh System Arrived - by SystemUpdateTrigger");
            var data = t as TriggerData;
            if (data == null)
            {
                return;
            }

            try
            {
                var controllerService = RalnonoServiceLocator.GetProxy<IControllerWebService>(XmlServicesConfiguration.Instance.SelfDefinition, false);
                var connectionState = controllerService.CheckAllConnectionInDatabase();
                RalnonoServiceLocator.ReleaseProxy(controllerService);

                var systemImageService = RalnonoServiceLocator.GetProxy<ISystemWebService>(XmlServicesConfiguration.Instance.SelfDefinition, false);
                systemImageService.ManagePollingState();
                RalnonoServiceLocator.ReleaseProxy(systemImageService);

                if (connectionState != ServerController.Instance.IsWholeSystemConnected)
                {
                    _logger.InfoFormat("-- SendRefreshSystem connectionState={0}", connectionState);
                    ServerController.Instance.IsWholeSystemConnected = connectionState;
                    _connectivityTrigger.Fire(new TriggerData { Data = connectionState });

                    // Whether our connection state has changed, recheck all pending updates
                    var systemB = Composition.MefServiceLocator.GetInstance<ISystemWebService>();
                    systemB.ManagePollingState();
                    // Goes through ManagePendingUpdate so clients receive the same pending-update
                    // trigger as when the server-side trigger fires.
                    ManagePendingUpdate(new TriggerData { Data = new PendingUpdateTriggerData { EntityType = typeof(RALNONO.Common.Entities.Controller).AssemblyQualifiedName } });
                }

                _refreshClientTrigger.Fire(t as TriggerData);
            }
            catch (Exception exception)
            {
                _logger.Error("Exception in SendRefreshSystem", exception);
            }
        }
        #endregion

        /// <summary>
        /// Imports each server template file whose name without extension is not yet in the
        /// database. An empty file is backed up, and a non-empty file is read as text and stored
        /// under that name. Example: a 2 KB Visitor.xml missing from the database is stored as
        /// Visitor. Templates already in the database are left as they are.
        /// </summary>
        private void MoveLocalBatchTemplatesToDb()
        {
            var service = new BadgePrintSetupWebService();
            var templatesInfo = service.GetTemplatesDescription();
            var badgeTemplateNameList = service.GetBadgeTemplatesNameFromDb();
            foreach (var templateInfo in templatesInfo)
            {
                string fileName = Path.GetFileNameWithoutExtension(templateInfo.Name);

                if (!badgeTemplateNameList.Contains(fileName))
                {
                    _logger.Debug("^^^ New template found on server - Name:["+fileName+"]");
                    // Builds the full path by joining the service's absolute folder and the file
                    // name with a backslash.
                    var template = service.GetAbsoluteFolder() + "\\" + templateInfo.Name;

                    if(templateInfo.Size==0)
                    {  
                        service.BackupFile(template);
                    }
                    else
                    {
                        _logger.Debug($"^^^ Size:[{templateInfo.Size}]");
                        string content = File.ReadAllText(template);
                        service.AddNewBadgeTemplateInDb(fileName, content);
                    }
                }
            }
        }
    }
}
