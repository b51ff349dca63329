/*
 * Runs long tasks for entities of type T and reports their progress. StartTaskForEntitiesWithTask
 * registers a job under a task UID with the caller's channel info and sends a Start action. It
 * then subscribes to the shared complete-task trigger, filtered by that UID, and parks the
 * subscription in the static _disposables. When the trigger fires, CompleteDownloadingEntities
 * resolves the entities from the job results, picks End or Error, runs the subclass hooks, sends
 * the End action and releases the subscription. The multi-job entry points attach the extra jobs
 * to the same task UID, so a single subscription serves them all.
 */
using System.Linq;
using System.Reactive.Linq;

namespace RALNONO.Common.Data.Services.Services {
    public abstract class BaseWebService<T> : RALNONO.Common.Data.Services.Bases.LiteBaseWebService, RALNONO.Common.Interfaces.WebServices.IBaseWebService<T>, RALNONO.Common.Interfaces.WebServices.ILiteBaseWebService, RALNONO.Common.Interfaces.WebServices.IWithServiceResponse where T : RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID {
        /// <summary>
        /// Static, so one logger is shared by every instance of the same closed generic type; each
        /// constructor overwrites it, and the last-built instance's logger is the one used.
        /// </summary>
        protected static log4net.ILog _logger;
        internal RALNONO.Common.Interfaces.Repositories.IRepositoryFactory _repositoryFactory;
        protected RxTriggers.SignalR.Common.Triggers.ITrigger _completeTaskTrigger;
        /// <summary>
        /// Maps a task UID to its trigger subscription. It is static per closed generic type, so a
        /// task started by one instance can be finished and released by whichever instance's
        /// subscription receives the trigger.
        /// </summary>
        protected static readonly RALNONO.Common.Helpers.DisposableDictionnary _disposables = new RALNONO.Common.Helpers.DisposableDictionnary();

        /// <summary>
        /// Source of stored entities for both DoTheNewEntitiesNeedToDownload and
        /// RetrieveEntitiesFromTaskTriggerData.
        /// </summary>
        protected abstract System.Collections.Generic.IEnumerable<T> GetEntitiesFromUIDs(System.Collections.Generic.IEnumerable<System.Guid> uids);

        /// <summary>
        /// Checked after PreSendingMessageEndTask, so a subclass can set it inside that hook to
        /// suppress the End action for the current completion; SpecialCompleteTask still runs
        /// either way.
        /// </summary>
        protected bool SkipNormalMessaging { get; set; }

        protected BaseWebService(log4net.ILog logger) {
            _logger = logger;
            _repositoryFactory = new RALNONO.Common.Dal.RepositoryFactory();
            _completeTaskTrigger = RxTriggers.SignalR.Common.TriggersCenter.GetTriggerByType(typeof(RALNONO.Common.Triggers.CompleteTaskTrigger), true);
            // The user_id header is read only when a WCF call is in progress and carries it;
            // otherwise CurrentUserUid stays Guid.Empty.
            if (System.ServiceModel.OperationContext.Current != null && System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.Any(s => s.Name == "user_id")) {
                string userId = System.ServiceModel.OperationContext.Current?.IncomingMessageHeaders.GetHeader<string>("user_id", "RALNONO");
                if (!string.IsNullOrEmpty(userId)) {
                    // Guid.Parse throws FormatException on a malformed header value, which makes
                    // the constructor fail rather than leave an empty UID.
                    CurrentUserUid = System.Guid.Parse(userId);
                }
            }
        }

        /// <summary>
        /// Each read asks the service locator for a proxy; nothing is cached in this class.
        /// </summary>
        public RALNONO.NetworksAgent.API.Configuration.IConfigurationJobs Proxy {
            get { return WcfHelper.Common.RalnonoServiceLocator.GetProxy<RALNONO.NetworksAgent.API.Configuration.IConfigurationJobs>("NM", true, false, null, null); }
        }

        public System.Guid CurrentUserUid { get; set; }

