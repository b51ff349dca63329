/*
 * Publishes progress updates for long-running operations as SystemTask objects on a shared task
 * trigger, and writes general event log entries for three controller-initialization operations.
 * SendNewAction turns a step and a set of entities into a task. A single entity gets its own task
 * and a group gets one summary task, and the message key comes from a table built once in the
 * static constructor. SendMessageTask sends a bare message task. Both go through SendTaskData,
 * which first writes the general event, then remembers tasks flagged Scheduled in a shared
 * concurrent dictionary, then fires the trigger. A periodic time trigger drains that dictionary,
 * marking due tasks Handled and sending them again through the same path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Extention;
using RALNONO.Common.Helpers.ErrorCodeHelpers;
using RALNONO.Common.Helpers.Logs;
using RALNONO.Common.Helpers.Readers;
using RALNONO.Common.Interfaces.EntityInterfaces;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.ActionTasks;
using RALNONO.Common.Triggers.FromControllers;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>
    /// All state is static and is set up in the static constructor, so the first use of any member
    /// builds the message table, resolves both triggers and attaches the timer subscription. The
    /// class is never instantiated for its behaviour; callers use only the static methods.
    /// </summary>
    public class ActionTaskManager
    {
        #region Global Fields

        /// <summary>
        /// Receives the GeneralEventsLog entries built by ManageGeneralEventIfNeeded, so it is used
        /// only for the three controller-initialization task types. It is resolved from
        /// TriggersCenter in the static constructor, after the timer subscription has been
        /// attached.
        /// </summary>
        private static readonly ITrigger _generalEventTrigger;
        private static readonly ILog _logger;
        /// <summary>
        /// Every SystemTask update built here goes out on this trigger, and so does the clear
        /// signal from ClearWorkingTasks. Each firing from SendTaskData also carries a copy of the
        /// task's RelatedUIDs.
        /// </summary>
        private static readonly ITrigger _taskTrigger;
        /// <summary>
        /// Maps each operation type to a pair of message keys. Item1 is used for a group of two or
        /// more entities, with the entity count as parameter 0. Item2 is used for a single entity,
        /// with its name as parameter 0. It is filled once in the static constructor and only read
        /// afterwards.
        /// </summary>
        private static readonly Dictionary<ActionTaskType, Tuple<string, string>> _messageDictionary;
        /// <summary>
        /// Holds tasks published with the Scheduled flag, keyed by task UID, until the timer sweep
        /// marks them Handled. SendTaskData adds entries and ManageTimedOperationsIfNeeded removes
        /// them, using only the atomic TryAdd and TryRemove calls.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, SystemTask> _scheduledTaskDictionary;
        /// <summary>
        /// Kept in a static field so the timer and its subscription stay referenced for the
        /// lifetime of the class. Its ticks are the only thing that drives
        /// ManageTimedOperationsIfNeeded.
        /// </summary>
        private static readonly TimeTrigger _timeTrigger;

        #endregion Global Fields

        #region Constructors

        /// <summary>
        /// Runs once, before the first use of the class. The message table must be complete here,
        /// because SendNewAction returns silently for any action type missing from it. A duplicate
        /// key in PrepareStringDictionary makes Dictionary.Add throw, which fails this constructor;
        /// every later use of the class then throws TypeInitializationException.
        /// </summary>
        static ActionTaskManager()
        {
            _logger = LogManager.GetLogger(typeof (ActionTaskManager));
            _messageDictionary = new Dictionary<ActionTaskType, Tuple<string, string>>();
            _scheduledTaskDictionary = new ConcurrentDictionary<Guid, SystemTask>();
            _taskTrigger = TriggersCenter.GetTriggerByType(typeof (TaskTrigger), true);
            // Fills _messageDictionary, which was created just above; the call must come after
            // that allocation.
            PrepareStringDictionary();
            // The timer's first tick is set 10 seconds after construction. It then repeats every
            // Constants.TimerDelayForActionTaskManager seconds.
            _timeTrigger = new TimeTrigger
            {
                Name = "Action Task Manager Trigger",
                Interval = TimeSpan.FromSeconds(Constants.TimerDelayForActionTaskManager),
                StartTime = System.DateTime.Now + TimeSpan.FromSeconds(10)
            };

            // The tick payload is ignored; each tick only prompts a sweep of the scheduled-task
            // dictionary. The sweep publishes through SendTaskData, which can use
            // _generalEventTrigger, assigned on the next statement.
            _timeTrigger.Subscribe(p => ManageTimedOperationsIfNeeded());

            _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof (GeneralEventTrigger), true);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Publishes one progress update for an operation on a set of entities. taskUID is copied
        /// onto every task sent by this call, and step selects the progress state. addParameter1
        /// becomes a second message parameter, and userUIDString is parsed into the task's user.
        /// Nothing is sent when actionTask has no entry in the message table or when entities is
        /// empty. A null entities throws from ToList before any task is built.
        /// </summary>
        public static void SendNewAction(Guid taskUID, IEnumerable<IEntityWithName> entities,
            ActionTaskType actionTask,
            ActionTypeStep step = ActionTypeStep.Initialized, SystemTaskProgressType detailedProgressType = SystemTaskProgressType.NotSet,
            string addParameter1 = "", TranslatableData detailTextData = null,
            TaskDetailInfo detailInfo = null, string userUIDString = null, bool fromAPI = false)
        {
            _logger.Verbose("Entering ActionTaskManager::SendNewAction");
            var isGroup = false;

            // NotSet falls back to Completed. A caller that passes the InProgress or Completed
            // step without a detailed type therefore reports Completed.
            var detailedProgress = detailedProgressType == SystemTaskProgressType.NotSet
                ? SystemTaskProgressType.Completed
                : detailedProgressType;

            // Starts at Error, so a step value not handled in the switch is reported as Error
            // after the log line below.
            var progressType = SystemTaskProgressType.Error;
            switch (step)
            {
                case ActionTypeStep.Initialized:
                    progressType = SystemTaskProgressType.Started;
                    break;
                // The InProgress and Completed steps both take the detailed type, so the step
                // alone does not set the outcome. For example, step InProgress with
                // detailedProgressType NotConnectedStarted sends NotConnectedStarted with the
                // WillBeCompletedWhenConnected progress text.
                case ActionTypeStep.InProgress:
                    progressType = detailedProgress;
                    break;
                case ActionTypeStep.Completed:
                    progressType = detailedProgress;
                    break;

                // The Error, TaskIsCanceled, Scheduled and Handled steps each map to the matching
                // progress type and ignore detailedProgressType.
                case ActionTypeStep.Error:
                    progressType = SystemTaskProgressType.Error;
                    break;

                case ActionTypeStep.TaskIsCanceled:
                    progressType = SystemTaskProgressType.TaskIsCanceled;
                    break;

                // A Scheduled task is kept by SendTaskData until a later timer tick sends it again
                // as Handled.
                case ActionTypeStep.Scheduled:
                    progressType = SystemTaskProgressType.Scheduled;
                    break;

                case ActionTypeStep.Handled:
                    progressType = SystemTaskProgressType.Handled;
                    break;

                default:
                    _logger.Error("Unknown PROGRESS TYPE");
                    break;
            }

            // Materializes the sequence once, reusing it when it is already a list, because it is
            // counted and enumerated more than once below.
            var listEntities = entities as IList<IEntityWithName> ?? entities.ToList();

            // True only for two or more entities; one entity, and also zero, take the
            // single-entity branch.
            var count = listEntities.Count() > 1;
            if (count)
            {
                isGroup = true;
            }

            // The progress text key comes from the final progress type, not from the step. For
            // example, an unknown step gives Error and therefore the key "Error".
            var progressMessage = GetProgressMessage(progressType);

            // TryParse leaves Guid.Empty when the string is null or is not a GUID.
            // ManageGeneralEventIfNeeded may then fall back to the admin user for such a task.
            Guid userUIUD = System.Guid.Empty;
            System.Guid.TryParse(userUIDString, out userUIUD);
            
            Tuple<string, string> tuple;
            // An action type without a table entry ends the call here: no task is sent and nothing
            // is logged.
            var test = _messageDictionary.TryGetValue(actionTask, out tuple);
            if (!test) return;

            // Item1 is the group key and Item2 the single-entity key. With one entity, for
            // example, ActivationOnControllers yields "ActivationOnController_0_".
            var message = count ? tuple.Item1 : tuple.Item2;
            if (!isGroup)
            {
                // This branch is reached only with zero or one entity, so the loop runs at most
                // once. With zero entities nothing is sent.
                foreach (var entity in listEntities)
                {
                    var finalMessage = message;

                    // The start and update times both take the current time. The timer sweep later
                    // compares UpdateDateTime when the task is Scheduled.
                    var task = new SystemTask
                    {
                        UID = taskUID,
                        TaskType = actionTask,
                        StartDateTime = DateTime.Now,
                        UpdateDateTime = DateTime.Now,
                        ProgressType = progressType,
                        ProgressMessage = new TranslatableData(progressMessage),
                        DetailInfo = detailInfo,
                        UserUID = userUIUD,
                        FromAPI = fromAPI
                    };

                    // DetailMessage keeps its default unless detailTextData is given.
                    if (detailTextData != null)
                    {
                        task.DetailMessage = detailTextData;
                    }

                    // For an asset entity, the entity is first asked to add its owner site UID.
                    // For a shareable asset with a non-empty Sites list, it is also asked to add
                    // the UID of every listed site. The entity's RelatedUIDs are then appended to
                    // the task, and SendTaskData passes them along with the trigger firing.
                    var rel = entity as IAssetEntity;
                    if (rel != null)
                    {
                        rel.AddOwnerSiteUID();
                        if (entity is ISharable6Asset ass)
                        {
                            if (ass.Sites != null && ass.Sites.Any())
                            {
                                rel.AddUIDs(ass.Sites.Select(t => t.UID).ToList());
                            }
                        }
                        // Entities that are not assets add no related UIDs in this branch.
                        task.RelatedUIDs.AddRange(rel.RelatedUIDs);

                    }
                    // The entity name is parameter 0, and addParameter1 becomes parameter 1 only
                    // when it is non-empty. For example, name "Zone A" with addParameter1 "5"
                    // gives {"Zone A", "5"} for a key such as ArmingTheAlarmZone_0_For_1_Minutes.
                    // With an empty addParameter1 the array is just {"Zone A"}.
                    var finalParameters = string.IsNullOrEmpty(addParameter1) ? new[] {entity.Name} : new[] {entity.Name, addParameter1};
                    task.Message = new TranslatableData(finalMessage, finalParameters);
                    SendTaskData(task);

                }
            }
            else
            {
                // Several entities produce a single summary task rather than one task per entity,
                // so only one update is fired for the whole group.
                var finalMessage = message;
                var task = new SystemTask
                {
                    UID = taskUID,
                    TaskType = actionTask,
                    StartDateTime = DateTime.Now,
                    UpdateDateTime = DateTime.Now,
                    ProgressType = progressType,
                    ProgressMessage = new TranslatableData(progressMessage),
                    DetailInfo = detailInfo,
                    UserUID = userUIUD,
                    FromAPI = fromAPI
                };

                if (detailTextData != null)
                {
                    task.DetailMessage = detailTextData;
                }

                // Related UIDs come from every entity that implements IRelatedUIDs and has a
                // non-null list. Unlike the single-entity branch, no owner or shared site UIDs are
                // requested here; each entity contributes only what it already holds.
                listEntities.ForEach(t =>
                {
                    var rel = t as IRelatedUIDs;
                    if (rel != null && rel.RelatedUIDs != null)
                    {
                        task.RelatedUIDs.AddRange(rel.RelatedUIDs);
                    }
                });

                // Parameter 0 is the entity count as text. For example, three entities with an
                // empty addParameter1 give {"3"} for a key such as Arming_0_AlarmZones. With
                // addParameter1 "10" they give {"3", "10"} for Arming_0_AlarmZonesFor_1_Minute_s_.
                var finalParameters = string.IsNullOrEmpty(addParameter1)
                    ? new[] {listEntities.Count().ToString()}
                    : new[] {listEntities.Count().ToString(), addParameter1};
                task.Message = new TranslatableData(finalMessage,
                    finalParameters);
                SendTaskData(task);
            }

        }

        /// <summary>
        /// Publishes a free-form progress message under the given task UID, with InProgress as the
        /// default state. Only the UID, start time, message and progress fields are set. TaskType,
        /// UserUID, UpdateDateTime, DetailInfo and RelatedUIDs keep whatever values a new
        /// SystemTask starts with. messageData must not be null, because SendTaskData reads its
        /// Message and Parameters when logging.
        /// </summary>
        public static void SendMessageTask(Guid taskUID, TranslatableData messageData,
            SystemTaskProgressType progressType = SystemTaskProgressType.InProgress)
        {
            var progressMessage = GetProgressMessage(progressType);
            var task = new SystemTask
            {
                UID = taskUID,
                StartDateTime = DateTime.Now,
                Message = messageData,
                ProgressType = progressType,
                ProgressMessage = new TranslatableData(progressMessage)
            };
            SendTaskData(task);
        }

        /// <summary>
        /// Fires the TaskData.Clear marker instead of a task. It does not go through SendTaskData,
        /// so the scheduled-task dictionary and general event logging are not touched.
        /// </summary>
        public static void ClearWorkingTasks()
        {
            _taskTrigger.Fire(new TriggerData {Data = TaskData.Clear});
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Fills the message table. Each entry is a pair made of a group key and a single-entity
        /// key. Keys go into TranslatableData unchanged, together with the parameter array built in
        /// SendNewAction: parameter 0 is the count or the entity name, and parameter 1 is the
        /// optional addParameter1. Each ActionTaskType may appear only once, because Add throws on
        /// a duplicate inside the static constructor.
        /// </summary>
        private static void PrepareStringDictionary()
        {
            // Both keys are the same, since the count or the name fills the same parameter slot.
            _messageDictionary.Add(ActionTaskType.ActivationOnSiteStart, new Tuple<string, string>(
                "StartPollingOn_0_",
                "StartPollingOn_0_"));

            _messageDictionary.Add(ActionTaskType.ActivationOnSiteStop, new Tuple<string, string>(
                "StopPollingOn_0_",
                "StopPollingOn_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCommunicationChangeBaudRate, new Tuple<string, string>(
               "ChangingBaudRateForSite_0_",
                "ChangingBaudRateForSite_0_"));

            _messageDictionary.Add(ActionTaskType.DeactivationOnController, new Tuple<string, string>(
                "DeactivationOnController_0_",
                "DeactivationOnController_0_"));

            _messageDictionary.Add(ActionTaskType.ActivationOnControllers, new Tuple<string, string>(
                "Activating_0_Controllers",
                "ActivationOnController_0_"));

            _messageDictionary.Add(ActionTaskType.ControllersInitialization, new Tuple<string, string>(
                "InitializationOf_0_Controllers",
                "Initialization_Of_Controller_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskControllersInitializationAfterReconnection, new Tuple<string, string>(
               "Initializing_0_ControllersAfterReconnect",
                "Initializing_0_AfterReconnect"));

            _messageDictionary.Add(ActionTaskType.ControllersPartialInitialization, new Tuple<string, string>(
                "PartialInitializing_0_ControllersAfterTableError",
                "PartialInitializing_0_AfterTableError"));

            _messageDictionary.Add(ActionTaskType.ControllersFullInitialization, new Tuple<string, string>(
                "FullInitializing_0_ControllersAfterTableError",
                "FullInitializing_0_AfterTableError"));

            _messageDictionary.Add(ActionTaskType.CardsDownload, new Tuple<string, string>(
                "DownloadingCards_0_",
                "Downloading_The_Card_For_0_In_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderUpdating, new Tuple<string, string>(
                "Updating_0_Cardholders",
                "UpdatingTheCardholder_0"));

            _messageDictionary.Add(ActionTaskType.ControllerFullInitializationWithDefragmentation, new Tuple<string, string>(
                "FullInitializing_0_ControllersDefragmentation",
                "FullInitializingController_0_Defragmentation"));

            _messageDictionary.Add(ActionTaskType.ControllerDeleting, new Tuple<string, string>(
                "DeletingController_0_",
                "DeletingController_0_"));

            _messageDictionary.Add(ActionTaskType.CardsRemovalFromControllers, new Tuple<string, string>(
                "Removing_0_CardsFromControllers",
                "Removing_Card_0_From_Its_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderDeletingAndBadgeInvalidatingAsyncTask, new Tuple<string, string>(
                "Deleting_0_Cards",
                "DeletingTheCard_0_"));

            _messageDictionary.Add(ActionTaskType.CardholderUpdatingInControllers, new Tuple<string, string>(
                "UpdatingCardholdersIn_0_Controllers",
                "UpdatingCardholdersInTheController_0_"));

            _messageDictionary.Add(ActionTaskType.CardholderUpdatingInControllersAfterDeletingReaders, new Tuple<string, string>(
                "UpdatingCardholdersInControllerAfterDeleting_0_Readers",
                "UpdatingCardholdersInControllerAfterDeletingTheReader_0_"));

            _messageDictionary.Add(ActionTaskType.SiteCreation, new Tuple<string, string>(
                "Creating_0_NewSites",
                "CreatingTheSite_0_"));

            _messageDictionary.Add(ActionTaskType.SiteDeleting, new Tuple<string, string>(
                "Delete_0_Sites",
                "DeleteTheSite_0_"));

            _messageDictionary.Add(ActionTaskType.NetworkCreation, new Tuple<string, string>(
                "Creating_0_NewNetworks",
                "Creating_Network_0"));

            _messageDictionary.Add(ActionTaskType.ControllersCreation, new Tuple<string, string>(
                "Creating_0_Controllers",
                "Creating_Controller_0"));

            _messageDictionary.Add(ActionTaskType.ActionTaskControllerUpdating, new Tuple<string, string>(
                "Updating_Controller_0",
                "Updating_0_Controllers"));

            _messageDictionary.Add(ActionTaskType.ControllerMoveToAnotherNetwork, new Tuple<string, string>(
                "Transfering_0_ControllersToAnotherNetwork",
                "Transfering_0_ToAanotherNetwork"));

            _messageDictionary.Add(ActionTaskType.ActionTaskControllerBaudRateChanging, new Tuple<string, string>(
                "Changing_0_AddressesWhithinTheirNetworks",
                "Changing_0_AddressWithinItsNetwork"));

            _messageDictionary.Add(ActionTaskType.NetworkUpdating, new Tuple<string, string>(
                "Updating_0_Networks",
                "Updating_Network_0"));

            _messageDictionary.Add(ActionTaskType.NetworkDeleting, new Tuple<string, string>(
                "Deleting_0_Networks",
                "DeletingTheNetwork _0_"));

            _messageDictionary.Add(ActionTaskType.CardDownload, new Tuple<string, string>(
                "Downloading_0_Cards_To_Controllers",
                "Downloading_Card_0_To_Ccontrollers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderStolenAsyncTask, new Tuple<string, string>(
                "Removing_0_StolenCardsFromControllers",
                "RemovingTheStolenCard_0_FromControllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderLostAsyncTask, new Tuple<string, string>(
                "Removing_0_LostCardsFromControllers",
                "RemovingTheLostCard_0_FromControllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderCanceledAsyncTask, new Tuple<string, string>(
                "Removing_0_CanceledCardsFromControllers",
                "RemovingTheCanceledCard_0_FromControllers"));

            _messageDictionary.Add(ActionTaskType.DailyProgramDownload, new Tuple<string, string>(
                 "Downloading_0_Daily_Programs_To_Controllers",
                "Downloading_Daily_Program_0_Into_Controllers"));

            _messageDictionary.Add(ActionTaskType.WeeklyProgramDownload, new Tuple<string, string>(
                "Downloading_0_Weekly_Programs_To_Controllers",
                "Downloading_Weekly_Program_0_Into_Controllers"));

            _messageDictionary.Add(ActionTaskType.HolidayDownload, new Tuple<string, string>(
                "Downloading_0_Holiday_To_Controllers",
                "Downloading_Holiday_0_Into_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskUpdatingDailyProgramsGridAsyncTask, new Tuple<string, string>(
                "Updating_0_DailyProgramsInDatabase",
                "UpdatingTheDailyProgram_0_InTheDatabase"));

            _messageDictionary.Add(ActionTaskType.ActionTaskUpdatingWeeklyProgramsGridAsyncTask, new Tuple<string, string>(
                "Updating_0_WeeklyProgramsInDatabase",
                "UpdatingTheWeeklyProgram_0_InTheDatabase"));

            _messageDictionary.Add(ActionTaskType.ActionTaskUpdatingHolidaysGridAsyncTask, new Tuple<string, string>(
                 "Updating_0_HolidaysInDatabase",
                "UpdatingTheHoliday_0_InTheDatabase"));

            _messageDictionary.Add(ActionTaskType.HolidaysRemovalFromControllers, new Tuple<string, string>(
                "Deleting_0_holidaysFromControllers",
                "DeletingHoliday_0_FromControllers"));

            // The virtual and non-virtual input initialization types share one message pair; the
            // output pairs below do the same.
            _messageDictionary.Add(ActionTaskType.ActionTaskInputInitializingVirtualAsyncTask, new Tuple<string, string>(
                "Downloading_0_Inputs_To_Controllers",
                "Dowloading_Input_0_To_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskInputInitializingAsyncTask, new Tuple<string, string>(
                "Downloading_0_Inputs_To_Controllers",
                "Dowloading_Input_0_To_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskInputDeletingAsyncTask, new Tuple<string, string>(
                "Removing_0_Inputs_From_Controllers",
                "Removing_Input_0_From_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskOutputInitializingAsyncTask, new Tuple<string, string>(
                "Downloading_0_Outputs_To_Controllers",
                "Dowloading_Output_0_To_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskOutputInitializingVirtualAsyncTask, new Tuple<string, string>(
                "Downloading_0_Outputs_To_Controllers",
                "Dowloading_Output_0_To_Controllers"));

            _messageDictionary.Add(ActionTaskType.ActionTaskOutputDeletingAsyncTask, new Tuple<string, string>(
               "Removing_0_Outputs_From_Controllers",
                "Removing_Output_0_From_Controllers"));

            _messageDictionary.Add(ActionTaskType.ReaderRemovalFromControllers, new Tuple<string, string>(
                "Removing_0_ReadersFromTheirControllers",
                "RemovingTheReader_0_FromItsController"));

            _messageDictionary.Add(ActionTaskType.ReaderInitializingAsyncTask, new Tuple<string, string>(
                "Downloading_0_Readers_To_Controllers",
                "Downloading_Reader_0_To_Controller"));

            _messageDictionary.Add(ActionTaskType.ActionTaskReaderUpdatingAsyncTask, new Tuple<string, string>(
                "Updating_0_ReadersInDatabase",
                "UpdatingTheReader_0_InTheDatabase"));

            _messageDictionary.Add(ActionTaskType.LocalReflexInitializing, new Tuple<string, string>(
                "Downloading_0_Local_Reflexes_To_Controllers",
                "Downloading_Local_Reflex_0_To_Controller"));

            _messageDictionary.Add(ActionTaskType.LocalReflexDeleting, new Tuple<string, string>(
                "Removing_0_Local_Reflexes_From_Controllers",
                "Removing_Local_Reflex_0_From_Controller"));

            _messageDictionary.Add(ActionTaskType.ActionTaskLocalReflexInitializingAsyncTask, new Tuple<string, string>(
                  "Downloading_0_Local_Reflexes_To_Controllers",
                "Downloading_Local_Reflex_0_To_Controller"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderDeletingAsyncTask, new Tuple<string, string>(
                "Deleting_0_Cardholders",
                "DeleteTheCardholder_0_"));

            _messageDictionary.Add(ActionTaskType.MultipleAccessGroupCreation, new Tuple<string, string>(
                "Creating_0_MultipleAccessGroups",
                "CreatingMultipleAccessGroup_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskMultipleAccessGroupDeletingAsyncTask, new Tuple<string, string>(
                "Deleting_0_MultipleAccessGroups",
                "DeletingTheMultipleAccessGroup_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskControllersMultipleAccessGroupUpdating, new Tuple<string, string>(
                "Updating_Controllers_For_0_Multiple_Access_Groups",
                "Updating_Controllers_For_The_Multiple_Access_Group_0_"));

            _messageDictionary.Add(ActionTaskType.ControllerSoftReset, new Tuple<string, string>(
               "Reset_0_Controllers",
                "ResetTheController_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskClearAllControllerMemoriesAsyncTask, new Tuple<string, string>(
                "Clear_0_ControllerMemories",
                "ClearThe_0_ControllerMemory"));

            _messageDictionary.Add(ActionTaskType.ActionTaskClearCardholderDefinitionsAsyncTask, new Tuple<string, string>(
                "ClearCardholderDefinitionsIn_0_ControllerMemory",
                "ClearTheCardholderDefinitionFor_0_Memory"));

            _messageDictionary.Add(ActionTaskType.ActionTaskClearAllControllerMemoriesExceptCardholdersAsyncTask, new Tuple<string, string>(
                "Clear_0_ControllerMemoriesExceptCardholderDefinitions",
                "ClearThe_0_ControllerMemoryExceptCrdholderDefinitions"));

            _messageDictionary.Add(ActionTaskType.ActionTaskClearEventBufferAsyncTask, new Tuple<string, string>(
                "Clear_0_EventBufferControllerMemories",
                "ClearTheEventBufferFrom_0_Memory"));

            _messageDictionary.Add(ActionTaskType.ControllerControllerDateTime, new Tuple<string, string>(
               "SendDateAndTimeTo_0_Controllers",
                "SendDateAndTimeTo_The_0_Controller"));

            _messageDictionary.Add(ActionTaskType.ControllerSimulatedTransaction, new Tuple<string, string>(
                "SendSimulatedTransactionsTo_0_Controllers",
                "SendSimulatedTransactionsTo_the_0_Controller"));

            _messageDictionary.Add(ActionTaskType.ControllerFreeCommand, new Tuple<string, string>(
                 "SendAFreeCommandTo_0_Controllers",
                "SendAFreeCommandToThe_0_Controller"));
            
            _messageDictionary.Add(ActionTaskType.RelayContollerActivationFiveSeconds, new Tuple<string, string>(
                "Activate_0_Relay_Contoller_For_5_Seconds",
                "ActivateThe_0_RelaysFor_5_Sseconds"));

            _messageDictionary.Add(ActionTaskType.RelayContollerActivationContinuously, new Tuple<string, string>(
               "Activate_0_RelayContollersContinuously",
                "ActivateThe_0_RelaysContinuously"));

            _messageDictionary.Add(ActionTaskType.RelayContollerBackToNormal, new Tuple<string, string>(
               "Return_0_RelaysToNormalState",
                "ReturnThe_0_RelaysToNormalState"));

            _messageDictionary.Add(ActionTaskType.ControllerCardholderDefiitions, new Tuple<string, string>(
                "SendCardholderDefinitionsTo_0_Controllers",
                "SendCardholderDefinitionsTo_0_"));

            _messageDictionary.Add(ActionTaskType.ControllerWithoutCardholderDefiitionsInitialization, new Tuple<string, string>(
               "Initialize_0_ControllersExceptCardholders",
                "Initialize_0_ExceptCardholders"));

            _messageDictionary.Add(ActionTaskType.ControllerDailyWeeklyProgramDefiitions, new Tuple<string, string>(
                "SendDailyAndWeeklyProgramDefinitionsTo_0_Controllers",
                "SendDailyAndWeeklyDefinitionsTo_0_"));

            _messageDictionary.Add(ActionTaskType.ControllerControllerDefiitions, new Tuple<string, string>(
              "SendControllerDefinitionsTo_0_Controllers",
                "SendControllerDefinitionsTo_0_"));

            _messageDictionary.Add(ActionTaskType.ControllerReaderDefiitions, new Tuple<string, string>(
               "SendReaderDefinitionsTo_0_Controllers",
                "SendReaderDefinitionsTo_0_"));

            _messageDictionary.Add(ActionTaskType.ControllersForNetworkInitialization, new Tuple<string, string>(
                 "InitializingControllersFor_0_Networks",
                "IntializingControllersFor_0_"));

            _messageDictionary.Add(ActionTaskType.ControllersForNetworkReset, new Tuple<string, string>(
                "ClearingControllersFor_0_Networks",
                "ClearingControllersForTheNetwork_0_")); 

            _messageDictionary.Add(ActionTaskType.NetworkAddressModification, new Tuple<string, string>(
                "Changing_0_NetworkAddresses",
                "ChangingThe_0_NetworkAddress"));

            _messageDictionary.Add(ActionTaskType.NetworkSplitServerModification, new Tuple<string, string>(
               "ChangingTheSplitServerForThe_0_Network",
                "ChangingTheSplitServerForThe_0_Network"));

            _messageDictionary.Add(ActionTaskType.ControllerDisplayText, new Tuple<string, string>(
               "DisplayingTextForController_0_",
                "DisplayingTextFor_0_Controllers"));

            // These keys carry only the _1_ marker. That marker matches the second parameter,
            // which SendNewAction adds only when addParameter1 is non-empty.
            _messageDictionary.Add(ActionTaskType.ActionTaskAdditionalScheduledReaderInitializingAsyncTask, new Tuple<string, string>(
                "UpdatingAddionnalScheduledReaderFor_1_",
                "UpdatingAddionalScheduledReadersFor_1_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskAdditionalScheduledReaderRefreshingAsyncTask, new Tuple<string, string>(
               "RefreshingAddionnalScheduledReaderFor_1_",
                "RefreshingAddionalScheduledReadersFor_1_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskAdditionalScheduledReaderDeletingAsyncTask, new Tuple<string, string>(
                 "Deleting_0_AdditionalScheduledReadersFor_1_",
                "DeletingAScheduledAdditionalReaderFor_1_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskScheduledMultipleAccessGroupInitializingAsyncTask, new Tuple<string, string>(
                 "UpdatingScheduledMultipleAcccessGroupsFor_1_",
                "UpdatingScheduledMultipleAcccessGroupFor_1_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskScheduledMultipleAccessGroupDeletingAsyncTask, new Tuple<string, string>(
                "DeletingScheduledMultipleAcccessGroupsFor_1_",
                "DeletingMultipleAcccessGroupFor_1_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskScheduledMultipleAccessGroupRefreshingAsyncTask, new Tuple<string, string>(
                "RefreshingScheduledMultipleAcccessGroupsFor_1_",
                "RefreshingScheduledMultipleAcccessGroupFor_1_"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneArming, new Tuple<string, string>(
                "Arming_0_AlarmZones",
                "ArmingTheAlarmZone_0_"));

            // Keys with both _0_ and _1_ use the count or name as parameter 0 and addParameter1 as
            // parameter 1.
            _messageDictionary.Add(ActionTaskType.AlarmZoneArmingWithParam1InMinutes, new Tuple<string, string>(
                "Arming_0_AlarmZonesFor_1_Minute_s_",
                "ArmingTheAlarmZone_0_For_1_Minutes"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneArmingWithParam1InSeconds, new Tuple<string, string>(
                "Arming_0_AlarmZonesFor_1_Seconds",
                "ArmingTheAlarmZone_0_For_1_Seconds"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneArmingWithParam1UntilNextInterval, new Tuple<string, string>(
                "Arming_0_AlarmZonesUntilTheNextInterval",
                "ArmingTheAlarmZone_0_UntilTheNextInterval"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDisarming, new Tuple<string, string>(
                "Disarming_0_AlarmZones",
                "DisarmingTheAlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDisarmingWithParam1InMinutes, new Tuple<string, string>(
                "Disarming_0_AlarmZonesFor_1_Minute_s_",
                "DisarmingTheAlarmZone_0_For_1_Minute_s_"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDisarmingWithParam1InSeconds, new Tuple<string, string>(
                "Disarming_0_AlarmZonesFor_1_Seconds",
                "DisarmingTheAlarmZone_0_For_1_Seconds"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDisarmingWithParam1UntilNextInterval, new Tuple<string, string>(
                "Disarming_0_AlarmZonesUntilTheNextInterval",
                "DisarmingTheAlarmZone_0_UntilTheNextInterval"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneNewInitializing, new Tuple<string, string>(
                "Downloading_0_NewAlarmZonesIntoControllers",
                "DownloadingTheNewAlarmZone_0_IntoControllers"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneInitializing, new Tuple<string, string>(
                "Downloading_0_AlarmZonesIntoTheirControllers",
                "DownloadingTheAlarmZone_0_IntoItsControllers"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneUpdating, new Tuple<string, string>(
                "Updating_0_AlarmZonesIntoTheDatabase",
                "UpdatingTheAlarmZone_0_IntoTheDatabase"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneUpdatingWithInitializing, new Tuple<string, string>(
                "Downloading_0_AlarmZonesIntoTheirControllers",
                "DownloadingTheAlarmZone_0_IntoItsControllers"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDeletingFromTheControllers, new Tuple<string, string>(
                "Removing_0_AlarmZonesFromTheirControllers",
                "RemovingTheAlarmZone_0_FromItsControllers"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneDeletingFromTheDatabase, new Tuple<string, string>(
            "Deleting_0_AlarmZonesInTheDatabase",
                "RemovingTheAlarmZone_0_FromTheDatabase"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneReseting, new Tuple<string, string>(
            "Returning_0_AlarmZonesToNormalMode",
                "ReturningTheAlarmZone_0_ToNormalMode"));

            // Parameter 0 is the input name or count, and parameter 1, taken from addParameter1,
            // fills the alarm zone marker.
            _messageDictionary.Add(ActionTaskType.AlarmZoneRemovingInput, new Tuple<string, string>(
                "Removing_0_InputsFromAlarmZone_1_",
                "RemovingTheInput_0_FromTheAlarmZone_1_"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneAcknownledgment, new Tuple<string, string>(
                "Acknwowledging_0_AlarmZones",
                "AcknwowledgingTheAlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.AlarmZoneConfirmation, new Tuple<string, string>(
                 "Confirming_0_AlarmZones",
                "ConfirmingTheAlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyGroupCreation, new Tuple<string, string>(
                "Creating_0_GalaxyGroups",
                "CreatingThe_0_GalaxyGroup"));

            _messageDictionary.Add(ActionTaskType.GalaxyGroupModification, new Tuple<string, string>(
                "Updating_0_GalaxyGroups",
                "UpdatingThe_0_GalaxyGroup"));

            _messageDictionary.Add(ActionTaskType.GalaxyGroupDeletion, new Tuple<string, string>(
                "Deleting_0_GalaxyGroups",
                "DeletingThe_0_GalaxyGroup"));

            _messageDictionary.Add(ActionTaskType.GalaxyInputSimulation, new Tuple<string, string>(
                 "Simulating_0_Inputs",
                "SimulatingTheInput_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyGlobalReflexLaunch, new Tuple<string, string>(
                "Running_0_GlobalReflexes",
                "RunningTheGlobalReflex_0_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexArmingOfAlarmZone, new Tuple<string, string>(
                 "Arming_0_AlarmZonesWithKeypadOf_1_",
                "ArmingTheAlarmZone_0_WithTheKeypad_1_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexDisarmingOfAlarmZone, new Tuple<string, string>(
                "Disarming_0_AlarmZonesWithKeypadOf_1_",
                "DisarmingTheAlarmZone_0_WithTheKeypad_1_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexDisarmingOfAlarmZoneWithParam1InMinutes, new Tuple<string, string>(
               "Disarming_0_AlarmZonesWithKeypadFor_1_Minutes",
                "DisarmingTheAlarmZone_0_WithKeypadFor_1_Minutes"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexDisarmingOfAlarmZoneWithParam1InSeconds, new Tuple<string, string>(
                "Disarming_0_AlarmZonesWithKeypadFor_1_Seconds",
                "DisarmingTheAlarmZone_0_WithKeypadFor_1_Seconds"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexCreationForAlarmZone, new Tuple<string, string>(
                "Creating_0_GlobalReflexesForTheAlarmZone_1_",
                "CreatingTheGlobalReflex_0_ForTheAlarmZone_1_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexCreation, new Tuple<string, string>(
                "Creating_0_GlobalReflexes",
                "CreatingTheGlobalReflex_0_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexUpdate_AlarmZone, new Tuple<string, string>(
                "Updating_0_GlobalReflexesOfTheAlarmZone_1_",
                "UpdatingTheGlobalReflex_0_OfTheAlarmZone_1_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexUpdate_OutputReflex, new Tuple<string, string>(
                "Updating_0_GlobalReflexes",
                "UpdatingTheGlobalReflex_0_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexDeletingOfAlarmZone, new Tuple<string, string>(
                "Deleting_0_GlobalReflexesFromTheAlarmZone_1_",
                "DeletingTheGlobalReflex_0_FromTheAlarmZone_1_"));

            _messageDictionary.Add(ActionTaskType.GlobalReflexDeletingOfOutputReflex, new Tuple<string, string>(
                "Deleting_0_GlobalReflexes",
                "DeletingTheGlobalReflex_0_"));

            _messageDictionary.Add(ActionTaskType.ForcedArmingAlarmZone, new Tuple<string, string>(
               "_0_AlarmZonesWereMarkedAsArmed",
                "TheAlarmZone_0_WasMarkedAsArmed"));

            _messageDictionary.Add(ActionTaskType.ForcedDisarmingAlarmZone, new Tuple<string, string>(
                 "_0_AlarmZonesWereMarkedAsDisarmed",
                "TheAlarmZone_0_WasMarkedAsDisarmed"));

            _messageDictionary.Add(ActionTaskType.AccessGroupUpdate, new Tuple<string, string>(
                "Updating_0_AccessGroups",
                "UpdatingThe_0_AccessGroup"));

            _messageDictionary.Add(ActionTaskType.AccessGroupDelete, new Tuple<string, string>(
                "Deleting_0_AccessGroups",
                "DeletingThe_0_AccessGroup"));

            _messageDictionary.Add(ActionTaskType.LiftAccessGroupDelete, new Tuple<string, string>(
                "Deleting_0_LiftAccessGroups",
                "DeletingThe_0_LiftAccessGroup"));

            _messageDictionary.Add(ActionTaskType.LiftAccessGroupUpdate, new Tuple<string, string>(
                "Updating_0_LiftAccessGroups",
                "UpdatingThe_0_LiftAccessGroup"));

            _messageDictionary.Add(ActionTaskType.AccessGroupCreation, new Tuple<string, string>(
                "Creating_0_AccessGroups",
                "CreatingThe_0_AccessGroup"));

            _messageDictionary.Add(ActionTaskType.LiftAccessGroupCreation, new Tuple<string, string>(
                "Creating_0_LiftAccessGroups",
                "CreatingThe_0_LiftAccessGroup"));

            // These three entries hold plain English text with a {0} placeholder instead of
            // underscore keys; parameter 0 is still the count or the name.
            _messageDictionary.Add(ActionTaskType.MultipleAccessGroupCreationAlt, new Tuple<string, string>(
                 "Downloading <{0}> Multiple Access Groups",
                "Downloading the Multiple Access Group <{0}>"));

            _messageDictionary.Add(ActionTaskType.AccessGroupUpdateWithDownload, new Tuple<string, string>(
               "Downloading <{0}> Door Access Groups",
                "Downloading the Door Access Group <{0}>"));

            _messageDictionary.Add(ActionTaskType.LiftAccessGroupUpdateWithDownload, new Tuple<string, string>(
               "Downloading <{0}> Lift Access Groups",
                "Downloading the Lift Access Group <{0}>"));

            _messageDictionary.Add(ActionTaskType.VisitorUsersCardsToFree, new Tuple<string, string>(
                "Turning_0_VisitorCardsToFree",
                "TurningTheVisitorCard_0_ToFree"));

            _messageDictionary.Add(ActionTaskType.VisitorUsersCardInvalidating, new Tuple<string, string>(
               "Invalidating_0_VisitorCardholders",
                "InvalidatingTheVisitorCardholder_0_"));

            _messageDictionary.Add(ActionTaskType.BiometricReaderInitialization, new Tuple<string, string>(
                "Initializing_0_BiometricReaders",
                "InitializingTheBiometricReader_0_"));

            _messageDictionary.Add(ActionTaskType.BiometricReaderInitializationAfterReconnect, new Tuple<string, string>(
                "Initializing_0_BiometricReadersAfterReconnect",
                "InitializingTheBiometricReader_0_AfterReconnect"));

            _messageDictionary.Add(ActionTaskType.BiometricReaderClear, new Tuple<string, string>(
                "Clearing_0_BiometricReaders",
                "ClearingBiometricReader_0_"));

            _messageDictionary.Add(ActionTaskType.BiometricReaderApplyResetFactorySettings, new Tuple<string, string>(
                "ApplyingResetFactorySettingsFor_0_BiometricReaders",
                "ApplyingResetFactorySettingsForTheBiometricReader_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderInvalidatingAsyncTask, new Tuple<string, string>(
                "Invalidate_0_Cardholders",
                "InvalidateTheCardholder_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderDeletionAsyncTask, new Tuple<string, string>(
                "Deleting_0_Cardholders",
                "DeleteTheCardholder_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderArchivingAsyncTask, new Tuple<string, string>(
                "Archiving_0_Cardholders",
                "ArchivingTheCardholder_0_"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderArchivingWithDeletingBadgeAsyncTask, new Tuple<string, string>(
                "Archiving_0_CardholdersAndDeleteTheirBadges",
                "ArchivingTheCardholder_0_AndDeleteItsBadge"));

            _messageDictionary.Add(ActionTaskType.BadgeUpdating, new Tuple<string, string>(
                "Updating_0_BadgesInDatabase",
                "UpdatingTheBadge_0_InDatabase"));

            _messageDictionary.Add(ActionTaskType.ActionTaskCardholderUpdatingAsyncTask, new Tuple<string, string>(
                "Updating_0_Cardholders",
                "UpdatingTheCardholder_0"));

            _messageDictionary.Add(ActionTaskType.ProcessCreation, new Tuple<string, string>(
                "Creating_0_Processes",
                "CreatingTheProcess_0_"));

            _messageDictionary.Add(ActionTaskType.ProcessUpdating, new Tuple<string, string>(
                 "Updating_0_Processes",
                "UpdatingTheProcess_0_"));

            _messageDictionary.Add(ActionTaskType.ProcessDeleting, new Tuple<string, string>(
                "Deleting_0_Processes",
                "DeletingTheProcess_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionSet, new Tuple<string, string>(
                "Setting_0__Galaxy_AlarmZones",
                "SettingThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionUnset, new Tuple<string, string>(
                "Unsetting_0__Galaxy_AlarmZones",
                "UnsettingOnThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionPartialSet, new Tuple<string, string>(
                "PartiallySetting_0__Galaxy_AlarmZones",
                "PartiallySettingThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionForceSet, new Tuple<string, string>(
                 "ForceSetting_0__Galaxy_AlarmZones",
                "ForceSettingOnThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionAbortSet, new Tuple<string, string>(
                "AbortingSetOn_0__Galaxy_AlarmZones",
                "AbortingSetOnThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyZoneActionSystemReset, new Tuple<string, string>(
                "SystemResetting_0__Galaxy_AlarmZones",
                "SystemResettingThe_Galaxy_AlarmZone_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyInputDeveloperActionInputOmit, new Tuple<string, string>(
                "Omiting_0_Inputs",
                "OmitingTheInput_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyInputDeveloperActionInputUnomit, new Tuple<string, string>(
                "Unomiting_0_Inputs",
                "UnomitingTheInput_0_"));

            _messageDictionary.Add(ActionTaskType.GalaxyGxZoneRuntimeSavesDatabase, new Tuple<string, string>(
                "Gx_Saving_0_Zones",
                "Gx_SavingTheZone_0_"));

             // Both remote-access relay types share the same group key and differ only in their
             // single-entity key; both expect addParameter1 for the _1_ marker.
             _messageDictionary.Add(ActionTaskType.RelayContollerActivationSilentControllerRemoteAccess, new Tuple<string, string>(
                "Activating_0_RelaysFor_1_Seconds",
                "ActivatingTheRelay_0_For_1_Seconds"));

            _messageDictionary.Add(ActionTaskType.RelayContollerActivationCustomControllerRemoteAccess, new Tuple<string, string>(
                "Activating_0_RelaysFor_1_Seconds",
                "Activating_0_ControllerRelaysFor_1_Seconds"));

            _messageDictionary.Add(ActionTaskType.VideoCameraInitializing, new Tuple<string, string>(
                "Creating_0_Cameras",
                "CreatingTheTheCamera_0_"));
            
            _messageDictionary.Add(ActionTaskType.VideoCameraDeleting, new Tuple<string, string>(
                "Deleting_0_Cameras",
                "DeletingTheCamera_0_"));
            
             _messageDictionary.Add(ActionTaskType.VideoCameraModifying, new Tuple<string, string>(
                "Updating_0_Cameras",
                "UpdatingTheCamera_0_"));
        }

        /// <summary>
        /// Maps a progress type to the text key stored in each task's ProgressMessage. Types not
        /// listed, including NotSet, return "??". The switch matches exact values, so a combination
        /// of flags also returns "??". Several types share one key, for example both capacity types
        /// give the same partial-completion key.
        /// </summary>
        private static string GetProgressMessage(SystemTaskProgressType progressType)
        {
            var finalMessage = "??";
            switch (progressType)
            {
                case SystemTaskProgressType.Started:
                    finalMessage = "Started";
                    break;

                case SystemTaskProgressType.Completed:
                    finalMessage = "Completed";
                    break;

                case SystemTaskProgressType.InProgress:
                    finalMessage = "InProgress";
                    break;

                case SystemTaskProgressType.Error:
                    finalMessage = "Error";
                    break;

                case SystemTaskProgressType.TaskIsCanceled:
                    finalMessage = "TaskIsCanceled";
                    break;
                case SystemTaskProgressType.Scheduled:
                    finalMessage = "Scheduled";
                    break;
                case SystemTaskProgressType.Handled:
                    finalMessage = "Handled";
                    break;

                case SystemTaskProgressType.NotConnectedOperationCanceled:
                    finalMessage = "NotConnectedOperationCanceled";
                    break;

                case SystemTaskProgressType.NotActiveOperationCanceled:
                    finalMessage = "NotActiveOperationCanceled";
                    break;

                // Starting while not connected and a pending full download both give the same
                // pending-until-connected key.
                case SystemTaskProgressType.NotConnectedStarted:
                case SystemTaskProgressType.NotConnectedFullDownload:
                    finalMessage = "WillBeCompletedWhenConnected";
                    break;

                case SystemTaskProgressType.NotConnectedBiometricReaderDownload:
                    finalMessage = "WillBeCompletedWhenBiometricReaderConnected";
                    break;

                // The not-active counterparts likewise share one key.
                case SystemTaskProgressType.NotActiveStarted:
                case SystemTaskProgressType.NotActiveFullDownload:
                    finalMessage = "WillBeCompletedWhenActivated";
                    break;

                case SystemTaskProgressType.PartiallyCompletedNotConnected:
                    finalMessage = "PartiallyCompletedPendingUntilReconnection";
                    break;

                case SystemTaskProgressType.PartiallyCompletedNotActive:
                    finalMessage = "PartiallyCompletedPendingUntilRreactivation";
                    break;

                case SystemTaskProgressType.PartiallyCompletedNotActiveAndNotConnected:
                    finalMessage = "PartiallyCompletedPendingUntilReactivationAndReconnection";
                    break;

                case SystemTaskProgressType.MsServerTaskStarted:
                    finalMessage = "WillBeCompletedWhenServerIsAccessible";
                    break;

                case SystemTaskProgressType.PartiallyCompletedBecauseControllerCapacity:
                case SystemTaskProgressType.PartiallyCompletedBecauseSiteCapacity:
                    finalMessage = "PartialllyCompletedBecauseControllerCapacity";
                    break;
            }
            return finalMessage;
        }

        /// <summary>
        /// Every task update passes through this method. The general event is written first, then
        /// the task is registered for the timer sweep if it is scheduled, and only then is the
        /// trigger fired and the send logged. task.Message must be non-null, because its Message
        /// and Parameters are read for the log line.
        /// </summary>
        private static void SendTaskData(SystemTask task)
        {
            if (task == null)
            {
                _logger.Error("TASK IS NULL");
                return;
            }

            // This runs before the trigger fires, so the general event entry goes out ahead of the
            // task update itself.
            ManageGeneralEventIfNeeded(task);

            // HasFlag tests bits, so any progress value whose bits include those of Scheduled is
            // registered, not only Scheduled itself.
            if (task.ProgressType.HasFlag(SystemTaskProgressType.Scheduled))
            {
                // TryAdd keeps the first task stored under a UID. A later scheduled update with
                // the same UID does not replace it, so the sweep sends the earlier object again.
                _scheduledTaskDictionary.TryAdd(task.UID, task);
            }

            // The task's RelatedUIDs are copied into a new list for the trigger data.
            _taskTrigger.Fire(new TriggerData {Data = new TaskData {Task = task}, RelatedUIDs = task.RelatedUIDs.ToList()});

            // Only the first parameter and the progress type are logged, however many parameters
            // the message has.
            if (task.Message.Parameters == null || task.Message.Parameters.Length == 0)
            {
                _logger.InfoFormat("Sending TASK MESSAGE: {0}", task.Message.Message);
            }
            else
            {
                _logger.InfoFormat("Sending TASK MESSAGE: {0} with {1} and {2}", task.Message.Message,
                    task.Message.Parameters.First(), task.ProgressType);
            }
        }

        /// <summary>
        /// Writes a GeneralEventsLog entry only for full controller initialization, initialization
        /// after reconnection and initialization without cardholders; every other task type returns
        /// at once. It runs synchronously inside SendTaskData and opens a user repository for each
        /// task it logs. For these types, task.Message and its Parameters must be non-null, because
        /// the first parameter is read below.
        /// </summary>
        private static void ManageGeneralEventIfNeeded(SystemTask task)
        {
            LogEventTypeGeneral logEventTypeGeneral;

            switch (task.TaskType)
            {
                case ActionTaskType.ControllersInitialization:
                    logEventTypeGeneral = LogEventTypeGeneral.ControllersAllInitialization;
                    break;

                case ActionTaskType.ActionTaskControllersInitializationAfterReconnection:
                    logEventTypeGeneral = LogEventTypeGeneral.ControllersPartialInitialization;
                    break;

                case ActionTaskType.ControllerWithoutCardholderDefiitionsInitialization:
                    logEventTypeGeneral = LogEventTypeGeneral.ControllerInitializationWithoutCardholders;
                    break;

                default:
                    return;
            }

            LogEventTypeGeneralOwner logEventTypeGeneralOwner;

            // Any progress type not listed, such as InProgress or the Handled value set by the
            // timer sweep, is logged with the Application owner.
            switch (task.ProgressType)
            {
                case SystemTaskProgressType.Started:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.None;
                    break;

                case SystemTaskProgressType.Completed:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.OperationCompleted;
                    break;

                case SystemTaskProgressType.Error:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.OperationFailed;
                    break;

                // The not-active start and cancel states are both recorded as canceled operations,
                // while the not-connected pair below is recorded as partially completed.
                case SystemTaskProgressType.NotActiveStarted:
                case SystemTaskProgressType.NotActiveOperationCanceled:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.OperationCanceled;
                    break;

                case SystemTaskProgressType.NotConnectedStarted:
                case SystemTaskProgressType.NotConnectedOperationCanceled:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.OperationPartiallyCompleted;
                    break;

                default:
                    logEventTypeGeneralOwner = LogEventTypeGeneralOwner.Application;
                    break;
            }

            var userFirstName = string.Empty;
            var userLastName = string.Empty;

            // The user from the current service context comes first. When there is none, the
            // task's own UserUID is used, and when that is also empty, the admin user. For
            // example, with no context user and a task whose UserUID stayed Guid.Empty, the entry
            // is attributed to User.AdminUser.
            var userUID = ServiceDataReader.GetUserUidStringIfExists();

            if (userUID == System.Guid.Empty)
            {
                userUID = task.UserUID == System.Guid.Empty ? User.AdminUser : task.UserUID;
            }

            // The repository is disposed when the block ends. The query projects only the
            // cardholder's first and last name. FirstOrDefault gives null when no user matches the
            // UID, which leaves both names null instead of raising an error.
            using (var userRepo = new RepositoryFactory().CreateUserRepository.Invoke())
            {
                var user = userRepo.Query(p => p.UID == userUID,
                    User.CardholderPersonalDetailName + "." + CardholderPersonalDetail.CardholderName)
                    .Select(q => new
                    {
                        q.CardholderPersonalDetail.Cardholder.FirstName,
                        q.CardholderPersonalDetail.Cardholder.LastName
                    }).FirstOrDefault();

                userFirstName = user?.FirstName;
                userLastName = user?.LastName;
            }

            // The entry is always attributed to the multi-site root site, whatever sites the task
            // relates to. AdditionalInformation takes the first message parameter, which is the
            // controller name or count when the task comes from SendNewAction, or empty text when
            // there are no parameters. The entry's DateTime is the task's UpdateDateTime, so swept
            // tasks carry the sweep time.
            var logMessage = new GeneralEventsLog
            {
                UID = Guid.NewGuid(),
                DateTime = task.UpdateDateTime,
                Type = (int) logEventTypeGeneral,
                OwnerType = (int) logEventTypeGeneralOwner,
                UserFirstName = userFirstName,
                UserLastName = userLastName,
                UserUID = userUID,
                AdditionalInformation = task.Message.Parameters.FirstOrDefault() ?? string.Empty,
                OwnerSiteUID = Constants.Guids.MultiSiteRootSiteUID,
                OwnerSiteName = UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID),
                RelatedUIDs = new ObservableCollection<string> {Constants.Guids.MultiSiteRootSiteUID.ToString()}
            };

            // The firing's RelatedUIDs carry only the root site, matching the entry's own
            // RelatedUIDs.
            var task1 = new TriggerData
            {
                Data = logMessage,
                RelatedUIDs = new List<string> {Constants.Guids.MultiSiteRootSiteUID.ToString()}
            };
            _generalEventTrigger.Fire(task1);
        }

        /// <summary>
        /// Timer callback: every due scheduled task is marked Handled and published again. One
        /// timestamp is taken per tick, so all tasks handled in the same sweep share the same
        /// UpdateDateTime.
        /// </summary>
        private static void ManageTimedOperationsIfNeeded()
        {
            var currentDateTime = DateTime.Now;
            // An empty dictionary ends the tick before any filtering.
            if (!_scheduledTaskDictionary.Any())
            {
                return;
            }
            // A task is due when its UpdateDateTime is no later than 60 seconds after now. A task
            // stamped with DateTime.Now when sent is therefore already due on the next tick. For
            // example, a task stamped 30 seconds after the tick time is due (30 <= 60), while one
            // stamped 90 seconds ahead waits. ToList takes a snapshot of the matches, so entries
            // can be removed while looping.
            var outdatedTaskList =
                _scheduledTaskDictionary.Where(p => p.Value.UpdateDateTime <= currentDateTime + TimeSpan.FromSeconds(60))
                    .ToList();
            if (!outdatedTaskList.Any())
            {
                return;
            }
            // The stored SystemTask objects are changed in place before they are sent again. The
            // progress text is rebuilt so that it matches the Handled state.
            outdatedTaskList.ForEach(p =>
            {
                p.Value.UpdateDateTime = currentDateTime;
                p.Value.ProgressType = SystemTaskProgressType.Handled;
                p.Value.ProgressMessage = new TranslatableData(GetProgressMessage(SystemTaskProgressType.Handled));
            });

            foreach (var task in outdatedTaskList)
            {
                // Each task is removed before SendTaskData publishes its Handled update. TryRemove
                // fails quietly if the entry is already gone, and the task is sent regardless.
                _scheduledTaskDictionary.TryRemove(task.Key, out SystemTask ignored);
                SendTaskData(task.Value);
            }
        }

        #endregion Private Methods
    }
}
