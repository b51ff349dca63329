/*
 * Handles controller deactivation and the follow-up work for controller tasks: finishing
 * deactivation, update, delete and model tasks, freezing networks, choosing free names for inputs,
 * outputs and readers, and moving controllers between networks. DeActivate keeps only the active
 * controllers that are allowed to change. For each one it starts an action task and registers a
 * job. It then subscribes to the completion trigger for that task, stores the subscription in
 * _disposables under the task UID, and passes the job to WebServiceHelper.ProcessJob with
 * ManageNoNm as its callback. ManageNoNm writes the final statuses and refreshes overall states.
 * Moving several controllers chains the jobs on a background task, so each one depends on the job
 * UID of the one before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using System.Web.Http.Results;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.E3Connector.Triggers.LicDongle;
using RALNONO.Common.Entities;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.ODataRepositories;
using RALNONO.Common.Entities.DTO;
using Reader = RALNONO.Common.Entities.Reader;
using RALNONO.Common.G6Entities;
using RALNONO.Common.G6Entities.NM;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Managers.G6WsHelper;
using RxTriggers.SignalR.Common.Entities;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Collective.Delegates;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using WcfHelper.Common;
using WcfHelper.Common.Client;
using WcfHelper.Common.Server;
using WcfHelper.Common.WcfServers.NamedPipe.Server;
using BaseRepository.G6EntityFramework.Entities;
using RALNONO.Common.Entities.NM;
using RALNONO.Common.Interfaces.Entities;
using RALNONO.Common.Dal.DataBaseUtilities;
using System.Data.Entity;
using RALNONO.Common.Collective.Entities;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Data.Services;
using RALNONO.Common.Data.Services.Enums;
using RALNONO.Common.Data.Services.Enums.NM;
using RALNONO.Common.Database.DbContext;
using RALNONO.Common.Database.Enums;
using RALNONO.Common.Database.Helpers;
using RALNONO.Common.Dal;
using RALNONO.Common.Database;
using RALNONO.Common.Dependency.Interfaces;
using RALNONO.Common.G6Tools;
using RALNONO.G6.EntityFramework.Attributes;
using RALNONO.G6.EntityFramework.Context;
using RALNONO.G6.EntityFramework.Entities;
using RALNONO.G6.EntityFramework.Enums;
using RALNONO.Licensing;
using log4net;
using Microsoft.Data.Services.Client;
using PostSharp.Extensibility;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
    {
        /// <summary>
        /// Returns a response that is filled from all requested controllers before any filtering.
        /// It returns early if CheckEntitiesIfChangesAreAllowed rejects the active ones. Otherwise
        /// it dispatches one job per active controller that is not in Init update status, and
        /// clearController is copied into each job.
        /// </summary>
        private ServiceResponse DeActivate(Guid[] controllerUIDs, bool clearController = true)
        {
            ServiceResponse response = new ServiceResponse();
            var initialControllers = ControllerWebServiceHelper.GetControllerFromUIDs(controllerUIDs.ToList()).ToList();
            WebServiceHelper.PrepareServiceResponse(response, initialControllers, "DeactivateController_0_", "Deactivate_0_Controllers");
            
            // Inactive controllers stay in initialControllers, so they are still part of the
            // prepared response, but they get no task or job.
            var controllersToSend = initialControllers.Where(p => p.IsActive()).ToList();
            bool proceedWithDeactivation = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllersToSend, response, true);
            if (!proceedWithDeactivation)
            {
                return response;
            }

            if (controllersToSend.Any())
            {
                // Prepare message about managing 'forbidden' entities
                var forbiddenControllers = Repository.Query(p => controllerUIDs.Contains(p.UID) && p.UpdateStatus == (byte)Collective.Enums.UpdateStatusType.Init).ToList();
                ControllerWebServiceHelper.ManageForbiddenEnitites(forbiddenControllers, response, "TheController_0_CannotBeDeactivatedDuringItsInitialization", "TheControllers_0_CannotBeDeactivatedDuringTheirInitialization");

                // Example: active A, B and C with B in Init gives allowed = {A, C}, and only A and
                // C get jobs.
                var allowed = controllersToSend.Select(q => q.UID).Except(forbiddenControllers.Select(p => p.UID));
                controllersToSend = controllersToSend.Where(p => allowed.Contains(p.UID)).ToList();
                // Each controller gets its own task, job and subscription, so each deactivation
                // completes on its own.
                foreach (var initialControllerstokeep in controllersToSend)
                {
                    // taskUID keys the action task, the completion filter and the _disposables
                    // entry. jobUID separately identifies the job registered for the current WCF
                    // user and workstation.
                    Guid taskUID = Guid.NewGuid();
                    ActionTaskManager.SendNewAction(taskUID, new List<Controller> { initialControllerstokeep }, ActionTaskType.DeactivateController, ActionTypeStep.StartAction);
                    Guid jobUID = Guid.NewGuid();
                    JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(
                        taskUID,
                        jobUID, "", new ChannelInfo
                        {
                            UserName = WcfUserName,
                            UserUID = WcfUserUID,
                            WorkstationName = WcfWorkstationName
                        });
                    
                    var j = new DeactivationControllerJob
                    {
                        JobUID = jobUID,
                        Controller = initialControllerstokeep,
                        ClearController = clearController
                    };

                    // Only completions whose TaskUID matches this task reach the handler. The
                    // handler receives the whole filtered controllersToSend list together with
                    // that task's completion data.
                    var complTaskDisposable = _completeTaskTrigger.Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID)
                        .Subscribe(z => CompleteControllerDeactivation(controllersToSend, z.Data as CompleteTaskTriggerData));
                    // The subscription is stored under taskUID so it can be released later by that
                    // key.
                    _disposables.Add(taskUID, complTaskDisposable);

                    // The subscription exists before the job is processed, so a completion for
                    // this task pushed during processing is already listened for. ManageNoNm
                    // matches the callback signature ProcessJob expects.
                    WebServiceHelper.ProcessJob(taskUID, j, new List<IEntityWithNameAndUID> { initialControllerstokeep }, ActionTaskType.DeactivateController, ManageNoNm);
                }
            }
            
            // Returns once every job is dispatched; completion is handled later through the
            // subscriptions.
            return response;
        }

        /// <summary>
        /// Applies the end result of a task by task type. Task types not handled in the switch skip
        /// straight to the status refresh. It always returns 0.
        /// </summary>
        private int ManageNoNm(Guid taskUID, IEnumerable<IEntityWithName> entities, ActionTaskType actionTaskType)
        {
            // manage the result of NM execution
            var concretEntities = entities.Cast<Controller>().ToList();
            // For the first three cases, the status changes are made on the objects returned by
            // Cloner.Clone, and those objects are what get saved and pushed to clients.
            var clonedControllers = new List<Controller>();
            concretEntities.ForEach(p => clonedControllers.Add(Cloner.Clone(p)));

            switch (actionTaskType)
            {
                case ActionTaskType.DeactivateController:
                    clonedControllers.ForEach(p =>
                    {
                        // A finished deactivation leaves the controller Standalone with update
                        // status Ok.
                        p.Status = (byte)Collective.Enums.StatusType.Standalone;
                        p.UpdateStatus = (byte)UpdateStatusType.Ok;
                    });

                    Repository.UpdateAll(clonedControllers);
                    SendClientCacheUpdate(clonedControllers, RefreshElementType.OnlyDetails, true);

                    break;
                case ActionTaskType.UpdateController:

                    clonedControllers.ForEach(p =>
                    {
                        // A finished update leaves the controller Online with update status Ok.
                        p.Status = (byte)Collective.Enums.StatusType.Online;
                        p.UpdateStatus = (byte)UpdateStatusType.Ok;
                    });

                    Repository.UpdateAll(clonedControllers);
                    SendClientCacheUpdate(clonedControllers, RefreshElementType.OnlyDetails, true);
                    _logger.Warn("====== AFTER SendClientCacheUpdate  ========");

                    break;
                case ActionTaskType.DeleteController:


                    // Deletion is finished on the clones; false is passed as the second argument.
                    CompleteDeleteOperationForControllers(clonedControllers, false);
                    break;
                case ActionTaskType.UpdateControllerLicenseEntities:
                case ActionTaskType.UpdateControllerModel:
                    // License and model updates only reset the update status to Ok, and this is
                    // done on the original entities rather than the clones.
                    ControllerWebServiceHelper.ChangeUpdateStatus(concretEntities, UpdateStatusType.Ok);

                    break;
            }

            // Runs for every task type after the switch, including types it does not handle.
            UpdateAllStatus();

            // The system service is resolved through MefServiceLocator on each call.
            var systemwebService = MefServiceLocator.GetInstance<ISystemWebService>();
            systemwebService.CheckAndManageAllStates();

            return 0;
        }

        /// <summary>
        /// Sets each network of the given controllers, and every other controller in those
        /// networks, to Frozen when freeze is true or to Ok otherwise. Example: A and B in network
        /// N, which also holds C, gives N and C the new status while A and B are left as they are.
        /// </summary>
        private void FreezeControllerNetwork(IEnumerable<Controller> controllers, bool freeze)
        {
            var updateStatus = freeze ? UpdateStatusType.Frozen : UpdateStatusType.Ok;
            // Distinct makes a network shared by several controllers load and update only once.
            var networkUids = controllers.ToList().Select(p => p.NetworkUID).Distinct().ToList();
            List<Network> networks = new List<Network>();
            List<Controller> controllers2 = new List<Controller>();
            using (INetworksRepository repConn = _repositoryFactory.CreateNetworkRepository())
            {
                foreach (var uid in networkUids)
                {
                    // First throws if a network UID from a controller has no stored network.
                    Network network = repConn.Query(p => p.UID == uid).First();
                    networks.Add(network);
                }
            }

            // Networks are updated before the other controllers, each batch with its own new Guid.
            UpdateEntityManager.PrepareEntitiesAndUpdateGui(Guid.NewGuid(), networks, updateStatus, WcfWorkstationName, false);
            
            // modify status of all anothers controllers within networks
            foreach (var network in networks)
            {
                var cntrs = Repository.Query(p => p.NetworkUID == network.UID);
                controllers2.AddRange(cntrs);
            }

            // Removes the passed controllers from the network members by UID, so only the other
            // controllers in those networks are changed.
            var uidsToUpdate = controllers2.Select(p => p.UID).Except(controllers.ToList().Select(p => p.UID)); // those not included in the first list
            var conts = controllers2.Where(p => uidsToUpdate.Contains(p.UID)).ToList();

            UpdateEntityManager.PrepareEntitiesAndUpdateGui(Guid.NewGuid(), conts, updateStatus, WcfWorkstationName, false);
        }

        private List<Controller> GetControllersByUid(IEnumerable<Guid> controllersUids)
        {
            // Controller.SitesName is also passed to the query along with the UID filter.
            var conts = Repository.Query(c => controllersUids.Contains(c.UID), Controller.SitesName).ToList();

            return conts;
        }

        private Network GetNetwork(Guid networkUID)
        {
            Network network;
            using (INetworksRepository repConn = _repositoryFactory.CreateNetworkRepository())
            {
                // First throws InvalidOperationException when no network has this UID.
                network = repConn.Query(p => p.UID == networkUID).First();
            }

            return network;
        }


        /// <summary>
        /// Returns the entity's name if no input has it yet. Otherwise it keeps raising a numeric
        /// suffix after the last underscore until the name is free among inputs. Example: "Door"
        /// taken gives "Door_1", and "Door_1" taken gives "Door_2". "Gate_A" taken gives "Gate_A_1"
        /// because "A" is not a number.
        /// </summary>
        private string GetNextAvailableNameForInputs(IEntityWithName entity, IInputRepository rep)
        {
            string newName = entity.Name;
            Input inputWithTheSameName = rep.Query(p => p.Name == newName).FirstOrDefault(); // True if there is another record with the same name.

            if (inputWithTheSameName == null)
            {
                return newName;
            }

            do
            {
                // Each round builds the next candidate from the Name of the record that matched.
                newName = inputWithTheSameName.Name;

                var lastIndex = newName.LastIndexOf('_');
                // A trailing underscore fails this test, so "Door_" becomes "Door__1".
                if ((lastIndex >= 0) && (lastIndex < newName.Length - 1))
                {
                    var suffix = newName.Substring(lastIndex + 1);
                    int suffixIndex;
                    if (int.TryParse(suffix, out suffixIndex))
                    {
                        // _ + suffix have to be skipped
                        var baseName = newName.Substring(0, lastIndex); // exclude '_' + ...
                        // Example: "Door_7" is split at the last underscore into "Door" and 7,
                        // giving "Door_8".
                        newName = baseName + "_" + (++suffixIndex);
                    }
                    else
                    {
                        newName = newName + "_1";
                    }
                }
                else
                {
                    newName = newName + "_1";
                }
                string local = newName; // To avoid passing parameter by reference.
                // The lambda captures local, which holds this round's candidate for the query.
                inputWithTheSameName = rep.Query(p => p.Name == local).FirstOrDefault();
            } while (inputWithTheSameName != null); // True if there is another record with the same name.

            return newName;
        }

        /// <summary>
        /// Uses the same suffix rule as GetNextAvailableNameForInputs, checked only against
        /// outputs, so an output may share a name with an input or reader.
        /// </summary>
        private string GetNextAvailableNameForOutputs(IEntityWithName entity, IOutputRepository rep)
        {
            string newName = entity.Name;
            Output outputWithTheSameName = rep.Query(p => p.Name == newName).FirstOrDefault(); // True if there is another record with the same name.

            if (outputWithTheSameName == null)
            {
                return newName;
            }

            do
            {
                newName = outputWithTheSameName.Name;

                var lastIndex = newName.LastIndexOf('_');
                if ((lastIndex >= 0) && (lastIndex < newName.Length - 1))
                {
                    var suffix = newName.Substring(lastIndex + 1);
                    int suffixIndex;
                    if (int.TryParse(suffix, out suffixIndex))
                    {
                        // _ + suffix have to be skipped
                        var baseName = newName.Substring(0, lastIndex); // exclude '_' + ...
                        newName = baseName + "_" + (++suffixIndex);
                    }
                    else
                    {
                        newName = newName + "_1";
                    }
                }
                else
                {
                    newName = newName + "_1";
                }
                string local = newName; // To avoid passing parameter by reference.
                outputWithTheSameName = rep.Query(p => p.Name == local).FirstOrDefault();
            } while (outputWithTheSameName != null); // True if there is another record with the same name.

            return newName;
        }

        /// <summary>
        /// Uses the same suffix rule as GetNextAvailableNameForInputs, checked only against
        /// readers.
        /// </summary>
        private string GetNextAvailableNameForReaders(IEntityWithName entity, IReaderRepository rep)
        {
            string newName = entity.Name;
            Reader readerWithTheSameName = rep.Query(p => p.Name == newName).FirstOrDefault(); // True if there is another record with the same name.

            if (readerWithTheSameName == null)
            {
                return newName;
            }

            do
            {
                newName = readerWithTheSameName.Name;

                var lastIndex = newName.LastIndexOf('_');
                if ((lastIndex >= 0) && (lastIndex < newName.Length - 1))
                {
                    var suffix = newName.Substring(lastIndex + 1);
                    int suffixIndex;
                    if (int.TryParse(suffix, out suffixIndex))
                    {
                        // _ + suffix have to be skipped
                        var baseName = newName.Substring(0, lastIndex); // exclude '_' + ...
                        newName = baseName + "_" + (++suffixIndex);
                    }
                    else
                    {
                        newName = newName + "_1";
                    }
                }
                else
                {
                    newName = newName + "_1";
                }
                string local = newName; // To avoid passing parameter by reference.
                readerWithTheSameName = rep.Query(p => p.Name == local).FirstOrDefault();
            } while (readerWithTheSameName != null); // True if there is another record with the same name.

            return newName;
        }

        /// <summary>
        /// Reads the stored controller record by UID to get the network it currently belongs to.
        /// The passed controller may already carry the new NetworkUID. First throws if the
        /// controller is not stored.
        /// </summary>
        private Network GetOldNetworkFromController(Controller controller)
        {
            Network oldNetwork;
            // old controller has old network
            Controller oldController = Repository.Query(p => p.UID == controller.UID).First();
            oldNetwork = GetNetwork(oldController.NetworkUID);
            return oldNetwork;
        }

        /// <summary>
        /// Throws ArgumentException for any result that is not a DeleteControllersJobResult.
        /// Otherwise it ends the delete action, deletes the controllers from the database, releases
        /// the subscription kept under the job UID, and sends SimpleDelete refreshes for the
        /// Reader, Input and Output types.
        /// </summary>
        private void ListenToEndOfDeleteControllers(IEnumerable<Controller> controllersToDeletesas, JobResult result)
        {
            _logger.Info($"Entering ListenToEndOfDeleteControllers {controllersToDeletesas.Count()}");
            
            if (!(result is DeleteControllersJobResult))
                throw new ArgumentException("Illegal JobResult");
            
            var deleteControllersResult = (DeleteControllersJobResult)result;

            var conts = controllersToDeletesas.ToList();
            
            // The end of the action is sent with the result's JobUID as the task key.
            ActionTaskManager.SendNewAction(result.JobUID, conts, ActionTaskType.DeleteController, ActionTypeStep.EndAction);

            var controllerUIDs = conts.Select(c => c.UID).ToList();
            // Delete controllers from data base first, as for now
            CompleteDeleteOperation(controllerUIDs, WcfWorkstationName);

            // The subscription is released only after the database delete.
            _disposables.Release(deleteControllersResult.JobUID);

            // Refresh all I/O for all anothers controller
            WebServiceHelper.SendRefreshEntities(new List<Guid> { Guid.Empty }, typeof(Reader), RefreshElementType.SimpleDelete);
            WebServiceHelper.SendRefreshEntities(new List<Guid> { Guid.Empty }, typeof(Input), RefreshElementType.SimpleDelete);
            WebServiceHelper.SendRefreshEntities(new List<Guid> { Guid.Empty }, typeof(Output), RefreshElementType.SimpleDelete);
        }

        /// <summary>
        /// Appends the inputs, outputs and readers whose ControllerUID matches to each controller's
        /// collections, opening a new repository per type and per controller. Existing collection
        /// contents are not cleared, so loading the same object twice adds the members twice.
        /// </summary>
        private void LoadControllerMembers(IEnumerable<Controller> controllers)
        {
            foreach (Controller controller in controllers)
            {
                using (IInputRepository repConn = _repositoryFactory.CreateInputRepository())
                {
                    var inputs = repConn.Query(p => p.ControllerUID == controller.UID).ToList();
                    foreach (var input in inputs)
                    {
                        controller.Inputs.Add(input);
                    }
                }

                using (IOutputRepository repConn = _repositoryFactory.CreateOutputRepository())
                {
                    var outputs = repConn.Query(p => p.ControllerUID == controller.UID).ToList();
                    foreach (var output in outputs)
                    {
                        controller.Outputs.Add(output);
                    }
                }

                using (IReaderRepository repConn = _repositoryFactory.CreateReaderRepository())
                {
                    var readers = repConn.Query(p => p.ControllerUID == controller.UID).ToList();
                    foreach (var reader in readers)
                    {
                        controller.Readers.Add(reader);
                    }
                }
            }
        }

        /// <summary>
        /// Freezes the target networks from the controller and its stored old network, then sends a
        /// transfer job that waits on dependJobUID. Returns the new job UID so the next transfer
        /// can depend on it.
        /// </summary>
        private Guid MoveControllerToOtherNetworksInNM(Controller controller, Guid dependJobUID, bool sameNetwork)
        {
            var actionTaskType = sameNetwork ? ActionTaskType.TransferControllerSameNetworkInNetworksManager : ActionTaskType.TransferControllerDifferentNetworkInNetworksManager;
            var controllers = new List<Controller> {controller};
            var networks = ControllerWebServiceHelper.GetNetworksFromControllers(controllers);
            // Must be read before the transfer is sent, because it comes from the stored
            // controller record.
            var oldNetwork = GetOldNetworkFromController(controller);

            // freeze networks involved in this operation
            ControllerWebServiceHelper.FreezeEntireNetworks(networks, true, UpdateStatusType.Frozen);
            ControllerWebServiceHelper.FreezeEntireNetworks(new List<Network> { oldNetwork }, true, UpdateStatusType.Frozen);
            
            // move controller
            Guid jobUID = Guid.NewGuid();
            var j = new TransferControllerJob
            {
                JobUID = jobUID,
                ControllerWithNewNetwork = controller,
                OldNetworkUID = oldNetwork.UID,
                DependOn = dependJobUID
            };

            StartTaskForEntitiesAndSendJob(j, actionTaskType, controllers);

            return jobUID;
        }

        /// <summary>
        /// Returns at once, and the transfers are queued on a thread-pool task. Example: A, B and C
        /// give A depending on Guid.Empty, B on A's job and C on B's job.
        /// </summary>
        private void MoveControllersToOtherNetworksInNM(IEnumerable<Controller> controllers, bool sameNetwork)
        {
            Task.Run(() =>
            {
                var ctr = controllers.First();
                var uid = MoveControllerToOtherNetworksInNM(ctr, Guid.Empty, sameNetwork);
                // Skips every controller with the first controller's UID, so a repeated first
                // controller is not moved twice.
                foreach (var controller in controllers.Where(c => c.UID != ctr.UID))
                {
                    uid = MoveControllerToOtherNetworksInNM(controller, uid, sameNetwork);
                }
            });
        }
    }
}