        /// <summary>
        /// Last step of CompleteDownloadingEntities, inside its try block, so any exception thrown
        /// here is logged and swallowed and the subscription is still released.
        /// </summary>
        public virtual void SpecialCompleteTask(RALNONO.Common.Collective.Enums.ActionTaskType type, RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData completeTaskTriggerData) {
        }

        public bool StartTaskForEntitiesAndSendJob(RALNONO.Common.Entities.Job job, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities, string param1 = "", System.Func<System.Guid, System.Collections.Generic.IEnumerable<RALNONO.Common.Collective.Interfaces.IEntityWithName>, RALNONO.Common.Collective.Enums.ActionTaskType, int> callbackFunctionIfNoNM = null) {
            System.Guid taskUID = System.Guid.NewGuid();
            System.Guid jobUID = job.JobUID;
            // The task is registered and subscribed before ProcessJob below, so the completion
            // trigger for taskUID already has a listener when the job is sent. Unlike the
            // multi-job path, fromAPI here comes from the job itself.
            StartTaskForEntitiesWithTask(taskUID, jobUID, type, entities, param1, new RALNONO.Common.CustomTypes.ActionTasks.TaskDetailInfo(type, entities as System.Collections.Generic.IEnumerable<RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID>), job.FromAPI);
            // The return value is whatever ProcessJob reports for this single job.
            bool result = WebServiceHelper.ProcessJob(taskUID, job, entities.Cast<RALNONO.Common.Collective.Interfaces.IEntityWithName>(), type, callbackFunctionIfNoNM);
            return result;
        }

        public virtual bool StartTaskForEntitiesAndSendJobs(System.Collections.Generic.IEnumerable<RALNONO.Common.Entities.Job> jobs, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities, string param1 = "", System.Func<System.Guid, System.Collections.Generic.IEnumerable<RALNONO.Common.Collective.Interfaces.IEntityWithName>, RALNONO.Common.Collective.Enums.ActionTaskType, int> callbackFunctionIfNoNM = null) {
            System.Guid taskUID = System.Guid.NewGuid();
            // A fresh task UID per call; use the WithTask variant to share a UID the caller
            // already holds.
            return StartTaskForEntitiesAndSendJobsWithTask(taskUID, jobs, type, entities, param1, callbackFunctionIfNoNM);
        }
        public bool StartTaskForEntitiesAndSendJobsWithTask(System.Guid taskUID, System.Collections.Generic.IEnumerable<RALNONO.Common.Entities.Job> jobs, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities, string param1 = "", System.Func<System.Guid, System.Collections.Generic.IEnumerable<RALNONO.Common.Collective.Interfaces.IEntityWithName>, RALNONO.Common.Collective.Enums.ActionTaskType, int> callbackFunctionIfNoNM = null) {
            // A null or empty job list returns true without creating a task, sending any action or
            // subscribing.
            if (jobs == null || !System.Linq.Enumerable.Any(jobs)) {
                return true;
            }
            RALNONO.Common.Entities.Job firstJob = jobs.First();
            System.Guid jobUID = firstJob.JobUID;
            // Except is a set operation, so it drops every job equal to the first and also removes
            // duplicates among the rest: jobs [A, B, B] give restOfJobs [B].
            System.Collections.Generic.List<RALNONO.Common.Entities.Job> restOfJobs = jobs.ToList().Except(new System.Collections.Generic.List<RALNONO.Common.Entities.Job> { firstJob }).ToList();
            // The task is started once, for the first job only, and fromAPI is always false on
            // this path.
            StartTaskForEntitiesWithTask(taskUID, jobUID, type, entities, param1, new RALNONO.Common.CustomTypes.ActionTasks.TaskDetailInfo(type, entities as System.Collections.Generic.IEnumerable<RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID>), false);
            // Only the first job's ProcessJob result is returned; the later jobs do not affect it.
            bool result = WebServiceHelper.ProcessJob(taskUID, firstJob, entities.Cast<RALNONO.Common.Collective.Interfaces.IEntityWithName>(), type, callbackFunctionIfNoNM);
            foreach (RALNONO.Common.Entities.Job secondJob in restOfJobs) {
                // Each later job is registered under the same task UID with an empty parameter and
                // no channel info, and sent without starting a new task, so the existing
                // subscription covers it.
                RALNONO.Common.Data.Services.Managers.JobResultRegistrator<RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData, RALNONO.Common.Triggers.CompleteTaskTrigger>.AddTaskJob(taskUID, secondJob.JobUID, "", null);
                WebServiceHelper.ProcessJobWithoutTask(secondJob, null, type, taskUID);
            }
            return result;
        }

