/*
 * Handles controller activation, deactivation completion, name checks and member renaming for the
 * controller web service. ActivateControllers checks edit locks and returns its response at once.
 * A background task then passes the single network's controller UIDs to
 * ActivateControllersFromOneNetwork. That method resets statuses in the database, reloads the
 * network in the monitor, marks some controllers Activating, and sends the rest in chunks of ten
 * through ActivateControllersInNM. ActivateControllersInNM drives a retry aspect by hand around
 * the monitor proxy call. The completion handlers turn task trigger data into follow-up actions
 * and release the disposables held under the task's TaskUID.
 */
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Hubs;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API;
using RALNONO.NetworksAgent.API.Monitor;
using RALNONO.Common.Data.Services.HubEvent.Controller;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Interfaces.Services;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using System.Threading.Tasks;
using RALNONO.Common.Collective.CustomTypes.ViewModels;
using RALNONO.Common.Helpers.Attributes;
using RALNONO.Common.G6Driver.ConnectionTypes;
using System.Reactive.Linq;
using RALNONO.Licensing.Core;
using RALNONO.Common.Data.Services.Enums;
using System.ServiceModel;
using RALNONO.Common.Data.Services.Services.Response;
using RALNONO.Common.Licensing;
using RALNONO.Common.Helpers.Attributes.Logging;
using RALNONO.Common.Dal;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.CustomTypes.WcfData;
using RALNONO.Common.Storage;
using WcfHelper.Common;
using PostSharp.Aspects;
using PostSharp.Aspects.Internals;
using Timer = System.Timers.Timer;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class ControllerWebService : BaseWebService<Controller>, IControllerWebService
    {
        /// <summary>
        /// The retry aspect that ActivateControllersInNM applies by hand around its Network Monitor call.
        /// </summary>
        private readonly RALNONO.Aspects.CommonAspects.RetryAspect secondRetryAspect = new RALNONO.Aspects.CommonAspects.RetryAspect();

        /// <summary>
        /// Collects the distinct UIDs of controllers that own any of the given inputs, outputs,
        /// readers or alarm zones, then fires the child trigger without waiting. For example, an
        /// input and an output on controller A plus a reader on B give {A, B}. The caller never
        /// sees the trigger's outcome.
        /// </summary>
        public void RefreshControllerInfoFromChildren(IEnumerable<Guid> inputUIDs, IEnumerable<Guid> outputUIDs, IEnumerable<Guid> readerUIDs, IEnumerable<Guid> gxGroupUIDs)
        {
            IEnumerable<Guid> controllerUIDs;

            // ToList forces each query to run while its repository is still open, before the using
            // block disposes it.
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
                controllerUIDs = inputRepository.Query(p => inputUIDs.Contains(p.UID))
                .Select(q => q.ControllerUID).Distinct().ToList();

            using (var outputRepository = _repositoryFactory.CreateOutputRepository())
                controllerUIDs = controllerUIDs.Union(outputRepository.Query(p => outputUIDs.Contains(p.UID))
                .Select(q => q.ControllerUID).Distinct()).Distinct().ToList();

            using (var readerRepository = _repositoryFactory.CreateReaderRepository())
                controllerUIDs = controllerUIDs.Union(readerRepository.Query(p => readerUIDs.Contains(p.UID))
                .Select(q => q.ControllerUID).Distinct()).Distinct().ToList();

            using (var inputGroupRepository = _repositoryFactory.CreateAlarmZoneRepository())
            {
                // Alarm zones with no GalaxyControllerUID are dropped before .Value is read. This
                // query stays deferred until the ToList on the next line, which still runs inside
                // the using block.
                var galaxyControllerUIDEnumerable = inputGroupRepository.Query(p => gxGroupUIDs.Contains(p.UID)).Where(s => s.GalaxyControllerUID != null).Select(q => q.GalaxyControllerUID.Value).Distinct();

                controllerUIDs = controllerUIDs.Union(galaxyControllerUIDEnumerable).Distinct().ToList();
            }

            // The lambda captures the already materialized list, so the background trigger does
            // not touch any disposed repository.
            Task.Run(() => ControllerWebServiceHelper.SendControllerTriggerForChildren(controllerUIDs));
        }

        /// <summary>
        /// Looks up the link row between the controller and the alarm zone and returns its
        /// MemoryLocation.
        /// </summary>
        public short GetAlarmZoneNumberInsideController(Guid controllerUID, Guid alarmZoneUID)
        {
            short alarmZoneNumberInsideController;

            using (var repository = _repositoryFactory.CreateControllersInputGroupRepository())
            {
                var itemIG = repository.Query(p => p.ControllerUID == controllerUID && p.InputGroupUID == alarmZoneUID).FirstOrDefault();
                // Callers get 0 when the alarm zone has no link row for this controller.
                alarmZoneNumberInsideController = itemIG != null ? itemIG.MemoryLocation : (short)0;
            }

            return alarmZoneNumberInsideController;
        }

        /// <summary>
        /// Returns true when at least one controller has a null, empty or whitespace name, and
        /// records one error on the response.
        /// </summary>
        internal bool IsAnyNameNotValid(IEnumerable<Controller> controllers, ServiceResponse response)
        {
            bool result = false;

            //if any of the controllers has an empty name
            if (controllers.Any(p => string.IsNullOrWhiteSpace(p.Name)))
            {
                response.CaptionFormatString = "SavingController";
                // Only one error is added, whatever the number of blank names. Its SenderUid is
                // taken from the first controller in the sequence.
                response.Add(new ErrorData { SenderType = AssemblyNameHelper.Controller, Message = "ControllerNameIsRequired", SenderUid = controllers.First().UID });
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns the prepared response before any activation work starts. Errors in the
        /// background task reach only the log, never this response.
        /// </summary>
        internal ServiceResponse ActivateControllers(IEnumerable<Controller> controllerList, bool initialize, bool getPastEvents)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, controllerList, "ActivateController_0_", "Activate_0_Controllers");

            //check if any of the controllers cannot be changed (other users are working on them)
            bool areChangesAllowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllerList, response, true);
            
            // If any controller is locked by other users, nothing is activated and the response
            // carries the lock errors.
            if (!areChangesAllowed)
            {
                return response;
            }

            
            Task.Run(() =>
            {
                //split the controllers by Network
                //and activate a group of controllers separately from the other groups of controllers
                //(controllers from one Network will be send to Nexus application which will activate them)
                var lst =  controllerList.GroupBy(p => p.NetworkUID).ToList();

                // Controllers spanning more than one network are rejected as a whole and nothing
                // is activated. The ForEach below therefore runs once, or not at all for an empty
                // list.
                if (lst.Count > 1)
                {
                    _logger.Error(ControllerWebServiceResponse.ActivateControllers_1_);
                    return;
                }

                lst.ForEach(p =>
                {
                    ActivateControllersFromOneNetwork(p.Select(q => q.UID).ToArray(), initialize, getPastEvents);
                });
            });

            return response;
        }


        /// <summary>
        /// Returns the stored controllers whose UID is in the list. Unknown UIDs are skipped
        /// without error.
        /// </summary>
        protected override IEnumerable<Controller> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var entities = Repository.Query(p => uids.Contains(p.UID)).ToList();

            return entities;
        }

        /// <summary>
        /// Runs on its own task, so even the background task in ActivateControllers does not wait
        /// for it. With onlyNonActivated, controllers that IsActive reports as active are left out.
        /// </summary>
        private void ActivateControllersFromOneNetwork(Guid[] controllerUIDs, bool initialize,bool getPastEvents, bool onlyNonActivated = false)
        {
            Task.Run(() =>
            {
                Guid operationId = Guid.NewGuid();

                // Get controllers to activate from network only
                List<Controller> controllers = GetControllersByUid(controllerUIDs.ToList());

                // Get Controllers that are not active
                List<Controller> toActivate = onlyNonActivated ?
                    controllers.Where(p => !p.IsActive()).ToList() : // Only activate non-active controllers?
                    controllers;                                    // Activate all controllers

                var inActTypes = new List<Controller>();

                toActivate = toActivate.Except(inActTypes).ToList();

                // With nothing to activate, the method ends without touching the database or the
                // monitor.
                if (toActivate.Any())
                {
                    //Init all controllers before activation
                    if (initialize)
                    {
                        // Pending flags are cleared before the status loop below. The database
                        // call therefore receives FullInitRequired as it stood before that loop
                        // sets it to false.
                        foreach (var controller in toActivate)
                        {
                            controller.PendingMessages = (byte)Pendings.Empty;

                            //Update controller in database
                            Repository.UpdateControllerPendingFlags(controller.UID, Pendings.Empty, controller.FullInitRequired);
                        }
                    }                              

                    //Update Status for all controllers
                    foreach (var controller in toActivate)
                    {
                        // Each controller is reset to Unknown, stamped with the local time,
                        // cleared of FullInitRequired and TaskStatus, and flagged modified for the
                        // batch UpdateAll.
                        controller.Status = (byte)ControllerStatusType.Unknown;
                        controller.LastActivationDataTime = DateTime.Now;
                        controller.FullInitRequired = false;
                        controller.TaskStatus = (byte)ControllerTaskStatus.None;
                        controller.MarkAsModified();
                    }
                    //Update the controllers statuses to Unknown in the Database
                    Repository.UpdateAll(toActivate);

                    // Update all controllers details to Network Monitor
                    ControllerWebServiceHelper.UpdateControllerDetailsToNM(toActivate);

                    // ReloadNetwork uses the first controller's NetworkUID. This is valid because
                    // ActivateControllers passes controllers from one network only.
                    INetworkMonitor networkProxy = NetworkProxy;

                    //Update the pointers in the Network Monitor
                    var networkUID = toActivate.First().NetworkUID;
                    networkProxy.ReloadNetwork(networkUID, true);



                    RalnonoServiceLocator.ReleaseProxy(networkProxy);


                    // Controllers returned by this helper are set to Activating with UpdateStatus
                    // InActive and saved, and the client cache is refreshed for them. They are
                    // then removed from the list sent to the monitor below.
                    var actControllers = ControllerWebServiceHelper.WarnIfWrongControllerTypeIfNeeded(toActivate, this.WcfWorkstationName).ToList();


                    //Set the controllers status to Activating if the controller was not activated with wrong type
                    actControllers.ForEach(p =>
                    {
                        p.UpdateStatus = (byte)ControllerStatusType.InActive;
                        p.Status = (byte)ControllerStatusType.Activating;
                    });

                    Repository.UpdateAllControllerStatuses(actControllers);


                    // Refresh for any entities connected to any controllers
                    SendClientCacheUpdate(
                        actControllers,
                        RefreshElementType.PolatisController);





                    //Remove all the adding controllers from the list
                    toActivate = toActivate.Except(actControllers).ToList();

                    // From here on, controllerUIDs holds only the remaining controllers, and it
                    // drives the chunking.
                    controllerUIDs = toActivate.Select(p => p.UID).ToArray();

                    //If there are no controllers to send
                    //End the process of activation
                    if (toActivate.NotAny())
                    {
                        _logger.Info("No controller remains to send to NM");
                        return;
                    }




                    SendClientCacheUpdate(
                        toActivate,
                        RefreshElementType.PolatisController);

                   

                    //Split all the controllers UIDs into blocks of 10.
                    //We currently send a maximum of 10 controllers to NexusAgents
                    //for further sequential activation
                    int divideBy = 10;
                    var source = controllerUIDs.ToList();

                    int itemsCount = controllerUIDs.Count();

                    // This is ceiling division. For 23 UIDs, (23 + 9) / 10 = 3 blocks; block 2 has
                    // countRemaining 3, so GetRange(20, 3) takes the last three.
                    int blocks = (itemsCount + (divideBy - 1)) / divideBy;

                    // Keyed by block index. It is filled and read on this one thread, in index
                    // order.
                    var lsControllersChunkUid = new ConcurrentDictionary<int, List<Guid>>();

                    for (int i = 0; i < blocks; ++i)
                    {
                        int countRemaining = itemsCount - i * divideBy;
                        int take = countRemaining < divideBy ? countRemaining : divideBy;
                        List<Guid> chunk = source.GetRange(i * divideBy, take);

                        lsControllersChunkUid.TryAdd(i, chunk);
                    }

                    //Activate using NexusAgent the grouped lists of controllers
                    for (int i = 0; i < blocks; i++)
                    {
                        List<Guid> outs;
                        bool gotValue = lsControllersChunkUid.TryGetValue(i, out outs);

                        if (gotValue)
                        {
                            // Chunks go to the monitor one after another. Each call returns only
                            // once the proxy call or the retry aspect's handling has finished.
                            ActivateControllersInNM(outs);
                        }
                        else
                        {
                            _logger.Error("ERROR IN BLOCK ITERATION");
                        }
                    }

                    // A fresh trackId is created for each run and passed with the controllers left
                    // after the helper's removal.
                    Guid trackId = Guid.NewGuid();

                    // Send activation tasks to NM
                    SendActivationToNM(trackId, toActivate, getPastEvents, initialize);


                    //Update all the controllers status in RALNONO Galaxy
                    UpdateAllStatus();
                }
            });

        }

        /// <summary>
        /// Builds PostSharp MethodExecutionArgs by hand, with the UIDs as the only argument, so
        /// RetryAspect's OnEntry and OnException hooks run around the monitor call.
        /// </summary>
        public void ActivateControllersInNM(IEnumerable<Guid> controllers)
        {
            var arguments = new Arguments<IEnumerable<Guid>> { Arg0 = controllers };
            var executionArgs = new MethodExecutionArgs(null, arguments);

            // When OnEntry sets FlowBehavior.Return, the monitor call is skipped entirely.
            secondRetryAspect.OnEntry(executionArgs);
            if (executionArgs.FlowBehavior == FlowBehavior.Return)
                return;

            try
            {
                INetworkMonitor networkProxy = NetworkProxy;
                networkProxy.ActivateControllers(controllers.ToArray());

                RalnonoServiceLocator.ReleaseProxy(networkProxy);
            }
            catch (Exception ex)
            {
                // The instance, current method and exception are placed on the args before
                // OnException, so the aspect has them when it decides the flow.
                executionArgs.Instance = this;
                executionArgs.Method = System.Reflection.MethodBase.GetCurrentMethod();
                executionArgs.Exception = ex;
                secondRetryAspect.OnException(executionArgs);
                // Continue and Return swallow the exception and let the method return normally.
                // ThrowException throws whatever exception is on the args, which the aspect may
                // have replaced. Default and RethrowException fall to `throw;`, which rethrows the
                // original exception with its stack trace.
                switch (executionArgs.FlowBehavior)
                {
                    case FlowBehavior.Continue:
                    case FlowBehavior.Return:
                        executionArgs.Exception = null;
                        break;
                    case FlowBehavior.ThrowException:
                        throw executionArgs.Exception;
                    default:
                        throw;
                }
            }
        }

        // Adds all the controllers belonging to the given network in a List of guids
        private void AddControllersByNetwork(Guid uid, List<Guid> controllersGuid)
        {
            // UIDs already in the list are not added again, so a list without duplicates stays
            // that way.
            IEnumerable<Controller> controllers = Repository.Query(c => c.NetworkUID == uid);
            foreach (Controller controller in controllers)
            {
                if (!controllersGuid.Contains(controller.UID))
                {
                    controllersGuid.Add(controller.UID);
                }
            }
        }

        /// <summary>
        /// For each controller, sets input, output and reader names to the GetNextAvailableName
        /// results, opening one repository per category. With ignore5Zones, inputs numbered 5 or
        /// lower keep their names.
        /// </summary>
        private void ArrangeControllerMemberNames(IEnumerable<Controller> controllers, bool ignore5Zones = false)
        {
            foreach (var controller in controllers)
            {
                #region Set the Input Names by the format EXY_1
                using (IInputRepository ir = _repositoryFactory.CreateInputRepository())
                {
                    foreach (var input in controller.Inputs)
                    {
                        if (ignore5Zones && (input.Number <= 5))
                            continue;

                        var formatedName = GetNextAvailableNameForInputs(input, ir);
                        if (input.Name != formatedName)
                        {
                            input.Name = formatedName;
                        }
                    }
                }

                #endregion

                #region Set the Output Names by the format EXY_1
                using (IOutputRepository or = _repositoryFactory.CreateOutputRepository())
                {
                    foreach (var output in controller.Outputs)
                    {
                        var formatedName = GetNextAvailableNameForOutputs(output, or);
                        if (formatedName != output.Name)
                        {
                            output.Name = formatedName;
                        }
                    }
                }
                #endregion

                #region Set the Reader Names by the format EXY_1
                using (IReaderRepository rr = _repositoryFactory.CreateReaderRepository())
                {
                    foreach (var reader in controller.Readers)
                    {
                        var formatedName = reader.Name = GetNextAvailableNameForReaders(reader, rr);
                        if (formatedName != reader.Name)
                        {
                            reader.Name = formatedName;
                        }
                    }
                }
                #endregion

                #region If the controller is a Galaxy/PACE - Set the AlarmZone Names by the format EXY_AlarmZone_1
                // Only IsGalaxy controllers whose change-tracking state is not New get their
                // stored alarm zones renamed.
                if (controller.IsGalaxy && controller.ChangeTracker.State != ObjectState.New)
                {
                    using (IAlarmZoneRepository agr = _repositoryFactory.CreateAlarmZoneRepository())
                    {
                        var gxGroups = agr.Query(p => p.GalaxyControllerUID != null && p.GalaxyControllerUID.Value == controller.UID).ToList();

                        foreach (var galaxyGroup in gxGroups.OrderBy(q => q.GalaxyGroupNum.Value))
                        {
                            int galaxyAlarmZoneNum = galaxyGroup.GalaxyGroupNum.Value;
                            string controllerName = controller.Name;

                            string newName = $"{controllerName}_AlarmZone_{galaxyAlarmZoneNum}";
                            // Names are kept within 50 characters. A 45-character name with zone 3
                            // gives 57 with "_AlarmZone_3", so "_AZ_3" is used, giving exactly 50.
                            // A 48-character name with zone 12 gives 54 with "_AZ_12", so it is
                            // cut to Math.Max(40, 38) = 40 characters, giving 46.
                            if (newName.Length > 50)
                            {
                                newName = $"{controllerName}_AZ_{galaxyAlarmZoneNum}";

                                if (newName.Length > 50)
                                    newName = $"{controllerName.Substring(0, Math.Max(40, controllerName.Length - 10))}_AZ_{galaxyAlarmZoneNum}";
                            }

                            galaxyGroup.Name = newName;
                        }

                        // All renamed zones of this controller are saved in one call.
                        agr.UpdateAll(gxGroups, true);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Turns the trigger data into the list of activated controllers and queues a synchronous
        /// Activate action with no progress type. It then releases what was held under the task's
        /// TaskUID.
        /// </summary>
        private void CompleteControllerActivation(IEnumerable<Controller> controllers, CompleteTaskTriggerData data)
        {            
            _logger.Info("CompleteControllerActivation");            

            var activatedControllers = RetrieveControllersFromTaskTriggerData(data);


            ActionTaskManager.SendNewAction(data.TaskUID, activatedControllers, ActionTaskType.Activate, ActionTypeStep.Syncronous,SystemTaskProgressType.None);



            _disposables.Release(data.TaskUID);
        }


        /// <summary>
        /// Queues the Deactivate action with the trigger's ProgressType, audits the deactivation
        /// with site details, refreshes polling and activation status, releases the task's
        /// disposables, and finally fires the child trigger.
        /// </summary>
        private void CompleteControllerDeactivation(List<Controller> controllers, CompleteTaskTriggerData completeTaskTriggerData)
        {
            _logger.Debug("Entering CompleteControllerDeactivation");

            var deactivatedControllers = RetrieveControllersFromTaskTriggerData(completeTaskTriggerData);            

            ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, deactivatedControllers, ActionTaskType.Deactivate, ActionTypeStep.Syncronous, completeTaskTriggerData.ProgressType);

            // This gives the distinct owner sites in order of first appearance. The first one is
            // treated as the main site.
            var additionalSitesUID = from controllerData in controllers select controllerData.OwnerSiteUID;
            additionalSitesUID = additionalSitesUID.Distinct();

            // Format for session additional sites first element is the main site
            string additionalSites = null;
            string additionalSitesNames = null;
            // Each extra site is followed by the separator, so the strings end with one. With
            // sites S1, S2 and S3, S1 is the main site and additionalSites becomes S2, separator,
            // S3, separator. With a single site both strings stay null.
            if (additionalSitesUID.Count() > 1)
            {
                // Only take on account additional sites, ignore controller or entity site
                additionalSitesUID.Skip(1).ForEach(s => { additionalSites += s + RALNONO.Common.Collective.Constants.MultiSite.AdditionalSitesSeparator; additionalSitesNames += UserHelper.GetSiteName(s) + RALNONO.Common.Collective.Constants.MultiSite.AdditionalSitesSeparator; });
            }


            // Log in AdminLog
            AuditHelper.AuditCollectionForUser(
                controllers,
                GetControllerName, 
                AuditOperations.Deactivate,
                WcfUserUID.ToString(),
                WcfUserName,
                additionalSitesUID.First(),
                UserHelper.GetSiteName(additionalSitesUID.First()),
                additionalSites,
                additionalSitesNames);

            UpdatePollingStatus();

            UpdateActivationStatus();

            _disposables.Release(completeTaskTriggerData.TaskUID);

            // The child trigger uses the controllers from the trigger data, not the controllers
            // argument.
            ControllerWebServiceHelper.SendControllerTriggerForChildren(deactivatedControllers.Select(p => p.UID).ToList());
        }

        /// <summary>
        /// Name selector that the audit call uses to label each controller.
        /// </summary>
        private string GetControllerName(Controller controller)
        {
            return controller.Name;
        }
    }
}
