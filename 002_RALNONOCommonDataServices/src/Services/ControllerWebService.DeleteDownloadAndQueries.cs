/*
 * Handles controller lifecycle work: checking whether controllers can be activated, deleting them
 * and clearing their alarm data, re-sending a controller's inputs, outputs, readers and local
 * reflexes to their entity services, and several lookups. DeleteControllers checks that changes
 * are allowed and that the NM service is connected. It then sends galaxy controllers to
 * DeleteGalaxyControllers and queues a DeleteControllerJob for the rest before freezing their
 * network. CompleteDeleteOperation removes the alarm states and alarm zones tied to the given
 * controllers, then hands the reloaded controllers to CompleteDeleteOperationForControllers. Each
 * Download method loads rows by ControllerUID in a short-lived repository and returns early when
 * there are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.DTO;
using WcfHelper.Common;
using ControllerWebServiceHelper = RALNONO.Common.Data.Services.Services.ControllerWebServiceHelper;

namespace RALNONO.Common.Data.Services.Services
{

    public partial class ControllerWebService
    {
        public IEnumerable<Guid> CheckControllersBeforeActivation(IEnumerable<Guid> controllerUIDs)
        {
            // Keeps only UIDs whose controller has no update in progress and is neither Active nor
            // Pending; UIDs with no matching controller drop out, so the result can be shorter
            // than the input.
            var result = Repository.Query(c => controllerUIDs.Contains(c.UID) && c.UpdateStatus == (int)UpdateStatusType.None && c.Status != (int)Status.Active && c.Status != (int)Status.Pending).Select(c => c.UID).ToList();
            return result;
        }

        public void CheckServers(bool forceCheck = false)
        {
            var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
            // forceCheck is passed through unchanged; the check itself is done by the system web
            // service.
            systemService.CheckNM(forceCheck);
        }

        public void CompleteDeleteOperation(IList<Guid> controllerUIDs, string userName)
        {
            // Overload that treats the controllers as non-galaxy.
            CompleteDeleteOperation(controllerUIDs, userName, false);
        }

        public void CompleteDeleteOperation(IList<Guid> controllerUIDs, string userName, bool isGalaxy)
        {
            // Both repositories stay open for the whole cleanup because the input repository is
            // used again to delete inputs linked to alarm zones.
            using (var azRepo = _repositoryFactory.CreateAlarmZoneRepository())
            using (var inputRepo = _repositoryFactory.CreateInputRepository())
            {
                var inputUIDs = inputRepo.Query(p => controllerUIDs.Contains(p.ControllerUID)).Select(p => p.UID).ToList();
                using (var alarmStateRepo = _repositoryFactory.CreateAlarmStateRepository())
                {
                    // Alarm states are reached through the controllers' inputs, so states with a
                    // null InputUID are never matched; each one is marked deleted before
                    // DeleteAll.
                    var alarmStates = alarmStateRepo.Query(p => p.InputUID != null && inputUIDs.Contains((Guid)p.InputUID)).ToList();
                    alarmStates.ForEach(p => p.MarkAsDeleted());
                    alarmStateRepo.DeleteAll(alarmStates);
                }

                // Zones are matched on GalaxyControllerUID, so only zones owned by one of these
                // controllers are removed; their profiles are loaded with them.
                var alarmZones = azRepo.Query(p => p.GalaxyControllerUID.HasValue && controllerUIDs.Contains(p.GalaxyControllerUID.Value), InputGroup.Profiles_InputGroupsName).ToList();
                if (alarmZones.Any())
                {
                    // Inputs attached to each zone are deleted before the zone itself.
                    foreach (var inputGroup in alarmZones)
                        inputRepo.DeleteInputsConnectedToAlarmZone(inputGroup.UID);
                    alarmZones.ForEach(p => p.MarkAsDeleted());
                    azRepo.DeleteAll(alarmZones, true);

                    // Clients are told to refresh the removed zones; this runs only when at least
                    // one zone was found.
                    WebServiceHelper.SendRefreshEntities(alarmZones.Select(p => p.UID).ToList(), typeof(InputGroup), RefreshElementType.Update);
                }
            }

            // Controllers are reloaded with their lift network reflexes, the local reflexes under
            // those and their outputs, so the final step has that whole graph.
            List<Controller> controllers =
            Repository.Query(
                c => controllerUIDs.Contains(c.UID),
                Controller.LiftNetworkReflexes1Name + "." +
                LiftNetworkReflex.LiftLocalReflexesName + "." +
                LiftLocalReflex.LiftLocalReflexes_OutputsName
                )
                .ToList();
            CompleteDeleteOperationForControllers(controllers, isGalaxy);
        }

        public ServiceResponse DeactivateControllers(Guid[] controllerUIDs, bool clearControllers)
        {
            var result = DeActivate(controllerUIDs, clearControllers);
            return result;
        }

        public ServiceResponse DeleteControllers(IEnumerable<Controller> controllers)
        {
            var resServer = new ServiceResponse();
            // Avoids enumerating the input twice when it is already a list.
            var controllerList = controllers as IList<Controller> ?? controllers.ToList();
            WebServiceHelper.PrepareServiceResponse(resServer, controllerList, "DeleteController_0_", "Delete_0_Controllers");
            bool check = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllerList, resServer, true);
            // When the check fails, the response it filled is returned and nothing is deleted.
            if (!check)
                return resServer;
            var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
            var isNmConnected = systemService.IsNmConnected();
            if (!isNmConnected)
            {
                // With the NM service unavailable, one error is reported against the first
                // controller and no controller is deleted.
                resServer.Add(new ErrorData { Message = "AControllerCannotBeDeletedWhileTheRalnonoNMServiceIsNotAvailable", SenderUid = controllerList.First().UID, SenderType = AssemblyNameHelper.Controller });
                return resServer;
            }
            var jobUID = Guid.NewGuid();
            var controllersClone = controllerList.Select(controller => Cloner.Clone(controller)).ToList();
            // Galaxy controllers take a separate path and are then removed from the set handled
            // below.
            var galaxyControllers = controllersClone.Where(p => p.IsGalaxy).ToList();
            if (galaxyControllers.Any())
            {
                DeleteGalaxyControllers(galaxyControllers);
            }
            controllersClone = controllersClone.Except(galaxyControllers).ToList();
            // If every controller was a galaxy one, no job is created.
            if (!controllersClone.Any())
            {
                return resServer;
            }
            // The remaining clones are marked Deleted under the new jobUID and the GUI is updated
            // before the job is sent.
            UpdateEntityManager.PrepareEntitiesAndUpdateGui(jobUID, controllersClone, UpdateStatusType.Deleted, WcfWorkstationName);

            List<Controller> controllerResList = controllerList.Where(p => !p.IsGalaxy).ToList();
            // The job carries the caller's own non-galaxy controllers, not the clones, and shares
            // the jobUID used above; CompleteDeletion is false here.
            var deleteControllerJob = new DeleteControllerJob { JobUID = jobUID, Controllers = controllerResList, CompleteDeletion = false };
            StartTaskForEntitiesAndSendJobs(new[] { deleteControllerJob }, ActionTaskType.DeleteControllers, controllerResList.ToList(), string.Empty, ManageNoNm);
            FreezeControllerNetwork(controllerResList, true);
            return resServer;
        }

        public ServiceResponse DeleteControllersByUid(IEnumerable<Guid> controllersUids)
        {
            var controllers = GetControllersByUid(controllersUids);
            return DeleteControllers(controllers);
        }

        public void DownloadInputsForController(Guid uid)
        {
            IEnumerable<Input> currentInputs;
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                currentInputs = inputRepository.Query(p => p.ControllerUID == uid);
            }
            // No inputs means nothing is sent and alarm zones are left alone.
            if (!currentInputs.Any())
                return;

            var webService = MefServiceLocator.GetInstance<IInputWebService>();
            webService.UpdateInputs(currentInputs, true);
            // Collects each distinct zone referenced by the inputs; for example, inputs in zones
            // A, A and none give just [A].
            var alarmZoneUIDs = currentInputs.Where(q => q.InputGroupUID != null)
                .Select(p => (Guid)p.InputGroupUID)
                .Distinct()
                .ToList();
            if (alarmZoneUIDs.Any())
            {
                List<InputGroup> groups;
                using (var alarmZoneRepo = _repositoryFactory.CreateAlarmZoneRepository())
                {
                    // Zones are loaded with their inputs so each zone is re-sent after the inputs
                    // it contains.
                    groups = alarmZoneRepo.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();
                }
                var webServiceAlarmZone = MefServiceLocator.GetInstance<IAlarmZoneWebService>();
                webServiceAlarmZone.UpdateAlarmZones(groups, true);
            }
        }

        public void DownloadLocalReflexesForController(Guid uid)
        {
            IEnumerable<LocalReflex> currentLocalReflexes;
            using (var localRef = _repositoryFactory.CreateLocalReflexRepository())
            {
                // Local reflexes are loaded with their outputs for the update call.
                currentLocalReflexes = localRef.Query(p => p.ControllerUID == uid, LocalReflex.LocalReflexes_OutputsName);
            }
            if (!currentLocalReflexes.Any())
                return;

            var webService = MefServiceLocator.GetInstance<ILocalReflexWebService>();
            webService.UpdateLocalReflexes(currentLocalReflexes, true);
        }

        public void DownloadOutputsForController(Guid uid)
        {
            IEnumerable<Output> currentOutputs;
            using (var outputRepository = _repositoryFactory.CreateOutputRepository())
            {
                currentOutputs = outputRepository.Query(p => p.ControllerUID == uid);
            }
            if (!currentOutputs.Any())
                return;
            var webService = MefServiceLocator.GetInstance<IOutputWebService>();
            webService.UpdateOutputs(currentOutputs, true);
        }

        public ServiceResponse DeleteEntity(string serviceName, Reader reader)
        {
            // serviceName is not used; only the given reader is deleted, and an empty response is
            // always returned.
            using (var readerRepository = _repositoryFactory.CreateReaderRepository())
            {
                readerRepository.DeleteAll(new[] { reader });
            }
            return new ServiceResponse();
        }

        public void DownloadReadersForController(Guid uid)
        {
            IEnumerable<Reader> currentReaders;
            using (var readerRepository = _repositoryFactory.CreateReaderRepository())
            {
                // Readers are loaded with their card format and both security levels.
                currentReaders = readerRepository.Query(p => p.ControllerUID == uid, Reader.CardFormatName, Reader.SecurityLevel1Name, Reader.SecurityLevel2Name);
            }
            if (!currentReaders.Any())
                return;
            var webService = MefServiceLocator.GetInstance<IReaderWebService>();
            webService.UpdateReaders(currentReaders, true, false);
        }

        public ServiceResponse FullInitializeControllers(IEnumerable<Controller> controllers, bool clearCardholderTable, bool fromReconnection = false)
        {
            // Reconnection-triggered inits first deactivate controllers detected as the wrong
            // type; the task UID returned by the helper is discarded.
            var initType = fromReconnection ? FullInitTaskType.Reconnection : FullInitTaskType.Manual;
            if (fromReconnection)
                DetectAndDeactivateWrongTypeControllers(controllers, WcfWorkstationName);
            Guid taskUID;
            return ControllerWebServiceHelper.FullInitializeControllers(controllers, clearCardholderTable, initType, WcfWorkstationName, out taskUID);
        }
        
        public List<string> GetAllNames(Guid detectUID)
        {
            // Returns every other controller's name, so a new name can be compared against them;
            // duplicates are kept.
            return Repository.Query(c => c.UID != detectUID).Select(c => c.Name).ToList();
        }

        public IEnumerable<ThinController> GetControllersForNetwork(Guid networkUid)
        {
            var controllers = Repository.Query(c => c.NetworkUID == networkUid && c.UpdateStatus != (int)UpdateStatusType.Deleted);
            // Each controller is re-fetched by UID through GetThinController; the Select is lazy,
            // so those lookups run only when the caller enumerates.
            var result = controllers.Select(c => GetThinController(c.UID));
            return result;
        }

        public IEnumerable<ThinController> GetControllersAndNetwork(Guid networkUid)
        {
            var controllers = Repository.Query(c => c.NetworkUID == networkUid && c.UpdateStatus != (int)UpdateStatusType.Deleted, Controller.NetworkName).ToList();
            controllers.ForEach(c => c.SetTreeName());
            // As above, the thin controllers are built lazily from each UID when the result is
            // enumerated.
            var result = controllers.Select(c => GetThinController(c.UID));
            return result;
        }

        public List<Guid> GetControllersIds(List<SerializableTypeId> components)
        {
            var result = new List<Guid>();

            // Components may mix controllers, networks and sites. Controllers are added directly
            // unless already present. Networks and sites expand to their controllers through
            // AddControllersByNetwork; for example, site S with networks N1 and N2 adds N1's
            // controllers, then N2's.
            foreach (var cont in components)
            {
                if (cont.RealType == typeof(Controller))
                {
                    if (!result.Contains(cont.Uid))
                        result.Add(cont.Uid);
                }
                if (cont.RealType == typeof(Network))
                {
                    AddControllersByNetwork(cont.Uid, result);
                }

                if (cont.RealType == typeof(Site))
                {
                    using (var networkRepo = _repositoryFactory.CreateNetworkRepository())
                    {
                        var networks = networkRepo.Query(n => n.SiteUID == cont.Uid);
                        foreach (var net in networks)
                        {
                            AddControllersByNetwork(net.UID, result);
                        }
                    }
                }
            }
            return result;
        }

        public IEnumerable<Controller> GetControllersWithPendings()
        {
            // A controller counts for the user when its asset is owned by one of the user's sites,
            // or is shared and belongs to one of them.
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid);
            var controllersUID = new List<Guid?>();
            using (var ctx = new RALNONODataEntities())
            {
                controllersUID = ctx.View_SiteAssets_OwnedByAndShareds
                    .Where(p => siteUIDs.Contains(p.AssetOwnerSiteUID) || (siteUIDs.Contains(p.SiteUID) && p.IsShared))
                    .Select(p => p.ControllerUID).ToList();
            }

            // A controller is pending when it has undelivered messages or needs a full init; it is
            // loaded with its network and that network's site.
            var controllers = Repository.Query(c => controllersUID.Contains(c.UID) && (c.PendingMessages != 0 || c.FullInitRequired), Controller.NetworkName + "." + Network.SiteName).ToList();
            if (controllers.Any())
            {
                // Only the first controller's FullInitRequired flag is logged.
                _logger.DebugFormat("GetControllersWithPendings - FullInit = {0}", controllers.First().FullInitRequired);
            }
            return controllers.Distinct();
        }

        public Dictionary<Guid, string> GetFirmware(IEnumerable<Guid> controllerUIDs)
        {
            var monitor = NetworkProxy;
            var result = monitor.GetFirmware(controllerUIDs);
            // The proxy is released once the firmware map is returned, and the result is copied
            // into a new dictionary.
            RalnonoServiceLocator.ReleaseProxy(monitor);
            return result.ToDictionary(item => item.Key, item => item.Value);
        }

        public short GetNextAvailableAddress(Guid networkUID)
        {
            // The query has no status filter, so every controller row on the network counts as
            // using its address.
            var usedAddresses = Repository.Query(c => c.NetworkUID == networkUID).Select(c => c.Address);
            // Addresses 1 through 32 are tried in order and the lowest free one is returned; for
            // example, used {1, 2, 4} gives 3, and -1 means all 32 are taken.
            for (short i = 1; i <= 32; i++)
            {
                if (!usedAddresses.Contains(i))
                    return i;
            }
            return -1;
        }
    }
    
}
