/*
 * Manages Input entities: it validates and saves inserts, updates and deletes through an input
 * repository, then notifies clients and the network monitor (NM) and answers the many lookup
 * queries clients make. The write paths share one shape: check the inputs, write the survivors
 * through Repository, fire client refreshes on background tasks, and pass an action type to
 * SendUpdateToNM, which builds an InputsJob on a background task. Deletion has two phases.
 * DeleteInputs only marks rows as Deleting, and CompleteDeleteOperation removes them once
 * SpecialCompleteTask reports a finished DeleteInputs task. Register connects the name and number
 * uniqueness checks to the validation attributes.
 */
namespace RALNONO.Common.Data.Services.Services
{
    using RALNONO.Aspects;
    using RALNONO.Common.Collective.Extention;
    using Common;
    using Common.Attributes.Validation;
    using Common.CustomTypes.Core;
    using Common.CustomTypes.TriggerData;
    using Common.Data.Services.Composition;
    using Common.Data.Services.Helpers;
    using Common.Entities;
    using Common.Helpers;
    using Common.Interfaces.WebServices;
    using Collective;
    using Collective.Enums;
    using Collective.Services;
    using log4net;
    using NetworksAgent.API.DTO;
    using NetworksAgent.API.Monitor;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Threading.Tasks;
    using Common.CustomTypes.Components;