        public void AddJobToExistingTask(System.Guid taskUID, RALNONO.Common.Entities.Job job, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities) {
            // No Start action is sent and no subscription is made; the task must already have been
            // started so that its subscription handles completion.
            RALNONO.Common.Data.Services.Managers.JobResultRegistrator<RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData, RALNONO.Common.Triggers.CompleteTaskTrigger>.AddTaskJob(taskUID, job.JobUID, "", null);
            WebServiceHelper.ProcessJobWithoutTask(job, null, type, taskUID);
        }

        public virtual bool DoTheNewEntitiesNeedToDownload(System.Collections.Generic.IEnumerable<T> newEntities) {
            // Only entities already stored are compared; a new entity whose UID has no stored
            // match never makes the result true. Empty input gives false.
            System.Collections.Generic.List<T> oldEntities = GetEntitiesFromUIDs(newEntities.Select(p => p.UID)).ToList();
            foreach (T old in oldEntities) {
                // First throws InvalidOperationException if GetEntitiesFromUIDs returns an entity
                // whose UID is not among newEntities.
                T newEntity = newEntities.First(e => e.UID == old.UID);
                // Stops at the first entity pair that needs downloading: if the second of three
                // stored entities differs, the third is never checked.
                if (CheckDownloadable(newEntity, old)) {
                    return true;
                }
            }
            return false;
        }

        protected virtual bool CheckDownloadable(T newEntity, T oldEntity) {
            return RALNONO.Common.CustomTypes.Validation.DownloadableValidator.CheckShouldBeDownloaded<T>(newEntity, oldEntity);
        }

        protected bool CheckControllerForEntity(System.Guid parentUID, RALNONO.Common.Collective.Services.ServiceResponse response, out RALNONO.Common.Entities.Controller controller) {
            using (RALNONO.Common.Interfaces.Repositories.IControllersRepository repository = _repositoryFactory.CreateControllerRepository()) {
                // The repository is disposed before the null check, so only the loaded controller
                // outlives the using block.
                controller = repository.Query(p => p.UID == parentUID).FirstOrDefault();
            }
            // On a miss, the out controller is null, an error with the translation key and the UID
            // as its parameter is appended to the response, and the method returns false.
            if (controller == null) {
                _logger.ErrorFormat("ILLEGAL CONTROLLER UID <{0}> when trying to add child element", parentUID);
                response.ErrorMessages.Add(new RALNONO.Common.Collective.Services.ErrorData {
                    SenderType = RALNONO.Common.Helpers.AssemblyNameHelper.Controller,
                    SenderUid = parentUID,
                    ErrorParams = new string[] { parentUID.ToString() },
                    Message = "Controller_0_NOTFOUNDINDATABASE"
                });
                return false;
            }
            return true;
        }

