/*
 * Serves a diagnostic screen with the state of controllers, inputs, relays and readers by joining
 * database entities with live status fetched from the network monitor proxies. Inputs and relays
 * are loaded through repositories, grouped by controller, and each working controller's raw status
 * string from the sync proxy is decoded position by position into digital states, then wrapped in
 * extended info objects that carry controller, network and site names. Controller details come in
 * two phases: a synchronous database pass returned to the caller, then a background pass that
 * queries hardware and pushes its result to the client session through the diagnose trigger. The
 * async input and relay methods also deliver their results through that trigger, and a static flag
 * lets only one background controller pass run at a time across all instances.
 */
using RALNONO.Aspects.Diagnostic;
using RALNONO.Aspects.Helpers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.DatabaseUtilities;
using RALNONO.Common.Entities;
using RALNONO.Common.ExtentedEntities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient.Diagnostic;
using RALNONO.Common.Utils;
using RALNONO.NetworksAgent.API.Configuration;
using System.Linq.Expressions;
using System.ServiceModel.Activation;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData.Diagnostic;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.Interfaces.Adapters;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as IDiagnosticScreenWebService and allowed to run in ASP.NET
    /// compatibility mode when hosted under WCF.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IDiagnosticScreenWebService))]
    public class DiagnosticScreenWebService : BaseWebService<Entities.Controller>, IDiagnosticScreenWebService
    {
        /// <summary>
        /// Static, so every instance shares this trigger; each result sent to the client goes
        /// through it and carries the session UID that selects the receiver.
        /// </summary>
        private static readonly ITrigger _diagnoseTrigger = TriggersCenter.GetTriggerByType(typeof(DiagnosisInfoTrigger), true);
        private static readonly ITrigger _diagnoseDataTrigger = TriggersCenter.GetTriggerByType(typeof(DiagnosticDataTrigger), true);
        /// <summary>
        /// Guards only the check-and-set of _lockSecondPart, so two callers cannot both find the
        /// flag clear and both start a background controller pass.
        /// </summary>
        private static readonly object _lockObject = new object();
        /// <summary>
        /// True while a GetSecondPartControllerInfo run is in progress; shared by all instances
        /// because it is static, and cleared by that run on exit.
        /// </summary>
        private static bool _lockSecondPart;


        private static readonly ILog _logger = LogManager.GetLogger(typeof(DiagnosticScreenWebService));
        private readonly IControllersRepository _controllersRepository;



        /// <summary>
        /// The static logger goes to the base service, and the controller repository is created
        /// once from the base's factory and reused by every query in this instance.
        /// </summary>
        public DiagnosticScreenWebService():base(_logger)
        {
            _controllersRepository = _repositoryFactory.CreateControllerRepository();
        }

        /// <summary>
        /// Each read of this property fetches a proxy from the locator, so callers read it once
        /// into a local, make one call and release that same local afterwards.
        /// </summary>
        private INetworkMonitor NetworkProxy { get => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        /// <summary>
        /// Same pattern as NetworkProxy but for controller sync operations;
        /// GetDigitalInputsForControllers on it returns the raw per-controller strings that the
        /// decoders below parse.
        /// </summary>
        private IControllerSyncOperation SyncProxy { get => RalnonoServiceLocator.GetProxy<IControllerSyncOperation>("NM"); }

        /// <summary>
        /// Translates the version before the helper so the detected type is current when the helper
        /// checks it, and again afterwards so DetectedType, DetectedName and HasExtension84 match
        /// any hardware version the helper writes back onto the object. force is passed through
        /// unchanged; GetSecondPartControllerInfo sets it on a first load.
        /// </summary>
        public void ManageHardwareVersion(FullControllerInfo info, bool force = false)
        {
            var controllers = new List<Entities.Controller> { info };
            TranslateControllerVersionFromString(info);
            HardwareFirmwareHelper.CheckAndUpdateHardwareAndFirmwareIfNeeded(controllers, force);
            TranslateControllerVersionFromString(info);
        }

        /// <summary>
        /// Derives the detected type, detected name and the extension-84 flag from the
        /// HardwareVersion string and the controller name, and writes all three back onto the same
        /// object.
        /// </summary>
        public void TranslateControllerVersionFromString(FullControllerInfo controllerInfo)
        {
            string detectedName;
            bool hasExtension84;
            controllerInfo.DetectedType = ControllerWebServiceHelper.GetControllerTypeFromHardwareVersion(
                controllerInfo.HardwareVersion, controllerInfo.Name, out detectedName, out hasExtension84);
            controllerInfo.DetectedName = detectedName;
            controllerInfo.HasExtension84 = hasExtension84;
        }

        /// <summary>
        /// Fetches the raw digital status string for one controller from the sync proxy and
        /// releases the proxy before returning it.
        /// </summary>
        protected string GetDigitalInfoForController(Entities.Controller controller)
        {
            var syncProxy = SyncProxy;
            var output = syncProxy.GetDigitalInfoForController(controller);
            RalnonoServiceLocator.ReleaseProxy(syncProxy);

            return output;
        }

        /// <summary>
        /// Base-class hook that resolves controller UIDs to entities; the list is materialised so
        /// the result no longer depends on the query.
        /// </summary>
        protected override IEnumerable<Entities.Controller> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var xx = _controllersRepository.Query(p=> uids.Contains(p.UID)).ToList();
            return xx;
        }

        #region Public Methods
        /// <summary>
        /// Builds a status for every input of active, connected controllers. Each input is
        /// projected to a tuple (network, controller, input, number, type), the tuples are
        /// regrouped into network, then controller, then input maps holding number and type, one
        /// sync proxy call is made per network, and each returned controller string is decoded
        /// against that controller's input map. The result is keyed by input UID.
        /// </summary>
        public Dictionary<Guid, DigitalInputStatus> GetAllInputStatuses()
        {
            IEnumerable<Tuple<Guid, Guid, Guid, int, byte>> networkControllerInputTuples;
            Dictionary<Guid, Dictionary<Guid, Dictionary<Guid, Tuple<int, byte>>>> networkControllerInputDictionaries;
            using (var repository = _repositoryFactory.CreateInputRepository())
            {
                // The network include is loaded because Controller.NetworkUID is read for every
                // input in the projection below.
                networkControllerInputTuples = repository.Query(p => p.Controller.Status == (int)EntityStatus.Active && p.Controller.IsConnected, Input.ControllerName + "." + Entities.Controller.NetworkName)
                    .Select(q => new Tuple<Guid, Guid, Guid, int, byte>(q.Controller.NetworkUID, q.ControllerUID, q.UID, q.Number, q.InputType));
            }

            // Nested map: network UID to controller UID to input UID to (input number, input
            // type); the number picks the character to read and the type decides the remapping in
            // GetInputsStatesForController.
            networkControllerInputDictionaries = new Dictionary<Guid, Dictionary<Guid, Dictionary<Guid, Tuple<int, byte>>>>();
            foreach (var networkInput in networkControllerInputTuples.GroupBy(p => p.Item1))
            {
                var networkUUID = networkInput.Key;
                var networkInputs = new Dictionary<Guid, Dictionary<Guid, Tuple<int, byte>>>();
                networkControllerInputDictionaries.Add(networkUUID, networkInputs);
                foreach (var controllerInput in networkInput.GroupBy(q => q.Item2))
                {
                    var controllerUUID = controllerInput.Key;
                    var controllerInputs = controllerInput.ToDictionary(q => q.Item3, r => new Tuple<int, byte>(r.Item4, r.Item5));
                    networkInputs.Add(controllerUUID, controllerInputs);
                }
            }

            var controllerUIDs = networkControllerInputTuples.Select(p => p.Item2);
            // Only controllers that own at least one matching input are loaded, keyed by UID so
            // each network can pick its own.
            var controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID)).ToDictionary(q => q.UID, r => r);
            ConcurrentDictionary<Guid, DigitalInputStatus> allInputData = new ConcurrentDictionary<Guid, DigitalInputStatus>();
            networkControllerInputDictionaries.ForEach(networkData =>
            {
                var networkUID = networkData.Key;
                var networkControllers = controllers.Values.Where(p => p.NetworkUID == networkUID).ToList();
                var syncProxy = SyncProxy;
                // One proxy call per network, covering all of that network's controllers at once;
                // the proxy is released right after the call.
                var inputInfo = syncProxy.GetDigitalInputsForControllers(networkControllers);
                RalnonoServiceLocator.ReleaseProxy(syncProxy);
                var inputStatus = new Dictionary<Guid, DigitalInputStatus>();
                foreach (var controllerInfo in inputInfo)
                {
                    // Indexes the network map with the controller UID the proxy returned, so each
                    // returned key must be a controller of this network with loaded inputs or the
                    // indexer throws.
                    var dictInputStates = GetInputsStatesForController(controllerInfo.Key, networkData.Value[controllerInfo.Key], controllerInfo.Value);
                    foreach (var data in dictInputStates)
                    {
                        inputStatus.Add(data.Key, data.Value);
                        // TryAdd keeps the first status for an input UID and quietly skips any
                        // later one.
                        allInputData.TryAdd(data.Key, data.Value);
                    }
                }
            });

            var retVal = allInputData.ToDictionary(p => p.Key, q => q.Value);
            return retVal;
        }

        /// <summary>
        /// Gives the screen a placeholder view of inputs without asking the hardware: every digital
        /// and logical status is Unknown and Armed is true only when the input has a weekly
        /// program. A duplicate input UID in the sequence makes Add throw.
        /// </summary>
        public Dictionary<Guid, ExtendedInputInfo> GetDefaultInputTotalData(IEnumerable<Input> inputs, bool includeParents = false)
        {
            var extendedInfoDictionary = new Dictionary<Guid, ExtendedInputInfo>();
            foreach (var input in inputs)
            {
                const DigitalInputStatus digitalStatus = DigitalInputStatus.Unknown;
                var isArmed = input.WeeklyProgramUID.HasValue;
                var extended = new ExtendedInputInfo(input)
                {
                    DigitalStatus = digitalStatus,
                    Armed = isArmed,
                    Logical = InputLogicalStatus.Unknown
                };
                extendedInfoDictionary.Add(input.UID, extended);
            }

            // With includeParents, one controller query per distinct controller loads network and
            // site so that controller, network and site names can be filled in; First throws if a
            // controller UID has no row.
            if (includeParents == true)
            {
                var inputRollUpByController = inputs.GroupBy(i => i.ControllerUID);
                foreach (var group in inputRollUpByController)
                {
                    var controller = _controllersRepository.Query(c => c.UID == group.Key, Entities.Controller.NetworkName + "." + Network.SiteName).First();

                    foreach (var input in group)
                    {
                        var key = input.UID;
                        extendedInfoDictionary[key].InputControllerName = controller.Name;
                        extendedInfoDictionary[key].NetworkName = controller.Network.Name;
                        extendedInfoDictionary[key].SiteName = controller.Network.Site.Name;
                    }
                }
            }

            return extendedInfoDictionary;
        }

        /// <summary>
        /// Same shape as GetTotalRelayData but with every relay status set to Unknown, so no proxy
        /// is called; ToDictionary throws on a duplicate relay UID.
        /// </summary>
        public Dictionary<Guid, ExtendedOutputInfo> GetDefaultTotalRelayData(IEnumerable<Output> relays)
        {
            var datas = relays.ToDictionary(output => output.UID, output => DigitalOutputStatus.Unknown);
            var extendedInfoDictionary = GetExtendedRelayData(relays, datas);
            return extendedInfoDictionary;
        }

        /// <summary>
        /// Loads the inputs with weekly program and input group, sets each one's tree name, then
        /// builds full live data including parent names.
        /// </summary>
        public Dictionary<Guid, ExtendedInputInfo> GetExtendedInputs(IEnumerable<Guid> inputsUids)
        {
            IEnumerable<Input> inputs;
            using (var repository = _repositoryFactory.CreateInputRepository())
            {
                inputs = repository.Query(o => inputsUids.Contains(o.UID), Input.WeeklyProgramName, Input.InputGroupName);
            }

            foreach (var input in inputs)
            {
                input.SetTreeName();
            }

            // Any failure, such as an input missing from the status map, is logged as a warning
            // with the first requested UID and turned into an empty dictionary instead of an
            // exception.
            try
            {
                var extendedInfoDictionary = GetInputTotalData(inputs, true);
                return extendedInfoDictionary;
            }
            catch (Exception ex)
            {
                _logger.WarnFormat("the inputs have been deleted? {0}, {1}", inputsUids.FirstOrDefault(), ex);
                return new Dictionary<Guid, ExtendedInputInfo>();
            }
        }

        /// <summary>
        /// Loads the outputs with their weekly program and returns live relay data for them, which
        /// means one proxy call for their working controllers.
        /// </summary>
        public Dictionary<Guid, ExtendedOutputInfo> GetExtendedOutputs(IEnumerable<Guid> outputUids)
        {
            IEnumerable<Output> outputs;
            using (var repository = _repositoryFactory.CreateOutputRepository())
            {
                outputs = repository.Query(o => outputUids.Contains(o.UID), Output.WeeklyProgramName);
            }

            var extendedInfoDictionary = GetTotalRelayData(outputs);
            return extendedInfoDictionary;
        }



        /// <summary>
        /// Loads the readers with their first relay and door alarm input so GetTotalReaderData can
        /// copy those names; no proxy is called for readers.
        /// </summary>
        public Dictionary<Guid, ExtendedReaderInfo> GetExtendedReaders(IEnumerable<Guid> readerUids)
        {
            IEnumerable<Reader> readers;
            using (var repository = _repositoryFactory.CreateReaderRepository())
            {
                readers = repository.Query(o => readerUids.Contains(o.UID), Output.WeeklyProgramName, Reader.FirstOutputName, Reader.DoorAlarmInputName);
            }

            var extendedInfoDictionary = GetTotalReaderData(readers);
            return extendedInfoDictionary;
        }

        /// <summary>
        /// Asks the network monitor for firmware per controller UID and copies the answer into a
        /// new dictionary after releasing the proxy.
        /// </summary>
        public Dictionary<Guid, string> GetFirmwares(IEnumerable<Guid> controllers)
        {
            var proxy = NetworkProxy;
            var allFirmwares = proxy.GetFirmware(controllers);
            RalnonoServiceLocator.ReleaseProxy(proxy);

            var retVal = allFirmwares.ToDictionary(p => p.Key, q => q.Value);
            return retVal;
        }

        /// <summary>
        /// First, synchronous phase of the controller view: it reads only the database and cached
        /// values from oldFullInfo, starts the hardware phase in the background for active
        /// controllers, and returns immediately. The background phase reports later through the
        /// diagnose trigger, so the client gets an early answer and a fuller one afterwards.
        /// </summary>
        public FullControllerInfo GetFullControllerInfo(Guid sessionUID, Guid controllerUID, FullControllerInfo oldFullInfo)
        {
            _logger.Debug("***Entering GetFullControllerInfo - first part");

            // Local reflexes, network and site are loaded together so the totals below and the
            // NetworkEntity assignment need no further queries.
            var controller = _controllersRepository.Query(c => c.UID == controllerUID, Entities.Controller.LocalReflexesName, Entities.Controller.NetworkName + "." + Network.SiteName)
                .FirstOrDefault();

            if (controller == null)
            {
                // An unknown controller UID ends the call here, before any background work is
                // started.
                throw new ArgumentException("Controller UID not FOUND in Database");
            }

            _logger.Debug("***After Controller Query");

            var info = new FullControllerInfo(sessionUID, controller)
            {
                NetworkEntity = controller.Network,
                DailyPrograms = { Total = controller.MaxDailyPrograms() },
                AccessWeeklyPrograms = { Total = controller.MaxAccessWeeklyPrograms() },
                EventWeeklyPrograms = { Total = controller.MaxEventWeeklyPrograms() },
                Cards = { Total = controller.HardwareVersion != null && controller.HardwareVersion != "Unknown" && controller.MaximumNumberOfCards != null ? controller.MaximumNumberOfCards.Value : -1 },
                LocalReflexesCollection = {Total = controller.MaxLocalReflexes()}
            };

            // Counts cached from an earlier view of the same controller are carried over so the
            // screen does not lose them between refreshes; a -1 in the old object is not copied.
            if (oldFullInfo != null && ((Entities.Controller)oldFullInfo).UID == controller.UID)
            {
                if (oldFullInfo.Cards.From != -1)
                {
                    info.Cards.From = oldFullInfo.Cards.From; 
                }
                if (oldFullInfo.Cardholders != -1)
                {
                    info.Cardholders         = oldFullInfo.Cardholders;
                }
            }

            if (!controller.IsGalaxy)
            {
                // Example: Total 1000 and From 1200 gives true; Total -1 (unknown capacity) always
                // gives false whatever From is.
                info.IsCardCapacityExceeded = info.Cards.Total > 0 && info.Cards.From > info.Cards.Total;
                info.PlannedCardFromMAGs = info.Cards.From;
                var localReflexesRepository = _repositoryFactory.CreateControllersReflexRepository();
                // Counts only reflex rows that point at a real local reflex; the repository is
                // disposed by hand right after the count.
                info.LocalReflexesCollection.From = localReflexesRepository.Query(p => p.ControllerUID == controllerUID && p.LocalReflexUID != null).Count();
                localReflexesRepository.Dispose();
            }

            bool firstLoad = false;
            // For an active controller seen before, live hardware values from the previous view
            // are reused so the screen shows them until the background pass refreshes them.
            if (controller.IsActive())
            {
                if (oldFullInfo != null && ((Entities.Controller)oldFullInfo).UID == controllerUID && controller.IsActive())
                {
                    info.Firmware = oldFullInfo.Firmware;
                    info.StatusReceiveTime = oldFullInfo.StatusReceiveTime;
                    info.InputDigitalStatus = oldFullInfo.InputDigitalStatus;
                    info.HardwareVersion = oldFullInfo.HardwareVersion;
                    info.DetectedName = oldFullInfo.DetectedName;
                    info.DetectedType = oldFullInfo.DetectedType;
                    info.CardsInPhysicalMemory = oldFullInfo.CardsInPhysicalMemory;
                    info.LocalReflexesCollection.Total = info.MaxLocalReflexes();
                }
                else if (oldFullInfo == null || ((Entities.Controller)oldFullInfo).UID != controllerUID)
                {
                    // A first view of this controller makes the background pass call
                    // ManageHardwareVersion with force set.
                    firstLoad = true;
                }
            }

            if (!info.IsGalaxy)
            {
                // Galaxy controllers skip version translation here; GetSecondPartControllerInfo
                // also takes a separate, shorter path for them.
                TranslateControllerVersionFromString(info);
            }

            if (controller.IsActive())
            {
                // Runs without awaiting; the caller never sees this task's result, and a fault is
                // only logged by the continuation below.
                var task = Task.Run(() => GetSecondPartControllerInfo(info, firstLoad));
                task.ContinueWith(x => _logger.Error("ERROR GetSecondPartControllerInfo: ", x.Exception), TaskContinuationOptions.OnlyOnFaulted);
            }

            _logger.Debug("Exiting GetFullControllerInfo - first part"); 
            return info;
        }

        /// <summary>
        /// Returns -1 without touching the database unless the ShowPlanedBadgeCode setting is on,
        /// since the planned-card count goes through a database function per controller.
        /// </summary>
        public int GetPlannedCardCount(Guid controllerUID)
        {
            var showPlanedBadgeCode = AppConfigHelper.GetKeyValueOrDefault("ShowPlanedBadgeCode", false);
            if (!showPlanedBadgeCode)
            {
                return -1;
            }
            _logger.Debug("***Before SQL Card Count");
            var start = DateTime.Now;
            
            // A scalar database function is used through raw SQL; the controller UID is passed as
            // a typed Guid parameter rather than written into the text.
            var sql = "SELECT dbo.Function_GetPlannedCardsForController(@controllerUID) AS VALUE";

            var param1 = new SqlParameter
            {
                Value = controllerUID,
                DbType = DbType.Guid,
                IsNullable = false,
                ParameterName = "@controllerUID"
            };

            var context = new DatabaseFactory().GetDB();
            // FirstOrDefault yields 0 when the query returns no row.
            var first = context.ExecuteStoreQuery<int>(sql, param1).FirstOrDefault();
            _logger.Debug($"*** [{(DateTime.Now - start).TotalSeconds} ms] AFTER SQL Card Count {first}");
            return first;
        }

        /// <summary>
        /// Unlike GetPlannedCardCount this count has no setting gate and always runs the database
        /// function.
        /// </summary>
        public int GetPlannedCardholdersCount(Guid controllerUid)
        {
            _logger.Debug("***Before SQL Cardholder Count");
            var start = DateTime.Now;

            var sql = "SELECT dbo.Function_GetPlannedCardholdersForController(@controllerUID) AS VALUE";

            var param1 = new SqlParameter
            {
                Value = controllerUid,
                DbType = DbType.Guid,
                IsNullable = false,
                ParameterName = "@controllerUID"
            };

            var context = new DatabaseFactory().GetDB();
            // Allows up to 600 seconds for this query instead of the context's default timeout.
            context.CommandTimeout = 600;
            var first = context.ExecuteStoreQuery<int>(sql, param1).FirstOrDefault();
            _logger.Debug($"***[{(DateTime.Now - start).TotalSeconds} ms] AFTER SQL Cardholder Count");
            return first;
        }

        /// <summary>
        /// Asks the network monitor for the hardware version string per controller UID and copies
        /// the result into a new dictionary after releasing the proxy.
        /// </summary>
        public Dictionary<Guid, string> GetHardwareVersions(IEnumerable<Guid> controllers)
        {
            var proxy = NetworkProxy;
            var allHardware = proxy.GetHardwareVersions(controllers);
            RalnonoServiceLocator.ReleaseProxy(proxy);

            var retVal = allHardware.ToDictionary(p => p.Key, q => q.Value);
            return retVal;
        }

        /// <summary>
        /// Gives a digital status for every input passed in. Inputs are grouped by controller, one
        /// query loads each controller, and only controllers that are active and connected are sent
        /// to the sync proxy; inputs of any other controller get Unknown.
        /// </summary>
        public Dictionary<Guid, DigitalInputStatus> GetInputStatus(IEnumerable<Input> inputs)
        {
            var result = new Dictionary<Guid, DigitalInputStatus>();
            var allControllers = new List<Entities.Controller>();

            foreach (var inputGroup in inputs.GroupBy(i => i.ControllerUID))
            {
                // One query per distinct controller; First throws when an input refers to a
                // controller that is not in the database.
                var controller = _controllersRepository.Query(c => c.UID == inputGroup.Key).First();
                allControllers.Add(controller);
            }

            // Deferred query; it and the Except below are evaluated when enumerated, first by the
            // proxy call and then by the loop for non-working controllers.
            var workingControllers = allControllers.Where(p => p.IsActive() && p.IsConnected);
            var notWorkingControllers = allControllers.Except(workingControllers);
            Dictionary<Guid, string> inputsInfo = null;
            try
            {
                var proxy = SyncProxy;
                inputsInfo = proxy.GetDigitalInputsForControllers(workingControllers);
                RalnonoServiceLocator.ReleaseProxy(proxy);
            }
            catch (Exception ex)
            {
                _logger.Error("Failed get input status from NM", ex);
                // Rethrown after logging, so a proxy failure reaches the caller; GetExtendedInputs
                // turns it into an empty result.
                throw;
            }


            foreach (var controllerInfo in inputsInfo)
            {
                var controllerUID = controllerInfo.Key;
                var digitalInfo = controllerInfo.Value;
                // Passes the full input list; GetInputsForController filters it to this
                // controller's inputs itself.
                var dictInputStates = GetInputsForController(controllerUID, inputs, digitalInfo);
                foreach (var data in dictInputStates)
                {
                    result.Add(data.Key, data.Value);
                }
            }

            foreach (var notWorkingController in notWorkingControllers)
            {
                var inputGroup = inputs.Where(p => p.ControllerUID == notWorkingController.UID);
                foreach (var input in inputGroup)
                {
                    // Inputs of inactive or disconnected controllers get Unknown without any
                    // hardware query.
                    result.Add(input.UID, DigitalInputStatus.Unknown);
                }
            }

            return result;
        }

        /// <summary>
        /// Combines live digital status with input settings: Armed comes from having a weekly
        /// program, and the logical state from the input's normal status and its digital status.
        /// Every input must have an entry in the status map from GetInputStatus or the indexer
        /// throws.
        /// </summary>
        public Dictionary<Guid, ExtendedInputInfo> GetInputTotalData(IEnumerable<Input> inputs, bool includeParents = false)
        {
            var datas = GetInputStatus(inputs);
            var extendedInfoDictionary = new Dictionary<Guid, ExtendedInputInfo>();
            foreach (var input in inputs)
            {
                var digitalStatus = datas[input.UID];
                var isArmed = input.WeeklyProgramUID.HasValue;
                var extended = new ExtendedInputInfo(input)
                {
                    DigitalStatus = digitalStatus,
                    Armed = isArmed
                };
                extended.Logical = InputAlarmHelper.GetLogicalStatus((InputNormalStatus)input.StatusType, extended.DigitalStatus);
                extendedInfoDictionary.Add(input.UID, extended);
            }

            if (includeParents == true)
            {
                var inputRollUpByController = inputs.GroupBy(i => i.ControllerUID);
                foreach (var group in inputRollUpByController)
                {
                    var controller = _controllersRepository.Query(c => c.UID == group.Key, Entities.Controller.NetworkName + "." + Network.SiteName).First();
                    foreach (var input in group)
                    {
                        var key = input.UID;
                        extendedInfoDictionary[key].InputControllerName = controller.Name;
                        extendedInfoDictionary[key].NetworkName = controller.Network.Name;
                        extendedInfoDictionary[key].SiteName = controller.Network.Site.Name;
                    }
                }
            }

            return extendedInfoDictionary;
        }


        /// <summary>
        /// Returns at once and delivers the result later through the diagnose trigger for this
        /// session. The local is reassigned inside the task and read by the continuation, which
        /// runs only after the task has finished, so it sees the filled dictionary.
        /// </summary>
        public void GetInputTotalDataAsync(Guid sessionUID, IEnumerable<Input> inputs, bool includeParents = false)
        {
            Dictionary<Guid, ExtendedInputInfo> extended = new Dictionary<Guid, ExtendedInputInfo>();
            var task = Task.Run(() => extended = GetInputTotalData(inputs, includeParents));
            // NotOnFaulted fires the trigger only when GetInputTotalData did not throw; the
            // OnlyOnFaulted continuation below logs a failure instead.
            task.ContinueWith((x) => _diagnoseTrigger.Fire(new TriggerData { Data = new DiagnoseInfoTriggerData(sessionUID) { ExtendedInputs = extended } }), TaskContinuationOptions.NotOnFaulted);
            task.ContinueWith((x) => _logger.Error("ERROR in GetInputTotalDataAsync", x.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Each controller is cloned before being sent to the proxy, so the proxy call receives
        /// copies and the caller's objects are not passed to it. The result maps controller UID to
        /// the card count read from its memory.
        /// </summary>
        public Dictionary<Guid, long> GetPhysicalOccupancyOfCardsInControllers(IEnumerable<Entities.Controller> controllers)
        {
            var controllerList = new List<Entities.Controller>();
            foreach (var controller in controllers)
            {
                var controllerCopy = (Entities.Controller)controller.Clone();
                controllerList.Add(controllerCopy);
            }
            var proxy = SyncProxy;
            var ret = proxy.GetCardOccupancyInControllers(controllerList);
            RalnonoServiceLocator.ReleaseProxy(proxy);

            return ret;
        }

        /// <summary>
        /// Loads outputs by UID and hands them to the entity overload; unknown UIDs are simply
        /// absent from the result.
        /// </summary>
        public Dictionary<Guid, DigitalOutputStatus> GetRelayStatus(IEnumerable<Guid> outputUIDs)
        {
            List<Output> outputs;
            using (var repository = _repositoryFactory.CreateOutputRepository())
            {
                outputs = repository.Query(p => outputUIDs.Contains(p.UID)).ToList();
            }

            var relayStatus = GetRelayStatus(outputs);

            return relayStatus;
        }

        /// <summary>
        /// Relay counterpart of GetInputStatus: one query per controller, one proxy call for active
        /// and connected ones, Unknown for the rest. Relay states come from the same string the
        /// proxy returns for inputs, read at a later offset, and proxy failures are not caught
        /// here.
        /// </summary>
        public Dictionary<Guid, DigitalOutputStatus> GetRelayStatus(IEnumerable<Output> outputs)
        {
            var result = new Dictionary<Guid, DigitalOutputStatus>();
            var allControllers = new List<Entities.Controller>();

            foreach (var outputGroup in outputs.GroupBy(i => i.ControllerUID))
            {
                var controller = _controllersRepository.Query(c => c.UID == outputGroup.Key).First();
                allControllers.Add(controller);
            }

            // Materialised with ToList, so the proxy and the Except below work on the same list.
            var workingControllers = allControllers.Where(p => p.IsActive() && p.IsConnected).ToList();
            var notWorkingControllers = allControllers.Except(workingControllers);
            var proxy = SyncProxy;
            var inputsInfo = proxy.GetDigitalInputsForControllers(workingControllers);
            RalnonoServiceLocator.ReleaseProxy(proxy);

            foreach (var controllerInfo in inputsInfo)
            {
                var controllerUID = controllerInfo.Key;
                var digitalInfo = controllerInfo.Value;
                var dictInputStates = GetOutputsForController(controllerUID, outputs, digitalInfo);
                foreach (var data in dictInputStates)
                {
                    result.Add(data.Key, data.Value);
                }
            }

            foreach (var notWorkingController in notWorkingControllers)
            {
                var outputGroup = outputs.Where(p => p.ControllerUID == notWorkingController.UID);
                foreach (var output in outputGroup)
                {
                    result.Add(output.UID, DigitalOutputStatus.Unknown);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns at once; the continuations fire the diagnose trigger with the relay data on
        /// success or log the exception on failure.
        /// </summary>
        public void GetRelayTotalDataAsync(Guid sessionUID, IEnumerable<Output> outputs)
        {
            Dictionary<Guid, ExtendedOutputInfo> extended = new Dictionary<Guid, ExtendedOutputInfo>();
            var task = Task.Run(() => extended = GetTotalRelayData(outputs));
            task.ContinueWith((x) => _diagnoseTrigger.Fire(new TriggerData { Data = new DiagnoseInfoTriggerData(sessionUID) { ExtendedRelays = extended } }), TaskContinuationOptions.NotOnFaulted);
            task.ContinueWith((x) => _logger.Error("ERROR in GetRelayTotalDataAsync", x.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Builds reader views and always fills controller, network and site names with one
        /// controller query per distinct controller. Relay and door alarm names are set only when
        /// those navigation properties were loaded and are not null.
        /// </summary>
        public Dictionary<Guid, ExtendedReaderInfo> GetTotalReaderData(IEnumerable<Reader> readers)
        {
            var extendedInfoDictionary = new Dictionary<Guid, ExtendedReaderInfo>();
            foreach (var reader in readers)
            {
                var extended = new ExtendedReaderInfo(reader);
                extendedInfoDictionary.Add(extended.UID, extended);
            }

            var readerRollUpByController = readers.GroupBy(i => i.ControllerUID);
            foreach (var group in readerRollUpByController)
            {
                var controller = _controllersRepository.Query(c => c.UID == group.Key, Entities.Controller.NetworkName + "." + Network.SiteName).First();

                foreach (var reader in group)
                {
                    var key = reader.UID;
                    extendedInfoDictionary[key].ReaderControllerName = controller.Name;
                    extendedInfoDictionary[key].NetworkName = controller.Network.Name;
                    extendedInfoDictionary[key].SiteName = controller.Network.Site.Name;
                    if (reader.FirstOutput != null)
                    {
                        extendedInfoDictionary[key].FirstRelayName = reader.FirstOutput.Name;
                    }

                    if (reader.DoorAlarmInput != null)
                    {
                        extendedInfoDictionary[key].DoorAlarmName = reader.DoorAlarmInput.Name;
                    }
                }
            }

            return extendedInfoDictionary;
        }

        /// <summary>
        /// Fetches live relay status and wraps it together with parent names; each relay must
        /// appear in the status map or the indexer throws.
        /// </summary>
        public Dictionary<Guid, ExtendedOutputInfo> GetTotalRelayData(IEnumerable<Output> relays)
        {
            var datas = GetRelayStatus(relays);
            var extendedInfoDictionary = GetExtendedRelayData(relays, datas);
            return extendedInfoDictionary;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Wraps each relay with the decoded status after GetDataWithConstant is applied, then
        /// fills controller, network and site names with one controller query per distinct
        /// controller. Every relay UID must be a key in datas.
        /// </summary>
        protected Dictionary<Guid, ExtendedOutputInfo> GetExtendedRelayData(IEnumerable<Output> relays, Dictionary<Guid, DigitalOutputStatus> datas)
        {
            var extendedInfoDictionary = new Dictionary<Guid, ExtendedOutputInfo>();
            foreach (var relay in relays)
            {
                var extended = new ExtendedOutputInfo(relay)
                {
                    DigitalStatus = relay.GetDataWithConstant(datas[relay.UID])
                };
                extendedInfoDictionary.Add(extended.UID, extended);
            }

            var relayRollUpByController = relays.GroupBy(i => i.ControllerUID);
            foreach (var group in relayRollUpByController)
            {
                var controller = _controllersRepository.Query(c => c.UID == group.Key, Entities.Controller.NetworkName + "." + Network.SiteName).First();
                foreach (var relay in group)
                {
                    var key = relay.UID;
                    extendedInfoDictionary[key].OutputControllerName = controller.Name;
                    extendedInfoDictionary[key].NetworkName = controller.Network.Name;
                    extendedInfoDictionary[key].SiteName = controller.Network.Site.Name;
                }
            }

            return extendedInfoDictionary;
        }

        /// <summary>
        /// Keeps the same status rules as GetInputTotalData but decides the logical state inline.
        /// Unknown stays Unknown; a normally closed input is in alarm when the line reads open, and
        /// any other input is in alarm when it reads short. Example: a normally closed input
        /// reading Logical_Open gives Alarm, and the same reading on another input gives Normal.
        /// </summary>
        protected Dictionary<Guid, ExtendedInputInfo> GetInputExtendedData(IEnumerable<Input> inputs, Dictionary<Guid, DigitalInputStatus> datas)
        {
            var extendedInfoDictionary = new Dictionary<Guid, ExtendedInputInfo>();
            foreach (var input in inputs)
            {
                var digitalStatus = datas[input.UID];
                var isArmed = input.WeeklyProgramUID.HasValue;
                var extended = new ExtendedInputInfo(input)
                {
                    DigitalStatus = digitalStatus,
                    Armed = isArmed
                };
                if (extended.DigitalStatus == DigitalInputStatus.Unknown)
                {
                    extended.Logical = InputLogicalStatus.Unknown;
                }
                //1 is Normally Open
                //0 is Normally Closed
                else if (input.StatusType == (int)InputNormalStatus.NormallyClosed)
                {
                    extended.Logical = extended.DigitalStatus == DigitalInputStatus.Logical_Open
                        ? InputLogicalStatus.Alarm
                        : InputLogicalStatus.Normal;
                }
                else
                {
                    extended.Logical = extended.DigitalStatus == DigitalInputStatus.Logical_Short
                        ? InputLogicalStatus.Alarm
                        : InputLogicalStatus.Normal;
                }

                extendedInfoDictionary.Add(input.UID, extended);
            }

            return extendedInfoDictionary;
        }

        /// <summary>
        /// Decodes one controller's status string into a state per input: input N reads character
        /// N-1, and subtracting 48 turns a digit character into its number. An empty string becomes
        /// 80 spaces and a string shorter than 16 gets 80 spaces appended; a space gives -16, which
        /// matches no case and so stays Unknown. Input numbers must start at 1, since 0 would make
        /// Substring throw.
        /// </summary>
        protected Dictionary<Guid, DigitalInputStatus> GetInputsForController(Guid controllerUID, IEnumerable<Input> inputs, string digitalInfo)
        {
            var result = new Dictionary<Guid, DigitalInputStatus>();
            if (string.IsNullOrEmpty(digitalInfo))
            {
                digitalInfo = new string(' ', 80);
            }
            else if (digitalInfo.Length < 16)
            {
                digitalInfo += new string(' ', 80);
            }

            var inputsForController = inputs.Where(i => i.ControllerUID == controllerUID).ToList();
            foreach (var input in inputsForController)
            {
                var index = input.Number;
                var inputValue = DigitalInputStatus.Unknown;
                var hardwareStateChar = digitalInfo.Substring(index - 1, 1);
                var hardwareStateValue = hardwareStateChar[0] - 48;
                //correct wrongly configured values
                if (input.InputType == 1)
                {
                    switch (hardwareStateValue)
                    {
                        case 3:
                            hardwareStateValue = 1;
                            break;
                        case 2:
                            hardwareStateValue = 0;
                            break;
                    }
                }

                // Digits 0 to 3 map to the four states below; any other character, including
                // padding, leaves Unknown.
                switch (hardwareStateValue)
                {
                    case 0:
                        inputValue = DigitalInputStatus.Logical_Open;
                        break;
                    case 1:
                        inputValue = DigitalInputStatus.Logical_Short;
                        break;
                    case 2:
                        inputValue = DigitalInputStatus.Logical_Shunt;
                        break;
                    case 3:
                        inputValue = DigitalInputStatus.Normally_Open;
                        break;
                }

                result.Add(input.UID, inputValue);
            }

            return result;
        }

        /// <summary>
        /// Same decoding as GetInputsForController but driven by the precomputed map of input UID
        /// to (number, type) that GetAllInputStatuses builds, so no Input entities are needed.
        /// Padding, the 48 offset and the type-1 remapping are identical, and both copies must stay
        /// in step.
        /// </summary>
        protected Dictionary<Guid, DigitalInputStatus> GetInputsStatesForController(Guid controllerUID, Dictionary<Guid, Tuple<int, byte>> inputDictionary, string digitalInfo)
        {
            var result = new Dictionary<Guid, DigitalInputStatus>();
            if (string.IsNullOrEmpty(digitalInfo))
                digitalInfo = new string(' ', 80);
            else if (digitalInfo.Length < 16)
                digitalInfo += new string(' ', 80);

            foreach (var input in inputDictionary)
            {
                var index = input.Value.Item1;
                var inputValue = DigitalInputStatus.Unknown;
                var hardwareStateChar = digitalInfo.Substring(index - 1, 1);
                var hardwareStateValue = hardwareStateChar[0] - 48;
                //correct wrongly configured values
                if (input.Value.Item2 == 1)
                {
                    switch (hardwareStateValue)
                    {
                        case 3:
                            hardwareStateValue = 1;
                            break;
                        case 2:
                            hardwareStateValue = 0;
                            break;
                    }
                }

                switch (hardwareStateValue)
                {
                    case 0:
                        inputValue = DigitalInputStatus.Logical_Open;
                        break;
                    case 1:
                        inputValue = DigitalInputStatus.Logical_Short;
                        break;
                    case 2:
                        inputValue = DigitalInputStatus.Logical_Shunt;
                        break;
                    case 3:
                        inputValue = DigitalInputStatus.Normally_Open;
                        break;
                }

                result.Add(input.Key, inputValue);
            }

            return result;
        }

        /// <summary>
        /// datas holds only this controller's inputs, while GetInputExtendedData looks up every
        /// input passed in, so callers must pass only this controller's inputs or the lookup
        /// throws.
        /// </summary>
        protected Dictionary<Guid, ExtendedInputInfo> GetInputTotalDataForController(Guid controllerUID, IEnumerable<Input> inputs, string digitalInfo)
        {
            var datas = GetInputsForController(controllerUID, inputs, digitalInfo);
            var extendedInfoDictionary = GetInputExtendedData(inputs, datas);
            return extendedInfoDictionary;
        }

        /// <summary>
        /// Decodes relay states from the same string used for inputs. Strings shorter than 96
        /// characters get 80 spaces appended so that relays up to 80 can be read. Digit 0 means
        /// Open, 1 means Close, and anything else, including padding, stays Unknown. Example: relay
        /// 2 reads index 17.
        /// </summary>
        protected Dictionary<Guid, DigitalOutputStatus> GetOutputsForController(Guid controllerUID, IEnumerable<Output> outputs, string digitalInfo)
        {
            var result = new Dictionary<Guid, DigitalOutputStatus>();
            if (string.IsNullOrEmpty(digitalInfo))
            {
                digitalInfo = new string(' ', 80);
            }    
            else if (digitalInfo.Length < 16 + 80)
            {
                digitalInfo += new string(' ', 80);
            }

            var outputsForController = outputs.Where(i => i.ControllerUID == controllerUID).ToList();
            foreach (var output in outputsForController)
            {
                var number = output.Number; // Starting from 1
                var outputValue = DigitalOutputStatus.Unknown;
                // Relay states start at offset 16 of the same string, after the input positions,
                // so relay 1 reads index 16.
                var hardwareStateChar = digitalInfo.Substring(number - 1 + 16, 1);
                var hardwareStateValue = hardwareStateChar[0] - 48;
                switch (hardwareStateValue)
                {
                    case 0:
                        outputValue = DigitalOutputStatus.Open;
                        break;
                    case 1:
                        outputValue = DigitalOutputStatus.Close;
                        break;
                }

                result.Add(output.UID, outputValue);
            }

            return result;
        }

        /// <summary>
        /// datas covers only this controller's relays, and GetExtendedRelayData indexes it with
        /// every relay passed in, so callers must pass only this controller's relays.
        /// </summary>
        protected Dictionary<Guid, ExtendedOutputInfo> GetTotalRelayDataForController(Guid controllerUID, IEnumerable<Output> relays, string digitalInfo)
        {
            var datas = GetOutputsForController(controllerUID, relays, digitalInfo);
            var extendedInfoDictionary = GetExtendedRelayData(relays, datas);
            return extendedInfoDictionary;
        }

        /// <summary>
        /// Background hardware phase of the controller view. It copies the first-phase object,
        /// refreshes connectivity, firmware, hardware version, card occupancy and fullness
        /// analysis, and pushes the outcome to the session through SendExtendedData.
        /// </summary>
        private void GetSecondPartControllerInfo(FullControllerInfo info, bool firstLoad)
        {
            Contract.Assert(info != null);

            // Only one run may be active at a time across all instances; a call made while another
            // runs returns at once and sends nothing.
            lock (_lockObject)
            {
                if (_lockSecondPart)
                {
                    return;
                }

                _lockSecondPart = true;
            }

            FullControllerInfo newInfo = null;
            Entities.Controller controller;

            try
            {
                controller = info;
                // The memento captures state from info and restores it onto a new object built for
                // the same session and controller, so the updates below do not change the object
                // already returned to the caller.
                var memento = new ValueTypeMemento<FullControllerInfo>(info);
                newInfo = new FullControllerInfo(info.SessionUID, controller);

                memento.Restore(newInfo);
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception in DIAGNOSTIC Second Part - Unable to reader Controller INFO", ex);
                _lockSecondPart = false;
                return;
            }

            try
            {
                newInfo.LocalReflexesCollection.From = info.LocalReflexesCollection.From;
                newInfo.LocalReflexesCollection.Total = info.LocalReflexesCollection.Total;


                var controllerUID = controller.UID;
                var controllers = new List<Entities.Controller> { controller };
                // A firmware or hardware value still equal to FirmwareOriginalValue is shown as
                // "Unknown".
                newInfo.Firmware = info.Firmware == info.FirmwareOriginalValue ? "Unknown" : info.Firmware;
                newInfo.HardwareVersion = info.HardwareVersion == info.FirmwareOriginalValue
                    ? "Unknown"
                    : info.HardwareVersion;

                // Galaxy controllers get only a connectivity refresh and a send; the hardware
                // queries below are skipped.
                if (newInfo.IsGalaxy)
                {
                    if (!newInfo.IsConnected)
                    {
                        ControllerWebServiceHelper.RefreshControllerConnectivity(new List<Guid> { newInfo.UID });
                    }
                    SendExtendedData(newInfo);
                    return;
                }



                // -1 marks the physical card count as not read yet, in case the task below does
                // not finish in time.
                newInfo.CardsInPhysicalMemory = -1;
                newInfo.LocalReflexesCollection.Total = newInfo.MaxLocalReflexes();
                newInfo.Cards.From = info.Cards.From;

                // Hardware calls run in their own task so that a slow controller can be cut off by
                // the timed wait below.
                var task = new Task(() =>
                {
                    if (controller.IsActive())
                    {
                        ManageHardwareVersion(newInfo, firstLoad);
                        newInfo.Firmware = newInfo.FirmwareVersion;

                        var occupancies = GetPhysicalOccupancyOfCardsInControllers(controllers);
                        // The occupancy map is keyed by controller UID, so this indexer throws if
                        // the proxy returned nothing for this controller.
                        newInfo.CardsInPhysicalMemory = occupancies[controllerUID];

                        TranslateControllerVersionFromString(info);
                        newInfo.Cards.Total = newInfo.HardwareVersion != null && newInfo.HardwareVersion != "Unknown" && newInfo.MaximumNumberOfCards != null ? newInfo.MaximumNumberOfCards.Value : -1;
                    }
                });

                task.Start();
                // Waits at most 12000 ms, which is 12 seconds; the task is not cancelled and keeps
                // running if this times out.
                task.Wait(12000);


                // The fullness analysis runs only when a real hardware version is known, and it
                // may update the database for this controller.
                if (!string.IsNullOrEmpty(newInfo.HardwareVersion) && newInfo.HardwareVersion != "Unknown")
                {
                    var analyzer = new ControllerFullnessAnalyzer(new RepositoryFactory());
                    var result = analyzer.GetControllerStatusesAndUpdateDatabaseIfNeeded(new List<Guid> { newInfo.UID }).First();
                    newInfo.TableAnalysis = result;
                }

                // On timeout the data gathered so far is sent without the connectivity refresh
                // below.
                if (!task.IsCompleted)
                {
                    SendExtendedData(newInfo);
                    return;
                }

                if (!newInfo.IsConnected)
                {
                    ControllerWebServiceHelper.RefreshControllerConnectivity(new List<Guid> { newInfo.UID });
                }
                SendExtendedData(newInfo);
            }
            catch (Exception ex)
            {
                _logger.Warn("Some Exception in Second Part", ex);
                _lockSecondPart = false;
            }
            finally
            {
                // The finally block runs on every path above, including the early returns, so it
                // sends the data once more and always clears the flag so the next request can
                // start a run.
                SendExtendedData(newInfo);
                _lockSecondPart = false;
            }
        }

        /// <summary>
        /// Stamps the receive time, reduces the full info to the lite form, and fires it on the
        /// diagnose trigger addressed to the info's session.
        /// </summary>
        private void SendExtendedData(FullControllerInfo info)
        {
            info.StatusReceiveTime = DateTime.Now;
            var liteInfo = new LiteControllerInfo(info);
            _diagnoseTrigger.Fire(new TriggerData { Data = new DiagnoseInfoTriggerData(info.SessionUID) { LiteInfo = liteInfo } });
        }

        #endregion Private Methods
    }
}