    [System.ComponentModel.Composition.Export(typeof(IInputWebService))]
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class InputWebService : BaseWebService<Input>, IInputWebService, RALNONO.Common.Interfaces.INamesCheckable
    {
        #region Data members

        /// <summary>
        /// Static, so every instance logs through the same logger; it is also handed to the base
        /// constructor.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(InputWebService));
        /// <summary>
        /// Fired by ManageRemovedSitesFromInput when a shared input loses one or more of its sites.
        /// </summary>
        private readonly RxTriggers.SignalR.Common.Triggers.ITrigger _unShareTrigger = RxTriggers.SignalR.Common.TriggersCenter.GetTriggerByType(typeof(Triggers.SharingTrigger.ShareInputTrigger), true);

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public InputWebService() : base(_logger)
        {
            // Each service instance gets its own repository, which most methods use. Some methods
            // instead open short-lived repositories in using blocks and read their results into
            // lists before those repositories are disposed.
            Repository = _repositoryFactory.CreateInputRepository();
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Each read asks the service locator for the proxy registered as "NM". UpdateInputs hands
        /// the proxy back with ReleaseProxy after using it.
        /// </summary>
        protected INetworkMonitor NetworkProxy
        {
            get { return WcfHelper.Common.RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        }

        #endregion

        #region Private Properties

        internal Interfaces.Repositories.IInputRepository Repository { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Soft delete. Inputs that are still referenced elsewhere are left out and reported. The
        /// others are saved with status Deleting and announced to clients and the NM. The rows
        /// themselves are removed later by CompleteDeleteOperation.
        /// </summary>
        [ResponseCatch]
        public ServiceResponse DeleteInputs(IEnumerable<Input> inputs)
        {
            // One response collects the errors for every input, so deletable inputs still go
            // through when others in the same call are refused.
            var response = Response;

            if (inputs.NotAny())
            {
                return response;
            }

            List<Input> inputsToDelete = new List<Input>();

            foreach (var input in inputs)
            {
                // Null entries are skipped without adding an error.
                if (input == null)
                {
                    continue;
                }

                var checkResponse = CheckInputToDelete(input);
                if (checkResponse.CanBeDeleted)
                {
                    inputsToDelete.Add(input);
                }
                else
                {
                    // A header error naming the refused input comes first, followed by each
                    // specific reason that CheckInputToDelete found.
                    response.ErrorMessages.Add(new ErrorData
                    {
                        Message = "TheInputCannotBeDeletedBecause_",
                        SenderType = typeof(Entities.Input).AssemblyQualifiedName,
                        SenderUid = input.UID
                    });
                    response.ErrorMessages.AddRange(checkResponse.ErrorMessages);
                }
            }

            // The status change below is made on clones, not on the instances the caller passed
            // in.
            List<Input> clonedInputs = new List<Input>();
            inputsToDelete.ForEach(p => clonedInputs.Add(Common.CustomTypes.Editable.Cloner.Clone(p)));

            if (inputsToDelete.Any())
            {
                foreach (var input in clonedInputs)
                {
                    // ValidateInputNumber ignores rows with status Deleting, so a number held by
                    // an input that is being deleted can be given to a new input straight away.
                    input.UpdateStatus = (byte) DatabaseActionType.Deleting;
                    input.MarkAsModified();
                }

                Repository.UpdateAll(clonedInputs, false);
                SendClientCacheUpdate(clonedInputs, RefreshElementType.DeleteEntity, false);

                var activeInputs = clonedInputs.Where(i => i != null).ToList();
                if (activeInputs.Any())
                {
                    // JobActionType.Delete becomes ActionTaskType.DeleteInputs in SendUpdateToNM.
                    SendUpdateToNM(activeInputs, JobActionType.Delete);
                }
            }

            return response;
        }

        /// <summary>
        /// Gets the next number available in controller.
        /// </summary>
        /// <param name="controllerUID">The id of the controller.</param>
        /// <returns></returns>
        public short GetNextAvailableInput(Guid controllerUID)
        {
            // Walks the controller's input numbers in ascending order and returns the first gap,
            // counting from 1.
            var inputList = Repository.Query(p => p.ControllerUID == controllerUID).OrderBy(p => p.Number).ToList();
            short nextAvailableNumber = 1;
            foreach (var input in inputList)
            {
                var number = input.Number;
                // The first number that differs from the running counter marks a gap. For example,
                // with numbers 1, 2, 4 the mismatch happens at 4 and the result is 3. With numbers
                // 2, 3 the result is 1.
                if (number != nextAvailableNumber)
                {
                    return nextAvailableNumber;
                }
                nextAvailableNumber++;
            }

            // With no gap the result is one past the highest number, so 1, 2, 3 gives 4. A
            // controller with no inputs gives 1.
            return nextAvailableNumber;
        }

        /// <summary>
        /// New inputs are validated in three steps: name, then number, then states. Each step
        /// passes only its survivors on and adds its errors to the response.
        /// </summary>
        [ResponseCatch]
        public ServiceResponse InsertInputs(IEnumerable<Input> inputs)
        {
            var response = Response;
            // The same list is passed to CheckInputNumber and then to CheckInputStates, so
            // anything the first check puts in it is seen by the second.
            var controllers = new List<Controller>();

            var preparedInputs = inputs.ToList();
            // Each input is prepared before any check runs.
            preparedInputs.ForEach(ObjectPreparer.PrepareObject);

            var validInputs = InputWebServiceHelper.CheckInputName(preparedInputs, response);
            validInputs = InputWebServiceHelper.CheckInputNumber(validInputs, response, controllers);
            validInputs = InputWebServiceHelper.CheckInputStates(validInputs, controllers, response);

            // If no input passes, nothing is written and only the validation errors are returned.
            if (validInputs.NotAny())
            {
                return response;
            }

            Repository.InsertAll(validInputs, false);

            // This site sequence is lazy and is enumerated inside the background task. The method
            // can return before clients have been told.
            var sites = validInputs.SelectMany(i => i.Sites);
            Task.Run(() =>
            {
                WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.UpdateEntity);
            });

            var activeInputs = validInputs.Where(i => i != null).ToList();

            if (activeInputs.Any())
            {
                // JobActionType.Create becomes ActionTaskType.CreateInputs in SendUpdateToNM.
                SendUpdateToNM(activeInputs, JobActionType.Create);
            }

            return response;
        }

        /// <summary>
        /// forceDownload sends an NM job even when DoTheNewEntitiesNeedToDownload reports that no
        /// download is needed.
        /// </summary>
        [ResponseCatch]
        public ServiceResponse UpdateInputs(IEnumerable<Input> inputs, bool forceDownload = false)
        {
            var response = Response;
            var controllers = new List<Controller>();

            var preparedInputs = inputs.ToList();
            preparedInputs.ForEach(ObjectPreparer.PrepareObject);

            var validInputs = InputWebServiceHelper.CheckInputName(inputs, response);
            validInputs = InputWebServiceHelper.CheckInputNumber(validInputs, response, controllers);
            validInputs = InputWebServiceHelper.CheckInputStates(validInputs, controllers, response);

            // An empty Guid sent for the weekly program is stored as null, meaning no weekly
            // program.
            foreach (var input in validInputs)
            {
                if (input.WeeklyProgramUID == Guid.Empty)
                {
                    input.WeeklyProgramUID = null;
                }
            }

            var activeInputs = validInputs.Where(i => i != null).ToList();
            // Computed before UpdateAll saves the changes. Together with forceDownload, this
            // result decides whether an NM job is sent below.
            var needToDownload = DoTheNewEntitiesNeedToDownload(activeInputs);

            var uids = activeInputs.Select(p => p.UID).ToList();
            // Removed-site cleanup only runs for a single-input update that passed validation, and
            // it compares against the stored row before UpdateAll overwrites it. It is skipped if
            // that UID is not in the database.
            if (inputs.Count() == 1 && activeInputs.Count == 1)
            {
                // Sites are loaded with the stored row because ManageRemovedSitesFromInput
                // compares their UIDs with the incoming ones.
                var oldInput = Repository.Query(p => p.UID == activeInputs[0].UID, Input.SitesName).FirstOrDefault();
                if (oldInput != null)
                {
                    ManageRemovedSitesFromInput(activeInputs[0], oldInput);
                }
            }

            Repository.UpdateAll(activeInputs, false);

            // The NM input cache is refreshed for the UIDs of the inputs that passed validation,
            // and the proxy is then handed back to the locator.
            var networkNodeProxy = NetworkProxy;
            networkNodeProxy.UpdateInputCache(uids);
            WcfHelper.Common.RalnonoServiceLocator.ReleaseProxy(networkNodeProxy);

            var sites = activeInputs.SelectMany(i => i.Sites);
            Task.Run(() =>
            {
                WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.UpdateEntity);
            });

            if (needToDownload || forceDownload)
            {
                // Marks the job as coming from the API when the caller's workstation name is
                // exactly "API". The flag ends up in InputsJob.FromAPI.
                var fromAPI = WcfWorkstationName == "API";
                // JobActionType.Update falls through to ActionTaskType.DownloadInputs in
                // SendUpdateToNM.
                SendUpdateToNM(activeInputs, JobActionType.Update, fromAPI);
            }

            SendClientCacheUpdate(activeInputs, RefreshElementType.UpdateEntity, false);

            return response;
        }

        /// <summary>
        /// Sets the bypass flag on the stored input and saves it through UpdateInputs, so
        /// validation, client refreshes and any NM download work the same as for a normal edit.
        /// </summary>
        public ServiceResponse BypassInput(Guid inputUID, bool bypass)
        {
            var input = Repository.Query(p => p.UID == inputUID).FirstOrDefault();

            if (input == null)
            {
                // An unknown UID returns a new response marked as an error instead of the shared
                // Response.
                var r = new ServiceResponse { ErrorOccurred = true };
                r.Add(new ErrorData { Message = "Input not found", SenderUid = inputUID });
                return r;
            }

            input.IsBypassed = bypass;

            // forceDownload keeps its default of false, so an NM job is sent only if
            // DoTheNewEntitiesNeedToDownload says so.
            return UpdateInputs(new[] { input });
        }

        /// <summary>
        /// Remove input's UID from any readers that do not belong the input's sites and sent refresh notifications/triggers
        /// </summary>
        /// <param name="first">the input</param>
        /// <param name="oldInput">the input's old profile from the db</param>
        [TaskThread]
        private void ManageRemovedSitesFromInput(Input first, Input oldInput)
        {
            // Only inputs shared across sites are processed; any other input returns at once.
            if (!first.WithSharedSites)
            {
                return;
            }

            var oldSiteUIDs = oldInput.Sites.Select(p => p.UID).ToList();
            var newSiteUIDs = first.Sites.Select(p => p.UID).ToList();

            // Keeps the sites the input had before but not now. For example, old {A, B, C} and new
            // {A, C} give {B}. Sites that were added are not acted on here.
            var removedSiteUIDs = oldSiteUIDs.Except(newSiteUIDs).ToList();
            if (removedSiteUIDs.NotAny())
            {
                return;
            }

            // Readers are unlinked first, then the local reflexes on the removed sites are
            // deleted, and only then is the unshare trigger fired.
            RemoveInputsFromReaders(first, removedSiteUIDs);
            RemoveInputsLocalReflexes(first,removedSiteUIDs);

            // The trigger payload carries the new, old and removed site lists together.
            _unShareTrigger.Fire(new RxTriggers.SignalR.Common.Entities.TriggerData()
            {
                Data = new Common.CustomTypes.TriggerData.ShareTriggerData.ShareTriggerData()
                {
                    UID = first.UID,
                    NewSiteUIDs = newSiteUIDs,
                    OldSiteUIDs = oldSiteUIDs,
                    RemovedSiteUIDs = removedSiteUIDs
                }
            });
        }

        /// <summary>
        /// Finds readers owned by a removed site that use this input as door alarm, door control 1,
        /// door control 2 or remote input. It clears those links and saves the readers through the
        /// reader service.
        /// </summary>
        [TaskThread]
        private void RemoveInputsFromReaders(Input first, List<Guid> removedSiteUIDs)
        {
            var uid = first.UID;
            List<Common.Entities.Reader> readers;
            using (var repo = _repositoryFactory.CreateReaderRepository())
            {
                // The card format and both security levels are loaded along with each reader, and
                // the list is read in full before the repository is disposed.
                readers = repo.Query(
                        p => removedSiteUIDs.Contains(p.OwnerSiteUID) && (p.DoorAlarmInputUID == uid || p.DoorControlInput1UID == uid || p.DoorControlInput2UID == uid || p.DoorRemoteInputUID == uid),
                        Reader.CardFormatName, Reader.SecurityLevel1Name, Reader.SecurityLevel2Name
                        ).ToList();
            }
            if (readers.NotAny())
            {
                return;
            }

            // Every slot is checked on its own, because one reader may use the same input in more
            // than one of them.
            readers.ForEach(p =>
            {
                if (p.DoorAlarmInputUID == uid)
                {
                    p.DoorAlarmInputUID = null;
                }
                if (p.DoorControlInput1UID == uid)
                {
                    p.DoorControlInput1UID = null;
                }
                if (p.DoorControlInput2UID == uid)
                {
                    p.DoorControlInput2UID = null;
                }
                if (p.DoorRemoteInputUID == uid)
                {
                    p.DoorRemoteInputUID = null;
                }
            });

            // The reader service comes from MEF and is cast to the concrete type. It receives this
            // service's WCF parameters before UpdateReaders runs.
            var readerWebService = MefServiceLocator.GetInstance<IReaderWebService>() as ReaderWebService;
            this.PropagateWcfParameters(readerWebService);
            readerWebService.UpdateReaders(readers);
        }

        /// <summary>
        /// Local reflexes that use the input on a controller owned by a removed site are deleted
        /// outright, not unlinked. Their outputs are loaded with them.
        /// </summary>
        [TaskThread]
        private void RemoveInputsLocalReflexes(Input input, List<Guid> removedSiteUIDs)
        {
            var uid = input.UID;
            List<Common.Entities.LocalReflex> localReflexes;
            using (var repo = _repositoryFactory.CreateLocalReflexRepository())
            {
                localReflexes = repo.Query(
                        p => removedSiteUIDs.Contains(p.Controller.OwnerSiteUID) && p.InputUID == uid,
                        Common.Entities.LocalReflex.LocalReflexes_OutputsName
                        ).ToList();
            }

            if (localReflexes.NotAny())
            {
                return;
            }

            // The number of deleted reflexes is logged as a warning.
            _logger.Warn(string.Format("Deleting {0} LR because UNSHARING ISSUES", localReflexes.Count));

            var localReflexWebService = MefServiceLocator.GetInstance<ILocalReflexWebService>() as LocalReflexWebService;
            this.PropagateWcfParameters(localReflexWebService);
            localReflexWebService.DeleteLocalReflexes(localReflexes);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The lookup used by the base class, by SpecialCompleteTask and by
        /// CompleteDeleteOperation. UIDs with no stored row are simply absent from the result, and
        /// no related data is loaded.
        /// </summary>
        protected override IEnumerable<Input> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var inputs = Repository.Query(p => uids.Contains(p.UID)).ToList();
            return inputs;
        }

        /// <summary>
        /// Collects every reason that blocks deleting the input. It checks the alarm zone matching
        /// the input's group, five reader input slots, local reflexes and pending alarm states.
        /// Each referencing record adds its own error. DeleteInputs reads CanBeDeleted from the
        /// returned response.
        /// </summary>
        private RALNONO.Common.Collective.Services.DeleteResponse CheckInputToDelete(Input input)
        {
            var response = new DeleteResponse(typeof(Input), input.UID);
            using (var alarmZoneRepo = _repositoryFactory.CreateAlarmZoneRepository())
            using (var alarmStateRepo = _repositoryFactory.CreateAlarmStateRepository())
            using (var readerRepo = _repositoryFactory.CreateReaderRepository())
            using (var localReflexRepo = _repositoryFactory.CreateLocalReflexRepository())
            {
                // The alarm zone is looked up by the input's InputGroupUID, not by a field on the
                // zone.
                alarmZoneRepo.Query(a => a.UID == input.InputGroupUID)
                    .ForEach(a => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_ParticipatesInAlarmZone_1_",
                        ErrorParams = new[] { input.Name, a.Name }
                    }));

                readerRepo.Query(r => r.DoorAlarmInputUID == input.UID)
                    .ForEach(r => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_DoorAlarmInput",
                        ErrorParams = new[] { input.Name, r.Name }
                    }));