        protected void CompleteDownloadingEntities(RALNONO.Common.Collective.Enums.ActionTaskType type, RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData completeTaskTriggerData) {
            // Read before the try so the finally block can release the subscription for this task
            // even when a later step throws.
            System.Guid taskUID = completeTaskTriggerData.TaskUID;
            try {
                _logger.Debug("Entering CompleteDownloadingEntities");
                RALNONO.Common.Collective.Enums.ActionTypeStep endOfAction = RALNONO.Common.Collective.Enums.ActionTypeStep.End;
                RALNONO.Common.CustomTypes.TranslatableData detailData = GetDetailData(type, completeTaskTriggerData);
                System.Collections.Generic.IEnumerable<T> entities = RetrieveEntitiesFromTaskTriggerData(completeTaskTriggerData);
                UpdateUserChannelInfo(completeTaskTriggerData);
                // An empty entity set is only logged; the End action is still sent with no
                // entities.
                if (!entities.Any()) {
                    _logger.WarnFormat("NO ENTITIES IN TRIGGER DATA");
                }
                if (completeTaskTriggerData.Results != null && completeTaskTriggerData.Results.Any()) {
                    // One result with a fatal error, or a fatal ancestor, turns the whole task
                    // into Error. Results [ok, fatal] give Error; a null or empty list keeps End.
                    if (completeTaskTriggerData.Results.Any(r => r.IsFatalError || r.HasFatalAncestor)) {
                        endOfAction = RALNONO.Common.Collective.Enums.ActionTypeStep.Error;
                    }
                }
                // Passed by ref so a subclass can override the End/Error decision before the
                // message is sent.
                PreSendingMessageEndTask(type, completeTaskTriggerData, entities, ref endOfAction);
                if (!SkipNormalMessaging) {
                    // FromAPI is taken from the first result only; with no results it is false.
                    bool fromAPI = completeTaskTriggerData.Results != null && completeTaskTriggerData.Results.Any() && completeTaskTriggerData.Results.First().FromAPI;
                    RALNONO.Common.Data.Services.Managers.ActionTaskManager.SendNewAction(taskUID, entities.Cast<RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID>(), type, endOfAction, completeTaskTriggerData.ProgressType, completeTaskTriggerData.AdditionalParameter1, detailData, completeTaskTriggerData.DetailInfo, null, fromAPI);
                }
                SpecialCompleteTask(type, completeTaskTriggerData);
            } catch (System.Exception ex) {
                _logger.Error(ex);
            } finally {
                // Disposing the subscription makes completion one-shot: later triggers carrying
                // the same task UID are no longer handled by it.
                _disposables.ReleaseIfExists(taskUID);
            }
        }

        protected virtual void PreSendingMessageEndTask(RALNONO.Common.Collective.Enums.ActionTaskType type, RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData completeTaskTriggerData, System.Collections.Generic.IEnumerable<T> entities, ref RALNONO.Common.Collective.Enums.ActionTypeStep endOfAction) {
        }

        protected virtual bool DoWeNeedToStopWithNM() {
            return true;
        }

        /// <summary>
        /// Restores the user recorded when the task was started, because completion runs from the
        /// trigger rather than from the original WCF call.
        /// </summary>
        protected void UpdateUserChannelInfo(RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData completeTaskTriggerData) {
            RALNONO.Common.Audit.ChannelInfo userChannelInfo = completeTaskTriggerData.UserChannelInfo;
            UpdateChannel(userChannelInfo);
        }

        protected void UpdateChannel(RALNONO.Common.Audit.ChannelInfo userChannelInfo) {
            // Outside a WCF call there are no headers to write, so only a debug line with the
            // stack trace is logged.
            if (System.ServiceModel.OperationContext.Current == null) {
                _logger.Debug("&&&&SignalR changed - no WCF context, " + System.Environment.StackTrace);
            } else {
                System.ServiceModel.MessageHeader<string> userNameHeader = new System.ServiceModel.MessageHeader<string>(userChannelInfo.UserName);
                // The headers use the same names and namespace that the constructor reads, so code
                // that runs later in this call sees the task's original user.
                System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.Add(userNameHeader.GetUntypedHeader("username", "RALNONO"));
                System.ServiceModel.MessageHeader<string> userIdHeader = new System.ServiceModel.MessageHeader<string>(userChannelInfo.UserUID.ToString());
                System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.Add(userIdHeader.GetUntypedHeader("user_id", "RALNONO"));
            }
        }

        protected void DisplayTaskForNotAvailableEntities(RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities) {
            System.Guid taskUID = System.Guid.NewGuid();
            // A one-off End notice with NotAvailable progress under a fresh task UID: no Start
            // action, no job registration and no subscription.
            RALNONO.Common.Data.Services.Managers.ActionTaskManager.SendNewAction(taskUID, entities.Cast<RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID>().ToList(), type, RALNONO.Common.Collective.Enums.ActionTypeStep.End, RALNONO.Common.Collective.Enums.SystemTaskProgressType.NotAvailable, "", null, null, null, false);
        }

