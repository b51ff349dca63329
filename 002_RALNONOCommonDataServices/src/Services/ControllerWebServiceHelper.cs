/*
 * Coordinates controller-level operations between the database, the network monitor proxy and the
 * client notification triggers. These operations include full initialisation, freeze and unfreeze
 * of update status, availability filtering, hardware-version decoding and wrong-type reporting. A
 * full initialisation takes this path: FullInitializeControllers splits active from inactive
 * controllers, creates a pre-task and registers a job, subscribes to the completion trigger
 * filtered on its task UID, stores that subscription in _disposables and only then sends the job.
 * When the matching completion arrives, CompleteFullInitialize releases the succeeded and failed
 * controllers, unfreezes their networks, rechecks their types and disposes the subscription. The
 * static constructor must complete before any member is used, because it creates the shared
 * controller repository, the reader-count map and the three triggers that the other methods read.
 */
using RALNONO.Common.CustomTypes.ActionTasks;
using RALNONO.Common.CustomTypes.Messages;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.Readers;
using RALNONO.NetworksAgent.API.Server;

namespace RALNONO.Common.Data.Services.Services;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Aspects.Attributes;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.ControllerEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using WcfHelper.Common;

public static partial class ControllerWebServiceHelper
{

    /// <summary>
    /// Logger for the whole class; it is internal, so other parts of this partial class and the
    /// assembly can log under the same type name.
    /// </summary>
    internal static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ControllerWebServiceHelper));

    /// <summary>
    /// The message parameter of a task that is created directly in the failed state.
    /// </summary>
    private const string ErrorTask = "Error";

    /// <summary>
    /// The badControllerUIDs.
    /// </summary>
    internal static readonly List<Guid> _badControllerUIDs = new List<Guid>();

    /// <summary>
    /// This factory is a separate instance from the RepositoryFactory property;
    /// AddProfilesToGalaxyGroup and ManageMessageForWrongTypeControllers use it to create
    /// short-lived repositories that are disposed by their using blocks.
    /// </summary>
    private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

    /// <summary>
    /// Resolved once in the static constructor; SendControllerTriggerForChildren fires it with the
    /// derived status of every reader, relay, input and group of the given controllers.
    /// </summary>
    private static readonly ITrigger _controllerStatusTrigger;

    /// <summary>
    /// Resolved once in the static constructor; ManageMessageForWrongTypeControllers fires it with
    /// the wrong-type response, scoped to the first bad controller's owner site and sites.
    /// </summary>
    private static readonly ITrigger _serviceResponseTrigger;

    /// <summary>
    /// Completion trigger whose stream FullInitializeControllers filters by task UID; it is not
    /// readonly and is internal, so code elsewhere in the assembly can reach or reassign it.
    /// </summary>
    internal static ITrigger _completeTaskTrigger;

    /// <summary>
    /// Holds the completion subscriptions keyed by task UID; FullInitializeControllers adds an
    /// entry and CompleteFullInitialize releases it, both on abort and at the normal end.
    /// </summary>
    private static readonly DisposableDictionnary _disposables = new DisposableDictionnary();

    /// <summary>
    /// Maps each configured controller type to its number of readers; it is filled once in the
    /// static constructor and exposed as ControllerTypeReaderDictionary.
    /// </summary>
    private static readonly Dictionary<ControllerType, int> _typeReaderNumberDictionary = new Dictionary<ControllerType, int>();

    /// <summary>
    /// Runs once before the first member access. If a repository query here throws, the runtime
    /// surfaces it as a TypeInitializationException on every later use of the class.
    /// </summary>
    static ControllerWebServiceHelper()
    {
        // The property factory and the shared Repository are created first, because the purpose
        // lookup below and most methods of the class depend on them.
        RepositoryFactory = new RepositoryFactory();
        Repository = RepositoryFactory.CreateControllerRepository();
        using (var controllerPurposeConfigRep = RepositoryFactory.CreateControllerPurposeRepository())
        {
            // All purpose rows are pulled into memory, so the per-type lookups below run against a
            // list rather than issuing one query per type.
            var controllerPurposeConfig = controllerPurposeConfigRep.Query(p => true).ToList();
            // The types are made distinct so each key is added only once; Dictionary.Add would
            // throw on a repeated key.
            var controllerTypes = controllerPurposeConfig.Select(p => (ControllerType)p.ControllerType).Distinct().ToList();
            foreach (var controllerType in controllerTypes)
            {
                // When several rows share a type, the first row's ReadersAmount is kept; for
                // example, rows (type T, 2) and (type T, 4) give T → 2.
                _typeReaderNumberDictionary.Add(controllerType, (int)controllerPurposeConfig.First(p => p.ControllerType == (byte)controllerType).ReadersAmount);
            }
        }

        // The triggers are looked up by their CLR type; FullInitializeControllers subscribes to
        // the first, and the other two are only fired from this class.
        _completeTaskTrigger = TriggersCenter.GetTriggerByType(typeof(CompleteTaskTrigger));
        _controllerStatusTrigger = TriggersCenter.GetTriggerByType(typeof(ControllerStateChangedTrigger));
        _serviceResponseTrigger = TriggersCenter.GetTriggerByType(typeof(ServiceResponseTrigger));
    }

    #region Prop

    /// <summary>
    /// Gets the synchronize proxy.
    /// </summary>
    /// <value>The synchronize proxy.</value>
    private static IControllerSyncOperation SyncProxy => RalnonoServiceLocator.GetProxy<IControllerSyncOperation>("NM");

    /// <summary>
    /// Each read resolves a new proxy, so callers keep it in a local, make their call and hand it
    /// back through RalnonoServiceLocator.ReleaseProxy.
    /// </summary>
    internal static INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM");

    internal static IConfigurationJobs Proxy => ServicesHelper.GetNMProxy();

    /// <summary>
    /// This controller repository is shared by all static methods and is never disposed here,
    /// unlike the per-call repositories created from RepositoryFactory inside using blocks.
    /// </summary>
    internal static IControllersRepository Repository { get; set; }

    internal static IRepositoryFactory RepositoryFactory { get; set; }

    /// <summary>
    /// Returns the live dictionary instance, not a copy, so callers read the same entries the
    /// static constructor filled.
    /// </summary>
    public static Dictionary<ControllerType, int> ControllerTypeReaderDictionary => _typeReaderNumberDictionary;

    /// <summary>
    /// Gets or sets if site polling is active.
    /// </summary>
    public static bool IsSitePolling { get; set; }

    #endregion Prop

    #region Public Methods

    /// <summary>
    /// After a new block is added, each profile needs to have at least one schedule for this block.
    /// Default is always enabled
    /// </summary>
    /// <param name="groups"></param>
    public static void AddProfilesToGalaxyGroup(IEnumerable<InputGroup> groups)
    {
        // Collects the UID of every profile except the administrator profile.
        List<Guid> profileUIDs;
        using (var repository = _repositoryFactory.CreateProfileRepository())
        {
            profileUIDs = repository.Query(p => p.UID != Profile.AdministratorUID).Select(q => q.UID).ToList();
        }

        // profiles have no schedules, no need to create them for the group
        if (profileUIDs.NotAny())
        {
            return;
        }

        var groupSchedules = new List<Profiles_InputGroups>();
        using (var pigRepo = _repositoryFactory.CreateProfiles_InputGroupsRepository())
        {
            // Although named groupUID, this loop variable iterates profile UIDs; one link is built
            // per profile and group pair, so 3 profiles and 2 groups insert 6 rows.
            foreach (var groupUID in profileUIDs)
            {
                foreach (var block in groups)
                {
                    var pig = new Profiles_InputGroups { InputGroupUID = block.UID, ProfileUID = groupUID };
                    groupSchedules.Add(pig);
                }
            }

            // All links are inserted in one call after the full set is built.
            pigRepo.InsertAll(groupSchedules);
        }
    }

    /// <summary>
    /// Refreshes the controller connectivity.
    /// </summary>
    /// <param name="controllerUIDs">The controller UI ds.</param>
    public static void RefreshControllerConnectivity(IEnumerable<Guid> controllerUIDs)
    {
        // Fire-and-forget: the caller does not wait. The continuation runs only when the task
        // faulted, and it logs a fixed message without the exception.
        Task.Run(delegate
        {
            var info = NetworkProxy;
            info.RefreshSpecificControllerConnectivity(controllerUIDs);
            RalnonoServiceLocator.ReleaseProxy(info);
        }).ContinueWith(t => _logger.InfoFormat("Unable to connect to NM"), TaskContinuationOptions.OnlyOnFaulted);
    }

    /// <summary>
    /// Changes the update status.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <param name="updateStatusType">Type of the entity.</param>
    /// <param name="sendRefreshToClient"></param>
    public static void ChangeUpdateStatus(IEnumerable<Controller> controllers, UpdateStatusType updateStatusType, bool sendRefreshToClient = true)
    {
        // The status is written onto the caller's objects first, so each clone carries it. The
        // clones are marked modified and persisted, while the original objects are the ones passed
        // to the network monitor.
        var entitiesToUpdate = new List<Controller>();
        foreach (var controller in controllers)
        {
            controller.UpdateStatus = (byte)updateStatusType;
            var newEntity = (Controller)controller.Clone();
            newEntity.MarkAsModified();
            entitiesToUpdate.Add(newEntity);
        }

        Repository.UpdateAll(entitiesToUpdate);
        var networkmonitor = NetworkProxy;
        networkmonitor.UpdateControllerDetails(controllers);
        RalnonoServiceLocator.ReleaseProxy(networkmonitor);

        // The database and the network monitor are updated whatever this flag says; it only
        // decides whether the clients are told.
        if (!sendRefreshToClient)
        {
            return;
        }

        WebServiceHelper.SendUpdateToAllClients(entitiesToUpdate, RefreshElementType.Update);
    }

    /// <summary>
    /// Display a task in the Task manager, not linked to any action.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <param name="entities">The entities.</param>
    public static void DisplayTaskForNotAvailableEntities(ActionTaskType type, IEnumerable<IEntityWithNameAndUID> entities)
    {
        // Every call creates a fresh task UID and one detail unit per entity, each marked Invalid.
        var taskUID = Guid.NewGuid();
        TaskDetailInfo info = new TaskDetailInfo();
        info.Info = new List<TaskDetailInfoUnit>();
        foreach (var e in entities)
        {
            info.Info.Add(new TaskDetailInfoUnit
            {
                Name = e.Name,
                ProgressType = SystemTaskProgressType.Invalid,
                TaskType = type,
                UID = e.UID
            });
        }

        // The task is created directly at the CompleteFailure step with the ErrorTask message, so
        // it shows as failed in the task manager without any job being run.
        ActionTaskManager.SendNewAction(taskUID, entities.ToList(), type, ActionTypeStep.CompleteFailure, SystemTaskProgressType.Invalid, ErrorTask, null, info, null);
    }

    /// <summary>
    /// Freezes the entire networks.
    /// </summary>
    /// <param name="networks">The networks.</param>
    /// <param name="freeze">if set to <c>true</c> [freeze].</param>
    /// <param name="type">The type.</param>
    public static void FreezeEntireNetworks(IEnumerable<Network> networks, bool freeze = true, UpdateStatusType type = UpdateStatusType.Frozen, string userName = "")
    {
        // Count() enumerates networks once just for the log, and the branches below enumerate it
        // again.
        _logger.InfoFormat("Entering FreezeEntireNetworks({0}, freeze={1}, type={2}", networks.Count(), freeze, type);

        // The freeze path hands the networks to PrepareEntitiesAndUpdateGui under a new UID and
        // returns; it does not touch their controllers here.
        if (freeze)
        {
            var uid = Guid.NewGuid();
            UpdateEntityManager.PrepareEntitiesAndUpdateGui(uid, networks, type, userName, true, false);
            return;
        }

        // The unfreeze path reports the end of the action for the networks, then for all
        // controllers stored under those networks; the second report is skipped when there are
        // none.
        var networkUIDs = networks.Select(p => p.UID).ToList();
        var userControllersList = Repository.Query(p => networkUIDs.Contains(p.NetworkUID)).Select(p => p.UID).ToList();
        UpdateEntityManager.ReportEndOfAction(networkUIDs, AssemblyNameHelper.Network, userName, type);
        if (userControllersList.Any())
        {
            UpdateEntityManager.ReportEndOfAction(userControllersList, AssemblyNameHelper.Controller, userName, type);
        }
    }

    /// <summary>
    /// Sends a batch of full initialization command to the provided controllers.
    /// </summary>
    /// <param name="controllers">The controllers (need completion: reader number, formats).</param>
    /// <param name="clearCardholderTable">if set to <c>true</c> [clear cardholder table].</param>
    /// <returns>a ServiceResult</returns>
    public static ServiceResponse FullInitializeControllers(IEnumerable<Controller> controllers, bool clearCardholderTable, FullInitTaskType fullInitTaskType, string workstationName, out Guid jobUID)
    {
        // Every non-throwing branch of the switch below assigns this, so it is defined after the
        // switch.
        ActionTaskType actionType;

        var response = new ServiceResponse();
        var taskUID = Guid.NewGuid();
        // The job UID reaches the caller through the out parameter even when the method returns
        // early because changes are not allowed.
        jobUID = Guid.NewGuid();

        WebServiceHelper.PrepareServiceResponse(response, controllers, "_0_Initialization", "_0_ControllerInitializations");
        // Auto and FinalizeAfterHwdFwdOperation skip the permission check; for other types, a
        // refusal returns the response holding the check's errors before any task is created.
        if (fullInitTaskType != FullInitTaskType.Auto && fullInitTaskType != FullInitTaskType.FinalizeAfterHwdFwdOperation)
        {
            var canApply = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllers, response, true);
            if (canApply == false)
            {
                return response;
            }
        }

        // For example, FromUser and FromSupervision both map to Init, and Auto maps to
        // AutoSitePolling; any other value throws before anything is sent.
        switch (fullInitTaskType)
        {
            case FullInitTaskType.FromUser:
            case FullInitTaskType.FromSupervision:
                actionType = ActionTaskType.Init;
                break;
            case FullInitTaskType.Auto:
                actionType = ActionTaskType.AutoSitePolling;
                break;
            case FullInitTaskType.FinalizeAfterHwdFwdOperation:
                actionType = ActionTaskType.FinalizeHardwareFirmwareUpdate;
                break;
            default: throw new ArgumentOutOfRangeException(nameof(fullInitTaskType));
        }

        //We do not initiate the inactive controllers. Only active Controllers should be sent to the NM.
        var activeControllers = controllers.Where(c => c.IsActive()).ToArray();
        // Resets TaskStatus to Ok on the in-memory active controllers only; the inactive ones keep
        // theirs.
        activeControllers.ForEach(p => p.TaskStatus = (byte)ControllerTaskStatus.Ok);
        // Except compares against the same instances just filtered, so this yields exactly the
        // inactive controllers.
        var badControllers = controllers.Except(activeControllers).ToArray();

        // With no active controllers, no task, subscription or job is created, and only the
        // inactive branch below can act.
        if (activeControllers.Any()) // there are some controllers to trigger
        {
            //Need to freeze networks
            //========================
            if (fullInitTaskType == FullInitTaskType.Auto)
            {
                // Only auto site polling freezes controllers here; InitializeControllers freezes
                // each controller before calling this method with FromUser.
                var freezableController = activeControllers.ToList();
                UpdateEntityManager.PrepareEntitiesAndUpdateGui(taskUID, freezableController,
                    UpdateStatusType.Initializing, string.Empty, false, false);
            }

            // An empty user UID is passed on as a null user string, both here and later in
            // CompleteFullInitialize.
            var userTask = ServiceDataReader.GetUserUidStringIfExists();

            // Create the list of Pre Task
            ActionTaskManager.SendNewAction(taskUID, activeControllers, actionType, ActionTypeStep.PrepareForCreation,
                SystemTaskProgressType.Default, string.Empty, null, null, userTask == Guid.Empty ? null : userTask.ToString());

            // Add it to the list of wait
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, jobUID, string.Empty, null);

            // The job registration and this subscription are set up before ProcessJob sends the
            // job, so a completion fired for this task UID reaches CompleteFullInitialize. The
            // filter drops completions that belong to other tasks.
            var disposable = _completeTaskTrigger.Where(p =>
                    (p.Data as CompleteTaskTriggerData).TaskUID == taskUID).Subscribe(d =>
                CompleteFullInitialize(activeControllers, actionType, clearCardholderTable, d.Data as CompleteTaskTriggerData, workstationName, userTask));

            //set detail info for client display purpose
            var info = new TaskDetailInfo();
            // Detail info and the job list are built from the active controllers only.
            activeControllers.ForEach(p => info.Info.Add(new TaskDetailInfoUnit(actionType, p)));
            // Registers the per-controller detail units under the task UID, so the client can show
            // each controller's progress.
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.SetDetailInfoForTask(taskUID, info);

            // FromSupervision does not clear memory first but uses the FullFlash memory type;
            // every other type clears first with the Normal memory type.
            var clearControllerMemoryFirst = fullInitTaskType != FullInitTaskType.FromSupervision;
            var fullFormat = fullInitTaskType == FullInitTaskType.FromSupervision;

            // Register a subscription to stop this 
            _disposables.Add(taskUID, disposable);

            // The job carries only the active controllers, and it always asks for the init command
            // after any clearing.
            var job = new FullInitJob
            {
                Controllers = activeControllers.ToList(),
                JobUID = jobUID,
                ClearControllerFirst = clearControllerMemoryFirst,
                MemType = fullFormat ? ClearMemoryType.FullFlash : ClearMemoryType.Normal,
                SendInitCommand = true,
                ClearCardholderTable = clearCardholderTable
            };

            // send the init to the Controllers
            WebServiceHelper.ProcessJob(taskUID, job, activeControllers, actionType, null);
        }

        // Manage NOT Available Controllers
        if (badControllers.Any())
        {
            // The flag is true for Init (user or supervision), so those inactive controllers are
            // released with a full init left pending; the auto and finalize paths release them
            // without it.
            var setIsInitializingToZero = actionType == ActionTaskType.Init || actionType == ActionTaskType.InitAfterAnUpdate;
            ReleaseControllersAndNetworksAfterInitialize(badControllers, setIsInitializingToZero, clearCardholderTable);

            // The inactive controllers appear as a separate failed task, apart from the task UID
            // used for the active ones.
            DisplayTaskForNotAvailableEntities(actionType, badControllers);
            _logger.DebugFormat("Not all the Controllers were sent to the NM [{0}/{1}]", activeControllers.Count(), controllers.Count());
        }

        return response;
    }

    /// <summary>
    /// Returns the UIDs whose stored status is Online or OnlineUnauthorized; UIDs with no matching
    /// controller are dropped.
    /// </summary>
    public static List<Guid> GetActiveControllers(IEnumerable<Guid> uids)
    {
        var activeControllers = Repository.Query(p => uids.Contains(p.UID) && (p.Status == (byte)ControllerStatus.Online || p.Status == (byte)ControllerStatus.OnlineUnauthorized)).Select(p => p.UID).ToList();
        return activeControllers;
    }

    /// <summary>
    /// Gets the available controllers.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <param name="type">Type of the entity.</param>
    /// <returns>List&lt;Controllers&gt;.</returns>
    public static List<Controller> GetAvailableControllersManageNotAvailable(IEnumerable<Controller> controllers, ActionTaskType type)
    {
        // First stage: inactive controllers go into a failed task marked ProductionNotAvailable;
        // the task is created only when there is at least one.
        var controllersToRemove = controllers.Where(p => !p.IsActive()).ToList();
        if (controllersToRemove.Any())
        {
            var taskUid = Guid.NewGuid();
            ActionTaskManager.SendNewAction(taskUid, controllersToRemove, type, ActionTypeStep.CompleteFailure,
                SystemTaskProgressType.ProductionNotAvailable, ErrorTask, null);
        }

        var twoLists = controllers.Except(controllersToRemove);
        // Second stage: active but disconnected controllers go into a failed task marked
        // ManualOperationNeeded; for example, 5 controllers with 1 inactive and 2 disconnected
        // give two failed tasks and return 2.
        var notConnectedControllersToRemove = twoLists.Where(p => !p.IsConnected).ToList();
        if (notConnectedControllersToRemove.Any())
        {
            var taskUid = Guid.NewGuid();
            ActionTaskManager.SendNewAction(taskUid, notConnectedControllersToRemove, type, ActionTypeStep.CompleteFailure,
                SystemTaskProgressType.ManualOperationNeeded, "EntitiesManagement_GXConTask", null);
        }

        // twoLists is a deferred Except chain, so it is evaluated only by the ToList that returns
        // the remaining controllers.
        twoLists = twoLists.Except(notConnectedControllersToRemove);
        return twoLists.ToList();
    }

    /// <summary>
    /// Gets the available controllers.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <param name="type">Type of the entity.</param>
    /// <returns>List&lt;Controllers&gt;.</returns>
    public static List<Controller> GetAvailableControllersSendPendingToOthers(IEnumerable<Controller> controllers, ActionTaskType type, Pendings pendings)
    {
        // Same two-stage split as GetAvailableControllersManageNotAvailable, with one failed task
        // per non-empty group and the connected active controllers returned.
        var controllersToRemove = controllers.Where(p => !p.IsActive()).ToList();
        if (controllersToRemove.Any())
        {
            var taskUid = Guid.NewGuid();
            ActionTaskManager.SendNewAction(taskUid, controllersToRemove, type, ActionTypeStep.CompleteFailure,
                SystemTaskProgressType.ProductionNotAvailable, ErrorTask, null);
        }

        var twoLists = controllers.Except(controllersToRemove);
        var notConnectedControllersToRemove = twoLists.Where(p => !p.IsConnected).ToList();
        if (notConnectedControllersToRemove.Any())
        {
            var taskUid = Guid.NewGuid();
            ActionTaskManager.SendNewAction(taskUid, notConnectedControllersToRemove, type, ActionTypeStep.CompleteFailure,
                SystemTaskProgressType.ManualOperationNeeded, "EntitiesManagement_GXConTask", null);
        }

        twoLists = twoLists.Except(notConnectedControllersToRemove);
        return twoLists.ToList();
    }

    /// <summary>
    /// Gets the controller from UI ds.
    /// </summary>
    /// <param name="uids">The uids.</param>
    /// <returns>IEnumerable&lt;Controller&gt;.</returns>
    public static IEnumerable<Controller> GetControllerFromUIDs(IEnumerable<Guid> uids)
    {
        // Issues one query per UID, keeping the input order. A missing controller is logged and
        // skipped, so the result can be shorter than the input, and a repeated UID yields the
        // controller twice.
        var result = new List<Controller>();
        foreach (var controllerUID in uids)
        {
            var controller = Repository.Query(c => c.UID == controllerUID).FirstOrDefault();
            if (controller != null)
            {
                result.Add(controller);
            }
            else
            {
                _logger.ErrorFormat("UNABLE TO FIND CONTROLLER [{0}]", controllerUID);
            }
        }

        return result;
    }

    /// <summary>
    /// Decodes characters at fixed positions of the hardware version. The controllerType out
    /// parameter gets a display label, and the return value is the supported enum. A result is
    /// first chosen from the first two characters, then refined by the characters at positions 3, 4
    /// and 12. For example, board "09" with '1' at position 4 gives MEGA, then MEGAB.
    /// </summary>
    public static ControllerType GetControllerTypeFromHardwareVersion(string hardwareVersion, string controllerName, out string controllerType, out bool hasExtension64)
    {
        controllerType = "Unknown";
        var supportedControllerType = ControllerType.Unknown;
        hasExtension64 = false;

        // Strings shorter than 10 characters return Unknown, with the label "Unknown" and no
        // extension.
        if (hardwareVersion.Length < 10)
        {
            _logger.WarnFormat("ILLEGAL HARDWARE VERSION [{1}] -{0}", hardwareVersion, controllerName);
            return supportedControllerType;
        }

        _logger.InfoFormat("GetControllerTypeFromHardwareVersion [{1}] -{0}", hardwareVersion, controllerName);
        // This flag is set for boards "01" and "03", and when position 3 confirms the NTL label.
        // At the end it forces the result to Unknown, although the label keeps its value.
        bool galaxyControllerHasBeenFound = false;
        // Positions used: 0–1 board ID, 3 board type, 4 reader field, and 12 second authentication
        // field; the others are read here as single characters as well.
        var controllerBoardID = hardwareVersion.Substring(0, 2);
        var controllerBoardType = hardwareVersion.Substring(3, 1);
        var nbReader = hardwareVersion.Substring(4, 1);
        var revision = hardwareVersion.Substring(6, 1);
        var readerType = hardwareVersion.Substring(7, 1);
        var authentication = hardwareVersion.Substring(9, 1);
        var supportedAccessCards = hardwareVersion.Substring(10, 1);
        var authentication2 = hardwareVersion.Substring(12, 1);

        #region Controller Selection

        // Board IDs not listed leave the result Unknown with the label "Unknown", apart from the
        // later suffix checks.
        switch (controllerBoardID)
        {
            case "01":
                controllerType = "NSL";
                galaxyControllerHasBeenFound = true;
                break;

            case "02":
                controllerType = "TPL - rev B,C,D";
                supportedControllerType = ControllerType.TPL;
                break;

            case "03":
                controllerType = "NTL";
                galaxyControllerHasBeenFound = true;
                break;

            case "04":
                controllerType = "DS216";
                supportedControllerType = ControllerType.DS216;
                break;

            case "05":
                supportedControllerType = ControllerType.TPL;
                controllerType = "TPL D1";
                break;

            case "06":
                controllerType = "TPL D1 + Ext.84";
                supportedControllerType = ControllerType.TPL;
                hasExtension64 = true;
                break;

            case "07":
                controllerType = "DS216 + Ext.84";
                supportedControllerType = ControllerType.DS216;
                hasExtension64 = true;
                break;

            case "08":
            case "48":


                // Boards "08" and "48": '0' at position 12 with '6' at position 4 gives
                // OPENMINIILC; '0' alone gives OPENMINII; otherwise OPEN, which becomes
                // OPENMINIIHLC when position 4 is '6'.
                if (authentication2 == "0" && nbReader == "6")
                {
                    controllerType = "OPEN_1D_LC";
                    supportedControllerType = ControllerType.OPENMINIILC;
                }
                else if (authentication2 == "0")
                {
                    controllerType = "OPEN_1D";
                    supportedControllerType = ControllerType.OPENMINII;
                }
                else
                {
                    controllerType = "OPEN + Rev.B2";
                    supportedControllerType = ControllerType.OPEN;
                    if (nbReader == "6")
                    {
                        controllerType = "OPEN_2D_LC";
                        supportedControllerType = ControllerType.OPENMINIIHLC;
                    }

                }
                break;

            case "09":
                controllerType = "MEGA";
                supportedControllerType = ControllerType.MEGA;
                break;

            case "0A":
                controllerType = "MEGA + Ext.84";
                supportedControllerType = ControllerType.MEGA;
                hasExtension64 = true;
                break;

            case "0B":
                controllerType = "JET";
                supportedControllerType = ControllerType.JET;
                break;

            case "0C":
                controllerType = "JET + Ext.84";
                supportedControllerType = ControllerType.JET;
                hasExtension64 = true;
                break;

            case "0E":
                controllerType = "TPLDR";
                supportedControllerType = ControllerType.TPLDR;
                break;

            case "0F":
                controllerType = "TPLDR + Ext.84";
                supportedControllerType = ControllerType.TPLDR;
                hasExtension64 = true;
                break;

            case "10":
                controllerType = "SMART";
                supportedControllerType = ControllerType.SMART;
                break;

            case "11":
                // For board "11", board type '9' is tested first and wins; otherwise the same
                // decision as the "08" family applies, with its OPENMINI2 and OPEN2 types.
                if (controllerBoardType == "9")
                {
                    supportedControllerType = ControllerType.FLASH;
                    controllerType = "FLASH";
                }
                else if (authentication2 == "0" && nbReader == "6")
                {
                    controllerType = "OPEN_1D_LC";
                    supportedControllerType = ControllerType.OPENMINI2LC;
                }
                else if (authentication2 == "0")
                {
                    controllerType = "OPEN_1D";
                    supportedControllerType = ControllerType.OPENMINI2;
                }
                else
                {
                    controllerType = "OPEN + Rev.B4";
                    supportedControllerType = ControllerType.OPEN2;
                    if (nbReader == "6")
                    {
                        controllerType = "OPEN_2D_LC";
                        supportedControllerType = ControllerType.OPENMINI2HLC;
                    }

                }
                break;
        }
        #endregion Controller Selection

        #region Control controller type with suffix

        // Position 3 is only a consistency check: '3' confirms an NTL label and sets the galaxy
        // flag, while any other label just logs a warning and leaves the result as it is.
        if (controllerBoardType == "3")
        {
            if (controllerType != "NTL")
            {
                _logger.Warn("Incompatible string between code TT and Code-A (NTL)");
            }
            else
            {
                controllerType = "NTL";
                galaxyControllerHasBeenFound = true;
            }
        }
        else if (controllerBoardType == "4")
        {
            // With board type '4', only a warning is logged, unless the label is JET or the type
            // belongs to the TPL/TPLDR family; the result is not changed.
            if (controllerType != "JET" && controllerType != "JET + Ext.84" && supportedControllerType != ControllerType.TPL && supportedControllerType != ControllerType.TPLDR && supportedControllerType != ControllerType.TPLB && supportedControllerType != ControllerType.TPLDRB)
            {
                _logger.Warn("Incompatible string between code TT and Code-A (TPL/JET) [" + controllerName + "] ");
            }
        }

        #endregion Control controller type with suffix

        // Among non-galaxy results, only MEGA is changed when position 4 is '1', becoming MEGAB.
        if (nbReader == "1" && !galaxyControllerHasBeenFound)
        {
            switch (supportedControllerType)
            {
                case ControllerType.MEGA:
                    supportedControllerType = ControllerType.MEGAB;
                    break;
            }
        }

        // With '4' at position 12, TPL, MEGA, TPLDR and JET move to their B types, and types that
        // are already B stay. OPEN, DS216, SMART and OPEN2 log a warning but keep their type, and
        // any other type is untouched.
        if (authentication2 == "4")
        {
            switch (supportedControllerType)
            {
                case ControllerType.TPL:
                    supportedControllerType = ControllerType.TPLB;
                    break;

                case ControllerType.TPLB:
                case ControllerType.MEGAB:
                case ControllerType.TPLDRB:
                    break;

                case ControllerType.MEGA:
                    supportedControllerType = ControllerType.MEGAB;
                    break;

                case ControllerType.TPLDR:
                    supportedControllerType = ControllerType.TPLDRB;
                    break;

                case ControllerType.JET:
                    supportedControllerType = ControllerType.JETB;
                    break;

                case ControllerType.OPEN:
                case ControllerType.DS216:
                case ControllerType.SMART:
                case ControllerType.OPEN2:
                    _logger.Warn($"Illegal combination (4 doors) for this controller ({supportedControllerType}) [{controllerName}]");
                    break;

            }
        }

        // Galaxy boards end as Unknown whatever was decoded, so WarnIfWrongControllerTypeIfNeeded
        // compares their stored type against Unknown.
        if (galaxyControllerHasBeenFound)
        {
            _logger.Warn($"NOT SUPPORTED INFORMATION [{controllerName}]- {controllerType}");
            supportedControllerType = ControllerType.Unknown;
        }

        return supportedControllerType;
    }

    /// <summary>
    /// Gets the manufacturing date from firmware.
    /// </summary>
    /// <param name="firmware">The firmware.</param>
    /// <returns>DateTime.</returns>
    public static DateTime GetDateFromFirmware(string firmware)
    {
        // Null, empty or shorter-than-8 strings return the default date without trying to parse.
        if (String.IsNullOrEmpty(firmware) || firmware.Length < 8)
        {
            return Collective.Constants.UnknownFirwmareDefaultDate;
        }

        // Only the first 8 characters are parsed, as two-digit day, month and year separated by
        // slashes. A string that does not match is logged, and the same default date is returned.
        var date = firmware.Substring(0, 8);
        try
        {
            // In .NET custom formats "MM" is the month; "mm" would mean minutes.
            var dt = DateTime.ParseExact(date, "dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture);
            return dt;
        }
        catch (Exception exc)
        {
            _logger.Error("Incorrect Date in Firware", exc);
            return Collective.Constants.UnknownFirwmareDefaultDate;
        }
    }

    /// <summary>
    /// Gets the networks from controllers.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <returns>IEnumerable&lt;Network&gt;.</returns>
    public static IEnumerable<Network> GetNetworksFromControllers(IEnumerable<Controller> controllers)
    {
        // Runs one repository query per controller. A network is added only when the list does not
        // already contain it by Network equality; a missing network gives null, which is added
        // once.
        var result = new List<Network>();
        using (var rep = RepositoryFactory.CreateNetworkRepository())
        {
            foreach (var controller in controllers)
            {
                var network = rep.Query(n => n.UID == controller.NetworkUID).FirstOrDefault();
                if (!result.Contains(network))
                {
                    result.Add(network);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Gets the types for existing controllers.
    /// </summary>
    /// <returns>IEnumerable&lt;System.Int32&gt;.</returns>
    public static IEnumerable<ControllerType> GetTypesForExistingControllers()
    {
        // Returns each stored controller type once, cast to the enum; this reflects the whole
        // repository, not a subset.
        var typesToRemove = Repository.Query(p => true).Select(q => q.Type).Distinct();
        var result = typesToRemove.Select(t => (ControllerType)t);
        return result.ToList();
    }

    /// <summary>
    /// Initializes the controllers.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <returns>ServiceResult.</returns>
    public static ServiceResponse InitializeControllers(IEnumerable<Controller> controllers, string userName, bool clearCardholderTable, bool forceInit = false)
    {
        var response = new ServiceResponse();
        // The input is materialised once, so the check, the filter and the counts below do not
        // re-enumerate the caller's sequence.
        var controllerList = controllers as IList<Controller> ?? controllers.ToList();
        WebServiceHelper.PrepareServiceResponse(response, controllerList, "_0_Initialization", "_0_ControllerInitializations");

        // If changes are not allowed for any of them, nothing is frozen or sent, and the response
        // carries the errors.
        var canApply = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllerList, response, true);
        if (canApply == false)
        {
            return response;
        }

        IEnumerable<IEntityWithUpdateStatus> allControllers;
        // forceInit keeps every controller, while the normal path lets FilterNotReadyEntities drop
        // those it considers not ready.
        if (forceInit)
        {
            allControllers = controllerList.Cast<IEntityWithUpdateStatus>().ToList();
        }
        else
        {
            allControllers = UpdateEntityManager.FilterNotReadyEntities(controllerList).ToList();
        }

        var allControllerList = allControllers.Cast<Controller>().ToList();
        _logger.InfoFormat("INITIALIZE {0}/{1} Controllers", allControllers.Count(), controllerList.Count());
        if (allControllers.Any())
        {
            // Hardware and firmware are checked once for the whole filtered list, before any
            // controller is frozen.
            HardwareFirmwareHelper.CheckAndUpdateHardwareAndFirmwareIfNeeded(allControllerList, false);
            // Each controller gets its own freeze task UID and its own FullInitializeControllers
            // call, which creates another task UID and job. Each call runs the permission check
            // again, and its response is merged into the total with +=.
            foreach (var controller in allControllers)
            {
                var taskUID = Guid.NewGuid();
                //We need to freeze the Controllers and the Networks of these Controllers 
                //=======================================================================
                UpdateEntityManager.PrepareEntitiesAndUpdateGui(taskUID, new List<IEntityWithUpdateStatus> { controller }, UpdateStatusType.Initializing, string.Empty, false, false);
                response +=  FullInitializeControllers(new List<Controller>{controller as Controller}, clearCardholderTable, FullInitTaskType.FromUser, userName, out var jobUID);
            }
        }

        return response;
    }

    public static void ManageForbiddenEnitites(IList<Controller> forbidden, ServiceResponse response,
    string messageForOneEntity, string messageForMultiple)
    {
        // Builds a single ErrorData for all forbidden controllers, with the first one as sender;
        // an empty list adds nothing.
        if (forbidden.Any())
        {
            var senderUID = forbidden.First().UID;
            var message = string.Empty;
            var listOfForbiddenControllersName = forbidden.First().Name;

            if (forbidden.Count == 1)
            {
                message = messageForOneEntity;
            }
            else
            {
                message = messageForMultiple;
                // Names are joined with ", " after the first, so controllers A, B and C give "A,
                // B, C"; entries sharing the first UID are skipped.
                foreach (Controller c in forbidden.Where(p => p.UID != senderUID))
                {
                    listOfForbiddenControllersName = listOfForbiddenControllersName + ", " + c.Name;
                }
            }

            response.Add(
            new ErrorData
            {
                SenderUid = senderUID,
                SenderType = AssemblyNameHelper.Controller,
                Message = message,
                ErrorParams = new[] { listOfForbiddenControllersName }
            });
        }
    }

    /// <summary>
    /// Manage the case when one controller is in Not Available Mode.
    /// Display a message in One Task and send a message of failure
    /// </summary>
    /// <param name="controllers">The list Controller that needs to be synchronize/stop.</param>
    /// <param name="response">The service response.</param>
    /// <param name="messageForOneEntity">The Message For One Entity.</param>
    /// <param name="messageForMultiple">The message for multiple.</param>
    /// <returns>The available controllers that are not forbidden.</returns>
    public static IList<Controller> ManageNotAvailableControllers(IEnumerable<Controller> controllers, ActionTaskType type, bool withPendings, ServiceResponse response, string messageForOneEntity, string messageForMultiple, Pendings pendings = Pendings.None)
    {
        // Available controllers are first chosen by one of two helpers, each of which reports
        // inactive and disconnected controllers as failed tasks. The remaining controllers are
        // then split by UpdateStatus.
        var notForbidden = new List<Controller>();
        List<Controller> active;
        if (!withPendings)
        {
            active = GetAvailableControllersManageNotAvailable(controllers, type);
        }
        else //For now only usefull for the Sync operation
        {
            active = GetAvailableControllersSendPendingToOthers(controllers, type, pendings);
        }

        //We should not treat forbidden Controllers
        if (!active.Any())
        {
            // When nothing is available, an empty list returns without adding anything to the
            // response.
            return notForbidden;
        }

        // Any non-zero UpdateStatus counts as forbidden, and those controllers are reported in the
        // response; only the ones with status 0 are returned.
        var forbidden = active.Where(p => p.UpdateStatus != 0).ToList();
        notForbidden = active.Except(forbidden).ToList();
        if (forbidden.Any())
        {
            ManageForbiddenEnitites(forbidden, response, messageForOneEntity, messageForMultiple);
        }

        return notForbidden;
    }

    /// <summary>
    /// Sends the refresh to controllers of entities.
    /// </summary>
    /// <param name="entities">The entities.</param>
    /// <param name="wcfWorkstationName">Name of the WCF workstation.</param>
    public static void SendRefreshToControllersOfEntities(IEnumerable<IEntityWithControllerUID> entities, string wcfWorkstationName = "")
    {
        // Entities sharing a controller produce one UID, and no refresh is sent when the list is
        // empty.
        List<Guid> controllerUIDs = entities.Select(p => p.ControllerUID).Distinct().ToList();

        if (controllerUIDs.Any())
        {
            WebServiceHelper.SendRefreshEntities(controllerUIDs, typeof(Controller), RefreshElementType.Update, wcfWorkstationName);
        }
    }

    /// <summary>
    /// Sets the field to pending.
    /// </summary>
    /// <param name="controllerUIDs">The controller UI ds.</param>
    /// <param name="pendings">The pendings.</param>
    public static void MarkControllersAsPending(IEnumerable<Guid> controllerUIDs, Pendings pendings)
    {
        // Controllers are reloaded from the repository by UID, so the flags go onto fresh entities
        // and UIDs not found are skipped.
        var controllers = GetControllerFromUIDs(controllerUIDs);

        foreach (var controller in controllers)
        {
            controller.AddPendingFlag(pendings, false);
            // Only unchanged entities are marked modified; entities that AddPendingFlag already
            // put in another state keep it before UpdateAll persists them all.
            if (controller.ChangeTracker.State == ObjectState.Unchanged)
            {
                controller.MarkAsModified();
            }
        }

        Repository.UpdateAll(controllers);
    }

    /// <summary>
    /// Undoes the freeze.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    public static void UnFreezeControllers(IEnumerable<Controller> controllers, bool setFullInitToPending = false, bool clearCardholderTables = false, ControllerTaskStatus controllerTaskStatus = ControllerTaskStatus.Ok)
    {
        var controllersAsArray = controllers as Controller[] ?? controllers.ToArray();
        foreach (var controller in controllersAsArray)
        {
            controller.UpdateStatus = (byte)UpdateStatusType.Ok;
            // Galaxy controllers never get FullInitRequired set; for the others it takes the
            // setFullInitToPending value.
            controller.FullInitRequired = controller.IsGalaxy ? false : setFullInitToPending;
            controller.TaskStatus = (byte)controllerTaskStatus; // IT Must stay the last update
            if (clearCardholderTables)
            {
                // PendingMessages is overwritten with the ClearCardholderTable value alone, not
                // combined with the flags already set.
                controller.PendingMessages = (int)Pendings.ClearCardholderTable;
            }

            controller.MarkAsModified();
        }

        // The rows are persisted before the network monitor receives the same controller objects.
        Repository.UpdateAll(controllersAsArray);
        var networkMonitor = NetworkProxy;
        networkMonitor.UpdateControllerDetails(controllersAsArray);
        RalnonoServiceLocator.ReleaseProxy(networkMonitor);
    }

    /// <summary>
    /// Update NM.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    [OnBackgroundAspect]
    public static void UpdateControllerDetailsToNM(IEnumerable<Controller> controllers)
    {
        // Resolves a network monitor proxy, passes the controllers and releases the proxy.
        var nmService = NetworkProxy;
        nmService.UpdateControllerDetails(controllers);
        RalnonoServiceLocator.ReleaseProxy(nmService);
    }

    /// <summary>
    /// Updates the network details.
    /// </summary>
    /// <param name="networkUIDs">The network
    /// UI ds.</param>
    [OnBackgroundAspect]
    public static void UpdateNetworkDetails(IEnumerable<Guid> networkUIDs)
    {
        // Same resolve, call and release pattern as UpdateControllerDetailsToNM, for network UIDs.
        var networkMonitor = NetworkProxy;
        networkMonitor.UpdateNetworkDetails(networkUIDs);
        RalnonoServiceLocator.ReleaseProxy(networkMonitor);
    }


    /// <summary>
    /// Sends the controller trigger for children.
    /// </summary>
    /// <param name="controllerUIDs">The controller UI ds.</param>
    public static void SendControllerTriggerForChildren(IEnumerable<Guid> controllerUIDs)
    {
        ControllerStateChangedForChildrenTriggerData data = new ControllerStateChangedForChildrenTriggerData();
        Dictionary<Guid, Tuple<byte, bool>> infosControllers; //<UID,status + isconnected> 

        Dictionary<Guid, ControllerStatusForChild> controllerDic = new Dictionary<Guid, ControllerStatusForChild>();
        using (var repo = RepositoryFactory.CreateControllerRepository())
        {
            // Reads UID, status and IsConnected for each requested controller into a dictionary
            // keyed by UID; UIDs with no row are absent.
            infosControllers = repo.Query(p => controllerUIDs.Contains(p.UID)).Select(q => new Tuple<Guid, byte, bool>(q.UID, q.Status, q.IsConnected))
                .ToDictionary(r => r.Item1, r => new Tuple<byte, bool>(r.Item2, r.Item3));
        }

        //Fill the dictionnary controller and its status
        foreach (KeyValuePair<Guid, Tuple<byte, bool>> infoController in infosControllers)
        {
            var item2 = (ControllerStatus)infoController.Value.Item1;
            ControllerStatusForChild childrenStatus;
            // Status mapping: OfflineNonActivated and Replacement give Deactivated, and Offline
            // gives Offline. Online and OnlineUnauthorized give Online only when connected,
            // otherwise Problem. Any other status throws, so no trigger is fired.
            switch (item2)
            {
                case ControllerStatus.OfflineNonActivated:
                case ControllerStatus.Replacement:
                    childrenStatus = ControllerStatusForChild.Deactivated;
                    break;
                case ControllerStatus.Online:
                case ControllerStatus.OnlineUnauthorized:
                    childrenStatus = infoController.Value.Item2 == false ?
                            ControllerStatusForChild.Problem : ControllerStatusForChild.Online;
                    break;
                case ControllerStatus.Offline:
                    childrenStatus = ControllerStatusForChild.Offline;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            controllerDic.Add(infoController.Key, childrenStatus);
        }

        // The helper indexes this map by each child's controller UID, so a child whose controller
        // is missing from the map makes its indexer throw.
        PrepareTriggerDataForControllerChildren(controllerUIDs, data, controllerDic);

        // Fired once, with all reader, relay, input and group entries in a single payload.
        _controllerStatusTrigger.Fire(new TriggerData { Data = data });
    }

    /// <summary>
    /// Gets the Available controllers.
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <param name="response">The service response.</param>
    /// <returns>List&lt;Controllers&gt;.</returns>
    public static IEnumerable<Controller> GetAvailableControllers(IEnumerable<Controller> controllers, ServiceResponse response)
    {
        // Sorts each controller into one of three buckets; inactivity is tested first, so a
        // controller that is both inactive and disconnected counts only as not activated.
        var result = new List<Controller>();
        var notActivatedControllers = new List<Controller>();
        var disconnectedControllers = new List<Controller>();
        foreach (var c in controllers)
        {
            if (!c.IsActive())
            {
                notActivatedControllers.Add(c);
            }
            else if (!c.IsConnected)
            {
                disconnectedControllers.Add(c);
            }
            else
            {
                result.Add(c);
            }
        }

        // One controller gives the message with its name as the parameter; several give the plural
        // message with their count, for example "3". The error type is Information, with the first
        // controller as sender.
        if (notActivatedControllers.Any())
        {
            var erroMess = "TheController_0_IsNotActivated";
            var first = notActivatedControllers.First();
            var name = first.Name;
            if (notActivatedControllers.Count > 1)
            {
                erroMess = "_0_ControllersAreNotActivated";
                name = notActivatedControllers.Count().ToString();
            }
            // Create validation error 
            response.Add(new ErrorData
            {
                SenderType = AssemblyNameHelper.Controller,
                SenderUid = first.UID,
                Message = erroMess,
                ErrorParams = new[] { name },
                ErrorType = ErrorType.Information
            });
        }

        // The disconnected controllers are reported the same way, in a second ErrorData that is
        // independent of the first.
        if (disconnectedControllers.Any())
        {
            var erroMess = "TheController_0_IsNotConnected_";
            var first = disconnectedControllers.First();
            var name = first.Name;
            if (disconnectedControllers.Count > 1)
            {
                erroMess = "_0_ControllersAreNotConnected_";
                name = disconnectedControllers.Count().ToString();
            }
            // Create validation error 
            response.Add(new ErrorData
            {
                SenderType = AssemblyNameHelper.Controller,
                SenderUid = first.UID,
                Message = erroMess,
                ErrorParams = new[] { name },
                ErrorType = ErrorType.Information
            });
        }

        return result;
    }

    /// <summary>
    /// Warns if the type of the Controller D1/D1+Ext84/DR/JET doest not correspond to the hardware version sent by the NM
    /// </summary>
    /// <param name="controllers">The controllers.</param>
    /// <param name="workstationName">Name of the workstation.</param>
    public static IEnumerable<Controller> WarnIfWrongControllerTypeIfNeeded(IEnumerable<Controller> controllers, string workstationName)
    {
        // Galaxy controllers are excluded. Controllers missing hardware or firmware are sent to
        // the hardware and firmware check first, and the loop below then reads HardwareVersion
        // again for the filter.
        var badControllers = new List<Controller>();
        var controllersWithConnection = controllers.Where(p => !p.IsGalaxy)
            .ToList();
        var controllersWithNoHwdSvYet = controllersWithConnection.Where(
                controller => string.IsNullOrEmpty(controller.HardwareVersion) || string.IsNullOrEmpty(controller.FirmwareVersion))
            .ToList();
        HardwareFirmwareHelper.CheckAndUpdateHardwareAndFirmwareIfNeeded(controllersWithNoHwdSvYet);

        // Controllers still without a hardware version are not compared; a decoded type that
        // differs from the stored one marks the controller as bad, and a decoded Unknown counts
        // too.
        foreach (var controller in controllersWithConnection.Where(controller => !String.IsNullOrEmpty(controller.HardwareVersion)))
        {
            var controllerType = ControllerWebServiceHelper.GetControllerTypeFromHardwareVersion(controller.HardwareVersion, controller.Name, out var dummy1, out var hasExtension641);

            if (controllerType != controller.ControllerType)
            {
                badControllers.Add(controller);
            }
        }

        // The message step does nothing when the list is empty, and the bad controllers are
        // returned either way.
        ManageMessageForWrongTypeControllers(workstationName, badControllers);

        return badControllers;
    }

    public static void ManageMessageForWrongTypeControllers(string workstationName, List<Controller> badControllers)
    {
        // The whole notification is skipped when the list is empty.
        if (badControllers.Any())
        {
            var response = new ServiceResponse();
            var first = badControllers.First();

            WebServiceHelper.PrepareServiceResponse(response, badControllers, "ControllerIncorrectType", "ControllerIncorrectType");
            response.SendWorkstationName = workstationName;
            string message;
            string[] param;
            // One controller uses the single message with its name. Several use the plural message
            // with one parameter: the names on separate lines, for example a newline, then A, a
            // newline, then B and a newline.
            if (badControllers.Count == 1)
            {
                message = "TheController_0_HasBeenDetectedWithIncorrectType_PleaseDeleteItAndCreateANewOneInstead_ForNow_ItHasBeenDeactivated_";
                param = new[] { first.Name };
            }
            else
            {
                message =
                    "TheFollowingControllersHaveBeenDetectedWithIncorrectType__0_PleaseDeleteThemAndCreateOthersInstead_ForNowTheyHaveBeenDeactivated_";
                var list = Environment.NewLine;
                foreach (var c in badControllers)
                {
                    list = list + c.Name + Environment.NewLine;
                }

                param = new[] { list };
            }

            response.Add(new ErrorData { Message = message, SenderType = AssemblyNameHelper.Controller, SenderUid = first.UID, ErrorParams = param });
            // Adds each bad UID to the shared static list only once; nothing in this file removes
            // entries from it.
            badControllers.ForEach(q =>
            {
                if (_badControllerUIDs.Contains(q.UID) == false)
                {
                    _badControllerUIDs.Add(q.UID);
                }
            });

            // The related UIDs are the first bad controller's owner site plus its sites, with
            // duplicates removed by Union.
            List<string> relatedGuids = null;
            using (var repository = _repositoryFactory.CreateControllerRepository())
            {
                // First() throws when the first bad controller's row is no longer in the
                // repository, so the trigger below would not fire.
                var controller = repository.Query(p => p.UID == first.UID, Controller.SitesName).First();
                relatedGuids = new List<string>() { controller.OwnerSiteUID.ToString() }.Union(controller.Sites.Select(s => s.UID.ToString()))
                        .ToList();
            }

            _serviceResponseTrigger.Fire(new TriggerData { Data = response, RelatedUIDs = relatedGuids });
        }
    }


    #endregion Public Methods

    #region Private Methods

    /// <summary>
    /// Runs from the completion subscription for its task UID. It publishes the final task, then
    /// either stops on a user abort or splits the controllers by result and releases both groups,
    /// and disposes the subscription.
    /// </summary>
    private static void CompleteFullInitialize(IEnumerable<Controller> controllers, ActionTaskType type, bool clearCardholderTables, CompleteTaskTriggerData completeTaskTriggerData, string workstationName, Guid userUID)
    {
        var controllersToTrigger = controllers as Controller[] ?? controllers.ToArray();

        // we need to send the Task to the Client before any modification
        ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, controllersToTrigger.ToList(), type, ActionTypeStep.CompleteFailure, completeTaskTriggerData.ProgressType, string.Empty, null, completeTaskTriggerData.DetailInfo, userUID == Guid.Empty ? null : userUID.ToString());

        // Kill the subscription at the very beginning
        if (completeTaskTriggerData?.ProgressType == SystemTaskProgressType.AbortedByUser)
        {
            // On a user abort, the subscription is released and the method returns, so no
            // controller or network is released here.
            _disposables.Release(completeTaskTriggerData.TaskUID);
            return;
        }

        var okControllerUIDs = new List<Guid>();
        // A controller counts as done when any result reports Success or CompleteMemoryReset for
        // it. For example, results A: Success, B: CompleteMemoryReset and C: anything else leave A
        // and B completed and C bad.
        foreach (var res in completeTaskTriggerData.Results)
        {
            okControllerUIDs.AddRange(res.ControllerResultStatus.Where(p => p.Value == MessageResultType.Success || p.Value == MessageResultType.CompleteMemoryReset).Select(entry => entry.Key));
        }

        var completedControllers = controllersToTrigger.Where(p => okControllerUIDs.Contains(p.UID)).ToList();
        var badControllers = controllersToTrigger.Except(completedControllers).ToList();

        // Manage  Controllers that are completed
        if (completedControllers.Any()) // release controller if Success
        {
            _logger.InfoFormat("--- {0} controllers completed successfully Full INIT", completedControllers.Count());
            // Completed controllers are released with the defaults: no full init pending, tables
            // kept and task status Ok.
            ReleaseControllersAndNetworksAfterInitialize(completedControllers);
        }

        // The task type is taken from the first detail unit when one exists, and otherwise
        // defaults to Init; it only decides whether connectivity is refreshed below.
        var type2 = ActionTaskType.Init;
        var detailInfo = completeTaskTriggerData.DetailInfo;
        if (detailInfo != null && detailInfo.Info.Any())
        {
            type2 = detailInfo.Info.First().TaskType;
        }

        // Manage Controllers that are in error(s)
        if (badControllers.Any()) // release but change flag FullInitRequired to pending
        {
            _logger.InfoFormat("---  {0} controllers still need to be reinitialized - trying to check connection", badControllers.Count());

            // Failed controllers are released with a full init left pending and task status Fail,
            // and their cardholder tables are cleared when clearCardholderTables is true.
            ReleaseControllersAndNetworksAfterInitialize(badControllers, true, clearCardholderTables, ControllerTaskStatus.Fail);
            _logger.InfoFormat("---  {0} controller(s) seem to be reconnected", badControllers.Count(p => p.IsConnected));
            // The connectivity refresh for failed controllers is skipped during auto site polling.
            if (type2 != ActionTaskType.AutoSitePolling)
            {
                SendRefreshControllerConnectivity(badControllers.Select(p => p.UID));
            }
        }

        //Manage controllers with wrong hardware version
        var service = MefServiceLocator.GetInstance<IControllerWebService>();

        // Rows are reloaded after the release steps, so the wrong-type detection sees the stored
        // state rather than the objects held by the subscription.
        var uids = controllersToTrigger.Select(p => p.UID).ToList();
        var entities = Repository.Query(p => uids.Contains(p.UID)).ToList();
        service.DetectAndDeactivateWrongTypeControllers(entities, workstationName);

        // Disposes the subscription at the end, so later completions for this task UID are not
        // handled again.
        _disposables.Release(completeTaskTriggerData.TaskUID);
    }

    private static void FreezeControllerNetworks(IEnumerable<Controller> controllers, UpdateStatusType status)
    {
        var controllerList = controllers.ToList();
        var networks = GetNetworksFromControllers(controllerList).ToList();
        using (var rep = RepositoryFactory.CreateNetworkRepository())
        {
            foreach (var network in networks.Where(p => p.UpdateStatus == 0))
            {
                network.UpdateStatus = (byte)status;
            }

            rep.UpdateAll(networks);
        }
    }

    private static void ReleaseControllersAndNetworksAfterInitialize(IEnumerable<Controller> controllers, bool setFullInitToPending = false, bool clearCardholderTable = false,
        ControllerTaskStatus controllerTaskStatus = ControllerTaskStatus.Ok)
    {
        // Networks are gathered from the caller's objects before unfreezing. The controllers are
        // reloaded by UID, so the status changes go onto fresh repository entities.
        var networks = GetNetworksFromControllers(controllers);
        var controllersToUnfreeze = GetControllerFromUIDs(controllers.Select(p => p.UID).ToList());
        UnFreezeControllers(controllersToUnfreeze, setFullInitToPending, clearCardholderTable, controllerTaskStatus);
        UnfreezeNetworksIfComplete(networks);
        // Clients get the final refresh at once, using the caller's controller objects.
        WebServiceHelper.SendClientCacheUpdate(controllers, RefreshElementType.FinalRefreshAfterInit);

        // A second client update follows after a 500 ms pause on the thread pool; it is not
        // awaited, so the method returns before it is sent.
        Task.Run(delegate
        {
            Thread.Sleep(500);
            WebServiceHelper.SendClientCacheUpdate(controllers, RefreshElementType.ApplicationStateAndStatus);
        });
    }

    [OnBackgroundAspect]
    private static void SendRefreshControllerConnectivity(IEnumerable<Guid> uids)
    {
        // The refresh goes through the controller web service resolved from MEF instead of calling
        // RefreshControllerConnectivity in this class.
        var connector = MefServiceLocator.GetInstance<IControllerWebService>();
        connector.RefreshControllerConnectivity(uids);
    }

    private static void UnfreezeNetworksIfComplete(IEnumerable<Network> networks)
    {
        var networkToFinish = new List<Network>();
        foreach (var network in networks)
        {
            // Checks whether any controller of the network is not Ok while the network's in-memory
            // status is also not Ok. For example, an initializing network with one controller
            // still initializing stays as it is; once all its controllers are Ok, it is set to Ok
            // and saved.
            var isAuthorized = Repository.Query(p => p.NetworkUID == network.UID && p.UpdateStatus != (byte)UpdateStatusType.Ok && network.UpdateStatus != (byte)UpdateStatusType.Ok).Any();
            if (!isAuthorized)
            {
                network.UpdateStatus = (byte)UpdateStatusType.Ok;
                networkToFinish.Add(network);
            }
        }

        // All networks to finish are written in one UpdateAll, and no repository is opened when
        // there are none.
        if (networkToFinish.Any())
        {
            using (var rep = RepositoryFactory.CreateNetworkRepository())
            {
                rep.UpdateAll(networkToFinish);
            }
        }
    }

    /// <summary>
    /// Fills the four child maps of the trigger data with four repositories, each disposed after
    /// its query. Each child is keyed by its own UID and paired with its controller UID and that
    /// controller's derived status.
    /// </summary>
    private static void PrepareTriggerDataForControllerChildren(IEnumerable<Guid> controllerUIDs, ControllerStateChangedForChildrenTriggerData triggerData, Dictionary<Guid, ControllerStatusForChild> controllerStatusDictionary)
    {
        using (var repository = RepositoryFactory.CreateReaderRepository())
        {
            //Reader
            var readers = repository.Query(p => controllerUIDs.Contains(p.ControllerUID)).Select(q => new Tuple<Guid, Guid>(q.UID, q.ControllerUID)).ToList();

            foreach (var reader in readers)
            {
                // The indexer throws KeyNotFoundException when a reader's controller has no status
                // in the map.
                triggerData.ReaderDictionary.Add(reader.Item1, new Tuple<Guid, ControllerStatusForChild>(reader.Item2, controllerStatusDictionary[reader.Item2]));
            }
        }

        using (var repository = RepositoryFactory.CreateOutputRepository())
        {
            //Relay
            var relays = repository.Query(p => controllerUIDs.Contains(p.ControllerUID)).Select(q => new Tuple<Guid, Guid>(q.UID, q.ControllerUID)).ToList();

            foreach (var relay in relays)
            {
                // Relays come from the output repository and use the same controller-status
                // lookup.
                triggerData.RelayDictionary.Add(relay.Item1, new Tuple<Guid, ControllerStatusForChild>(relay.Item2, controllerStatusDictionary[relay.Item2]));
            }
        }

        using (var repository = RepositoryFactory.CreateInputRepository())
        {
            //Input
            var controllerInputs = repository.Query(p => controllerUIDs.Contains(p.ControllerUID), Input.AlarmStatesName).ToList();

            foreach (var cc in controllerInputs)
            {
                // Inputs are loaded with their alarm states. The total state is computed from the
                // first alarm state, or null when there is none, together with the controller
                // status.
                var status = controllerStatusDictionary[cc.ControllerUID];
                triggerData.InputDictionary.Add(cc.UID, new Tuple<Guid, ControllerStatusForChild, AlarmStateForInput>(cc.ControllerUID, status, cc.GetTotalState(cc.AlarmStates.FirstOrDefault(), status)));
            }
        }

        using (var repository = RepositoryFactory.CreateAlarmZoneRepository())
        {
            //Inputgroup Galaxy
            var galaxyGroups = repository.Query(p => p.GalaxyControllerUID.HasValue && controllerUIDs.Contains(p.GalaxyControllerUID.Value)).Select(q => new Tuple<Guid, Guid>(q.UID, q.GalaxyControllerUID.Value)).ToList();

            // Only alarm zones with a Galaxy controller UID among the requested controllers are
            // included, keyed by zone UID.
            foreach (var group in galaxyGroups)
            {
                triggerData.GxGroupDictionary.Add(group.Item1, new Tuple<Guid, ControllerStatusForChild>(group.Item2, controllerStatusDictionary[group.Item2]));
            }
        }
    }
    #endregion Private Methods
}