                readerRepo.Query(r => r.DoorControlInput1UID == input.UID)
                    .ForEach(r => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_Door_ControlInput1",
                        ErrorParams = new[] { input.Name, r.Name }
                    }));

                readerRepo.Query(r => r.DoorControlInput2UID == input.UID)
                    .ForEach(r => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_Door_ControlInput2",
                        ErrorParams = new[] { input.Name, r.Name }
                    }));

                readerRepo.Query(r => r.DoorRemoteInputUID == input.UID)
                    .ForEach(r => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_DoorRemoteInput",
                        ErrorParams = new[] { input.Name, r.Name }
                    }));

                // The motorized reader slot blocks deletion here, in addition to the four door
                // slots.
                readerRepo.Query(r => r.MotorizedReaderInputUID == input.UID)
                    .ForEach(r => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_MotorizedReaderInput",
                        ErrorParams = new[] { input.Name, r.Name }
                    }));

                localReflexRepo.Query(lr => lr.InputUID == input.UID)
                    .ForEach(lr => response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "Input_0_IsDefinedAs_1_Input",
                        ErrorParams = new[]{input.Name, lr.Name}
                    }));

                // Any() means a single error is added, however many alarm states point at the
                // input.
                var hasActiveAL = alarmStateRepo.Query(al => al.InputUID == input.UID).Any();
                if (hasActiveAL)
                {
                    response.ErrorMessages.Add(new ErrorData
                    {
                        SenderUid = input.UID,
                        Message = "TheInput_0_IsUnderAlarmConfirmItBeforeDeleting",
                        ErrorParams = new string[] {input.Name}
                    });
                }
            }

            return response;
        }

        /// <summary>
        /// Groups the inputs into one NM job on a background task, so the caller returns before the
        /// job starts.
        /// </summary>
        private void SendUpdateToNM(IEnumerable<Input> inputs, JobActionType actionType, bool fromAPI = false)
        {
            // The inputs are read into a list once, so the later Count and Except calls in the
            // task do not re-run the caller's query.
            inputs = inputs.ToList();

            // An empty input set starts no task and sends no job.
            if (!inputs.Any())
            {
                return;
            }

            var controllerUIDs = inputs.Select(p => p.ControllerUID).Distinct().ToList();

            var activeControllerUIDs = controllerUIDs.ToList();
            var activeInputs = inputs.Where(p => activeControllerUIDs.Contains(p.ControllerUID)).ToList();

            Task.Run(() =>
            {
                // Create maps to CreateInputs, Delete maps to DeleteInputs, and every other action
                // maps to DownloadInputs.
                ActionTaskType actionTaskType = ActionTaskType.DownloadInputs;
                if (actionType == JobActionType.Create)
                {
                    actionTaskType = ActionTaskType.CreateInputs;
                }
                if (actionType == JobActionType.Delete)
                {
                    actionTaskType = ActionTaskType.DeleteInputs;
                }

                if (activeInputs.Any())
                {
                    // Each call gets a fresh job UID, and every active input is sent in that
                    // single job.
                    var jobUID = Guid.NewGuid();
                    var inputsJob = new InputsJob
                    {
                        Inputs = activeInputs,
                        JobUID = jobUID,
                        JobActionType = actionType,
                        FromAPI = fromAPI
                    };
                    StartTaskForEntitiesAndSendJob(inputsJob, actionTaskType, activeInputs);
                }

                // Inputs whose controllers are not in the active set are not sent. Their
                // controllers are marked as pending for inputs, and a not-available task is shown
                // for them.
                if (inputs.Count() > activeInputs.Count())
                {
                    var pendingControllersUid = controllerUIDs.Except(activeControllerUIDs);
                    ControllerWebServiceHelper.MarkControllersAsPending(pendingControllersUid, Pendings.Inputs);

                    var notAvailableInputs = inputs.Except(activeInputs);
                    var notAvailableInputsUids = notAvailableInputs.Select(i => i.UID).ToList();

                    if (actionTaskType == ActionTaskType.DeleteInputs)
                    {
                        // For deletions, inputs that cannot be sent are removed locally at once,
                        // without waiting for a controller reply.
                        this.CompleteDeleteOperation(notAvailableInputsUids, string.Empty);
                    }
                    DisplayTaskForNotAvailableEntities(actionTaskType, notAvailableInputs);
                    _logger.DebugFormat("Not all the Inputs were sent to the NM [{0}/{1}]", activeInputs.Count(), inputs.Count());
                }
            });
        }

        #endregion

        #region From INotificationReceiver

        #region Complete Task


        /// <summary>
        /// The base method runs first. The input UIDs then come from the first result's JobEntries,
        /// so the trigger data must be a CompleteJobResultData with at least one result.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            //Run method in base object
            base.SpecialCompleteTask(type, completeTaskTriggerData);
            var uids = ((CompleteJobResultData) completeTaskTriggerData).Results.First().JobEntries.ToList();
            // The inputs are loaded before CompleteDeleteOperation removes them, so the controller
            // refresh at the end still has the entities it needs.
            var inputs = GetEntitiesFromUIDs(uids).ToList();

            if (type == ActionTaskType.DeleteInputs)
            {
                // A finished delete task completes the removal with an empty user name. A finished
                // create refreshes clients. Every task type also refreshes the owning controllers.
                CompleteDeleteOperation(uids, string.Empty);
            }
            else
                if (type == ActionTaskType.CreateInputs)
                {
                    SendRefreshEntities(uids, typeof(Input), RefreshElementType.UpdateEntity);
                }
            ControllerWebServiceHelper.SendRefreshToControllersOfEntities(inputs);
        }

        #endregion

        #endregion

        #region From IInputWebService

        public IEnumerable<Guid> GetInputUIDsFromControllerUIDs(IEnumerable<Guid> controllerUIDs)
        {
            // Returns the UIDs of every input on any of the given controllers.
            var inputUIDs =
                Repository.Query(p => controllerUIDs.Contains(p.ControllerUID)).Select(q => q.UID).ToList();
            return inputUIDs;
        }

        /// <summary>
        /// Loads the inputs with their controller, network and site chain, input group and weekly
        /// program, which SetTreeName uses. Those references are then cleared, so the returned
        /// inputs do not carry those related objects.
        /// </summary>
        public List<Input> GetExtendedInputsByUids(List<Guid> inputsUids)
        {
            List<Input> outputsWithController;
            using (var repo = _repositoryFactory.CreateInputRepository())
            {
                outputsWithController = repo.Query(p => inputsUids.Contains(p.UID), Output.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName, Input.InputGroupName, Input.WeeklyProgramName).ToList();
            }


            outputsWithController.ForEach(i =>
            {
                i.SetTreeName();
                i.Controller = null;
                i.InputGroup = null;
                i.WeeklyProgram = null;
            });

            return outputsWithController;
        }

        /// <summary>
        /// Gets the inputs by uids.
        /// </summary>
        /// <param name="inputsUids">The inputs uids.</param>
        /// <returns></returns>
        public List<Input> GetInputsByUids(IEnumerable<Guid> inputsUids)
        {
            List<Input> inputs;
            using (var repo = _repositoryFactory.CreateInputRepository())
            {
                // A plain lookup with no related data loaded, using its own repository that is
                // disposed on return.
                inputs = repo.Query(p => inputsUids.Contains(p.UID)).ToList();
            }
            return inputs;
        }

        /// <summary>
        /// Gets the input by uid.
        /// </summary>
        /// <param name="uid">The uid.</param>
        /// <returns></returns>
        public Input GetInputByUID(Guid uid)
        {
            // Loads the sites and door alarm readers with the input. Returns null when the UID is
            // unknown.
            var input = Repository.Query(s => s.UID == uid, Input.SitesName, Input.DoorAlarmInputReadersName).FirstOrDefault();
            return input;
        }

        public IEnumerable<Common.Entities.Input> GetInputsForGridByUIDs(List<Guid> uids)
        {
            // The query is returned without ToList, so it runs against this service's repository
            // when the caller enumerates it.
            var inputs = Repository.Query(p => uids.Contains(p.UID), Input.DoorAlarmInputReadersName ?? "", Input.InputGroupName + "." + InputGroup.WeeklyProgramName);
            return inputs;
        }

        /// <summary>
        /// Gets the allowed input UIDs.
        /// </summary>
        /// <param name="currentUserUID">The current user UID.</param>
        /// <param name="controllerUID">The controller UID.</param>
        /// <returns></returns>
        public IEnumerable<Guid> GetAllowedInputUIDs(Guid currentUserUID, Guid controllerUID)
        {
            // Combines two sets of UIDs. The first is inputs on the given controller owned by any
            // site of the user. The second is inputs shared to those sites, taken from the sharing
            // view. Duplicates are removed.
            var db = Common.Dal.RALNONODatabaseFactory.GetDB();
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(currentUserUID);

            var localInputUIDs =
                db.Inputs.Where(p => siteUIDs.Contains(p.OwnerSiteUID) && (p.ControllerUID == controllerUID))
                         .Select(q => q.UID);

            // The shared UIDs come from the sharing view for the user's sites only; this query has
            // no controller condition.
            var remoteInputUIDs = db.View_SiteInputs_Sharings.Where(p => siteUIDs.Contains(p.SiteUID))
                                            .Select(p => p.InputUID).ToList();

            return localInputUIDs.Union(remoteInputUIDs).Distinct();
        }

        /// <summary>
        /// Check inputs for their network availability
        /// </summary>
        /// <param name="siteUid">site id of the site to check</param>
        /// <param name="notAvailableGuids"></param>
        /// <returns></returns>
        public bool DoesSiteHasAvailableInputs(Guid siteUid, List<Guid> notAvailableGuids)
        {
            // The network ids are read into a list before the repository is disposed.
            var networkRepo = _repositoryFactory.CreateNetworkRepository();

            var networkIds = networkRepo.Query(n => n.SiteUID == siteUid).Select(n => n.UID).ToList();
            networkRepo.Dispose();

            // Returns true as soon as any network of the site qualifies. A site with no networks
            // returns false.
            foreach (var networkId in networkIds)
            {
                if (DoesNetworkHasAvailableInputs(networkId, notAvailableGuids))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check inputs of controllers/network for availability
        /// </summary>
        /// <param name="netwrokUid">network id of the network to check</param>
        /// <param name="notAvailableGuids"></param>
        /// <returns></returns>
        public bool DoesNetworkHasAvailableInputs(Guid netwrokUid, List<Guid> notAvailableGuids)
        {
            var controllerRepo = _repositoryFactory.CreateControllerRepository();

            // The controller UIDs are read into a list before the repository is disposed.
            var controllerUids = controllerRepo.Query(c => c.NetworkUID == netwrokUid).Select(c => c.UID).ToList();
            controllerRepo.Dispose();

            // Returns true as soon as any controller of the network qualifies. A network with no
            // controllers returns false.
            foreach (var controllerId in controllerUids)
            {
                if (DoesControllerHasAvailableInputs(controllerId, notAvailableGuids))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///  Check inputs of controllers for availability
        /// </summary>
        /// <param name="controllerUid">controller id of the controller to check</param>
        /// <param name="notAvailableGuids"></param>
        /// <returns></returns>
        public bool DoesControllerHasAvailableInputs(Guid controllerUid, List<Guid> notAvailableGuids)
        {
            var data = Repository.Query(i => i.ControllerUID == controllerUid).ToList();

            // A controller counts as available if it has no inputs, or if at least one of its
            // inputs is missing from notAvailableGuids. For example, inputs {X, Y} with {X}
            // unavailable gives true, both unavailable gives false, and no inputs gives true.
            return data.Count == 0 || data.Any(i => !notAvailableGuids.Contains(i.UID));
        }

        /// <summary>
        /// Gets the sites which have at least one inputs whose name contains the term.
        /// </summary>
        /// <param name="searchTerm">The search term.</param>
        /// <returns>Sites in a tree structure.</returns>
        public List<ThinSite> GetInputsStructureByTerm(string searchTerm)
        {
            // Builds a site, network, controller, input tree holding only the branches that lead
            // to an input whose name contains the term.
            List<Input> inputs;
            using (var repo = _repositoryFactory.CreateInputRepository())
            {
                inputs = repo.Query(i => i.Name.Contains(searchTerm), Input.ControllerName + "." + Controller.NetworkName + "." + Network.SiteName).ToList();
            }

            // The dictionaries are keyed by UID, so each controller, network and site is wrapped
            // once, from the first input that reaches it.
            var thinControllers = new Dictionary<Guid, ThinController>();
            var thinNetworks = new Dictionary<Guid, ThinNetwork>();
            var thinSites = new Dictionary<Guid, ThinSite>();
            inputs.ForEach(r =>
            {
                if (!thinControllers.ContainsKey(r.ControllerUID))
                {
                    thinControllers.Add(r.ControllerUID, new ThinController(r.Controller));
                }

                if (!thinNetworks.ContainsKey(r.Controller.NetworkUID))
                {
                    thinNetworks.Add(r.Controller.NetworkUID, new ThinNetwork(r.Controller.Network));
                }

                // A network without a SiteUID creates no site node, so inputs under it are missing
                // from the returned tree.
                if (r.Controller.Network.SiteUID.HasValue && !thinSites.ContainsKey(r.Controller.Network.SiteUID.Value))
                {
                    thinSites.Add(r.Controller.Network.SiteUID.Value, new ThinSite(r.Controller.Network.Site));
                }

                r.SetTreeName();
                // Controller is cleared only after the thin objects above have been built from it.
                r.Controller = null;
            });

            // Links the tree from the bottom up: inputs to controllers by ControllerUID, then
            // controllers to networks by NetworkUid, then networks to sites by SiteUid.
            thinControllers.Values.ForEach(c => c.Inputs = inputs.Where(r => r.ControllerUID == c.UID).ToList());
            thinNetworks.Values.ForEach(n => n.Controllers = thinControllers.Values.Where(c => c.NetworkUid == n.UID).ToList());
            thinSites.Values.ForEach(s => s.Networks = thinNetworks.Values.Where(n => n.SiteUid == s.UID).ToList());

            var response = thinSites.Values.ToList();
            return response;
        }
        #endregion

        #region From INamesCheckable

        public void Register()
        {
            // Registers this service as the source of existing names for "InputNameComparer", and
            // ValidateInputNumber as the predicate for "InputNumberComparer".
            UniqueNameAttribute.AddRepository("InputNameComparer", this);
            UniqueCombinationAttribute.AddPredicate("InputNumberComparer", v => ValidateInputNumber(v));
        }

        private bool ValidateInputNumber(Common.Validation.ValidationData validationData)
        {
            // Passes when no other input that is not being deleted on the same controller has the
            // same number. CombinedValue must be the controller Guid and ValidatedData a short.
            // The validated input's own UID is excluded, so keeping its number on update passes.
            // For example, if U1 has number 3 on controller C, number 3 fails for U2 and passes
            // for U1.
            return !Repository.Query(o => o.UpdateStatus != (byte)DatabaseActionType.Deleting &&
                o.UID != validationData.UID &&
                o.ControllerUID == (Guid)validationData.CombinedValue &&
                o.Number == (short)validationData.ValidatedData)
                .Any();
        }

        public List<string> GetAllNames(Guid detectUID)
        {
            // Every input name except the one for detectUID, so an input keeping its own name is
            // not counted as a duplicate.
            var names = Repository.Query(o => o.UID != detectUID).Select(o => o.Name);
            return names.ToList();
        }

        #endregion

        #region Checking Diagnostic

        /// <summary>
        /// Adds an error to the response when the controller cannot take another input. Every path
        /// returns the same response object, and the caller decides by its errors.
        /// </summary>
        public RALNONO.Common.Collective.Services.ServiceResponse CanAddNewElement(Guid parentUID, RALNONO.Common.Collective.Services.ServiceResponse response)
        {
            //here get from repository
            var outputs = Repository.Query(i => i.ControllerUID == parentUID).ToList();

            WebServiceHelper.PrepareStandardServiceResponse(response, "AddingNewInput");
            Controller ownerController;
            // If the owning controller check fails, the method returns with whatever that check
            // added, before any capacity test.
            if (!CheckControllerForEntity(parentUID, response, out ownerController))
            {
                return response;
            }

            // The limit is inclusive. With a maximum of 8, a controller holding 8 inputs is
            // refused and one holding 7 is allowed.
            if (outputs.Count >= ControllerHelper.GetMaxInputsForControllerType(ownerController.ControllerType))
            {
                response.ErrorMessages.Add(new RALNONO.Common.Collective.Services.ErrorData
                {
                    SenderType = AssemblyNameHelper.Controller,
                    SenderUid = parentUID,
                    ErrorParams = new[] { ownerController.Name },
                    Message = "TheMaximumControllerCapacityHasBeenReachedForTheController_0_"
                });
                return response;
            }

            return response;
        }

        #endregion

        #region From IInputWebService

        public List<ItemId> GetInputItemIds(List<Guid> InputUIDs)
        {
            List<Input> inputs;
            using (var repo = _repositoryFactory.CreateInputRepository())
            {
                // Item ids are returned sorted by input name.
                inputs = repo.Query(p => InputUIDs.Contains(p.UID)).OrderBy(r => r.Name).ToList();
            }

            var itemIds = new List<ItemId>();
            inputs.ForEach(o => itemIds.Add(new ItemId(o.Name, o.UID)));

            return itemIds;
        }

        /// <summary>
        /// Dispatches on the element's type name. An unrecognised type returns an empty list.
        /// </summary>
        public IEnumerable<Input> GetInputsByElement(string elementType, Guid elementUID, Guid ownerSiteUID)
        {
            var inputs = new List<Input>();
            if (elementType == Common.Helpers.AssemblyNameHelper.Controller)
            {
                inputs = GetInputsForController(elementUID, ownerSiteUID);
            }
            else if (elementType == Common.Helpers.AssemblyNameHelper.Network)
            {
                inputs = GetInputsForNetwork(elementUID, ownerSiteUID);
            }
            else if (elementType == Common.Helpers.AssemblyNameHelper.Site)
            {
                inputs = GetInputsForSite(elementUID, ownerSiteUID);
            }

            return inputs;
        }

        private List<Input> GetInputsForSite(Guid siteUID, Guid ownerSiteUID)
        {
            // The async helper is waited on with Result, so the calling thread blocks until the
            // view query and load finish.
            var inputs = GetOwnedByAndSharedInputsForSite(siteUID, ownerSiteUID).Result;

            inputs.ForEach(r =>
            {
                r.SetTreeName();
                r.Controller = null;
            });

            return inputs;
        }

        private async Task<List<Input>> GetOwnedByAndSharedInputsForSite(Guid siteUID, Guid ownerSiteUID)
        {
            var inputs = await Task.Run(() =>
            {
                var db = Common.Dal.RALNONODatabaseFactory.GetDB();
                // Picks inputs owned by siteUID that are visible to ownerSiteUID, whether owned
                // there or shared.
                var inputUIDs =
                    db.View_SiteInputs_OwnedByAndShareds.Where(
                        p => p.SiteUID == ownerSiteUID && p.InputOwnerSiteUID == siteUID)
                        .Select(p => p.InputUID)
                        .ToList();

                return GetExtendedInputsByUids(inputUIDs);
            });

            return inputs;
        }

        private async Task<List<Input>> GetOwnedByAndSharedInputsForNetwork(Guid networkUID, Guid ownerSiteUID)
        {
            var inputs = await Task.Run(() =>
            {
                var db = Common.Dal.RALNONODatabaseFactory.GetDB();
                // Picks inputs on the network that are visible to ownerSiteUID.
                var inputUIDs =
                    db.View_SiteInputs_OwnedByAndShareds.Where(
                        p => p.NetworkUID == networkUID && p.SiteUID == ownerSiteUID)
                        .Select(p => p.InputUID)
                        .ToList();

                return GetExtendedInputsByUids(inputUIDs);
            });

            return inputs;
        }

        private async Task<List<Input>> GetOwnedByAndSharedInputsForController(Guid controllerUID, Guid ownerSiteUID)
        {
            var inputs = await Task.Run(() =>
            {
                var db = Common.Dal.RALNONODatabaseFactory.GetDB();
                // Picks inputs on the controller that are visible to ownerSiteUID.
                var inputUIDs =
                    db.View_SiteInputs_OwnedByAndShareds.Where(
                        p => p.ControllerUID == controllerUID && p.SiteUID == ownerSiteUID)
                        .Select(p => p.InputUID)
                        .ToList();

                return GetExtendedInputsByUids(inputUIDs);
            });

            return inputs;
        }

        private List<Input> GetInputsForNetwork(Guid networkUID, Guid ownerSiteUID)
        {
            var inputs = GetOwnedByAndSharedInputsForNetwork(networkUID, ownerSiteUID).Result;

            inputs.ForEach(r =>
            {
                r.SetTreeName();
                r.Controller = null;
            });

            return inputs;
        }

        private List<Input> GetInputsForController(Guid controllerUID, Guid ownerSiteUID)
        {
            var inputs = GetOwnedByAndSharedInputsForController(controllerUID, ownerSiteUID).Result;

            inputs.ForEach(i =>
            {
                i.SetTreeName();
                i.Controller = null;
            });

            return inputs;
        }

        #endregion
        #region From IInputWebService


        /// <summary>
        /// The final removal step, reached from SpecialCompleteTask or, in SendUpdateToNM, for
        /// deletions that are not sent. It marks and deletes the stored rows, tells clients about
        /// every given UID, then refreshes each owning controller once.
        /// </summary>
        public void CompleteDeleteOperation(IList<Guid> uids, string userName)
        {
            var inputs = this.GetEntitiesFromUIDs(uids).ToList();

            foreach (var input in inputs)
            {
                input.MarkAsDeleted();
            }

            Repository.DeleteAll(inputs, true);

            // The delete refresh uses the UIDs as passed, including any that had no stored row.
            this.SendRefreshEntities(uids, typeof(Input), RefreshElementType.DeleteEntity);
            var controllerUIDs = new List<Guid>();
            // Collects distinct controller UIDs, so each controller receives one refresh.
            foreach (var entity in inputs.Where(entity => !controllerUIDs.Contains(entity.ControllerUID)))
            {
                controllerUIDs.Add(entity.ControllerUID);
            }

            this.SendRefreshEntities(controllerUIDs, typeof(Controller), RefreshElementType.UpdateEntity);
        }

        public List<ItemId> GetControllerInputItemIDs(Guid controllerUID, Guid? ownerSiteUID)
        {
            var ids = new List<ItemId>();

            // A null ownerSiteUID returns every input of the controller. Otherwise only inputs
            // owned by that site or shared to it are returned.
            var inputs = Repository.Query(c => c.ControllerUID == controllerUID && (ownerSiteUID == null || (c.OwnerSiteUID == ownerSiteUID || c.Sites.Select(p => p.UID).Contains(ownerSiteUID.Value))))
                .OrderBy(q => q.Number)
                .Select(c => new { c.Name, c.UID }).ToList();

            // The final list is sorted by name in memory, which replaces the number ordering used
            // in the query.
            inputs.OrderBy(p => p.Name).ForEach(p => ids.Add(new ItemId(p.Name, p.UID)));

            return ids;
        }

        #endregion

        #region From IGetInformation

        public ThinInputDetails GetThinInputDetails(Guid inputUID, Guid controllerUID)
        {
            Controller controller;
            using (var repo = _repositoryFactory.CreateControllerRepository())
            {
                // First requires both the controller and the input to exist; an unknown UID
                // throws.
                controller = repo.Query(p => p.UID == controllerUID).First();
            }
            var input = Repository.Query(p => p.UID == inputUID).First();

            var db = new RALNONODataEntities();
            // The row with IsShared false describes the owning site, and it supplies the site,
            // network and controller names.
            var dbInput = db.View_SiteInputs_OwnedByAndShareds.First(p => p.InputUID == inputUID && p.IsShared == false);

            var response = new ThinInputDetails(dbInput.InputName, inputUID)
            {
                SiteName = dbInput.SiteName,
                NetworkName = dbInput.NetworkName,
                ControllerName = dbInput.ControllerName,
                ControllerUID = dbInput.ControllerUID,
                ControllerTypeNumber = controller.Type,
                MaxNumbers = ControllerHelper.GetMaxInputsForControllerType((ControllerType)controller.Type)
            };

            return response;
        }


        public int GetMaxNumberOfInputs(Guid controllerUID)
        {
            ControllerType controllerType;
            using (var repo = _repositoryFactory.CreateControllerRepository())
            {
                // Throws if the controller UID is unknown. The stored type number is cast to
                // ControllerType to look up the input limit.
                controllerType = (ControllerType)repo.Query(p => p.UID == controllerUID).Select(q => q.Type).First();
            }

            var maxNumberOnInputs = ControllerHelper.GetMaxInputsForControllerType(controllerType);

            return maxNumberOnInputs;
        }

        public IEnumerable<int> GetControllerInputNumbers(Guid controllerUID)
        {
            // The controller's input numbers in ascending order.
            var numbers = Repository.Query(p => p.ControllerUID == controllerUID).Select(p => p.Number).OrderBy(r => r).ToList();
            return numbers;
        }

        #endregion
    }
}
