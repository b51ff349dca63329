/*
 * Saves Galaxy zone (Input) records and sends omit or un-omit commands for them to their
 * controllers through an IGalaxyNmService proxy. UpdateZones runs a batch through the
 * InputWebServiceHelper checks, decides whether the controller must be contacted, stores the
 * inputs, and then runs OmitInputs or UnOmitInputs on a background task, reporting Started and
 * Completed steps through ActionTaskManager. Single-input requests go through ManageOmitOperation.
 * It issues one command, stores the state the controller reports back and fires a zone-change
 * trigger with the result. GetConnectedInputs serves both the batch and the single paths and keeps
 * only the inputs whose controller is connected.
 */
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.GalaxyEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Logger;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.TriggerData.Galaxy;
using RALNONO.Common.Dal.Factories;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.Extensions;
using RALNONO.Common.Interfaces.Context;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Services;
using RALNONO.Common.Interfaces.WebServices.Galaxy;
using RALNONO.Common.Triggers.Galaxy;
using RALNONO.NetworksAgent.API.Configuration;
using RxTriggers.SignalR.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services.Galaxy {
    [Export(typeof(IGalaxyInputWebService))]
    public class GalaxyInputWebService : BaseWebService<Input>, IGalaxyInputWebService {
        /// <summary>
        /// Created once in the constructor and used by UpdateZones and GetEntitiesFromUIDs. Unlike
        /// the repositories that other methods create per call inside using blocks, it is not
        /// disposed here.
        /// </summary>
        internal IInputRepository Repository { get; set; }

        /// <summary>
        /// Taken once per instance from TriggersCenter for GalaxyZoneChangeTrigger.
        /// ManageOmitOperation fires it to push one input's resulting omit state to listeners.
        /// </summary>
        private readonly RxTriggers.SignalR.Common.Triggers.ITrigger _inputTrigger =
            RxTriggers.SignalR.Common.TriggersCenter.GetTriggerByType(typeof(GalaxyZoneChangeTrigger), true);

        private static readonly log4net.ILog _logger = log4net.LogManager
            .GetLogger(typeof(GalaxyInputWebService));

        /// <summary>
        /// Hands the static logger to the base class. The _repositoryFactory used throughout comes
        /// from there.
        /// </summary>
        public GalaxyInputWebService() : base(_logger) {
            Repository = _repositoryFactory.CreateInputRepository();
        }

        /// <summary>
        /// Resolved through the service locator on every access, so each call site, including both
        /// calls inside each loop iteration, asks the locator for a proxy again.
        /// </summary>
        private IGalaxyNmService _NmService { get => RalnonoServiceLocator.GetProxy<IGalaxyNmService>(); }
        
        public Common.Collective.Services.ServiceResponse UpdateZones(IEnumerable<Input> zones, bool forceDownload = false) {
            // An empty batch returns the base Response without validating, saving or notifying
            // anything.
            if (zones.NotAny())
                return Response;

            var inputs = zones.ToList();
            inputs.ForEach(ObjectPreparer.PrepareObject);
            var response = Response;
            var connectedInputs = new List<Controller>();
            // Each check takes the survivors of the previous one and adds its errors to the same
            // response. The connectedInputs controller list is passed to both CheckInputNumber and
            // CheckInputStates, so they share it.
            var inputsToResume =
                InputWebServiceHelper.CheckInputName(zones, response);
            inputsToResume =
                InputWebServiceHelper.CheckInputNumber(inputsToResume, response, connectedInputs);
            inputsToResume =
                InputWebServiceHelper.CheckInputStates(inputsToResume, connectedInputs, response);

            // Any error from the checks stops the call before anything is saved or sent to a
            // controller.
            if (!response.IsSuccessfullyCompleted)
                return response;

            var newInputsNeedDownload = DoTheNewEntitiesNeedToDownload(inputsToResume);
            // The controller must be contacted when the base class reports that new entities need
            // a download, or when the caller forces it.
            var isDownloadNeeded = newInputsNeedDownload || forceDownload;
            if (isDownloadNeeded) {
                // Only the controller of the first remaining input is looked up and checked for
                // this whole batch.
                var controllerUID = inputsToResume.First().ControllerUID;
                using (var controllerRepo = _repositoryFactory.CreateControllerRepository()) {
                    var controller = controllerRepo.Query(p => p.UID == controllerUID).First();

                    // A deactivated controller gets a localized error keyed to the first input and
                    // returns before saving, so omit changes are not stored without being sent.
                    if (!controller.IsActive()) {
                        response.Add(new Common.Collective.Services.ErrorData {
                            Message =
                                    "Gx_SaveCannotBePerformed_BecauseAnOmitStatusCannotBeChangedOnADeactivatedGalaxyController_DiscardAnyOmitChangesAndTryToSaveAgain",
                            SenderType = typeof(Input).AssemblyQualifiedName,
                            SenderUid = inputsToResume.First().UID
                        });
                        return response;
                    }

                    // A disconnected controller is handled the same way, with its own message key.
                    if (!controller.IsConnected) {
                        response.Add(new Common.Collective.Services.ErrorData {
                                Message =
                                    "Gx_SaveCannotBePerformed_BecauseAnOmitStatusCannotBeChangedOnADisconnectedGalaxyController_DiscardAnyOmitChangesAndTryToSaveAgain",
                                SenderType = AssemblyNameHelper.Input,
                                SenderUid = inputsToResume.First().UID
                            });
                        return response;
                    }
                }
            }

            var uids = zones.Select(p => p.UID).ToList();
            var zonesToOmit = new List<Input>();
            var zonesToUnomit = new List<Input>();
            if (isDownloadNeeded) {
                // The stored states must be read before UpdateAll below overwrites them, because
                // the direction of each change is worked out from the old value.
                var currentInputsInDb = Repository.Query(p => uids.Contains(p.UID)).ToList();

                foreach (var zone in zones) {
                    var currentZone = currentInputsInDb.First(p => p.UID == zone.UID);
                    // For example, stored Normal with incoming Omitted goes to zonesToOmit, and
                    // stored Omitted with incoming Normal goes to zonesToUnomit. Equal states are
                    // skipped, and a stored value that is neither state goes to neither list.
                    if (currentZone.Omitted == zone.Omitted)
                        continue;
                    if (currentZone.Omitted == (byte)GalaxyOmitState.Normal)
                        zonesToOmit.Add(zone);
                    else if (currentZone.Omitted == (byte)GalaxyOmitState.Omitted)
                        zonesToUnomit.Add(zone);
                }
            }
            // The same task UID ties the Started message to its matching Completed message.
            var taskUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(taskUID, inputsToResume.Cast<IEntityWithName>().ToList(),
                ActionTaskType.GalaxyUpdateZones, ActionTypeStep.Started, SystemTaskProgressType.None);

            // The inputs are stored before any controller command runs, whatever those commands
            // later do.
            Repository.UpdateAll(inputsToResume);
            if (isDownloadNeeded) {
                // Runs in the background without being awaited, so the response returns before the
                // controller commands finish. Completed is sent after both calls, and the
                // responses of OmitInputs and UnOmitInputs are not examined.
                Task.Run(() => {
                    if (zonesToOmit.Any()) {
                        OmitInputs(zonesToOmit);
                    }

                    if (zonesToUnomit.Any()) {
                        UnOmitInputs(zonesToUnomit);
                    }

                    ActionTaskManager.SendNewAction(taskUID, inputsToResume.Cast<IEntityWithName>().ToList(),
                        ActionTaskType.GalaxyUpdateZones, ActionTypeStep.Completed, SystemTaskProgressType.None);
                });
            }
            else {
                ActionTaskManager.SendNewAction(taskUID, inputsToResume.Cast<IEntityWithName>().ToList(),
                    ActionTaskType.GalaxyUpdateZones, ActionTypeStep.Completed, SystemTaskProgressType.None);
            }
            // Tells clients to refresh their cached copies of the saved inputs.
            SendClientCacheUpdate(inputsToResume, RefreshElementType.Update);
            return response;
        }


        public bool IsControllerAvailable(Guid controllerUID) {
            using (var repo = _repositoryFactory.CreateControllerRepository()) {
                // A controller counts as available only when it exists, is connected and has
                // Status equal to 1.
                var isAvailable = repo.Query(p => p.UID == controllerUID
                                                  && p.IsConnected
                                                  && p.Status == 1)
                    .Any();
                return isAvailable;
            }
        }

        /// <summary>
        /// Un-omit the inputs
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse UnOmitInputs(IList<Input> inputs) {
            // Nothing is ever added to this response, so callers get an empty result either way.
            var response = new ServiceResponse();
            List<Input> connectedInputs;
            var connectedControllers = GetConnectedInputs(inputs, out connectedInputs);

            if (connectedInputs.NotAny())
                return response;

            // Sends one un-omit call per connected controller, listing the numbers of that
            // controller's inputs, then asks it to refresh its inputs. Inputs on disconnected
            // controllers are left out without an error.
            foreach (var connectedController in connectedControllers) {
                var filterInput = inputs
                    .Where(p => p.ControllerUID == connectedController.UID)
                    .ToList();

                _NmService.UnOmitInputs(connectedController.UID,
                    filterInput.Select(p => p.Number).ToList());
                _NmService.RefreshControllerInputs(connectedController.UID);
            }
            return response;
        }

        /// <summary>
        /// Omits one input
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse OmitOneInput(Input input) {
            return ManageOmitOperation(input, true);
        }

        /// <summary>
        /// Omits one input
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse OmitOneInputUID(Guid inputUID) {
            Input input;
            // The input is loaded in a short-lived repository that is disposed before the omit
            // command runs. A UID with no match yields null, which is passed on as is.
            using (var repo = _repositoryFactory.CreateInputRepository()) {
                input = repo.Query(p => p.UID == inputUID).FirstOrDefault();
            }
            var result = OmitOneInput(input);
            return result;
        }

        /// <summary>
        /// Un-omits one input
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse UnOmitOneInputUID(Guid inputUID) {
            Input input;
            using (var repo = _repositoryFactory.CreateInputRepository()) {
                input = repo.Query(p => p.UID == inputUID).FirstOrDefault();
            }
            var result = UnOmitOneInput(input);
            return result;
        }

        public void RefreshControllerInputs(Guid controllerUID) {
            // Runs without being awaited, so the caller gets no result or error from the refresh.
            Task.Run(() =>{
                _NmService.RefreshControllerInputs(controllerUID);
            });
        }

        public void RefreshInputStates(Guid inputUID) {
            Task.Run(() =>{
                _NmService.RefreshInputStates(inputUID);
            });
        }

        /// <summary>
        /// Omit is true for omit and false for un-omit. The flow checks connection and input
        /// number, sends Started, issues the command, stores the reported state, checks it against
        /// the expected state, fires the trigger and then sends the final step.
        /// </summary>
        private Common.Collective.Services.ServiceResponse ManageOmitOperation(Input input, bool omit) {
            // The caption carries the input name whatever the outcome.
            var response = new ServiceResponse {
                CaptionFormatString =
                    omit ? "Omit_0_" : "Unomit_0_",
                CaptionParameters = new string[] { input.Name }
            };
            var inputs = new List<Input> { input }; 
            List<Input> connectedInputs;
            var connectedController = GetConnectedInputs(inputs, out connectedInputs);
            // When the input's controller is not connected, the result has only the caption: no
            // error, no action task and no trigger.
            if (connectedInputs.NotAny())
                return response;

            var taskUID = Guid.NewGuid();
            var actionTaskType =
                omit ?
                    ActionTaskType.GalaxyOmitZone :
                    ActionTaskType.GalaxyUnOmitZone;
            // For example, number 1000 is rejected here and 1001 proceeds. The rejection fires the
            // trigger with the unchanged stored state and sends no action task.
            if (input.Number < 1001) {
                var errorMsg =
                    omit ?
                        "OmittingTheTamperZone_0__withNumberSmallerThan1001_IsNotSupported" :
                        "UnomittingTheTamperZone_0__withNumberSmallerThan1001_IsNotSupported";
                response.Add(new Common.Collective.Services.ErrorData {
                    SenderUid = input.UID,
                    SenderType = AssemblyNameHelper.Input,
                    ErrorParams = new string[] {
                            input.Name
                        },
                    Message =
                        errorMsg
                });
                _inputTrigger.Fire(new RxTriggers.SignalR.Common.Entities.TriggerData() {
                    Data = new GalaxyInputStatesTriggerData(input.ControllerUID, false,
                        new List<Tuple<Guid, GalaxyOmitState>>() {
                            new Tuple<Guid, GalaxyOmitState> (input.UID, (GalaxyOmitState) input.Omitted) }
                        , null)
                });
                return response;
            }

            // Started is sent only once the input has passed every check above.
            ActionTaskManager.SendNewAction(taskUID, inputs,
                actionTaskType, ActionTypeStep.Started, SystemTaskProgressType.None);

            // Item1 reports whether the call succeeded and Item2 is the omit state the controller
            // returned. With a single input, the first connected controller is that input's
            // controller.
            var operationResult =
                omit ?
                    _NmService.OmitOneInput(connectedController.First().UID,
                        input.Number) :
                _NmService.UnOmitOneInput(connectedController.First().UID,
                    input.Number);

            var newStep =
                operationResult.Item1 ?
                    ActionTypeStep.Completed :
                    ActionTypeStep.Failed;

            // Starts as the state from before the call. If the call fails it stays that way, and
            // the trigger reports the old state.
            var currentOmittedState = (GalaxyOmitState)input.Omitted;
            if (operationResult.Item1) {
                using (var repo = _repositoryFactory.CreateInputRepository()) {
                    // The stored value comes from the controller's reply, not from the requested
                    // state.
                    input.Omitted = (byte)operationResult.Item2;
                    repo.UpdateAll(inputs);
                }

                var expectedOmittedStatus =
                    omit ?
                        GalaxyOmitState.Omitted :
                        GalaxyOmitState.Normal;
                currentOmittedState = (GalaxyOmitState)input.Omitted;
                // If omit was requested but the reply is Normal, Normal is still saved, the step
                // becomes Failed and an error is added.
                if (expectedOmittedStatus != currentOmittedState) {
                    newStep = ActionTypeStep.Failed;
                    response.Add(new Common.Collective.Services.ErrorData {
                        Message = omit ?
                            "TheOmitOperationDidNotSucceeded_" :
                        "TheUnomitOperationDidNotSucceed"
                    });
                }
            }

            // Fired on every path that reached the controller, so listeners always receive the
            // final known state.
            _inputTrigger.Fire(new RxTriggers.SignalR.Common.Entities.TriggerData() {
                Data = new GalaxyInputStatesTriggerData(input.ControllerUID, false,
                    new List<Tuple<Guid, GalaxyOmitState>>() {
                            new Tuple<Guid, GalaxyOmitState> (input.UID, currentOmittedState) }
                    , null)
            });
            ActionTaskManager.SendNewAction(taskUID, inputs,
                actionTaskType, newStep, SystemTaskProgressType.None);
            return response;
        }

        /// <summary>
        /// Un-omits one input
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse UnOmitOneInput(Input input) {
            return ManageOmitOperation(input, false);
        }

        /// <summary>
        /// Omit the inputs
        /// </summary>        
        /// <returns>The success control object with a text message about operation</returns>
        public Common.Collective.Services.ServiceResponse OmitInputs(IList<Input> inputs) {
            // Mirrors UnOmitInputs: the response stays empty, and each connected controller gets
            // one call with its input numbers followed by a refresh.
            var response = new ServiceResponse();
            List<Input> connectedInputs;
            var connectedControllers = GetConnectedInputs(inputs, out connectedInputs);
            if (connectedInputs.NotAny())
                return response;

            foreach (var connectedController in connectedControllers) {
                var filterInput = inputs
                    .Where(p => p.ControllerUID == connectedController.UID)
                    .ToList();

                _NmService.OmitInputs(connectedController.UID, filterInput.Select(p => p.Number).ToList());
                _NmService.RefreshControllerInputs(connectedController.UID);
            }
            return response;
        }

        /// <summary>
        /// Returns the connected controllers and outputs the inputs that belong to them. For
        /// example, with inputs on controllers A (connected) and B (not), it returns [A] and
        /// connectedInputs holds only A's inputs. A controller UID with no database row is treated
        /// like a disconnected one.
        /// </summary>
        private List<Controller> GetConnectedInputs(IList<Input> inputs, out List<Input> connectedInputs) {
            var controllerUIDs =
                inputs.Select(p => p.ControllerUID).Distinct().ToList();

            List<Controller> controllers;
            using (var engine = _repositoryFactory.CreateControllerRepository()) {
                controllers = engine.Query(p => controllerUIDs.Contains(p.UID)).ToList();
            }

            var connectedControllers =
                controllers.Where(p => p.IsConnected).ToList();

            connectedInputs =
                inputs.Where(p => connectedControllers.Select(q => q.UID).Contains(p.ControllerUID)).ToList();
            return connectedControllers;
        }

        /// <summary>
        /// Loads the inputs whose UID is in the given set through the shared Repository. UIDs with
        /// no match are simply missing from the result.
        /// </summary>
        protected override IEnumerable<Input> GetEntitiesFromUIDs(IEnumerable<Guid> uids) {
            var result = Repository.Query(p => uids.Contains(p.UID)).ToList();
            return result;
        }
    }
}
