/*
 * Exposes WCF diagnostic and maintenance operations on access-control controllers, their inputs,
 * outputs and readers, and resolves itself through MEF as IDiagnosticWebService. Most public
 * operations share one flow: load controllers from the repository, split off the unavailable or
 * busy ones with a localized message key in a ServiceResponse, set a GUI update status on the
 * rest, then send the work through proxies to the "NM" service. Per-controller work is bracketed
 * by ActionTaskManager Begin and End notifications that share one action UID. Several calls run in
 * Task.Run without being awaited, so their return value only reports the checks done before the
 * hardware work finishes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Aspects.CommonAspects;
using RALNONO.Common.Audit;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.DebugTypes;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using WcfHelper.Common;
using Output = RALNONO.Common.Entities.Output;
using Task = System.Threading.Tasks.Task;
using RALNONO.Common.CustomTypes.Editable;

namespace RALNONO.Common.Data.Services.Services
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IDiagnosticWebService))]
    public class DiagnosticWebService : BaseWebService<Controller>, IDiagnosticWebService
    {
        #region fields

        /// <summary>
        /// One static logger serves every instance; the constructor hands it to the base service so
        /// both log under this type.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DiagnosticWebService));

        public DiagnosticWebService() : base(_logger)
        {
        }
        /// <summary>
        /// Controller repository used by almost every query here; other repositories are created
        /// and disposed per call through _repositoryFactory.
        /// </summary>
        private readonly IControllersRepository _controllersRepository;

        /// <summary>
        /// Clears every stuck operation state so controllers become usable again. The purge flag
        /// also drops queued pending messages and the ComSync table, and background database and
        /// journal shrinks are started at the end.
        /// </summary>
        [RetryAspect(5)]
        public void ResetNmActivity(bool purgePendings)
        {
            // Selects controllers that have an operation still running, a failed update, or a
            // pending full initialization; all three conditions are cleared below.
            List<Controller> controllers = _controllersRepository.Query(p => p.UpdateStatus != (byte)UpdateStatusType.ActionTerminated || p.Status == (byte)Status.UpdateFailed || p.FullInitRequired).ToList();
            if (controllers.Any())
            {
                controllers.ForEach(p =>
                {
                    p.UpdateStatus = (byte)UpdateStatusType.ActionTerminated;
                    p.FullInitRequired = false;
                    // Only a failed update moves back to Available; any other Status value, such
                    // as Deactivated, is left as it is.
                    if (p.Status == (byte)Status.UpdateFailed)
                    {
                        p.Status = (byte)Status.Available;
                    }
                });
                _controllersRepository.UpdateAll(controllers);
                _logger.Warn(string.Format("Marking {0} CONTROLLERS as NOT Updating", controllers.Count));
            }
            // Runs even when the query found nothing, so clients receive a status refresh with an
            // empty list.
            WebServiceHelper.SendClientCacheUpdate(controllers, RefreshElementType.Status);

            if (purgePendings)
            {
                // Reuses the variable for a second, independent query; these controllers are not
                // necessarily the ones reset above.
                controllers = _controllersRepository.Query(p => p.PendingMessages != (int)Pendings.None).ToList();
                controllers.ForEach(p => { p.PendingMessages = (int)Pendings.None; });

                _logger.Warn(string.Format("PURGING  ALL CONTROLLERS PENDINGS ({0})", controllers.Count));

                _controllersRepository.UpdateAll(controllers);

                _logger.Warn("DELETING ComSync Table");
                // Only the LineFeed hardware type's ComSync rows are emptied here.
                _controllersRepository.EmptyComSyncTable(HardwareTypeId.LineFeed);
            }

            // Cancels the registered complete-task jobs so they stop working on controllers whose
            // state has just been reset.
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.CancelAllWorkingTasks();

            NetworkProxy.ResetNmActivity();

            // The shrink calls are not awaited and their tasks are not kept, so an exception
            // thrown in them is not seen by this method or its caller.
            Task.Run(() => BackwardMaintenanceHelper.Instance.ShrinkDatabase());

            Task.Run(() => BackwardMaintenanceHelper.Instance.ShrinkJournal());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each read calls RalnonoServiceLocator.GetProxy again, so separate reads give separate
        /// lookups; only InternalCheckAllControllerFullness hands its proxy back with ReleaseProxy.
        /// </summary>
        protected INetworkMonitor NetworkProxy { get { return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); } }

        /// <summary>
        /// Gets the synchronous controller-operation proxy from the same "NM" endpoint as
        /// NetworkProxy.
        /// </summary>
        private IControllerSyncOperation SyncProxy { get { return RalnonoServiceLocator.GetProxy<IControllerSyncOperation>("NM"); } }

        /// <summary>
        /// Passes the request to the controller web service taken from MEF; the UID sequence is
        /// turned into an array first because that service takes an array.
        /// </summary>
        public ServiceResponse ActivateControllers(IEnumerable<Guid> controllerUIDs, bool initialize, bool getPastEvents)
        {
            var controllerWebService = MefServiceLocator.GetInstance<IControllerWebService>();
            ServiceResponse result = controllerWebService.ActivateControllers(controllerUIDs.ToArray(), initialize, getPastEvents);
            return result;
        }

        /// <summary>
        /// Returns true for an empty list. Otherwise the result is true as soon as any one listed
        /// controller is connected and either Available or UpdateFailed, so a true result does not
        /// mean that all of them are reachable.
        /// </summary>
        public bool AreControllersAccessible(IEnumerable<Guid> controllerUIDs)
        {
            if (!controllerUIDs.Any())
            {
                return true;
            }
            bool any = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID) && p.IsConnected && (p.Status == (int)Status.Available || p.Status == (int)Status.UpdateFailed)).Any();
            return any;
        }

        /// <summary>
        /// Filters the requested UIDs through three exclusion stages: still initializing,
        /// activating or update-failed, then deactivating. Each stage adds its forbidden-entity
        /// message to the ref response. The survivors then go through the shared change-allowed
        /// check, and if that check fails the method returns an empty list instead of a partial
        /// one.
        /// </summary>
        public IEnumerable<Guid> CanClearControllers(IEnumerable<Guid> controllerUIDs, ref ServiceResponse response)
        {
            List<Controller> controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID) && p.UpdateStatus == (byte)UpdateStatusType.Initializing).ToList();
            ControllerWebServiceHelper.ManageForbiddenEnitites(controllers, response, "TheController_0_CannotBeClearedIsStillInitializing3Dots",
                "TheControllers_0_CannotBeClearedTheyAreStillInitializing3Dots");
            // Built with Except, so the sequence is lazy and the later queries and the returned
            // value re-enumerate it from the original UIDs.
            IEnumerable<Guid> allowed = controllerUIDs.Except(controllers.Select(p => p.UID));
            controllers = _controllersRepository.Query(p => allowed.Contains(p.UID) && (p.UpdateStatus == (byte)UpdateStatusType.Activating || p.Status == (byte)Status.UpdateFailed)).ToList();
            ControllerWebServiceHelper.ManageForbiddenEnitites(controllers, response, "Controller_0_CannotBeClearedBecauseActivatingNotYetCompleted",
                "Controllers_0_CannotBbeClearedBecauseActivatingNotYetCompleted");
            allowed = allowed.Except(controllers.Select(p => p.UID));

            controllers = _controllersRepository.Query(p => allowed.Contains(p.UID) && p.UpdateStatus == (byte)UpdateStatusType.Deactivating).ToList();
            // The deactivating stage reuses the activating message keys, so a deactivating
            // controller is reported as still activating.
            ControllerWebServiceHelper.ManageForbiddenEnitites(controllers, response, "Controller_0_CannotBeClearedBecauseActivatingNotYetCompleted",
                "Controllers_0_CannotBbeClearedBecauseActivatingNotYetCompleted");
            allowed = allowed.Except(controllers.Select(p => p.UID));

            if (allowed.Any())
            {
                List<Controller> controllersAllowed = _controllersRepository.Query(p => allowed.Contains(p.UID)).ToList();
                // An empty allowed set skips this check and is returned as it is, with no extra
                // message.
                bool result = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllersAllowed, response, false);
                if (!result)
                {
                    allowed = new List<Guid>();
                }
            }

            return allowed;
        }

        /// <summary>
        /// Loads the requested controllers together with their readers and outputs. It collects
        /// every output UID referenced as a reader's first or second output and returns
        /// Cloner.Clone results of the controller's outputs that match. A reader with neither
        /// output set adds nothing.
        /// </summary>
        public IEnumerable<Output> GetControllerDoorOutputs(IEnumerable<Guid> controllerUIDs)
        {
            List<Output> clonedOutputs = new List<Output>();
            List<Guid> outputUIDs = new List<Guid>();
            var outputs = new List<Output>();
            var controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID),
                Controller.ReadersName,
                Controller.OutputsName);
            
            foreach (var controller in controllers)
            {
                foreach (var reader in controller.Readers)
                {
                    if (reader.FirstOutputUID.HasValue)
                    {
                        outputUIDs.Add(reader.FirstOutputUID.Value);
                    }

                    if (reader.SecondOutputUID.HasValue)
                    {
                        outputUIDs.Add(reader.SecondOutputUID.Value);
                    }
                }
                
                // outputUIDs keeps its contents across controllers. The filter below reads only
                // the current controller's Outputs, so UIDs left from an earlier controller do not
                // add outputs from another controller.
                outputUIDs = outputUIDs.Distinct().ToList();
                outputs = controller.Outputs.Where(p => outputUIDs.Contains(p.UID)).ToList();
                outputs.ForEach(o => clonedOutputs.Add(Cloner.Clone(o)));
            }

            return clonedOutputs;
        }

        /// <summary>
        /// Builds a confirmation prompt listing the controllers that look locked. A controller is
        /// treated as locked if an operation is still running on it, or if any of its readers has a
        /// biometric device reader waiting for ExecuteLearn. For example, with three UIDs where one
        /// is mid-operation and another has a pending learn, two controllers are collected and the
        /// plural message is built with the parameter "2".
        /// </summary>
        public ServiceResponse CheckUnlockControllers(IEnumerable<Guid> controllerUIDs)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            var controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID) && p.UpdateStatus != (byte)UpdateStatusType.ActionTerminated).ToList();
            IEnumerable<Guid> controllersLocked = controllers.Select(p => p.UID);
            List<Guid> remainingUIDs = controllerUIDs.Except(controllersLocked).ToList();

            // Only controllers not already found locked are checked for pending learns, so no
            // controller is added twice from the two sources.
            if (remainingUIDs.Any())
            {
                using (IReaderRepository rr = _repositoryFactory.CreateReaderRepository())
                {
                    List<Guid> uids = rr.Query(p => remainingUIDs.Contains(p.ControllerUID) && p.BioDevReader != null && p.BioDevReader.Pendings == (int)Pendings.ExecuteLearn, Reader.BioDevReaderName)
                        .Select(q => q.ControllerUID).Distinct().ToList();
                    if (uids.Any())
                    {
                        var bdrControllers = _controllersRepository.Query(p => uids.Contains(p.UID)).ToList();
                        controllers.AddRange(bdrControllers);
                    }
                }
            }
            // With nothing locked, the empty response tells the caller that no confirmation is
            // needed.
            if (!controllers.Any())
            {
                return serviceResponse;
            }
            string senderType = AssemblyNameHelper.Controller;
            // In the plural case the error is still tied to the first controller's UID, and the
            // other names are not listed.
            Controller senderController = controllers.First();

            if (controllers.Count() == 1)
            {
                string[] errorParams = { senderController.Name };

                serviceResponse.Add(new ErrorData()
                {
                    Message = "Controller_0_IsLockedBecauseThePreviousOperationHasNotYetCompletedAreYouSureYouWantToUnlockIt",
                    ErrorParams = errorParams,
                    SenderType = senderType,
                    SenderUid = senderController.UID
                });
            }
            else
            {
                string[] errorParams = { controllers.Count().ToString() };
                serviceResponse.Add(new ErrorData()
                {
                    Message = "ThereAre_0_LockedControllersBecauseThePreviousOperationHasNotYetCompletedAreYouSureYouWantToUnlockIt",
                    ErrorParams = errorParams,
                    SenderType = senderType,
                    SenderUid = senderController.UID
                });
            }
            return serviceResponse;
        }

        /// <summary>
        /// Clears controller memory in three steps. First the shared change check can reject the
        /// whole request. Then controllers that are not Available are set apart, and of the rest
        /// those not connected are set apart too. The remaining controllers are cleared one at a
        /// time. Failures and set-aside controllers are gathered into a single error message,
        /// successes get an end-of-action report, and at the end a connection check runs over all
        /// activated controllers.
        /// </summary>
        public ServiceResponse ClearControllers(IEnumerable<Guid> controllerUIDs, ClearMemoryType memoryType)
        {
            var controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
            ConcurrentDictionary<Controller, bool> dic;

            ServiceResponse serviceResponse = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(serviceResponse, controllers, "ClearTheControllerMemoryFor_0_", "Clear_0_ControllerMemories");
            bool result = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(controllers, serviceResponse, false);
            if (!result)
            {
                return serviceResponse;
            }

            // Any ClearMemoryType not listed below keeps ClearMemoryNone.
            ActionTaskType actionType = ActionTaskType.ClearMemoryNone;
            switch (memoryType)
            {
                case ClearMemoryType.OnlyHardware:
                    actionType = ActionTaskType.ClearMemoryOnlyHardware;
                    break;
                case ClearMemoryType.OnlyHardAndLowLevel:
                    actionType = ActionTaskType.ClearMemoryHardAndLowLevel;
                    break;
                case ClearMemoryType.Everything:
                    actionType = ActionTaskType.ClearMemoryEverything;
                    break;
            }
            List<Controller> notActivatedControllers = controllers.Where(p => p.Status != (int)Status.Available).ToList();
            List<Controller> remainingControllers = controllers.Except(notActivatedControllers).ToList();
            List<Controller> notAccessibleControllers = remainingControllers.Where(p => !p.IsConnected).ToList();
            List<Controller> controllersToClear = remainingControllers.Except(notAccessibleControllers).ToList();

            dic = new ConcurrentDictionary<Controller, bool>();
            if (controllersToClear.Any())
            {
                // One shared update UID marks all clearable controllers as Clearing before any of
                // them is sent a command.
                UpdateEntityManager.PrepareEntitiesAndUpdateGui(Guid.NewGuid(), controllersToClear, UpdateStatusType.Clearing);

                // Counts how many controllers being cleared share each network, and the count is
                // passed to the clear call. For example, A and B on one network and C on another
                // give A=2, B=2, C=1.
                Dictionary<Controller, int> controllersInSameNetwork = new Dictionary<Controller, int>();
                foreach (Controller controller in controllersToClear)
                {
                    int numberOfControllersOfSameNetwork = controllersToClear.Count(p => p.NetworkUID == controller.NetworkUID);
                    controllersInSameNetwork.Add(controller, numberOfControllersOfSameNetwork);
                }
                controllersToClear.ForEach(x =>
                {
                    int numberOfControllersOfSameNetwork = controllersInSameNetwork[x];
                    // Each entry starts at false and TryUpdate only replaces a false value, so the
                    // stored value is exactly the result of that controller's clear.
                    dic.TryAdd(x, false);
                    bool cleared = ClearOneController(x, memoryType, actionType, numberOfControllersOfSameNetwork);
                    dic.TryUpdate(x, cleared, false);
                });

                List<Controller> OnlyWrong = dic.Where(p => p.Value == false).Select(q => q.Key).ToList();
                if (OnlyWrong.Any())
                {
                    // Failed clears get an end-of-action report here and are then listed with the
                    // inaccessible controllers, so the user sees them as not accessible.
                    UpdateEntityManager.ReportEndOfAction(OnlyWrong.Select(p => p.UID).ToList(), AssemblyNameHelper.Controller, string.Empty, UpdateStatusType.Clearing);
                    notAccessibleControllers.AddRange(OnlyWrong);
                }
            }
            if (notActivatedControllers.Any() || notAccessibleControllers.Any())
            {
                List<Controller> nok = new List<Controller>();
                nok.AddRange(notAccessibleControllers);
                nok.AddRange(notActivatedControllers);
                string message;
                List<string> errorParams = new List<string>();

                ErrorData errorData = new ErrorData();
                errorData.SenderType = AssemblyNameHelper.Controller;
                errorData.SenderUid = nok.First().UID;
                // Exactly one problem controller gives a singular message naming it. A mixed set
                // of inaccessible and not-activated controllers gives a message whose two
                // parameters are CR-separated name lists.
                if (nok.Count == 1)
                {
                    if (notAccessibleControllers.Any())
                    {
                        message = "_0_ControllerWasNotAccessibleTheOperationWasCanceled";
                        errorParams.Add(notAccessibleControllers.First().Name);
                    }
                    else
                    {
                        errorParams.Add(notActivatedControllers.First().Name);
                        message = "_0_ControllerWasNotActivatedTheOperationWasCanceled";
                    }
                }
                else
                {
                    if (notActivatedControllers.Any() && notAccessibleControllers.Any())
                    {
                        message = "TheDeleteOperationWasCanceledBecauseOfTheFollowingControllersLineFeedNotConnected_0_LineFeedNotActivated_1_";
                        errorParams.Add(notAccessibleControllers.Select(p => p.Name).TransformEnumerationToStringWithCR());
                        errorParams.Add(notActivatedControllers.Select(p => p.Name).TransformEnumerationToStringWithCR());
                    }
                    else if (notAccessibleControllers.Any())
                    {
                        message = "TheDeleteOperationWasCanceledBecauseOfTheNotAccessibleControllers_0_";
                        errorParams.Add(notAccessibleControllers.Select(p => p.Name).TransformEnumerationToStringWithCR());
                    }
                    else
                    {
                        message = "TheDeleteOperationWasCanceledBecauseOfTheNotActivatedControllers_0_";
                        errorParams.Add(notActivatedControllers.Select(p => p.Name).TransformEnumerationToStringWithCR());
                    }
                }

                errorData.ErrorParams = errorParams.ToArray();
                errorData.Message = message;

                serviceResponse.ErrorMessages.Add(errorData);
            }
            // Only controllers whose clear succeeded get the success end-of-action report; the
            // failed ones were reported separately above.
            List<Guid> uids = dic.Where(q => q.Value == true).Select(p => p.Key).Select(p => p.UID).ToList();
            if (uids.Any())
            {
                UpdateEntityManager.ReportEndOfAction(uids, AssemblyNameHelper.Controller, string.Empty, UpdateStatusType.Clearing);
            }

            // A short fixed pause runs before the connection check that follows.
            Thread.Sleep(100);

            IControllerWebService controllerWebService = MefServiceLocator.GetInstance<IControllerWebService>();
            // remainingControllers holds every Available controller, connected or not, so the
            // check also covers the ones that were skipped as inaccessible.
            controllerWebService.CheckConnection(remainingControllers.Select(p => p.UID).ToArray());

            _logger.Debug("End of ClearControllers");
            return serviceResponse;
        }

        /// <summary>
        /// Only controllers that the helper returns as available receive simulated transactions,
        /// one controller at a time, each wrapped in its own begin and end action.
        /// </summary>
        public void CreateSimulatedTransactions(IEnumerable<Controller> controllers, int simulationNumber)
        {
            List<Controller> conts = ControllerWebServiceHelper.GetAvailableControllersManageNotAvailable(controllers, ActionTaskType.CreateFakeTransactions);
            if (conts.Any())
            {
                conts.ForEach(x => CreateSimulatedTransactionsForOneController(x, simulationNumber));
            }
        }

        /// <summary>
        /// Passes the request to the controller web service from MEF, in the same way as
        /// ActivateControllers.
        /// </summary>
        public ServiceResponse DeactivateControllers(IEnumerable<Guid> controllerUIDs, bool clearControllers)
        {
            var controllerWebService = MefServiceLocator.GetInstance<IControllerWebService>();
            ServiceResponse result = controllerWebService.DeactivateControllers(controllerUIDs.ToArray(), clearControllers);
            return result;
        }

        /// <summary>
        /// Sends every initialization table except cardholders to the available controllers.
        /// Controllers that already have an operation running get a "try later" message instead.
        /// The low-level table flag is kept in the job.
        /// </summary>
        public ServiceResponse InitializeExceptCardholders(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            var conts = ControllerWebServiceHelper.GetAvailableControllersManageNotAvailable(controllers, ActionTaskType.InitializeExceptCardholders);
            if (conts.Any())
            {
                // A controller counts as busy when UpdateStatus is anything other than
                // ActionTerminated.
                List<Controller> cont_not_allowed = conts.Where(p => p.UpdateStatus != (byte)UpdateStatusType.ActionTerminated).ToList();
                if (cont_not_allowed.Any())
                {
                    ControllerWebServiceHelper.ManageForbiddenEnitites(cont_not_allowed, serviceResponse, "InitializeCommandFor_0_CannotBeSentNowPleaseTryLater",
                        "InitializeCommandFor_0_CannotBeSentNowPleaseTryLater");
                }

                IEnumerable<Controller> ok = conts.Except(cont_not_allowed);
                if (ok.Any())
                {
                    // The status update and the job both use the available controllers that have
                    // no operation running.
                    UpdateEntityManager.UpdateControllersForAction(ok.ToList(), UpdateStatusType.InitializingExceptCardholders);
                    InitializeControllersJob job = new InitializeControllersJob()
                    {
                        Controllers = ok.ToList(),
                        InitializeTables = InitializeTable.Initialize_ExceptionCodes | InitializeTable.Initialize_Holidays | InitializeTable.Initialize_Normal |
                                           InitializeTable.Initialize_Cards | InitializeTable.Initialize_Readers |
                                           InitializeTable.Initialize_Inputs | InitializeTable.Initialize_Outputs,
                        KeepLowLevelTableForWP = true
                    };
                    SendInitJob(job, ActionTaskType.InitializeExceptCardholders);
                }
            }
            return serviceResponse;
        }

        /// <summary>
        /// Resets each controller that passes the availability check, one after another and waiting
        /// for each. Then the same controllers are reported back as finished, using the
        /// Initializing status, and a status refresh is sent.
        /// </summary>
        public ServiceResponse ResetControllers(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            IList<Controller> conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.ResetMemory, false, serviceResponse,
                "Resetting_0_IsImpossibleNowPleaseTryLater", "Resetting_0_IsImpossibleNowPleaseTryLater", Pendings.None);
            if (conts.Any())
            {
                UpdateEntityManager.UpdateControllersForAction(conts, UpdateStatusType.Reseting);
                conts.ForEach(ResetOneController);
                RestoreControllerStates(conts.Select(p => p.UID).ToList());
            }
            return serviceResponse;
        }

        public void ReturnAllRelaysToNormal(IEnumerable<Site> sites)
        {
        }

        /// <summary>
        /// Sends cardholders in a separate job for each controller, each started right away on the
        /// calling thread. A status refresh goes out before the first job starts, so clients see
        /// SendingCardholders right away.
        /// </summary>
        public ServiceResponse SendAllCardholders(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            var conts = ControllerWebServiceHelper.GetAvailableControllersManageNotAvailable(controllers, ActionTaskType.DownloadAllCardholders);
            if (conts.Any())
            {
                List<Controller> cont_not_allowed = conts.Where(p => p.UpdateStatus != (byte)UpdateStatusType.ActionTerminated).ToList();
                if (cont_not_allowed.Any())
                {
                    ControllerWebServiceHelper.ManageForbiddenEnitites(cont_not_allowed, serviceResponse, "CannotDownloadCarholdersFor_0_PleaseTryLater", "CannotDownloadCarholdersFor_0_PleaseTryLater");
                }
                List<Controller> ok = conts.Except(cont_not_allowed).ToList();
                if (ok.Any())
                {
                    UpdateEntityManager.UpdateControllersForAction(ok, UpdateStatusType.SendingCardholders);
                    SendRefreshEntities(ok.Select(p => p.UID).ToList(), typeof(Controller), RefreshElementType.Status, true);
                    foreach (var cont in ok)
                    {
                        var okCont = new List<Controller>() {cont};
                        InitializeControllersJob job = new InitializeControllersJob()
                        {
                            Controllers = okCont,
                            InitializeTables = InitializeTable.Initialize_CardHolders
                        };
                        StartTaskForEntitiesAndSendJob(job, ActionTaskType.DownloadAllCardholders, okCont);
                    }
                }
            }
            return serviceResponse;
        }

        /// <summary>
        /// Reports end of action with UpdateStatusType.Initializing whatever operation actually
        /// ran, then pushes a status refresh for the same UIDs.
        /// </summary>
        private void RestoreControllerStates(List<Guid> uids)
        {
            UpdateEntityManager.ReportEndOfAction(uids, AssemblyNameHelper.Controller, string.Empty, UpdateStatusType.Initializing);
            SendRefreshEntities(uids, typeof(Controller), RefreshElementType.Status, true);
        }

        /// <summary>
        /// Sends card, reader, input and output tables to the available controllers through
        /// SendInitJob. Unlike the cardholder download, the controllers that are not available are
        /// handled with the LowLevelHardAndLowLevelSchedules pending value.
        /// </summary>
        public ServiceResponse SendControllerDefinitions(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            var conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SendDefinitions, true, serviceResponse,
                "CannotDownloadControllerDefinitionsTo_0_NowPleaseTryLater", "CannotDownloadControllerDefinitionsTo_0_NowPleaseTryLater",
                Pendings.LowLevelHardAndLowLevelSchedules);
            if (conts.Any())
            {
                UpdateEntityManager.UpdateControllersForAction(conts, UpdateStatusType.SendingFullConfiguration);
                InitializeControllersJob job = new InitializeControllersJob()
                {
                    Controllers = conts.ToList(),
                    InitializeTables = InitializeTable.Initialize_Cards | InitializeTable.Initialize_Readers |
                                       InitializeTable.Initialize_Inputs | InitializeTable.Initialize_Outputs
                };
                SendInitJob(job, ActionTaskType.SendDefinitions);
            }
            return serviceResponse;
        }

        /// <summary>
        /// Each available controller gets its own holiday and normal-schedule job through
        /// SendDailyAndWeeklyForOneController. Because each job has one controller, SendInitJob
        /// runs it in the single-task branch.
        /// </summary>
        public ServiceResponse SendDailyAndWeeklyPrograms(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            var conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SendDailyAndWeeklyPrograms, true, serviceResponse,
                "CannotDownloadDailyAndWeeklyProgramsTo_0_NowPleaseTryLater", "CannotDownloadDailyAndWeeklyProgramsTo_0_NowPleaseTryLater", Pendings.DailyAndWeeklyPrograms);
            if (conts.Any())
            {
                UpdateEntityManager.UpdateControllersForAction(conts, UpdateStatusType.SendingDailyAndWeeklyPrograms);
                conts.ForEach(SendDailyAndWeeklyForOneController);
            }
            return serviceResponse;
        }

        /// <summary>
        /// Sets the SendDefinitions update status, sends the given date and time to each controller
        /// in turn, and then restores the status with RestoreControllerStates.
        /// </summary>
        public ServiceResponse SendDateTime(IEnumerable<Controller> controllers, DateTime dateTime)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            IList<Controller> conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SendDateTime, false, serviceResponse,
                "CannotSendDateAndTimeTo_0_NowPleaseTryLater", "CannotSendDateAndTimeTo_0_NowPleaseTryLater", Pendings.None);
            if (conts.Any())
            {
                UpdateEntityManager.UpdateControllersForAction(conts, UpdateStatusType.SendDefinitions);
                conts.ForEach(x => SendDateTimeForOneController(x, dateTime));
                RestoreControllerStates(conts.Select(p => p.UID).ToList());
            }
            return serviceResponse;
        }

        /// <summary>
        /// Inactive controllers are dropped without any message before the list is passed on, so
        /// they never reach the availability check.
        /// </summary>
        public ServiceResponse SendFreeCommandByUids(IEnumerable<Guid> controllersUids, string hexaString)
        {
            IEnumerable<Controller> cont = GetEntitiesFromUIDs(controllersUids).Where(t => t.IsActive());
            return SendFreeCommand(cont, hexaString);
        }

        /// <summary>
        /// The audit operation is chosen before anything is sent. Any relayActionType other than
        /// Pulse, Restore or Activate, including Maintain, throws here, so no relay command is
        /// issued for it.
        /// </summary>
        public ServiceResponse ActivateAllRelays(RelayControlType relayActionType, int delay, Guid ownerSiteUID)
        {
            // Save the Audit
            Site site;
            AuditOperations auditSite;
            switch (relayActionType)
            {
                case RelayControlType.Pulse:
                    auditSite = AuditOperations.PulseUnconditionalAccess;
                    break;
                case RelayControlType.Restore:
                    auditSite = AuditOperations.RestoreUnconditionalAccess;
                    break;
                case RelayControlType.Activate:
                    auditSite = AuditOperations.MaintainUnconditionalAccess;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("relayActionType", relayActionType, null);
            }

            ServiceResponse serviceResponse = new ServiceResponse();

            // The relay command runs in a task that is not awaited, and the audit below is written
            // whether or not that command succeeds.
            Task.Run(() => NetworkProxy.ActivateAllDoorRelays(relayActionType, delay, ownerSiteUID));

            using (ISiteRepository sr = _repositoryFactory.CreateSiteRepository())
            {
                site = sr.Query(p => p.UID == ownerSiteUID).FirstOrDefault();
            }

            // An unknown site UID skips the audit without raising an error, and the response is
            // returned empty either way.
            if (site != null)
            {
                AuditHelper.AuditCollection(new[] {site}, s => site.Name, auditSite, site.UID, site.Name, true);
            }
            return serviceResponse;
        }


        /// <summary>
        /// Any exception from the availability check or from sending is caught and logged, and the
        /// response collected so far is still returned to the caller.
        /// </summary>
        public ServiceResponse SendFreeCommand(IEnumerable<Controller> controllers, string hexaString)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            try
            {
                IList<Controller> conts =
                    ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SendFreeCommand, false, serviceResponse,
                        "CannotSendFreeCommandTo_0_NowPleaseTryLater", "CannotSendFreeCommandTo_0_NowPleaseTryLater", Pendings.None);
                if (conts.Any())
                {
                    conts.ForEach(x => SendFreeCommandForOneController(x, hexaString));
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(string.Format("Unable to send Free Command for {0} - {1}", controllers.Count(), controllers.First().Name), ex);
            }
            return serviceResponse;
        }
        
        /// <summary>
        /// Sends card and reader tables only, and unlike SendControllerDefinitions it sets the
        /// SendingHardware status and uses the InputBypassSettings pending value.
        /// </summary>
        public ServiceResponse SendReaders(IEnumerable<Controller> controllers)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            IList<Controller> conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SendReaders, true, serviceResponse,
                "CannotSendReaderDefinitionsTo_0_NowPleaseTryLater", "CannotSendReaderDefinitionsTo_0_NowPleaseTryLater", Pendings.InputBypassSettings);
            if (conts.Any())
            {
                UpdateEntityManager.UpdateControllersForAction(conts, UpdateStatusType.SendingHardware);
                InitializeControllersJob job = new InitializeControllersJob()
                {
                    Controllers = conts.ToList(),
                    InitializeTables = InitializeTable.Initialize_Cards | InitializeTable.Initialize_Readers
                };
                SendInitJob(job, ActionTaskType.SendReaders);
            }
            return serviceResponse;
        }

        /// <summary>
        /// Loads the outputs by UID and hands them to SendRelaysActions. A UID with no matching
        /// output is dropped without any message.
        /// </summary>
        public ServiceResponse SendRelaysActionsFromUIDs(IEnumerable<Guid> uids, RelayControlType relayControlType, int time = 0, bool separateRelaysInMessage = false)

        {
            List<Output> outputs;
            using (IOutputRepository or = _repositoryFactory.CreateOutputRepository())
            {
                outputs = or.Query(p => uids.Contains(p.UID)).ToList();
            }
            ServiceResponse response = SendRelaysActions(outputs, relayControlType, time, separateRelaysInMessage);
            return response;
        }


        /// <summary>
        /// Groups the outputs by owning controller and maps the relay request to an action type.
        /// Only controllers that pass the availability check get their outputs sent, grouped per
        /// controller. The outputs sent are the freshly loaded repository copies, not the objects
        /// passed in.
        /// </summary>
        public ServiceResponse SendRelaysActions(IEnumerable<Output> outputs, RelayControlType relayControlType, int time = 0, bool separateOutputs = false)
        {
            List<Controller> controllers = new List<Controller>();
            ServiceResponse serviceResponse = new ServiceResponse();
            List<Output> orderedOutputs;
            using (IOutputRepository or = _repositoryFactory.CreateOutputRepository())
            {
                IEnumerable<Guid> uids = outputs.Select(p => p.UID);
                orderedOutputs  = or.Query(p => uids.Contains(p.UID)).ToList();
                
            }
            foreach (Output output in outputs)
            {
                // Loads each owning controller once. Later outputs of a controller that is already
                // in the list reuse it.
                if (!controllers.Select(p => p.UID).Contains(output.ControllerUID))
                {
                    Controller controller = _controllersRepository.Query(p => p.UID == output.ControllerUID).First();
                    controllers.Add(controller);
                }
            }
            ActionTaskType actionType = ActionTaskType.ActivateRelay;
            switch (relayControlType)
            {
                case RelayControlType.Activate:
                    // Activate becomes OpenRelay when outputs are sent separately, and
                    // GrantDoorAccess otherwise.
                    actionType = separateOutputs ? ActionTaskType.OpenRelay : ActionTaskType.GrantDoorAccess;
                    break;
                case RelayControlType.Restore:
                    actionType = ActionTaskType.RestoreRelay;
                    break;
                case RelayControlType.Pulse:
                    actionType = ActionTaskType.ActivateRelay;
                    break;
                case RelayControlType.Maintain:
                    actionType = ActionTaskType.MaintainRelay;
                    break;
            }
            var conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, actionType, false, serviceResponse,
                "CannotSendRelayCommandsTo_0_NowPleaseTryLater", "CannotSendRelayCommandsTo_0_NowPleaseTryLater", Pendings.None);
            if (conts.Any())
            {
                foreach (Controller cont in conts)
                {
                    ActivateRelaysForOneController(cont, orderedOutputs.Where(o => o.ControllerUID == cont.UID).ToList(), actionType, relayControlType, time, separateOutputs);
                }
            }
            return serviceResponse;
        }

        public ServiceResponse SendTextMessage(IEnumerable<Controller> controllers, string message)
        {
            ServiceResponse serviceResponse = new ServiceResponse();
            IList<Controller> conts = ControllerWebServiceHelper.ManageNotAvailableControllers(controllers, ActionTaskType.SentMessageText, false, serviceResponse,
                "CannotSendTextMessageTo_0_NowPleaseTryLater", "CannotSendTextMessageTo_0_NowPleaseTryLater", Pendings.None);
            if (conts.Any())
            {
                // A single proxy call carries the message to all available controllers at once,
                // with no per-controller action notifications.
                SyncProxy.SendTextMessage(conts, message);
            }
            return serviceResponse;
        }

        public void CheckAllControllerFullness()
        {
            InternalCheckAllControllerFullness();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Loads controllers by UID for the base class's UID-based operations; UIDs that do not
        /// exist are left out without notice.
        /// </summary>
        protected override IEnumerable<Controller> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            List<Controller> entities = _controllersRepository.Query(p => uids.Contains(p.UID)).ToList();
            return entities;
        }

        [RetryAspect(5)]
        private void InternalCheckAllControllerFullness()
        {
            // The proxy is read once into a local so that the same instance is used and then
            // released.
            var networkProxy = NetworkProxy;
            networkProxy.CheckAllControllerFullness();
            RalnonoServiceLocator.ReleaseProxy(networkProxy);
        }

        /// <summary>
        /// Persists a constant state on the outputs and then fires one relay command per output.
        /// Pulse and Activate both store Pulse, Restore stores Normal, and Maintain stores
        /// Activated; any other value throws before anything is saved. Only Activate is audited, as
        /// SetUnconditionalAccess.
        /// </summary>
        private void ActivateRelaysForOneController(Controller controller, IEnumerable<Output> orderedOutputs, ActionTaskType actionTypeStep, RelayControlType relayControlType, int time = 0, bool separateRelays = false)
        {
            // Reuses the sequence if it is already a list, so ConstantState is set on the same
            // objects that are then saved.
            IList<Output> outputs = orderedOutputs as IList<Output> ?? orderedOutputs.ToList();

            var controllerToSend = new List<Controller>() { controller };

            RelayConstantType constantType;
            AuditOperations auditOperation = AuditOperations.GrantDoorAccess;
            switch (relayControlType)
            {
                case RelayControlType.Pulse:
                    constantType = RelayConstantType.Pulse;
                    break;
                case RelayControlType.Activate:
                    auditOperation = AuditOperations.SetUnconditionalAccess;
                    constantType = RelayConstantType.Pulse;
                    break;
                case RelayControlType.Restore:
                    constantType = RelayConstantType.Normal;
                    break;
                case RelayControlType.Maintain:
                    constantType = RelayConstantType.Activated;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("relayControlType");
            }

            outputs.ForEach(p => p.ConstantState = (byte)constantType);
            using (IOutputRepository or = _repositoryFactory.CreateOutputRepository())
            {
                or.UpdateAll(outputs);
            }


            Guid ownerSiteUID = Guid.Empty;
            string ownerSiteName = string.Empty;
            // Falls back to the built-in admin user when the call carries no WCF user, so the
            // audit is still tied to a site.
            Guid userUID = WcfUserUID == Guid.Empty ? User.AdminUser : WcfUserUID;
            if (auditOperation == AuditOperations.SetUnconditionalAccess)
            {
                using (IUserRepository ur = _repositoryFactory.CreateUserRepository())
                {
                    // The user is loaded with its Site so that the owner site's name can be read
                    // for the audit; First throws if the user UID has no record.
                    User user = ur.Query((p => p.UID == userUID), User.SiteName, User.SitesName).First();
                    if (ownerSiteUID == Guid.Empty)
                    {
                        ownerSiteUID = user.OwnerSiteUID;
                        ownerSiteName = user.Site.Name;
                    }
                }
            }

            foreach (var output in outputs)
            {
                // Each output gets its own task, which is not awaited. The tasks may run in any
                // order, and this method returns before the relays have been switched.
                Task.Run(() =>
                {
                    SyncProxy.RelayActivate(controllerToSend, output.Number, relayControlType, time);
                    if (auditOperation == AuditOperations.SetUnconditionalAccess)
                    {
                        AuditHelper.AuditCollection(new[] { output }, GetRelayName, auditOperation, ownerSiteUID, ownerSiteName, false);
                    }
                });

            }
        }

        /// <summary>
        /// Serves as the name selector given to AuditHelper.AuditCollection for relay audits.
        /// </summary>
        private string GetRelayName(Output output)
        {
            return output.Name;
        }

        /// <summary>
        /// Clears one controller, bracketed by Begin and End actions that share one UID. It returns
        /// false if any result from SendClearController is not Success, and true if every result
        /// succeeds or no result comes back. In every case the controller is set back to
        /// ActionTerminated with the workstation name.
        /// </summary>
        private bool ClearOneController(Controller controller, ClearMemoryType memoryType, ActionTaskType actionType, int numberOfControllersOfSameNetwork)
        {
            Guid actionUID = Guid.NewGuid();
            bool resultat = true;
            IEnumerable<Controller> controllers = new[] { controller };
            ActionTaskManager.SendNewAction(actionUID, controllers, actionType, ActionTypeStep.Begin);

            IEnumerable<Tuple<Controller, MessageResultType>> resultMemory = SyncProxy.SendClearController(controllers, memoryType, numberOfControllersOfSameNetwork);
            ActionTypeStep actionTypeEnd = ActionTypeStep.End;
            SystemTaskProgressType systemTaskProgress = SystemTaskProgressType.None;
            if (resultMemory.Any(p => p.Item2 != MessageResultType.Success))
            {
                systemTaskProgress = SystemTaskProgressType.CannotClear;
                resultat = false;
            }
            ActionTaskManager.SendNewAction(actionUID, controllers, actionType, actionTypeEnd, systemTaskProgress);
            UpdateEntityManager.PrepareEntitiesAndUpdateGui(Guid.NewGuid(), controllers, UpdateStatusType.ActionTerminated, WcfWorkstationName);
            return resultat;
        }

        /// <summary>
        /// Wraps the simulated-transaction request for one controller in Begin and End actions
        /// under one new action UID.
        /// </summary>
        private void CreateSimulatedTransactionsForOneController(Controller controller, int simulationNumber)
        {
            List<Controller> controllers = new List<Controller> { controller };
            Guid actionUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.CreateFakeTransactions, ActionTypeStep.Begin);
            SyncProxy.CreateSimulatedTrans(controllers, simulationNumber);
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.CreateFakeTransactions, ActionTypeStep.End);
        }

        /// <summary>
        /// Wraps the reset of one controller in Begin and End actions under one new action UID. The
        /// End action is sent after the proxy call returns.
        /// </summary>
        private void ResetOneController(Controller controller)
        {
            List<Controller> controllers = new List<Controller> { controller };
            Guid actionUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.ResetMemory, ActionTypeStep.Begin);
            SyncProxy.ResetControllers(controllers);
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.ResetMemory, ActionTypeStep.End);
        }

        /// <summary>
        /// Builds a one-controller job with holiday and normal schedule tables. The low-level table
        /// flag is kept, as in InitializeExceptCardholders.
        /// </summary>
        private void SendDailyAndWeeklyForOneController(Controller controller)
        {
            List<Controller> controllers = new List<Controller> { controller };

            InitializeControllersJob job = new InitializeControllersJob()
            {
                Controllers = controllers.ToList(),
                InitializeTables = InitializeTable.Initialize_Holidays | InitializeTable.Initialize_Normal,
                KeepLowLevelTableForWP = true
            };
            SendInitJob(job, ActionTaskType.SendDailyAndWeeklyPrograms);
        }

        /// <summary>
        /// Sends the date and time to one controller, wrapped in Begin and End actions under one
        /// action UID.
        /// </summary>
        private void SendDateTimeForOneController(Controller controller, DateTime dateTime)
        {
            List<Controller> controllers = new List<Controller> { controller };
            Guid actionUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.SendDateTime, ActionTypeStep.Begin);
            SyncProxy.SendDateTime(controllers, dateTime);
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.SendDateTime, ActionTypeStep.End);
        }

        /// <summary>
        /// The first space-separated token is the command and the rest are rejoined with single
        /// spaces as parameters. For example, "CMD P1 P2" gives command "CMD" and parameters "P1
        /// P2", while a string with no space gives an empty parameter string.
        /// </summary>
        private void SendFreeCommandForOneController(Controller controller, string hexaString)
        {
            List<Controller> controllers = new List<Controller> { controller };
            Guid actionUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.SendFreeCommand, ActionTypeStep.Begin);
            string[] pieces = hexaString.Split(' ');
            string cmd = pieces[0];
            string parameters = string.Empty;
            if (pieces.Count() > 1)
            {
                parameters = string.Join(" ", pieces.Skip(1));
            }
            SyncProxy.SendFreeCommand(controllers, cmd, parameters);
            ActionTaskManager.SendNewAction(actionUID, controllers, ActionTaskType.SendFreeCommand, ActionTypeStep.End);
        }

        /// <summary>
        /// A single-controller job, or one with alltogether set, runs as one background task.
        /// Otherwise each controller gets its own task with a copy of the job that keeps the tables
        /// and flag but holds only that controller. The tasks are not awaited, and a faulted task
        /// is only logged.
        /// </summary>
        private void SendInitJob(InitializeControllersJob job, ActionTaskType actionType, bool alltogether = false)
        {
            IList<Controller> conts = job.Controllers;

            // The non-short-circuit | evaluates both operands; the result is the same as with ||.
            if ((conts.Count == 1) | alltogether)
            {
                var task = Task.Run(() =>
                {
                    StartTaskForEntitiesAndSendJob(job, actionType, job.Controllers);
                });
                task.ContinueWith(x => _logger.Error("ERROR in SendInitJob", x.Exception), TaskContinuationOptions.OnlyOnFaulted);
            }
            else
            {
                foreach (Controller controller in conts)
                {
                    var task = Task.Run(() =>
                    {
                        // Each per-controller job holds only its own controller, and the task is
                        // started against that controller alone.
                        InitializeControllersJob job2 = new InitializeControllersJob()
                        {
                            Controllers = job.Controllers.Where(c => c.UID == controller.UID).ToList(),
                            InitializeTables = job.InitializeTables,
                            KeepLowLevelTableForWP = job.KeepLowLevelTableForWP
                        };
                        StartTaskForEntitiesAndSendJob(job2, actionType, job2.Controllers);
                    });
                    task.ContinueWith(x => _logger.Error("ERROR in SendInitJob", x.Exception), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        #endregion

        #region references to 1.5

        /// <summary>
        /// Sets IsBypassed to the opposite of activate on the passed objects themselves, then saves
        /// them through the input web service with false as its second argument.
        /// </summary>
        public void ActivateInputs(IEnumerable<Input> inputs, bool activate)
        {
            foreach (Input input in inputs)
            {
                input.IsBypassed = !activate;
            }
            IInputWebService inputWebService = MefServiceLocator.GetInstance<IInputWebService>();
            inputWebService.UpdateInputs(inputs, false);
        }

        /// <summary>
        /// An input can be simulated only when its controller is active and connected. Inputs on
        /// other controllers get one error, which names the input when there is one and gives the
        /// count when there are several, and is tied to the first such input. The remaining inputs
        /// are marked InProgress and simulated in a background task, so the response comes back
        /// before the simulation ends.
        /// </summary>
        public ServiceResponse SimulateInputs(IEnumerable<Guid> inputUIDs, int delayInMs)
        {
            List<Input> inputs;
            List<Controller> controllers;
            ServiceResponse response = new ServiceResponse();
            using (IInputRepository ir = _repositoryFactory.CreateInputRepository())
            {
                inputs = ir.Query(p => inputUIDs.Contains(p.UID)).ToList();
            }
            WebServiceHelper.PrepareServiceResponse(response, inputs, "SimulatesTheInput_0_", "Simulates_0_Inputs");

            List<Guid> controllerUIDs = inputs.Select(p => p.ControllerUID).Distinct().ToList();
            controllers = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
            IEnumerable<Controller> accessibleControllers = controllers.Where(p => p.IsActive() && p.IsConnected);
            var notAccessibleControllerUIDs = controllers.Except(accessibleControllers).Select(q => q.UID).ToList();
            var notAccessibleInputs = inputs.Where(p => notAccessibleControllerUIDs.Contains(p.ControllerUID)).ToList();
            if (notAccessibleInputs.Any())
            {
                Input input = notAccessibleInputs.First();
                string message = "TheInput_0_CannotBeSimulatedBecauseItsControllerIsNotAccessible_";
                string name = input.Name;
                int count = notAccessibleInputs.Count();
                if (count > 1)
                {
                    name = notAccessibleInputs.Count().ToString();
                    message = "_0_InputsCannotBeSimulatedBecauseTheirControllerIsNotAccessible_";
                }
                response.Add(new ErrorData()
                {
                    SenderType = typeof(Input).AssemblyQualifiedName,
                    Message = message,
                    ErrorParams = new[] {name},
                    SenderUid = input.UID
                });
            }
            var workingInputs = inputs.Except(notAccessibleInputs).ToList();
            // When no input is usable, no action is started and only the preparation and error
            // messages are returned.
            if (!workingInputs.Any())
            {
                return response;
            }

            Guid actionUID = Guid.NewGuid();
            ActionTaskManager.SendNewAction(actionUID, workingInputs, ActionTaskType.SimulateInputs, ActionTypeStep.InProgress);
            Task.Run(() => NetworkProxy.SimulateInputs(workingInputs, delayInMs));
            return response;
        }

        /// <summary>
        /// Drops inputs whose controller is deactivated or active but disconnected. Only a single
        /// deactivated input produces a message; several deactivated inputs, or any disconnected
        /// ones, are removed without any message.
        /// </summary>
        public IEnumerable<Input> GetWorkingInputs(IList<Guid> inputUIDs, out ServiceResponse response)
        {
            response = new ServiceResponse();
            List<Input> inputs;
            using (IInputRepository ir = _repositoryFactory.CreateInputRepository())
            {
                inputs = ir.Query(p => inputUIDs.Contains(p.UID)).ToList();
            }
            List<Guid> controllersUIDs = inputs.Select(p => p.ControllerUID).Distinct().ToList();
            List<Controller> controllers = _controllersRepository.Query(p => controllersUIDs.Contains(p.UID)).ToList();
            IEnumerable<Controller> deactivatedControllers = controllers.Where(p => !p.IsActive());
            // Deactivated controllers are removed first, so a controller that is both inactive and
            // disconnected counts only as deactivated.
            List<Controller> disconnectedControllers = controllers.Except(deactivatedControllers).Where(p => !p.IsConnected).ToList();
            IEnumerable<Input> disconnectedUIDs = inputs.Where(p => disconnectedControllers.Select(q => q.UID).Contains(p.ControllerUID));
            IEnumerable<Input> deactivatedInputs = inputs.Where(p => deactivatedControllers.Select(q => q.UID).Contains(p.ControllerUID));

            IEnumerable<Input> workinginputs = inputs.Except(disconnectedUIDs).Except(deactivatedInputs);

            if (deactivatedInputs.Any())
            {
                Input input = deactivatedInputs.First();
                if (deactivatedInputs.Count() == 1)
                {
                    response.Add(new ErrorData()
                    {
                        SenderType = typeof(Input).AssemblyQualifiedName,
                        SenderUid = input.UID,
                        ErrorParams = new string[] {input.Name},
                        Message = "~~~The input <{0}> belongs to a disactivated controller. The operations will be completed only when it's activated"
                    });
                }
            }
            return workinginputs;
        }

        /// <summary>
        /// Loads inputs by UID with a short-lived repository and returns them as they are, with no
        /// controller checks.
        /// </summary>
        public IEnumerable<Input> GetInputs(IList<Guid> inputUIDs)
        {
            List<Input> inputs;
            using (IInputRepository ir = _repositoryFactory.CreateInputRepository())
            {
                inputs = ir.Query(p => inputUIDs.Contains(p.UID)).ToList();
            }
            return inputs;
        }

        #endregion

        #region Controller status queries

        /// <summary>
        /// True if any listed controller is Deactivated or Disconnected; an empty list gives false.
        /// </summary>
        public bool CanAnyControllersBeActivated(IEnumerable<Guid> controllerUIDs)
        {
            bool result = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID) && (p.Status == (int)Status.Deactivated || p.Status == (int)Status.Disconnected)).Any();
            return result;
        }

        /// <summary>
        /// True if any listed controller is Available, the only status from which deactivation is
        /// offered here.
        /// </summary>
        public bool CanAnyControllersBeDeactivated(IEnumerable<Guid> controllerUIDs)
        {
            bool result = _controllersRepository.Query(p => controllerUIDs.Contains(p.UID) && p.Status == (int)Status.Available).Any();
            return result;
        }

        /// <summary>
        /// Returns the server's local clock time, not UTC.
        /// </summary>
        public DateTime GetTheServerDateAndTime()
        {
            DateTime result = DateTime.Now;
            return result;
        }

        #endregion
    }
}
