/*
 * Controller jobs: naming a controller's inputs, outputs and readers from format masks, restoring
 * status and pushing it to storage, clients and the network manager, sending activation and update
 * jobs on background tasks, sending a parsed script to controllers, and deleting controllers with
 * their reflex rows. The members share the static logger, the repository, the proxies and
 * ActionTaskManager. Deletion removes child rows before the controllers, and the activation and
 * update dispatch returns before the background work ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.DTO;
using log4net;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
    {
        #region Fields

        /// <summary>
        /// One static logger serves every instance and is also handed to the base class through the
        /// constructor.
        /// </summary>
        internal static readonly ILog _logger = LogManager.GetLogger(typeof(ControllerWebService));

        public ControllerWebService() : base(_logger)
        {
        }

        #endregion

        /// <summary>
        /// Synchronous: the call runs on the caller's thread with nothing wrapped around it.
        /// </summary>
        private void ReloadAllNetworksNow()
        {
            NetworkProxy.ReloadAllNetworks();
        }

        #region Methods

        /// <summary>
        /// Reads suffixes by position: 0 input mask, 1 output mask, 2 reader mask, 3 galaxy input
        /// mask, and 5 to 9 for galaxy inputs 1 to 5 through 4 + Number, so galaxy input 3 uses
        /// suffixes[7].
        /// </summary>
        private void PrepareControllerWithStandardsNameMembers(IEnumerable<Controller> controllers,
            IList<string> suffixes)
        {
            try
            {
                var inputNameMask = suffixes[0];
                var outputNameMask = suffixes[1];
                var readerNameMask = suffixes[2];
                var galaxyInputNameMask = suffixes[3];
                foreach (var controller in controllers)
                {
                    var controllerName = controller.Name;
                    if (controller.IsGalaxy)
                    {
                        // These per-number masks take only the controller name as {0}.
                        foreach (var input in controller.Inputs.Where(p => p.Number <= 5 && p.Number >= 1))
                            input.Name = string.Format(suffixes[4 + input.Number], controllerName);
                        // Galaxy inputs above 5 share one mask with the name and number, and
                        // galaxy inputs numbered below 1 are left unnamed.
                        foreach (var input in controller.Inputs.Where(p => p.Number > 5)
                            .OrderBy(input => input.Number))
                            input.Name = string.Format(galaxyInputNameMask, controllerName, input.Number.ToString());
                    }
                    else
                    {
                        // Non-galaxy controllers name every input from the one input mask,
                        // whatever the number.
                        foreach (var input in controller.Inputs.OrderBy(input => input.Number))
                            input.Name = string.Format(inputNameMask, controllerName, input.Number.ToString());
                    }

                    foreach (var output in controller.Outputs.OrderBy(output => output.Number))
                        output.Name = string.Format(outputNameMask, controllerName, output.Number.ToString());
                    // Readers are renamed in ascending number order within the controller.
                    foreach (var reader in controller.Readers.OrderBy(Reader => Reader.Number))
                    {
                        reader.Name = string.Format(readerNameMask, controllerName, reader.Number.ToString());

                        if (!string.IsNullOrEmpty(reader.SlaveName))
                        {
                            // The match compares against current Name values, and readers earlier
                            // in this order already carry their new masked names.
                            var readerElement = controller.Readers.FirstOrDefault(s => s.Name == reader.SlaveName);
                            if (readerElement != null)
                                reader.SlaveName =
                                    string.Format(readerNameMask, controllerName, readerElement.Number);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // A short suffix list or a bad format string throws, is logged and stops the
                // renaming, and names set before the failure stay changed.
                _logger.Error("Wrong resx for Controller child entities", x);
            }
        }

        private void RestoreActivateFlag(IEnumerable<Controller> controllers)
        {
            // Materialises the sequence once so the loop and the later repository and notification
            // calls all see the same list.
            IList<Controller> listControllers = controllers as IList<Controller> ?? controllers.ToList();

            foreach (var controller in listControllers)
            {
                //set all properties of a controller
                controller.Status = (byte)ControllerStatus.Normal;
                controller.FullInitRequired = false;
                // Every controller gets the same reset: normal status, no full init pending,
                // synchronized update status.
                controller.UpdateStatus = (byte)UpdateStatusType.Synchronized;

                controller.MarkAsModified();
            }

            // Statuses are saved first, then the activity flag for the same UIDs, then clients and
            // the network manager are told.
            Repository.UpdateAllControllerStatuses(listControllers);

            Repository.UpdateActivityStatusForControllers(
                listControllers.Select(p => p.UID).ToList(), ControllerStatus.Normal);

            SendClientCacheUpdate(listControllers, RefreshElementType.Update);
            ControllerWebServiceHelper.UpdateControllerDetailsToNM(listControllers);
        }

        private IEnumerable<Controller> RetrieveControllersFromTaskTriggerData(CompleteTaskTriggerData data)
        {
            // JobEntries hold UIDs matched against controller UIDs, and Distinct drops duplicates
            // repeated across results.
            var jobEntriesUids = data.Results.SelectMany(p => p.JobEntries).Distinct().ToList();
            // Filter the controllers based on the entry job ids
            var controllers = Repository
                .Query(p => jobEntriesUids.Contains(p.UID)).ToList();
            return controllers;
        }

        private void SendActivationToNM(Guid taskUID, IEnumerable<Controller> controllers,
            bool getPastEvents, bool makeFullInit)
        {
            // Runs on a background task, so the caller returns before any job is sent.
            Task.Run(() =>
            {
                _logger.InfoFormat("Send Activation Job for {0}", controllers.Count());
                var count = controllers.Count();
                var listControllers = controllers.ToList();
                // Splits into packages of at most 50. For 120 controllers: ceil(2.4) = 3 packages
                // of 50, 50 and 20.
                var devideder = (int)Math.Ceiling((double)count / 50);
                var packages = new ConcurrentDictionary<int, List<Controller>>();
                for (var i = 0; i < devideder; i++)
                {
                    // Controllers left after earlier packages, e.g. 120 - 2 * 50 = 20 for the last
                    // one.
                    var indx = count - i * 50;
                    var take = indx < 50 ? indx : 50;
                    var pkg = listControllers.GetRange(i * 50, take);
                    packages.TryAdd(i, pkg);
                }

                foreach (var package in packages)
                {
                    var entities = package.Value.ToList();
                    // A fresh UID per package, given only to that package's galaxy job.
                    var jobUID = Guid.NewGuid();

                    //for galaxy
                    var galaxyList = entities.Where(p => p.IsGalaxy).ToList();
                    if (galaxyList.Any())
                    {
                        // Galaxy controllers of a package go in one job with past events and full
                        // init turned off, whatever the caller asked.
                        var job = new ActivationControllerJob
                            {
                                JobUID = jobUID,
                                ControllersUIDs = galaxyList.Select(p => p.UID).ToList(),
                                GetPastEvents = false,
                                MakeFullInit = false
                            };

                        StartTaskForEntitiesAndSendJob(job, ActionTaskType.Activation,
                            galaxyList, string.Empty, ManageNoNm);

                        //when galaxy process operates remove them from simple controllers
                        galaxyList.ForEach(p => entities.Remove(p));
                    }

                    if (!entities.Any()) continue;
                    // Each non-galaxy controller gets its own job with the caller's flags.
                    foreach (var entity in entities)
                    {
                        var entitiesToSendNM = new List<Controller>() {entity};
                        var activationJob = new ActivationControllerJob
                        {
                            ControllersUIDs = entitiesToSendNM.Select(p => p.UID).ToList(),
                            GetPastEvents = getPastEvents,
                            MakeFullInit = makeFullInit
                        };
                        StartTaskForEntitiesAndSendJob(activationJob, ActionTaskType.Activation, entitiesToSendNM,
                            string.Empty, ManageNoNm);
                    }
                }
            });
        }

        private void SendUpdateToNM(Guid taskUID, IEnumerable<Controller> entities,
            JobActionType actionType)
        {
            var allControllersSelectedByUser = entities.ToList();
            // Copy of the input from which inactive controllers are dropped, while the full list
            // still feeds the network lookup.
            var controllersToSend = new List<Controller>(entities);
            foreach (var controller in allControllersSelectedByUser)
            {
                if (!controller.IsActive())
                    controllersToSend.Remove(controller);
            }

            var refreshedNetworks = ControllerWebServiceHelper
                .GetNetworksFromControllers(allControllersSelectedByUser)
                .ToList();

            Task.Run(() =>
            {
                var taskType = ActionTaskType.Update;
                if (actionType == JobActionType.Add)
                {
                    taskType = ActionTaskType.Add;
                }

                //galaxy have no ToBeUpdated
                var galaxies = controllersToSend.Where(p => !p.IsGalaxy)
                    .ToList();
                var controllers = controllersToSend.Except(galaxies)
                    .ToList();
                

                // Each distinct network of the active non-galaxy controllers is reloaded once. All
                // of them passed the IsActive filter above.
                var activeControllerNetworks = galaxies.Where(p => (p.IsActive()))
                    .Select(p => p.NetworkUID)
                    .Distinct()
                    .ToList();
                foreach (var refreshedNetwork in activeControllerNetworks)
                {
                    NetworkProxy.ReloadNetwork(refreshedNetwork, true);
                }

                // IsGalaxy controllers: for an update a connect attempt comes first, then a new
                // action under a fresh UID, a one-second wait and a GUI refresh.
                if (controllers.Any())
                {
                    if (taskType == ActionTaskType.Update)
                    {
                        NetworkProxy.TryToConnect(controllers.Select(p => p.UID).ToArray());
                    }

                    ActionTaskManager.SendNewAction(Guid.NewGuid(), controllers, taskType,
                        ActionTypeStep.RetrieveControllerData);
                    Thread.Sleep(1000);
                    UpdateEntityManager.SendRefreshToGui(controllers, false, string.Empty);
                }

                if (galaxies.Any())
                {
                    // The non-galaxy action reuses the caller's taskUID, unlike the branch above.
                    ActionTaskManager.SendNewAction(taskUID, galaxies, taskType, ActionTypeStep.RetrieveControllerData);
                }
            });
            // The caller pauses 50 ms after starting the task but does not wait for it to end.
            Thread.Sleep(50);
        }

        private void UpdateAllStatus()
        {
            // Activation status is updated before polling state.
            UpdateActivationStatus();
            UpdatePollingStatus();
        }

        private void UpdatePollingStatus()
        {
            var systemServise = MefServiceLocator.GetInstance<ISystemWebService>();
            systemServise.ManagePollingState();
        }

        private ServiceResponse DownloadScriptToControllers(ServiceResponse response,
            IEnumerable<Controller> controllers, string script)
        {
            // Only controllers the helper returns as available get the script, and the helper
            // receives the same response object.
            controllers = ControllerWebServiceHelper
                .GetAvailableControllers(controllers, response)
                .ToList();

            // The script is parsed once. An empty command list means no controller is sent
            // anything.
            var commandList = ControllerScriptHelper.GetCommandParameterList(script);

            foreach (var controller in controllers)
            {
                if (commandList.Any())
                    SyncProxy.SendFreeCommandList(controller, commandList);
            }

            // Returns the same response instance it was given.
            return response;
        }


        /// <summary>
        /// Deletes controllers bottom-up: controller-reflex links, then reflex outputs, local
        /// reflexes and network reflexes, and only then the controllers.
        /// </summary>
        private void CompleteDeleteOperationForControllers(List<Controller> controllers, bool IsGalaxy = false)
        {
            var outputs = new List<LiftLocalReflexes_Outputs>();
            var locals = new List<LiftLocalReflex>();
            var networkReflexes = new List<LiftNetworkReflex>();
            var uids = controllers.Select(p => p.UID).ToList();

            

            using (var ctrRef = _repositoryFactory.CreateControllersReflexRepository())
            {
                var refs = ctrRef
                    .Query(p => uids.Contains(p.ControllerUID)).ToArray();
                // Link rows are matched by ControllerUID against the UIDs of the controllers being
                // deleted.
                refs.ForEach(p => p.MarkAsDeleted());

                ctrRef.DeleteAll(refs);
            }

            foreach (var controller in controllers)
            {
                // Clones of each reflex level are marked deleted and collected. The originals are
                // left unmarked, and only the controller itself is marked.
                controller.LiftNetworkReflexes.ForEach(p =>
                {
                    var lf = Cloner.Clone(p);
                    networkReflexes.Add(lf);
                    p.LiftLocalReflexes.ForEach(q =>
                    {
                        var lfr = Cloner.Clone(q);
                        locals.Add(lfr);
                        q.LiftLocalReflexes_Outputs.ForEach(r =>
                        {
                            var lfrr = Cloner.Clone(r);
                            lfrr.MarkAsDeleted();
                            outputs.Add(lfrr);
                        });
                        lfr.MarkAsDeleted();
                    });
                    lf.MarkAsDeleted();
                });
                controller.MarkAsDeleted();
            }

            // Outputs go before local reflexes, and local reflexes before network reflexes,
            // children before parents.
            using (var repo = _repositoryFactory.CreateLiftLocalReflexOutputRepository())
            {
                repo.DeleteAll(outputs);
            }

            using (var repo = _repositoryFactory.CreateLiftLocalReflexRepository())
            {
                repo.DeleteAll(locals);
            }

            using (var repo = _repositoryFactory.CreateLiftNetworkReflexRepository())
            {
                repo.DeleteAll(networkReflexes);
            }


            var controllerRepository = _repositoryFactory.CreateControllerRepository();

            // Called with false before the controllers are removed from storage.
            FreezeControllerNetwork(controllers, false);

            // Only non-galaxy deletes go through Proxy, which is released after the call.
            if (!IsGalaxy)
            {
                var proxy = Proxy;
                proxy.DeleteControllers(controllers.Select(p => p.UID).ToList());
                RalnonoServiceLocator.ReleaseProxy(proxy);
            }

            // Networks are collected while the controllers still exist, so they can be marked
            // synchronized after the delete.
            var networks = ControllerWebServiceHelper.GetNetworksFromControllers(controllers)
                .ToList();

            var clonedControllers = new List<Controller>();
            // Clones go to the repository, and the original instances are used for the client
            // cache notice below.
            controllers.ForEach(p => clonedControllers.Add(Cloner.Clone(p)));
            controllerRepository.DeleteAll(clonedControllers);
            controllerRepository.Dispose();
            SendClientCacheUpdate(controllers, RefreshElementType.Delete);
            // Every affected network is set to synchronized, saved, then refreshed in the GUI
            // before all indications are refreshed.
            foreach (var network in networks)
            {
                network.UpdateStatus = (byte)UpdateStatusType.Synchronized;
            }

            using (var nwRepo = _repositoryFactory.CreateNetworkRepository())
            {
                nwRepo.UpdateAll(networks);
            }


            UpdateEntityManager.SendRefreshToGui(networks);

            RefreshAllIndications();
        }

        private void DeleteGalaxyControllers(List<Controller> galaxyControllers)
        {
            var uids = galaxyControllers.Select(p => p.UID).ToList();
            // The network-side delete runs in the background and is not awaited, so the steps
            // below may run before it ends.
            Task.Run(() =>
            {
                var proxy = NetworkProxy;
                proxy.DeleteControllersIfExist(uids);
                RalnonoServiceLocator.ReleaseProxy(proxy);
            });


            // The UIDs go through the shared delete path with the galaxy flag set and the WCF user
            // name.
            CompleteDeleteOperation(uids, WcfUserName, true);

            // A new action with its own UID follows for the galaxy-specific delete step.
            ActionTaskManager.SendNewAction(Guid.NewGuid(), galaxyControllers,
                ActionTaskType.DeleteGalaxyControllers, ActionTypeStep.RetrieveControllerData);
        }

        #endregion
    }
}