        /// <summary>
        /// The default null means the End action carries no extra detail data.
        /// </summary>
        protected virtual RALNONO.Common.CustomTypes.TranslatableData GetDetailData(RALNONO.Common.Collective.Enums.ActionTaskType type, RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData completeTaskTriggerData) {
            return null;
        }

        protected System.Guid GetTaskUID(RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData pollingTriggerData) {
            System.Guid taskUID = System.Guid.Empty;
            // A null argument, or an exception while reading TaskUID, yields Guid.Empty instead of
            // throwing.
            if (pollingTriggerData == null) {
                return taskUID;
            }
            try {
                taskUID = pollingTriggerData.TaskUID;
            } catch (System.Exception ex) {
                _logger.Error(ex);
            }
            return taskUID;
        }

        protected virtual void RefreshClientAfterDelete(System.Collections.Generic.IEnumerable<T> entities) {
        }

        protected virtual System.Collections.Generic.IEnumerable<T> RetrieveEntitiesFromTaskTriggerData(RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData data) {
            // Ignored results are skipped and duplicates removed. If R1 has entries [a, b], R2 has
            // [b, c] and R3 is ignored with [d], the result is [a, b, c].
            System.Collections.Generic.List<System.Guid> uids = data.Results.Where(p => !p.IgnoreJobEntries).SelectMany(p => p.JobEntries).Distinct().ToList();
            System.Collections.Generic.IEnumerable<T> entities = GetEntitiesFromUIDs(uids);
            return entities;
        }

        /// <summary>
        /// Registers and announces a task with a fresh UID but sends no job; the caller must get
        /// the job to run for the trigger to fire.
        /// </summary>
        protected void StartTaskForEntities(System.Guid jobUID, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities) {
            System.Guid taskUID = System.Guid.NewGuid();
            StartTaskForEntitiesWithTask(taskUID, jobUID, type, entities, "", null, false);
        }

        protected void StartTaskForEntitiesWithTask(System.Guid taskUID, System.Guid jobUID, RALNONO.Common.Collective.Enums.ActionTaskType type, System.Collections.Generic.IEnumerable<T> entities, string addParameter1 = "", RALNONO.Common.CustomTypes.ActionTasks.TaskDetailInfo detailInfo = null, bool fromAPI = false) {
            // The channel info captured here is the caller's WCF identity;
            // CompleteDownloadingEntities later writes it back through UpdateUserChannelInfo.
            RALNONO.Common.Data.Services.Managers.JobResultRegistrator<RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData, RALNONO.Common.Triggers.CompleteTaskTrigger>.AddTaskJob(taskUID, jobUID, addParameter1, new RALNONO.Common.Audit.ChannelInfo { UserName = WcfUserName, UserUID = WcfUserUID, WorkstationName = WcfWorkstationName });
            if (detailInfo != null) {
                RALNONO.Common.Data.Services.Managers.JobResultRegistrator<RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData, RALNONO.Common.Triggers.CompleteTaskTrigger>.SetDetailInfoForTask(taskUID, detailInfo);
            }
            // Start action with no progress type; detailInfo is also stored against the task above
            // when it is given.
            RALNONO.Common.Data.Services.Managers.ActionTaskManager.SendNewAction(taskUID, entities.Cast<RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID>().ToList(), type, RALNONO.Common.Collective.Enums.ActionTypeStep.Start, RALNONO.Common.Collective.Enums.SystemTaskProgressType.None, addParameter1, null, detailInfo, null, fromAPI);
            // The trigger is shared, so the filter lets only completions for this task UID reach
            // CompleteDownloadingEntities.
            System.IDisposable subscription = System.ObservableExtensions.Subscribe(
                _completeTaskTrigger.Where(p => (p.Data as RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData).TaskUID == taskUID),
                z => CompleteDownloadingEntities(type, z.Data as RALNONO.Common.CustomTypes.TriggerData.CompleteTaskTriggerData));
            // Kept by task UID so CompleteDownloadingEntities can dispose it after the first
            // matching completion.
            _disposables.Add(taskUID, subscription);
        }
    }
}
