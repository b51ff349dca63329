/*
 * Unlocks and updates controllers in the repository, then passes the changes on to
 * UpdateControllerDetailsToNM, the network monitor, client caches and biometric readers.
 * UnlockControllers unlocks and saves the chosen controllers, then clears upload-pending flags on
 * their biometric readers. UpdateControllers checks each incoming controller against its stored
 * copy. It sorts them into transfer, rename and script lists and stops early on invalid names,
 * address clashes or disallowed changes, before anything is saved. It then saves and notifies in
 * stages; transfers, script downloads and site refreshes run on background tasks that can finish
 * after the response is returned. ManageShareOperation and MoveNetworkControllerToRoot move a
 * controller to the root site when shared sites are added.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Monitor;
using System;
using System.Collections.Generic;
using System.Linq;
using WcfHelper.Common;
using Task = System.Threading.Tasks.Task;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
    {
        public void UnlockControllers(IEnumerable<Guid> controllerUIDs)
        {
            List<Controller> list = new List<Controller>();
            // The include path loads each controller's Readers with their BioDevReader, so the
            // reader step below can read biometric readers without another query.
            list = Repository.Query(c => controllerUIDs.Contains(c.UID), Controller.ReadersName + "." +
                                                                         Reader.BioDevReaderName).ToList();

            foreach (var controller in list)
            {
                controller.Unlock();
            }

            // Only the first unlocked controller's name is logged, whatever the count.
            _logger.InfoFormat("Manually unlocking controller :{0} ...", list.First().Name);
            List<Controller> cloned = new List<Controller>();
            // Clones are taken before saving, and these copies, not the saved instances, are what
            // UpdateControllerDetailsToNM receives.
            list.ForEach(p => cloned.Add(p.Clone<Controller>()));

            Repository.UpdateAll(list);

            ControllerWebServiceHelper.UpdateControllerDetailsToNM(cloned);

            SendClientCacheUpdate(list, RefreshElementType.UPDATE);

            // Distinct collapses a biometric reader that several reader rows point to. The filter
            // keeps only readers that exist, have data and are still pending an upload.
            List<BioDevReader> readers =
                list.SelectMany(p => p.Readers)
                    .Select(q => q.BioDevReader)
                    .Distinct()
                    .Where(p => p != null && !p.NoData && p.Pendings == (byte)BioEnums.BioReaderPendingType.UPLOAD)
                    .ToList();

            if (readers.Any())
            {
                // Pending is reset to NONE per reader, and clients are then told to refresh the
                // Reader type using these biometric reader UIDs.
                readers.ForEach(p =>
                                    BiometricJobHelper.SetReaderPending(p.UID,
                                        BioEnums.BioReaderPendingType.NONE));

                WebServiceHelper.SendRefreshEntities(readers.Select(p => p.UID).ToList(), typeof(Reader), RefreshElementType.UPDATE);
            }
        }

        public void UpdateActivationStatus()
        {
            // The system service is looked up through the locator on every call, and the work is
            // passed to ManageActiveState with true.
            ISystemWebService _systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();
            _systemWebService.ManageActiveState(true);
        }

        public ServiceResponse UpdateControllers(IEnumerable<Controller> controllers, bool propagateNameChanges, IList<string> suffixes)
        {
            ServiceResponse response = new ServiceResponse();
            // Reusing the array when the caller already passed one avoids enumerating the sequence
            // twice.
            var controllerList = controllers as Controller[] ?? controllers.ToArray();
            WebServiceHelper.PrepareServiceResponse(response, controllerList, "SaveController_0_", "Save_0_Controllers");

            _logger.Info("Updating Controllers");

            List<Controller> controllersToStart = new List<Controller>();

            List<Controller> controllersToStop = new List<Controller>();

            List<Controller> controllersToSaveScript = new List<Controller>();
            List<Controller> controllersList = controllerList.ToList();
            // Each controller is prepared before validation, so name checks see the prepared
            // values.
            controllersList.ForEach(ObjectPreparer.PrepareObject);

            // An invalid name ends the call with the filled response before any lookups or saves.
            if (IsAnyNameNotValid(controllersList, response))
            {
                return response;
            }

            // Every later step works from this checked list rather than the raw input.
            var controllersChecked = CheckControllerNames(controllersList, response).ToList();

            List<Controller> entitiesChanged = new List<Controller>();
            //Organizing data in 3 different lists.

            List<Controller> controllersToTransfer = new List<Controller>();
            List<Controller> controllersWithNameChanged = new List<Controller>();

            Controller old = null;
            // A status change sets IsPooling: an activated controller takes the site polling
            // setting, and any other controller gets false.
            foreach (var controller in controllersChecked)
            {
                old = Repository.Query(con => con.UID == controller.UID, Controller.SitesName).First();

                if (old.Status != controller.Status)
                {
                    // check if controller is activated
                    if (controller.IsActive())
                    {
                        controllersToStart.Add(controller);
                        controller.IsPooling = ControllerWebServiceHelper.IsSitePolling;
                    }
                    else
                    {
                        controllersToStop.Add(controller);
                        controller.IsPooling = false;
                    }
                }
            }
            bool sameNetwork = true;
            // The network each controller left, by controller UID.
            Dictionary<Guid, Guid> oldNetworkUIDs = new Dictionary<Guid, Guid>();
            // An address, type or network change marks a controller both for transfer and as
            // changed. The old network is recorded only when the network itself differs.
            foreach (var controller in controllersChecked)
            {
                var oldC = Repository.Query(con => con.UID == controller.UID).FirstOrDefault();

                if (oldC.Address != controller.Address
                    || oldC.Type != controller.Type
                    || oldC.NetworkUID != controller.NetworkUID)
                {
                    if (oldC.NetworkUID != controller.NetworkUID)
                    {
                        oldNetworkUIDs[controller.UID] = oldC.NetworkUID;
                    }
                    controllersToTransfer.Add(controller);
                    entitiesChanged.Add(controller);

                    if (oldC.NetworkUID != controller.NetworkUID)
                    {
                        sameNetwork = false;
                        // The query looks for a controller already holding the same address in the
                        // target network.
                        Controller network = Repository.Query(p => p.NetworkUID == controller.NetworkUID
                                                                && p.Address == controller.Address, Controller.NetworkName).FirstOrDefault();

                        if (network != null)
                        {
                            // The address is shown minus one, so a stored address of 5 appears as
                            // 4 in the message.
                            response.Add(new ErrorData()
                            {
                                Message = "TheController_0_CannotBeSaved_BecauseItsAddress__1__IsAlreadyUsedByAnotherController__2__InTheNewNetwork__3__",
                                ErrorParams = new[] { controller.Name, (controller.Address - 1).ToString(), network.Name, network.Network.Name },
                                SenderType = AssemblyNameHelper.Controller,
                                SenderUid = controller.UID
                            });
                            // The first clash returns at once, and later controllers are not
                            // checked. Nothing has been saved yet.
                            return response;
                        }
                    }
                }

                if (oldC.Name != controller.Name)
                {
                    controllersWithNameChanged.Add(controller);
                }

                if (oldC.Script != controller.Script)
                {
                    // A clone holding the new script is kept, so the later script save and
                    // download use these values.
                    controllersToSaveScript.Add(controller.Clone<Controller>());
                }
            }

            // Member names are rebuilt only when the caller asks to propagate. IsGalaxy is read
            // from the first renamed controller and applied to the whole group.
            if (controllersWithNameChanged.Any() && propagateNameChanges)
            {
                LoadControllerMembers(controllersWithNameChanged);
                PrepareControllerWithStandardsNameMembers(controllersWithNameChanged, suffixes);
                bool isGalaxy = controllersWithNameChanged.First().IsGalaxy;
                ArrangeControllerMemberNames(controllersWithNameChanged, isGalaxy);
            }

            controllersChecked = controllersChecked.Distinct().ToList();

            // After this AddRange the list holds every checked controller as well as the renamed
            // ones. It is therefore non-empty whenever any controller passed the checks.
            controllersWithNameChanged.AddRange(controllersChecked);

            // Controllers with address, type or network changes are left out here and saved later
            // by the inactive or transfer steps. For example, if A is renamed, B changes network
            // and C is unchanged, this list holds A and C.
            var controllersToSendToClients = controllersWithNameChanged.Distinct().Except(entitiesChanged).ToList();

            // A refusal returns before share operations or saves run, so the stored data stays as
            // it was.
            bool success = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllersChecked, response, false);
            if (!success)
            {
                return response;
            }

            // Each controller is compared with its own stored shared sites.
            List<Controller> controllersMovedToRoot = new List<Controller>();
            foreach (var controller in controllersChecked)
            {
                var stored = Repository.Query(con => con.UID == controller.UID, Controller.SitesName).First();
                // A true result means the controller was moved to the root site. That controller
                // is kept out of the plain update below.
                if (ManageShareOperation(controller, stored))
                {
                    controllersMovedToRoot.Add(controller);
                }
            }

            try
            {
                //Tweek for names of GX controller groups
                try
                {
                    // Groups are renamed only for the first incoming controller, and only when it
                    // is Galaxy and names are propagated. The inner catch logs a failure and lets
                    // the rest of the update go on.
                    if (propagateNameChanges && controllerList.First().IsGalaxy)
                    {
                        var controller = controllerList.First();
                        using (IAlarmZoneRepository inputGroupsRepository = _repositoryFactory.CreateAlarmZoneRepository())
                        {
                            List<InputGroup> galaxyGroups = inputGroupsRepository.Query(p => (p.GalaxyControllerUID.HasValue && p.GalaxyControllerUID == controller.UID)).ToList();

                            foreach (var galaxyGroup in galaxyGroups)
                            {
                                // suffixes must have at least five entries. Entry 4 is a format
                                // string that takes the controller name as {0} and the group
                                // number as {1}.
                                galaxyGroup.Name = string.Format(suffixes[4], controller.Name, galaxyGroup.GalaxyGroupNum.Value);
                            }

                            inputGroupsRepository.UpdateAll(galaxyGroups);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Unable to generate GX GROUP names", ex);
                }

                if (controllersToSendToClients.Any())
                {
                    // Controllers whose devices were moved to the root site were already saved
                    // by the share operation, so they are not written again here.
                    var controllersToUpdate = controllersToSendToClients.Except(controllersMovedToRoot).ToList();
                    if (controllersToUpdate.Any())
                    {
                        Repository.UpdateAll(controllersToUpdate);
                    }

                    ControllerWebServiceHelper.UpdateControllerDetailsToNM(controllersToSendToClients);

                    SendClientCacheUpdate(controllersToSendToClients, RefreshElementType.UPDATE);

                    // Renaming changes the member names, so inputs, readers and outputs of the
                    // sent controllers are refreshed as well.
                    if (propagateNameChanges)
                    {
                        SendClientCacheUpdate(controllersToSendToClients.SelectMany(p => p.Inputs), RefreshElementType.UPDATE, true);
                        SendClientCacheUpdate(controllersToSendToClients.SelectMany(p => p.Readers), RefreshElementType.UPDATE, true);
                        SendClientCacheUpdate(controllersToSendToClients.SelectMany(p => p.Outputs), RefreshElementType.UPDATE, true);
                    }
                }
                // Changed controllers that are not active are saved here directly, and their
                // networks are refreshed. They are then removed from entitiesChanged, so only
                // active changed controllers go on to the transfer step.
                List<Controller> controllersInactive = entitiesChanged.Where(c => !c.IsActive()).ToList();
                if (controllersInactive.Any())
                {
                    Repository.UpdateAll(controllersInactive);
                    List<Guid> bag = controllersInactive.Select(p => p.NetworkUID).Distinct().ToList();
                    SendRefreshEntities(bag, typeof(Network), RefreshElementType.UPDATE, true, true);

                    ControllerWebServiceHelper.UpdateControllerDetailsToNM(controllersInactive);

                    entitiesChanged = entitiesChanged.Except(controllersInactive).ToList();
                }

                // The transfer work runs on its own task, so this call returns before the transfer
                // is saved.
                ManageControllerTransfer(entitiesChanged, oldNetworkUIDs);

                if (controllersToSaveScript.Any())
                {
                    // Only controllers whose script differs are saved here. Their UIDs are passed
                    // to UpdateOutputCache, and the proxy is released straight after.
                    Repository.UpdateAll(controllersToSaveScript);

                    //Remove Output cache so that it is recreated by the NetworkEngine
                    INetworkMonitor dic = NetworkProxy;
                    dic.UpdateOutputCache(controllersToSaveScript.Select(t => t.UID).ToList());
                    RalnonoServiceLocator.ReleaseProxy(dic);

                    //Cache update
                    ControllerWebServiceHelper.UpdateControllerDetailsToNM(controllersToSaveScript);

                    // Script downloads run after the response is built and use their own
                    // response, so their errors are not seen by the caller.
                    Task.Run(() =>
                    {
                        ServiceResponse scriptResponse = new ServiceResponse();
                        controllersToSaveScript.Where(p => !string.IsNullOrWhiteSpace(p.Script)).ForEach(p =>
                        {
                            DownloadScriptToControllers(scriptResponse, new List<Controller>() { p }, p.Script);
                        });
                    });
                }

                // This is a deferred query, so the sites are read later, when the background task
                // enumerates them.
                var sites = controllersChecked.SelectMany(i => i.Sites);

                Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.UPDATE));
            }
            catch (Exception ex)
            {
                // The error is logged and a new fatal response replaces the collected one.
                // Background tasks that have already started keep running.
                _logger.Warn("ERROR update repository", ex);
                return new ServiceResponse() { ErrorType = ServiceResponseErrorType.Fatal, ErrorOccurred = true };
            }

            // Because all checked controllers were appended, this test reads the first renamed
            // controller if there is one, and otherwise the first checked one. The Guid.Empty
            // refresh applies to input groups as a whole.
            if (controllersWithNameChanged.Any() && controllersWithNameChanged.First().IsGalaxy)
            {
                WebServiceHelper.SendRefreshEntities(new List<Guid>() { Guid.Empty }, typeof(InputGroup), RefreshElementType.UPDATE);
            }

            return response;
        }

        /// <summary>
        /// All of the work happens inside Task.Run, so exceptions raised there never reach the
        /// caller of UpdateControllers.
        /// </summary>
        private void ManageControllerTransfer(List<Controller> controllersToTransfer, Dictionary<Guid, Guid> oldNetworkUIDs)
        {
            if (controllersToTransfer.Any())
            {
                Task.Run(() =>
                {
                    Repository.UpdateAll(controllersToTransfer);

                    // Each network left is passed with the controllers that left it; controllers
                    // that kept their network go with Guid.Empty.
                    var bySource = controllersToTransfer.GroupBy(p => oldNetworkUIDs.ContainsKey(p.UID) ? oldNetworkUIDs[p.UID] : Guid.Empty).ToList();
                    foreach (var moved in bySource)
                    {
                        // Each group is passed to the network proxy with the network its
                        // controllers left, or Guid.Empty for controllers that kept their network.
                        NetworkProxy.UpdateTransferControllersToAnotherNetwork(moved.ToList(), moved.Key);
                    }

                    // The list starts with the networks the controllers now belong to. With the
                    // example above, N2, N3 and C's network, and N1 is added next.
                    List<Guid> bag = controllersToTransfer.Select(p => p.NetworkUID).Distinct().ToList();

                    // The networks the controllers left are reloaded too, so they drop them;
                    // Guid.Empty means no network change was seen.
                    foreach (var moved in bySource)
                    {
                        if (moved.Key != Guid.Empty && !bag.Contains(moved.Key))
                        {
                            bag.Add(moved.Key);
                        }
                    }

                    // Connections are checked for every transferred controller before any network
                    // is reloaded.
                    CheckConnection(controllersToTransfer.Select(p => p.UID).ToArray());

                    foreach (var uid in bag)
                    {
                        NetworkProxy.ReloadNetwork(uid, true);
                    }

                    // One transfer action with a fresh id covers all controllers in the batch, and
                    // then clients refresh the controllers and every network in the list.
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), controllersToTransfer, ActionTaskType.TRANSFER_DEVICE_BETWEEN_NETWORKS);

                    SendClientCacheUpdate(controllersToTransfer, RefreshElementType.UPDATE);
                    SendRefreshEntities(bag, typeof(Network), RefreshElementType.UPDATE, true, true);
                });
            }
        }

        /// <summary>
        /// Manages the move operation of devices in case the shared sites change
        /// </summary>
        /// <param name="controller">The new controller</param>
        /// <param name="oldController">The stored controller</param>
        /// <returns>True if devices were moved to the root site, false otherwise</returns>
        private bool ManageShareOperation(Controller controller, Controller oldController)
        {
            // quick skip for controllers without shared sites
            if (!controller.WithSharedSites)
            {
                // With shared sites off, nothing moves and no site clean-up runs, even if the site
                // list changed.
                return false;
            }

            // Compare the stored shared sites with the new ones
            List<Guid> oldShared = oldController.Sites.Select(p => p.UID).ToList();
            List<Guid> newShared = controller.Sites.Select(p => p.UID).ToList();

            // When GetSharedChanges reports no difference, no move or clean-up is done.
            if (!ShareAssetHelper.GetSharedChanges(oldShared, newShared, out var added, out var removed))
            {
                return false;
            }

            bool isDirty = false;

            // Move operation
            if (controller.OwnerSiteUID != Guids.MultiSiteRootSiteUID && added.Any())
            {
                MoveNetworkControllerToRoot(controller);

                isDirty = true;
            }

            // Clean-up operation
            if (removed.Any())
            {
                // Clean-up of removed sites runs whether or not a move happened, but it does not
                // change the return value.
                ManageRemovedSites(controller, removed);
            }

            return isDirty;
        }

        private void MoveNetworkControllerToRoot(Controller controller, bool insert = false)
        {
            // The owner site is read before the controller is moved, so MoveNetworkToRoot gets the
            // site the controller had on entry.
            Guid oldSiteUID = controller.OwnerSiteUID;
            // Move the controller itself to the root site
            MoveControllerToRoot(controller, insert);
            // Remove controller from the root site
            Site rootSite = controller.Sites.FirstOrDefault(p => p.UID == Guids.MultiSiteRootSiteUID);
            if (rootSite != null)
            {
                using (ISiteRepository siteRepository = _repositoryFactory.CreateSiteRepository())
                {
                    // The root site is reloaded with its Controllers1 collection from its own
                    // repository, and the controller entry is removed from that loaded copy before
                    // it is saved.
                    rootSite = siteRepository.Query(s => s.UID == rootSite.UID, Common.Entities.Site.Controllers1Name).First();
                    rootSite.Controllers1.Remove(rootSite.Controllers1.FirstOrDefault(s => s.UID == controller.UID));
                    siteRepository.UpdateAll(new[] { rootSite });
                }
            }
            MoveNetworkToRoot(controller, oldSiteUID);
        }
    }
}
