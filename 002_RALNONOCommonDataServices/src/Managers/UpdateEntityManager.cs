/*
 * Tracks the update status of sites, networks and controllers and keeps client screens in step
 * with it. When an action starts, PrepareEntitiesAndUpdateGui stores the new status, pushes
 * changed controllers to the configuration proxy and fires a freeze refresh, optionally cascading
 * from sites to networks to controllers. When a transition trigger arrives, which Init subscribes
 * to, ReportTransitionAction gathers the sender UIDs and ReportEndOfAction sets those entities
 * back to Ready and unfreezes clients. It then rolls upward: a network turns Ready once none of
 * its controllers still hold the finished status, and a site does the same for its networks. The
 * triggers are static fields filled by Init, so Init must run first, and the two roll-ups are
 * serialized by separate static locks.
 */
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Services;
using RALNONO.Common.Interfaces.SystemEvents;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Data.Services.Services;
using PostSharp.Patterns.Model;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using System.Reactive.Linq;

namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>
    /// Every member is static. Each method creates and disposes its own repositories through the
    /// shared factory, so no database context is shared between calls.
    /// </summary>
    public class UpdateEntityManager
    {

        private static readonly ILog _logger = LogManager.GetLogger(typeof(UpdateEntityManager));
        /// <summary>
        /// Held for the whole network roll-up, including its call into the site roll-up, which then
        /// also takes _siteLock. Nothing run under _siteLock takes this lock, so the order is
        /// always network lock first, then site lock.
        /// </summary>
        private static readonly object _networkLock = new object();
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        private static readonly object _siteLock = new object();
        private static ITrigger _refreshClientTrigger;

        /// <summary>
        /// Fired by SendRefreshToGui for every freeze and unfreeze notice. It stays null until Init
        /// assigns it.
        /// </summary>
        private static ITrigger _refreshStateClientTrigger;
        private static ITrigger _systemTrigger;
        private static ITrigger _taskTrigger;
        /// <summary>
        /// Source of end-of-action events; Init routes each of them to ReportTransitionAction.
        /// </summary>
        private static ITrigger _transitionTrigger;

        /// <summary>
        /// Expression-bodied, so GetNMProxy is called again on each access rather than cached here.
        /// </summary>
        private static IConfigurationJobs Proxy => ServicesHelper.GetNMProxy();

        /// <summary>
        /// Builds a new list that keeps only entities whose stored status is Ready, in input order,
        /// and logs each one it drops. Empty input gives an empty list.
        /// </summary>
        public static IEnumerable<IEntityWithUpdateStatus> FilterNotReadyEntities(
            IEnumerable<IEntityWithUpdateStatus> entities)
        {
            var list = new List<IEntityWithUpdateStatus>();

            foreach (var entity in entities)
                if (entity.UpdateStatus == (int) UpdateStatusType.Ready)
                    list.Add(entity);
                else
                    _logger.InfoFormat(
                        "The Entity {0} was filtered because its status was {1}",
                        entity.GetUID().ToString(),
                        entity.UpdateStatus);

            return list;
        }

        /// <summary>
        /// Must run before anything reaches SendRefreshToGui, because that method fires
        /// _refreshStateClientTrigger.
        /// </summary>
        public static void Init()
        {
            _systemTrigger = TriggersCenter.GetTriggerByType(typeof(SystemUpdateTrigger));
            _refreshClientTrigger = TriggersCenter.GetTriggerByType(typeof(RefreshClientTrigger));
            _refreshStateClientTrigger = TriggersCenter.GetTriggerByType(typeof(RefreshStateClientTrigger));
            _taskTrigger = TriggersCenter.GetTriggerByType(typeof(TaskTrigger));
            _transitionTrigger = TriggersCenter.GetTriggerByType(typeof(TransitionStateTrigger));

            _transitionTrigger.Subscribe(o => ReportTransitionAction(o));
        }

        /// <summary>
        /// Far Mere To Update For Action, UpdateGui and flag if was cascade with Level Caller
        /// </summary>
        /// <param name="taskUID">The Task UID To Work With</param>
        /// <param name="entities">The Entities To Update</param>
        /// <param name="action">The update action</param>
        /// <param name="workstationName">The workstation name of the sender</param>
        /// <param name="cascadeWithDescendants">IF This value is FALSE it is from child to Parent, if True from Parent to Children.</param>
        public static void PrepareEntitiesAndUpdateGui(Guid taskUID, IEnumerable<IEntityWithUpdateStatus> entities,
            UpdateStatusType action, string workstationName = "", bool cascadeWithDescendants = false,
            bool withoutTask = false)
        {
            // The sequence is enumerated several times below (Any, First, Cast, and again inside
            // SendRefreshToGui), so a lazy query is re-evaluated each time.
            Contract.Assert(entities != null);

            if (!entities.Any())
            {
                _logger.Info("PrepareEntitiesAndUpdateGui: NO ENTITIES TO UPDATE");
                return;
            }

            // If we start to execute new action , we clean Action Type on Task
            if (action == UpdateStatusType.Loading ||
                action == UpdateStatusType.Disconnected)
                entities.Where(q => q is Controller).Cast<Controller>()
                    .ForEach(p => p.TaskStatus = (int) ActionTaskType.NONE);

            // The branch is chosen from the first entity alone and by exact type. If a batch
            // starts with a Controller and also holds a Network, Cast fails on the mixed item. Any
            // type not listed, subclasses included, reaches the exception at the end.
            var entity = entities.First();
            var typeOfEntity = entity.GetType();

            // Freeze comes from the action, so one value applies to the whole batch: freeze
            // unless the action is Ready. All entities are assumed to share that entity's type.
            var freeze = action != UpdateStatusType.Ready;

            // Controllers ignore withoutTask and cascadeWithDescendants: their status is always
            // persisted, and the recursion stops here. A site cascade runs sites, then networks,
            // then controllers.
            if (typeOfEntity == typeof(Controller))
            {
                var controllersToUpdate = entities.Cast<Controller>().ToList();

                // Sending To UI Controller Action
                UpdateControllersForAction(controllersToUpdate, action);

                // Sending To UI Controllers (They Raises The Existence
                SendRefreshToGui(entities, freeze, workstationName);
            }
            else if (typeOfEntity == typeof(Network) ||
                     typeOfEntity == typeof(TCPNetwork) ||
                     typeOfEntity == typeof(ComNetwork))
            {
                var networksToUpdate = entities.Cast<Network>().ToList();

                // withoutTask skips storing the network status, but clients are still refreshed.
                if (!withoutTask)
                    UpdateNetworksForAction(networksToUpdate, action);

                SendRefreshToGui(entities, freeze, workstationName);

                if (cascadeWithDescendants)
                {
                    // Update All Descenders Only If Controllers List Has count

                    var controllers = networksToUpdate.SelectMany(p => p.Controllers).ToList();
                    // The repository is queried only when none of the networks has loaded
                    // Controllers. If even one network has them, the others are not looked up.
                    if (!controllers.Any())
                        using (var repo = _repositoryFactory.CreateControllerRepository())
                        {
                            foreach (var network in networksToUpdate)
                            {
                                var controllersInNetwork = repo.Query(p => p.NetworkUID == network.UID).ToList();

                                controllers.AddRange(controllersInNetwork);
                            }
                        }

                    // Recursing with an empty list is harmless, because the call logs and returns
                    // at its empty check.
                    PrepareEntitiesAndUpdateGui(taskUID, controllers, action, workstationName, true, withoutTask);
                }
            }
            else if (typeOfEntity == typeof(Site))
            {
                var sitesToUpdate = entities.Cast<Site>().ToList();

                if (!withoutTask)
                    UpdateSitesForAction(sitesToUpdate, action);

                SendRefreshToGui(entities, freeze, workstationName);

                if (cascadeWithDescendants)
                {
                    // Unlike the network branch, only the loaded Networks collections are used. If
                    // they are empty, the recursive call returns at its empty check.
                    var networks =
                        sitesToUpdate.SelectMany(p => p.Networks).ToList();
                    PrepareEntitiesAndUpdateGui(taskUID, networks, action, workstationName, true, withoutTask);
                }
            }
            else
            {
                throw new ApplicationException($"PrepareEntitiesAndUpdateGui Illegal Entity TYPE [{typeOfEntity}]");
            }
        }

        public static void ReportEndOfAction(List<Guid> uids, string entityType, string userName,
            UpdateStatusType oldStatus = UpdateStatusType.Unknown)
        {
            Contract.Assert(uids != null);
            Contract.Assert(uids.Any());

            // Stays Ready only if nothing matches. Otherwise it takes the first entity's stored
            // status before that status is reset, and the roll-up uses it to find parents still in
            // the same state. For example, controllers ending a Loading action look for networks
            // that are still Loading.
            var updateStatus = UpdateStatusType.Ready;

            _logger.DebugFormat("Entering ReportEndOfAction({0}, {1}, {2}", uids.Count, entityType, oldStatus);

            // entityType must equal these assembly-qualified names exactly, as SendRefreshToGui
            // writes them into SenderType.
            if (entityType == AssemblyNameHelper.Controller)
            {
                using (var repo = _repositoryFactory.CreateControllerRepository())
                {
                    var controllers = repo.Query(p => uids.Contains(p.UID)).ToList();

                    // With no matching controllers the method returns without any refresh. The
                    // network and site branches carry on with empty lists instead, and their
                    // refresh and roll-up then do nothing.
                    if (controllers.Any())
                        updateStatus = (UpdateStatusType) controllers[0].UpdateStatus;
                    else
                        return;

                    var controllersChanged = new List<Controller>();

                    // Every matched controller goes back to Ready, whatever its own status was.
                    // Only controllers[0] decides the status used for the roll-up.
                    foreach (var controller in controllers)
                    {
                        controllersChanged.Add(controller);
                        controller.UpdateStatus = (int) UpdateStatusType.Ready;

                        controller.MarkAsModified();
                    }

                    // Only UIDs are passed to the repository. The in-memory objects were reset as
                    // well, so the proxy update and the refresh below carry Ready.
                    repo.UpdateUpdateStatuses(controllersChanged.Select(p => p.UID), UpdateStatusType.Ready);

                    UpdateControllersInNM(controllersChanged);

                    SendRefreshToGui(controllersChanged, false, userName);

                    // This must come after the write above. The network check reads controllers
                    // from the repository, and any controller still holding the old status keeps
                    // its network from turning Ready.
                    TryToUpdateNetworkLevel(controllersChanged, updateStatus, userName);
                }
            }
            else if (entityType == AssemblyNameHelper.Network ||
                     entityType == typeof(TCPNetwork).AssemblyQualifiedName ||
                     entityType == typeof(ComNetwork).AssemblyQualifiedName)
            {
                using (var repo = _repositoryFactory.CreateNetworkRepository())
                {
                    var networks =
                        repo.Query(p => uids.Contains(p.UID)).ToList();

                    var networksChanged = new List<Network>();

                    if (networks.Any())
                        updateStatus = (UpdateStatusType) networks[0].UpdateStatus;

                    foreach (var network in networks)
                    {
                        networksChanged.Add(network);

                        network.UpdateStatus = (int) UpdateStatusType.Ready;
                        network.MarkAsModified();
                    }

                    // Networks are saved in full with UpdateAll, whereas controllers only had
                    // their status column updated.
                    repo.UpdateAll(networksChanged);

                    SendRefreshToGui(networksChanged, false, userName);

                    // Update All RX Devices
                    ControllerWebServiceHelper.UpdateNetworkDetails(networksChanged.Select(p => p.UID));

                    // Networks reported directly skip the network roll-up and go straight to their
                    // sites.
                    TryToUpdateSiteLevel(networksChanged, updateStatus, userName);
                }
            }
            else if (entityType == typeof(Site).AssemblyQualifiedName)
            {
                using (var repo = _repositoryFactory.CreateSiteRepository())
                {
                    var sites = repo.Query(p => uids.Contains(p.UID)).ToList();

                    var sitesChanged = new List<Site>();
                    foreach (var site in sites)
                    {
                        sitesChanged.Add(site);
                        site.UpdateStatus = (int) UpdateStatusType.Ready;
                        site.MarkAsModified();
                    }

                    repo.UpdateAll(sitesChanged);

                    SendRefreshToGui(sitesChanged, false, userName);
                }
            }
            else
            {
                // Unknown types are only logged, whereas PrepareEntitiesAndUpdateGui throws on
                // them.
                _logger.WarnFormat("ReportEndOfAction - unknown type [{0}]!!", entityType);
            }
        }

        /// <summary>
        /// Called from the transition trigger subscription. A bad payload is logged and dropped;
        /// the exceptions are created only to be logged, never thrown.
        /// </summary>
        public static void ReportTransitionAction(object t)

        {
            var triggerData = t as TriggerData;
            _logger.Info("ReportTransitionAction Arrived");

            if (triggerData == null)
            {
                var ae = new ArgumentException("Bad Trigger Parameter");
                _logger.Error(ae);
                return;
            }

            var refreshDataList = triggerData.Data as List<RefreshData>;
            if (refreshDataList == null || !refreshDataList.Any())
            {
                var ae = new ArgumentException("Bad Trigger Data Parameter");
                _logger.Error(ae);
                return;
            }

            // The first item's SenderType and OldStatusType are applied to the whole batch, so a
            // batch is expected to hold a single entity type.
            var refreshData = refreshDataList.First();

            _logger.InfoFormat("Transition Action:Type:{0}, Count:{1} Transition {2}, (old state? {3})",
                refreshData.SenderType,
                refreshDataList.Count(), refreshData.RefreshType,
                refreshData.OldStatusType);

            var uids = new List<Guid>();

            foreach (var data in refreshDataList)
            {
                var uid = data.SenderUid;
                uids.Add(uid);
            }

            // The first excluded client becomes userName and then ExcludeClientsRaw on the
            // refreshes that follow, so that workstation is excluded again. FirstOrDefault gives
            // null when the list is empty.
            ReportEndOfAction(uids, refreshData.SenderType, triggerData.ExcludeClients.FirstOrDefault(),
                refreshData.OldStatusType);
        }

        /// <summary>
        /// Builds one RefreshData per entity with Freeze or UnFreeze, and fires them as a single
        /// TriggerData. ControllerUID is set only for entities that implement
        /// IEntityWithControllerUID; all others get Guid.Empty.
        /// </summary>
        public static void SendRefreshToGui(IEnumerable<IEntity> entities, bool freeze = false, string workstationName = "")
        {
            var triggerData = new TriggerData();

            var refreshList = new List<RefreshData>();

            // The count is logged before the empty check, so the sequence has already been
            // enumerated once by this point.
            _logger.InfoFormat("Getting FREEZE={0} to {1}", freeze, entities.Count());

            var refreshElementType = freeze ? RefreshElementType.Freeze : RefreshElementType.UnFreeze;

            // Nothing is fired for an empty sequence. This check also makes refreshList[0] in the
            // final log safe.
            if (!entities.Any())
                return;

            foreach (var entity in entities)
            {
                var controllerUid = Guid.Empty;

                var controlledEntity = entity as IEntityWithControllerUID;

                if (controlledEntity != null)
                    controllerUid = controlledEntity.ControllerUID;

                var newRefreshData = new RefreshData
                {
                    RefreshType = refreshElementType,
                    SenderUid = entity.GetUID(),
                    SenderType = entity.GetType().AssemblyQualifiedName,
                    ControllerUID = controllerUid,
                    AutomaticRefresh = true
                };
                refreshList.Add(newRefreshData);
            }

            triggerData.Data = refreshList;
            // workstationName is passed on as ExcludeClientsRaw; the default empty string names no
            // client.
            triggerData.ExcludeClientsRaw = workstationName;

            _refreshStateClientTrigger.Fire(triggerData);

            _logger.DebugFormat("Sending Refresh Client Trigger with {0} data of type {1}", refreshList.Count(),
                refreshList[0].SenderType);
        }

        /// <summary>
        /// Only controllers whose status differs from action are changed, and their TaskStatus is
        /// reset as well. If none differ, there is no write and no proxy call. The status goes
        /// through a byte cast, so the enum values must stay within 0–255.
        /// </summary>
        public static void UpdateControllersForAction(IEnumerable<Controller> controllers, UpdateStatusType action)
        {
            using (var repo = _repositoryFactory.CreateControllerRepository())
            {
                var list = new List<Controller>();
                foreach (var controller in controllers)
                {
                    if (controller.UpdateStatus != (int) action)
                    {
                        controller.UpdateStatus = (byte) action;
                        controller.TaskStatus = (int) ActionTaskType.NONE;
                        controller.MarkAsModified();
                        list.Add(controller);
                    }
                }

                if (!list.Any()) return;
                repo.UpdateAllControllerStatuses(list);

                var uids = list.Select(p => p.UID).ToList();

                // Rereads the saved controllers so the proxy gets their stored state rather than
                // the caller's objects.
                list = repo.Query(p => uids.Contains(p.UID)).ToList();
                UpdateControllersInNM(list);
            }
        }

        /// <summary>
        /// Follows the same pattern as the controller version, but without the TaskStatus reset or
        /// the proxy push. Networks that already hold the status are not written again.
        /// </summary>
        public static void UpdateNetworksForAction(IEnumerable<Network> networks, UpdateStatusType action)
        {
            using (var repo = _repositoryFactory.CreateNetworkRepository())
            {
                var list = new List<Network>();
                foreach (var network in networks)
                    if (network.UpdateStatus != (int) action)
                    {
                        network.UpdateStatus = (byte) action;
                        network.MarkAsModified();
                        list.Add(network);
                    }

                if (list.Any()) repo.UpdateAll(list, false);
            }
        }

        /// <summary>
        /// Same as the network version, applied to sites.
        /// </summary>
        public static void UpdateSitesForAction(IEnumerable<Site> sites, UpdateStatusType action)
        {
            using (var repo = _repositoryFactory.CreateSiteRepository())
            {
                var list = new List<Site>();
                foreach (var site in sites)
                    if (site.UpdateStatus != (int) action)
                    {
                        site.UpdateStatus = (byte) action;
                        site.MarkAsModified();
                        list.Add(site);
                    }

                if (list.Any()) repo.UpdateAll(list, false);
            }
        }

        /// <summary>
        /// Compares the previous status (the first entity's, or oldStatusType when given) with
        /// statusType, and sends nothing if they match. A move to Ready becomes an End step named
        /// after the old status; for example, Loading to Ready sends LOADING/End. Any other move is
        /// a Start step named after the new status, so Ready to Updating sends UPDATING/Start.
        /// </summary>
        public static void UpdateTaskForAction(Guid taskUID, IEnumerable<IEntityWithNameAndUpdateStatus> entities,
            UpdateStatusType statusType, UpdateStatusType oldStatusType = UpdateStatusType.Unknown)
        {
            if (!entities.Any())
                return;

            // The whole sequence is materialized just to read its first element.
            var entity = entities.ToList()[0];

            var updateStatus = (byte) entity.UpdateStatus;

            if (oldStatusType != UpdateStatusType.Unknown)
                updateStatus = (byte) oldStatusType;

            if (updateStatus == (int) statusType)
            {
                _logger.Debug("Same update Status. No Task");
                return;
            }

            var stepType = ActionTypeStep.Start;
            var stepStatus = statusType;
            // Switch to update was because of exit from the States
            if (statusType == UpdateStatusType.Ready)
            {
                stepType = ActionTypeStep.End;
                stepStatus = (UpdateStatusType) updateStatus;
            }

            ActionTaskType actionType;

            switch (stepStatus)
            {
                case UpdateStatusType.Loading:
                    actionType = ActionTaskType.LOADING;
                    break;
                case UpdateStatusType.Updating:
                    actionType = ActionTaskType.UPDATING;
                    break;
                case UpdateStatusType.ConfigurationChanged:
                    actionType = ActionTaskType.CONFIGURATION_CHANGED;
                    break;
                case UpdateStatusType.Refreshing:
                    actionType = ActionTaskType.REFRESH_STATE;
                    break;
                case UpdateStatusType.Completed:
                    actionType = ActionTaskType.IS_READY;
                    break;
                default:
                    // Statuses without a task type, such as Disconnected or Ready, end here
                    // without any task being sent.
                    return;
            }

            ActionTaskManager.SendNewAction(taskUID, entities, actionType, stepType);
        }

        // Private Methods
        private static void TryToUpdateNetworkLevel(IEnumerable<Controller> controllers, UpdateStatusType updateStatus,
            string userName)
        {
            lock (_networkLock)
            {
                var networksToUpdate = new List<Network>();

                // Check All Networks that contain Controllers

                var uids = controllers.Select(p => p.NetworkUID)
                    .Distinct().ToList();

                var networks = new List<Network>();

                using (var controllersRepo = _repositoryFactory.CreateNetworkRepository())
                {
                    foreach (var networkUID in uids)
                    {
                        // First throws if a controller's NetworkUID matches no network.
                        var network = controllersRepo.Query(p => p.UID == networkUID).First();

                        if (network.UpdateStatus == (int) updateStatus)
                            networks.Add(network);
                    }
                }

                using (var controllersRepo = _repositoryFactory.CreateControllerRepository())
                {
                    foreach (var network in networks)
                    {
                        var controllersOfNetwork = controllersRepo.Query(p => p.NetworkUID == network.UID).ToList();
                        var filteredControllers =
                            controllersOfNetwork.Where(p => p.UpdateStatus != (int) updateStatus).ToList();
                        if (filteredControllers.Count() == controllersOfNetwork.Count())
                            networksToUpdate.Add(network);
                    }
                }

                // PrepareEntitiesAndUpdateGui stores the promoted networks as Ready before the
                // site check below reads them, so they no longer block their sites. A fresh Guid
                // is used because no task ID is available here.
                if (networksToUpdate.Any())
                {
                    var newUid = Guid.NewGuid();
                    PrepareEntitiesAndUpdateGui(newUid, networksToUpdate, UpdateStatusType.Ready, userName);
                }

                // Workaround to send refresh
                if (networksToUpdate.Any())
                    TryToUpdateSiteLevel(networksToUpdate, updateStatus, userName);
            }
        }

        /// <summary>
        /// Mirrors the network roll-up one level up. A site is promoted only when its own status
        /// equals updateStatus and none of its networks still hold it. It is reached both from
        /// ReportEndOfAction for networks and from the network roll-up.
        /// </summary>
        private static void TryToUpdateSiteLevel(IEnumerable<Network> networks, UpdateStatusType updateStatus,
            string userName)
        {
            lock (_siteLock)
            {
                var sitesToUpdate = new List<Site>();

                // Check All Sites that contain Networks

                var uids = networks.Select(p => p.SiteUID)
                    .Distinct().ToList();

                var sites = new List<Site>();

                using (var sitesRepository = _repositoryFactory.CreateSiteRepository())
                {
                    foreach (var siteUID in uids)
                    {
                        // First throws if a network's SiteUID matches no site.
                        var site = sitesRepository.Query(p => p.UID == siteUID).First();

                        if (site.UpdateStatus == (int) updateStatus)
                            sites.Add(site);
                    }
                }

                using (var networksRepository = _repositoryFactory.CreateNetworkRepository())
                {
                    foreach (var site in sites)
                    {
                        var networksOfSite = networksRepository.Query(p => p.SiteUID == site.UID).ToList();
                        var filteredNetworks = networksOfSite.Where(p => p.UpdateStatus != (int) updateStatus).ToList();
                        if (filteredNetworks.Count() == networksOfSite.Count())
                            sitesToUpdate.Add(site);
                    }
                }

                if (sitesToUpdate.Any())
                {
                    var newUid = Guid.NewGuid();
                    PrepareEntitiesAndUpdateGui(newUid, sitesToUpdate, UpdateStatusType.Ready, userName);
                }
            }
        }

        /// <summary>
        /// Materializes the sequence into a list before handing it to the proxy.
        /// </summary>
        [UpdateProxyAspects]
        private static void UpdateControllersInNM(IEnumerable<Controller> controllersToUpdate)
        {
            Proxy.UpdateControllers(controllersToUpdate.ToList());
        }
    }
}
