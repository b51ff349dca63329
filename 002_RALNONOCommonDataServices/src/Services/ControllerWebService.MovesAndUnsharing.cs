/*
 * Moves a controller, or the network it sits on, under the multi-site root site, and deletes a
 * controller's readers, inputs and outputs whose owner site is among a given set of removed sites.
 * ManageRemovedSites runs the three removal methods and then fully reinitializes the controller if
 * any of them deleted something. Deleting inputs first detaches local reflexes and reader
 * references to those inputs. It also loads controllers with their network and site, filters
 * controllers by name clashes, and starts refresh work on background tasks that callers do not
 * wait for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.General;
using RALNONO.Common.Collective.Guards;
using RALNONO.Common.Collective.Logging;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Extentions;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.FactoryCreation;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Services;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Monitor;
using PostSharp.Aspects;
using PostSharp.Extensibility;
using WcfHelper.Common;
// ReSharper disable PossibleMultipleEnumeration

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
    { 
        /// <summary>
        /// Loads the controller's network and the given owner site, where First throws if either is
        /// missing. If the sharing view has no row linking the two, the owner site is added to the
        /// network's Sites. Only then are both OwnerSiteUID and SiteUID switched to the root and
        /// the network saved, so the former owner keeps access through sharing.
        /// </summary>
        private void MoveNetworkToRoot(Controller controller, Guid controllerOwnerSite)
        {
            using (var rep = _repositoryFactory.CreateNetworkRepository())
            {
                //may be it would be not the only one network...
                var network = rep.Query(p => p.UID == controller.NetworkUID).First();
                using (var siteRepo = _repositoryFactory.CreateSiteRepository())
                {
                    var ownerSite = siteRepo.Query(p => p.UID == controllerOwnerSite).First();
                    var ctx = new RALNONODataEntities();
                    // Any is true when the network is already shared with this site, and adding
                    // the site again in that case would duplicate the link.
                    var net = ctx.View_SiteNetworks_Sharings.Any(p => p.NetworkUID == network.UID && p.SiteUID == ownerSite.UID);
                    if (!net) 
                        network.Sites.Add(ownerSite);
                }                
                network.OwnerSiteUID = Guids.MultiSiteRootSiteUID; 
                network.SiteUID = Guids.MultiSiteRootSiteUID;
                rep.UpdateAll(new[]{network});
                // The monitor is told on a background task, so this method returns before the
                // notification runs.
                Task.Run(()=> RalnonoServiceLocator.GetService<ISiteDependenciesChangeMonitor>().OnNetworkRemovedFromSiteSet(controllerOwnerSite, network));
            }
        }

        private void MoveControllerToRoot(Controller controller, bool insert)
        {
             using (var siteEntity = _repositoryFactory.CreateSiteRepository())
             {
                 var rootSite = siteEntity.Query(p => p.UID == controller.OwnerSiteUID).First();
                 controller.Sites.Add(rootSite);
                 controller.OwnerSiteUID = Guids.MultiSiteRootSiteUID;
                if (insert) Repository.InsertAll(new[] { controller });
                else
                    Repository.UpdateAll(new [] {controller});
                WebServiceHelper.SendUpdateToAllClients(new []{controller}, RefreshElementType.ControllerMoved);
             }
        }

        /// <summary>
        /// The compound | assignments never short-circuit, so all three removals run even when an
        /// earlier one returned true. For example, no readers and two inputs found gives true, and
        /// the controller is initialized once.
        /// </summary>
        private void ManageRemovedSites(Controller first, List<Guid> removedSiteUIDs)
        {
            var controllerUID = first.UID;
            var needUpdateHardware = RemoveUnsharedReaders(removedSiteUIDs, controllerUID);
            needUpdateHardware |= RemoveUnsharedInputs(removedSiteUIDs, controllerUID);
            needUpdateHardware |= RemoveUnsharedOutputs(removedSiteUIDs, controllerUID);
            if (needUpdateHardware)
            {
                Guid uid;
                ControllerWebServiceHelper.FullInitializeControllers(new []{first}, false, FullInitTaskType.UpdateAll, WcfWorkstationName, out uid);
            }
        }

        /// <summary>
        /// Marks each matching reader deleted before DeleteAll. An empty removedSiteUIDs list
        /// matches nothing and returns false.
        /// </summary>
        private bool RemoveUnsharedReaders(List<Guid> removedSiteUIDs, Guid controllerUID)
        {
            List<Reader> result;
            using (var repo = _repositoryFactory.CreateReaderRepository())
            { 
                //controller levelled logic, other is not needed
                result = repo.Query(p => p.ControllerUID == controllerUID && removedSiteUIDs.Contains(p.OwnerSiteUID)).ToList();
                result.ForEach(p=> p.MarkAsDeleted());
                repo.DeleteAll(result);
            }
            return result.Any();
        }

        /// <summary>
        /// Same filter as for readers, but the repository delete is skipped when nothing matches.
        /// </summary>
        private bool RemoveUnsharedOutputs(List<Guid> removedSiteUIDs, Guid controllerUID)
        {
            using (var repo = _repositoryFactory.CreateOutputRepository())
            {
                //controller levelled logic, other is not needed
                var outputsToDelete = repo.Query(p => p.ControllerUID == controllerUID && removedSiteUIDs.Contains(p.OwnerSiteUID)).ToList();
                if (outputsToDelete.Any())
                {
                    outputsToDelete.ForEach(p=>p.MarkAsDeleted());
                    repo.DeleteAll(outputsToDelete);
                    return true;
                }
            }
            return false;
        }

        private bool RemoveUnsharedInputs(List<Guid> removedSiteUIDs, Guid controllerUID)
        {
            using (var repo = _repositoryFactory.CreateInputRepository())
            {
                //controller levelled logic, other is not needed
                var inputsToDelete = repo.Query(p => p.ControllerUID == controllerUID && removedSiteUIDs.Contains(p.OwnerSiteUID)).ToList();
                if (inputsToDelete.Any())
                {
                    // Reflexes and reader references are cleared while the inputs still exist,
                    // before the inputs themselves are deleted.
                    DetachInputsConstraints(inputsToDelete);
                    inputsToDelete.ForEach(p => p.MarkAsDeleted());
                    repo.DeleteAll(inputsToDelete);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the affected controller UIDs and input UIDs. It loads every reader on those
        /// controllers and deletes the local reflexes triggered by any of the inputs, along with
        /// their output links. It then clears each reader field that points at one of the inputs
        /// and saves the loaded readers.
        /// </summary>
        private void DetachInputsConstraints(IList<Input> inputsToDelete)
        {            
            var controllerUIDs = inputsToDelete.Select(p => p.ControllerUID).Distinct();
            var uids = inputsToDelete.Select(p => p.UID).ToList();

            List<Reader> readersNeedUpdated;
            using (var readerRepo = _repositoryFactory.CreateReaderRepository())
            {
                readersNeedUpdated = readerRepo.Query(p => controllerUIDs.Contains(p.ControllerUID)).ToList();
            }
            using (var localReflexesRepo = _repositoryFactory.CreateLocalReflexRepository())
            {
                // Loads the reflexes together with the related path named by
                // LocalReflex.Controllers_ReflexesName.
                var localReflexesToDelete = localReflexesRepo.Query(p => uids.Contains(p.InputUID), LocalReflex.Controllers_ReflexesName).ToList();
                if (localReflexesToDelete.Any())
                {
                    localReflexesToDelete.ForEach(p =>
                    {
                        p.MarkAsDeleted();
                        // Output links are marked deleted before they are cloned below, and the
                        // clones, not the loaded entities, go to DeleteAll.
                        p.LocalReflexes_Outputs.ForEach(q => q.MarkAsDeleted());

                        using (var localReflexOutputsRepo = _repositoryFactory.CreateLocalReflexOutputsRepository())
                        {
                            var cloned = new List<LocalReflexes_Outputs>();
                            p.LocalReflexes_Outputs.ForEach(q=> cloned.Add(Cloner.Clone(q)));
                            localReflexOutputsRepo.DeleteAll(cloned);
                        }
                            
                    });
                    // Reflexes are deleted only after the output links of every reflex have been
                    // handled.
                    var clonedReflexes = new List<LocalReflex>();
                    localReflexesToDelete.ForEach(q=> clonedReflexes.Add(Cloner.Clone(q)));
                    localReflexesRepo.DeleteAll(clonedReflexes);
                }
            }

            // When the affected controllers have no readers, no input references need clearing.
            if (readersNeedUpdated.NotAny())
            {
                return;
            }
            if (readersNeedUpdated.Any())
            {
                // Each of the five nullable input fields is cleared only when it points at a
                // deleted input. For example, DoorAlarmInputUID = X with X in uids becomes null,
                // while DoorControlInput1UID = Y with Y not in uids stays. Every loaded reader is
                // then saved, including unchanged ones.
                readersNeedUpdated.Where(p => p.DoorAlarmInputUID.HasValue && uids.Contains(p.DoorAlarmInputUID.Value)).ForEach(p => p.DoorAlarmInputUID = null);
                readersNeedUpdated.Where(p => p.DoorControlInput1UID.HasValue && uids.Contains(p.DoorControlInput1UID.Value)).ForEach(p => p.DoorControlInput1UID = null);
                readersNeedUpdated.Where(p => p.DoorRemoteInputUID.HasValue && uids.Contains(p.DoorRemoteInputUID.Value)).ForEach(p => p.DoorRemoteInputUID = null);
                readersNeedUpdated.Where(p => p.DoorControlInput2UID.HasValue && uids.Contains(p.DoorControlInput2UID.Value)).ForEach(p => p.DoorControlInput2UID = null);
                readersNeedUpdated.Where(p => p.MotorizedReaderInputUID.HasValue && uids.Contains(p.MotorizedReaderInputUID.Value)).ForEach(p => p.MotorizedReaderInputUID = null);
                using (var readerRepo = _repositoryFactory.CreateReaderRepository())
                {
                    readerRepo.UpdateAll(readersNeedUpdated);
                }
            }
        }

        public List<Controller> GetControllersWithNetworkAndSiteByUids(List<Guid> controllerUiDs)
        { 
            List<Controller> result;
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                // The include path joins the navigation names with "." to load each controller's
                // Network and that network's Site. UIDs that match no stored controller are
                // skipped, so the result can be shorter than the input.
                result = controllerRepository.Query(p => controllerUiDs.Contains(p.UID),Controller.NetworkName + "."+Network.SiteName).ToList();
            }
            // Tree names are set after the repository is disposed, using the data already loaded.
            result.ForEach(r => r.SetTreeName()); 
            return result;
        }

        public List<Controller> GetControllersWithNetworkAndSiteByNetworkUID(Guid networkUid)
        {
            List<Controller> result;
            using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                // Same include path and tree naming as above, filtered by network instead of by a
                // UID list.
                result = controllerRepository.Query(p => p.NetworkUID == networkUid, Controller.NetworkName + "." + Network.SiteName).ToList();
            }
            result.ForEach(r => r.SetTreeName());
            return result;
        }

        /// <summary>
        /// The returned list holds the controllers that passed the check, despite the variable's
        /// name. A clashing controller is marked unchanged and gets an error carrying its name and
        /// UID. Names are compared with exact, case-sensitive equality.
        /// </summary>
        private IEnumerable<Controller> CheckControllerNames(IEnumerable<Controller> controllers, ServiceResponse response)
        {
            var controllersNotToSave = new List<Controller>();
            // Every stored controller's name and UID are loaded once, so the per-controller checks
            // run in memory.
            var existingNames = Repository.Query(n=>true).Select(n => new Tuple<string, Guid>(n.Name, n.UID)).ToList();
            foreach (var controller in controllers)
            {
                // The UID test lets a controller keep its own stored name without counting as a
                // clash.
                if (existingNames.Any(t => t.Item1 == controller.Name && t.Item2 != controller.UID))
                {
                    controller.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData
                    { Message = "AControllerNamed_0_IsAlreadyDefined_ItWillNotBeSaved", ErrorParams = new[] { controller.Name }, SenderUid = controller.UID});
                }
                else
                {
                  controllersNotToSave.Add(controller);
                }
            }
            return controllersNotToSave;
        }

        public void RefreshIoInfoForControllers(IEnumerable<Guid> controllerUIDs)
        {
            // Runs on a background task. The proxy is released after the refresh call, and
            // controllerUIDs is enumerated only when the task runs, after this method has
            // returned.
            Task.Run(() =>
            {
                var proxy = NetworkProxy;
                proxy.RefreshIoInfoForControllers(controllerUIDs);
                RalnonoServiceLocator.ReleaseProxy(proxy);
            });
        }

        public void RefreshControllerInfoForChildren(IEnumerable<Guid> controllerUIDs)
        {
            // ToList runs inside the task, so the caller's sequence is read on the background
            // thread.
            Task.Run(() => ControllerWebServiceHelper.SendControllerTriggerForChildren(controllerUIDs.ToList()));
        }
    }
}
