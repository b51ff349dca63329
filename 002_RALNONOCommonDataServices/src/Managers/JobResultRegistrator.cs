/*
 * Tracks tasks made of several jobs and publishes one completion document per task. AddTaskJob
 * registers job UIDs under a task, and callers can also attach detail info, extra parameters and
 * an end-of-task action. Each JobResult arriving on the ResultTrigger is matched by job UID,
 * stored and struck from its task's pending set. When no jobs remain pending, ReleaseTask derives
 * a status from the stored results, fires the U trigger with a T document and drops the task's
 * entries. Unmatched results are forwarded on the FreeJobResultTrigger, and CleanUpOldTasks and
 * CancelAllWorkingTasks end tasks early as Fault or Cancelled.
 */
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Entities;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Extentions;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Triggers;
using RALNONO.Common.CustomTypes.ActionTasks;

namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>
    /// All fields are static, so each closed type such as
    /// JobResultRegistrator&lt;CompleteTaskTriggerData, CompleteTaskTrigger&gt; gets its own
    /// dictionaries, lock and triggers. T must be constructible because completion documents are
    /// built with new T(), and U selects which trigger receives them.
    /// </summary>
    public class JobResultRegistrator<T, U> where T : CompleteJobResultData, new()
        where U : ITrigger
    {
        private readonly static ITrigger _completeTaskTrigger; 
        private readonly static ILog _logger;
        /// <summary>
        /// Maps a task UID to the ChannelInfo from the task's first AddTaskJob call and to the UIDs
        /// of jobs still awaiting a result; a key here means the task is still working.
        /// </summary>
        private readonly static ConcurrentDictionary<Guid, Tuple<ChannelInfo, ConcurrentBag<Guid>>> _registrator;
        /// <summary>
        /// Holds the results received so far per task. ReleaseTask reads this through the indexer,
        /// so a task needs at least one stored result before release.
        /// </summary>
        private readonly static ConcurrentDictionary<Guid, ConcurrentBag<JobResult>> _jobResults;
        /// <summary>
        /// Holds callbacks that run in ReleaseTask when a task completes normally; Fault or
        /// Cancelled endings drop them without running them.
        /// </summary>
        private readonly static ConcurrentDictionary<Guid, Action> _actionsForEndOfTasks;

        /// <summary>
        /// CleanUpOldTasks and CancelAllWorkingTasks only see tasks that have an entry here.
        /// </summary>
        private readonly static ConcurrentDictionary<Guid, TaskDetailInfo> _detailTaskInfo;
        private static TimeTrigger _timeTriggerForCleaning;

        private readonly static ITrigger _resultTrigger;

        private readonly static object _lockObject;

        private readonly static ITrigger _freeJobResultTrigger;

        /// <summary>
        /// Keeps extra string parameters in the order added; only the first is copied to the
        /// completion document.
        /// </summary>
        private readonly static ConcurrentDictionary<Guid, List<string>> _additionalParameters;

        private static object staticActivator;
        private static bool _moduleIsRunning;

        static JobResultRegistrator()
        {
            // Every closed generic type logs under the ActionTaskRegistrator name.
            _logger = LogManager.GetLogger(typeof(ActionTaskRegistrator));
            _registrator = new ConcurrentDictionary<Guid, Tuple<ChannelInfo, ConcurrentBag<Guid>>>();
            _jobResults = new ConcurrentDictionary<Guid, ConcurrentBag<JobResult>>();
            _actionsForEndOfTasks = new ConcurrentDictionary<Guid, Action>();
            _detailTaskInfo = new ConcurrentDictionary<Guid, TaskDetailInfo>();
            _lockObject = new object();

            _additionalParameters = new ConcurrentDictionary<Guid, List<string>>();
            
            _logger.Info("Entering JobResultRegistrator constructor");

            _resultTrigger = TriggersCenter.GetTriggerByType(typeof(ResultTrigger), true);
            _completeTaskTrigger = TriggersCenter.GetTriggerByType(typeof(U), true);
            _freeJobResultTrigger = TriggersCenter.GetTriggerByType(typeof(FreeJobResultTrigger), true);

            // Every result fired on the ResultTrigger enters JobResultComplete. Data that is not a
            // JobResult becomes null through the as cast and is logged as an error there.
            _resultTrigger.Subscribe((TriggerData z) => JobResultComplete(z.Data as JobResult));

            // подготовка к удалению тасков, если долго висят
            var delay = AppConfigHelper.GetKeyValueOrDefault("DelayToCheckOldTaskInMinutes", 10);
            
            // The first cleanup runs ten minutes after this constructor and then repeats. The
            // configured value goes to TimeSpan.FromHours, so the default of 10 gives a 10-hour
            // interval.
            _timeTriggerForCleaning = new TimeTrigger()
            {
                Name = "Cleaning Tasks",
                StartTime = DateTime.Now + TimeSpan.FromMinutes(10),
                Interval = TimeSpan.FromHours(delay)
            };
            
            _timeTriggerForCleaning.Subscribe(p => CleanUpOldTasks(), "");
        }

        /// <summary>
        /// Polling alternative to the time trigger: sleeps the configured number of minutes
        /// (default 120), then cleans up, and repeats while the running flag stays set.
        /// </summary>
        private static void PeriodCleanUpOldTasks()
        {
            while (_moduleIsRunning)
            {
                var delay = AppConfigHelper.GetKeyValueOrDefault("DelayToCheckOldTaskInMinutes", 120);
                System.Threading.Thread.Sleep(TimeSpan.FromMinutes(delay));
                JobResultRegistrator<T, U>.CleanUpOldTasks();
            }
            
        }

        private static void CleanUpOldTasks()
        {
            // This setting is applied as minutes below. With the default of 120, a task created at
            // 10:00 becomes eligible after 12:00.
            var delay = AppConfigHelper.GetKeyValueOrDefault("CleanTaskPeriodInHours", 120);
            
            var now = DateTime.Now;
            
            // Picks only tasks past the age limit whose first Info entry is still InProgress or
            // ReadyToInProgress. Tasks with no Info entries are skipped, which also keeps First()
            // from throwing.
            var tasksToDelete = _detailTaskInfo.Where(p =>
                p.Value.Info.Any() &&      
                (
                    ((SystemTaskProgressType)p.Value.Info.First().ProgressType).HasFlag(SystemTaskProgressType.InProgress) ||
                    ((SystemTaskProgressType)p.Value.Info.First().ProgressType).HasFlag(SystemTaskProgressType.ReadyToInProgress)
                    ) &&
                p.Value.CreationTime + TimeSpan.FromMinutes(delay) < now
                ).ToList();
            
            if (tasksToDelete.NotAny()) return;
                

            // ставим статус FAULT для этих задач
            _logger.Warn($"Marking as 'Fault' {tasksToDelete.Count} Tasks");
            // The status is written into the stored detail info itself, so the document fired
            // below also carries Fault in DetailInfo.
            tasksToDelete.ForEach(p => p.Value.Info.First().ProgressType = SystemTaskProgressType.Fault);

            foreach (var key in tasksToDelete)
            {
                var key1 = key.Key;
                // The document has no results and an empty ChannelInfo in place of the channel
                // recorded at registration.
                var doc = new T()
                {
                    TaskUID = key1,
                    ProgressType = SystemTaskProgressType.Fault,
                    Results = new List<JobResult>(),
                    DetailInfo = key.Value,
                    UserChannelInfo = new ChannelInfo()
                };

                // отправляем статус завершения
                _completeTaskTrigger.Fire(new TriggerData()
                {
                    Data = doc
                });
                
                // стираем все его остатки
                ReleaseTaskFromArrays(key.Key);
            }
        }
        public static void MakeItRun()
        {
            _moduleIsRunning = true;
            staticActivator = new object();
        }

        /// <summary>
        /// PeriodCleanUpOldTasks notices the cleared flag only after its current sleep and cleanup
        /// finish.
        /// </summary>
        public static void Stop()
        {
            _moduleIsRunning = false;
        }

        /// <summary>
        /// Overwrites any earlier action for the task. The action runs only if the task later
        /// reaches ReleaseTask.
        /// </summary>
        public static void SetSpecialCompleteFunction(Guid taskUID, Action specialFunctionAction)
        {
            _actionsForEndOfTasks[taskUID] = specialFunctionAction;
        }

        /// <summary>
        /// Runs under the shared lock so registration cannot interleave with the scan in
        /// JobResultComplete. The channel is stored only for a task's first job; later calls keep
        /// it.
        /// </summary>
        public static void AddTaskJob(Guid taskUID, Guid jobUID, string additionalParam1 = "", ChannelInfo userChannelInfo = null)
        {
            userChannelInfo = userChannelInfo ?? new ChannelInfo();
            lock (_lockObject)
            {
                Tuple<ChannelInfo, ConcurrentBag<Guid>> values;
                if (_registrator.TryGetValue(taskUID, out values))
                {
                    var list = values.Item2;
                    list.Add(jobUID);
                    // TryUpdate with the same tuple as both the new and the comparison value
                    // replaces nothing, because the job UID has already gone into the shared bag.
                    _registrator.TryUpdate(taskUID, values, values);
                }
                else
                {
                    values = new Tuple<ChannelInfo, ConcurrentBag<Guid>>(userChannelInfo, new ConcurrentBag<Guid>() { jobUID });
                    _registrator.TryAdd(taskUID, values);
                    _logger.Info("STARTING NEW TASK - " + taskUID.ToString());
                }

                // Null or empty parameters are not recorded. Others append in call order, so
                // adding "a" and then "b" sends "a" as AdditionalParameter1.
                if (!string.IsNullOrEmpty(additionalParam1))
                {
                    List<string> prevValue;
                    if (_additionalParameters.TryGetValue(taskUID, out prevValue))
                    {
                        prevValue.Add(additionalParam1);
                        _additionalParameters.TryUpdate(taskUID, prevValue, prevValue);
                    }
                    else
                    {
                        _additionalParameters.TryAdd(taskUID, new List<string> { additionalParam1 });
                    }
                }
            }
        }

        public static List<Guid> GetWorkingTaskUIDs()
        {
            // Returns a snapshot of the UIDs of tasks that still have pending jobs.
            var guids = _registrator.Keys.ToList();
            return guids;
        }
        /// <summary>
        /// Does not take the lock. Only working tasks that also have detail info with at least one
        /// Info entry are cancelled; any others stay registered.
        /// </summary>
        public static void CancelAllWorkingTasks()
        {
            var uids = GetWorkingTaskUIDs();
            if (uids.NotAny()) return;

            var tasksToKill = _detailTaskInfo.Where(p => uids.Contains(p.Key)).Where(q => q.Value.Info.Any()).ToList();
            // ставим статус CANCELLED для этих задач
            _logger.Warn($"Canceling {tasksToKill.Count} TASKS");
            // Cancelled is written into the stored detail info, which the document below carries.
            tasksToKill.ForEach(p => p.Value.Info.First().ProgressType = SystemTaskProgressType.Cancelled);

            foreach (var key in tasksToKill)
            {
                var key1 = key.Key;
                var doc = new T()
                {
                    TaskUID = key1,
                    ProgressType = SystemTaskProgressType.Cancelled,
                    Results = new List<JobResult>(),
                    DetailInfo = key.Value,
                    UserChannelInfo = new ChannelInfo()
                };
                
                // отправляем статус завершения
                _completeTaskTrigger.Fire(new TriggerData()
                {
                    Data = doc
                });

                // стираем все его остатки
                ReleaseTaskFromArrays(key.Key);
            }
        }

        /// <summary>
        /// TryAdd keeps the first detail info for a task; a second call only logs a warning.
        /// </summary>
        public static void SetDetailInfoForTask(Guid taskUID, TaskDetailInfo info)
        {
            var r = _detailTaskInfo.TryAdd(taskUID, info);
            if (!r)
            {
                _logger.WarnFormat("Unable to add task detail info for {0}", taskUID);
            }
        }

        /// <summary>
        /// Under the lock, searches every task's pending bag for the result's job UID and stops at
        /// the first match.
        /// </summary>
        private static void JobResultComplete(JobResult result)
        {
            if (result == null)
            {
                _logger.Error("Got a wrong JobResult");
                return;
            }

            var uid = result.JobUID;
            var foundedKey = new Guid();

            lock (_lockObject)
            {
                var userChannelInfo = new ChannelInfo();

                // This is a linear scan over all tasks and jobs, so a job UID registered under
                // several tasks is credited only to the first task found.
                foreach (var key in _registrator.Keys)
                {
                    var bag = _registrator[key].Item2;
                    foreach (var job in bag)
                    {
                        if (job == uid)
                        {
                            foundedKey = key;

                            var valueBag = new ConcurrentBag<Guid>();
                            Tuple<ChannelInfo, ConcurrentBag<Guid>> values;
                            var r = _registrator.TryGetValue(foundedKey, out values);
                            if (!r)
                            {
                                _logger.Error("Unable to release properly task");
                                ReleaseTask(key, userChannelInfo);
                                return;
                            }
                            // The bag is rebuilt without this job UID below, so duplicate
                            // registrations of the same job are all cleared by one result.
                            valueBag = values.Item2;
                            userChannelInfo = values.Item1;
                            
                            //удаляем из игнорирования работу
                            valueBag = GetBagWithoutObject(valueBag, uid, _lockObject);

                            //добавляем JobResult
                            AddJobResult(foundedKey, result);


                            // The result was stored above before this check because ReleaseTask
                            // reads it through the _jobResults indexer. If jobs remain, the entry
                            // gets the rebuilt bag; otherwise the task completes while the lock is
                            // still held.
                            if (values != null && valueBag.Any())
                                //удаляем из имеющихся регистраций
                            {
                                values = new Tuple<ChannelInfo, ConcurrentBag<Guid>>(values.Item1, valueBag);
                                _registrator[foundedKey] = values;
                            }
                            else
                                //освобождаем Task
                            {
                                ReleaseTask(foundedKey, userChannelInfo);
                            }
                            return;
                        }
                    }
                }
                
                //если задача не подписана, то значит это отдельное сообщение для Клиента
                _freeJobResultTrigger.Fire(new TriggerData()
                {
                    Data = result
                });
            }
        }

        /// <summary>
        /// Both callers hold _lockObject, so the end-of-task action and the trigger subscribers run
        /// while that lock is held.
        /// </summary>
        private static void ReleaseTask(Guid taskUID, ChannelInfo userChannelInfo)
        {
            _logger.Info("RELEASING TASK - " + taskUID.ToString());
            
            //формируем сообщение для ответа
            var jobs = _jobResults[taskUID].ToList();
            var status = AnalyzeJobResults(jobs);

            if (_actionsForEndOfTasks.ContainsKey(taskUID))
            {
                try
                {
                    // The action is removed here only when it succeeds; if it throws, it is removed
                    // when the task's arrays are released.
                    _actionsForEndOfTasks[taskUID]();
                    Action action;
                    _actionsForEndOfTasks.TryRemove(taskUID, out action);
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown, so a failing action does not stop the
                    // completion document from being fired.
                    _logger.Warn("Error running Post Action for task -" + taskUID.ToString());
                }
            }

            
            var additionalParam1 = string.Empty;
            List<string> values;
            // Without parameters, the document gets an empty string rather than null.
            _additionalParameters.TryGetValue(taskUID, out values);
            if (values != null && values.Any()) {
                additionalParam1 = values.First();
            }

            TaskDetailInfo detailInfo = null;
            
            // DetailInfo stays null when SetDetailInfoForTask was never called for the task.
            _detailTaskInfo.TryGetValue(taskUID, out detailInfo);
            
            var doc = new T()
            {
                TaskUID = taskUID,
                Results = jobs,
                ProgressType = status,
                UserChannelInfo = userChannelInfo,
                AdditionalParameter1 = additionalParam1,
                DetailInfo = detailInfo
            };

            //если есть дополнительные параметры добавить имя первого из них для Client'a
            if (_additionalParameters.TryGetValue(taskUID, out values))
            {
                doc.AdditionalParameter1 = values.FirstOrDefault();
            }

            // Fires before the task's entries are removed. Because jobs is a separate list made by
            // ToList, removing the bag does not empty the document's results.
            _completeTaskTrigger.Fire(new TriggerData
            {
                Data = doc
            });

            //освобождаем массивы
            ReleaseTaskFromArrays(taskUID);
        }

        /// <summary>
        /// Detail info and end-of-task actions are removed here too, so they do not stay after a
        /// task is released.
        /// </summary>
        private static void ReleaseTaskFromArrays(Guid taskUID)
        {
            // Each TryRemove ignores a missing key, so calling this for an unknown or already
            // released task changes nothing.
            TaskDetailInfo clearDetailInfo;
            _detailTaskInfo.TryRemove(taskUID, out clearDetailInfo);
            Action clearAction;
            _actionsForEndOfTasks.TryRemove(taskUID, out clearAction);
            List<string> clearParameter;
            ConcurrentBag<JobResult> jobs;
            _jobResults.TryRemove(taskUID, out jobs);

            Tuple<ChannelInfo, ConcurrentBag<Guid>> ignoringChannel;
            _registrator.TryRemove(taskUID, out ignoringChannel);
            _additionalParameters.TryRemove(taskUID, out clearParameter);
        }


        /// <summary>
        /// Fatal errors decide first, then any Error entry gives Fault. Otherwise the flags for
        /// every entry type seen are combined, so Create and Update entries give AddResult |
        /// UpdateResult.
        /// </summary>
        private static SystemTaskProgressType AnalyzeJobResults(IEnumerable<JobResult> jobResults)
        {
            var status = default(SystemTaskProgressType);
            var types = jobResults.SelectMany(p => p.JobEntityEntryResultTypes.Values).ToList();

            // either we hit a fatal error
            if (jobResults.Any(p => p.IsFatalError || p.HasFatalAncestor))
            {
                status = SystemTaskProgressType.Fault;
                return status;
            }

            // or all other operations have succeded
            if (types.Contains(JobEntityEntryResultType.Error)) // hit an non fatal error?
            {
                status = SystemTaskProgressType.Fault;
            }
            else
            {
                if (types.Contains(JobEntityEntryResultType.Create))
                {
                    status |= SystemTaskProgressType.AddResult;
                }
                if (types.Contains(JobEntityEntryResultType.Update))
                {
                    status |= SystemTaskProgressType.UpdateResult;
                }
                if (types.Contains(JobEntityEntryResultType.Remove))
                {
                    status |= SystemTaskProgressType.DeleteResult;
                }

                if (types.Contains(JobEntityEntryResultType.Nothing))
                {
                    // When Nothing entries are present, any overflowing job adds both Nothing
                    // flags.
                    if (jobResults.Any(p => p.IsOverflow))
                    {
                        status |= SystemTaskProgressType.NothingResultWithOverflow | SystemTaskProgressType.NothingResult;
                    }
                    else
                    {
                        status |= SystemTaskProgressType.NothingResult;
                    }
                }

                if (types.Contains(JobEntityEntryResultType.Unknown))
                {
                    // Unknown entries add no flag; the code only logs the type name of the first
                    // job containing one.
                    _logger.InfoFormat("Some jobs have unknown JobEntityEntryResultType - ({0})", jobResults.First(p => p.JobEntityEntryResultTypes.Values.Contains(JobEntityEntryResultType.Unknown)).GetType().Name);
                }
            }


            // If status is still the default, as with an empty result list or only Unknown
            // entries, it falls back to NothingResult, or to NothingResultWithOverflow if any job
            // overflowed.
            if (status == default(SystemTaskProgressType))
            {
                status = jobResults.Any(p => p.IsOverflow) ? SystemTaskProgressType.NothingResultWithOverflow : SystemTaskProgressType.NothingResult;
            }
            return status;
        }
        /// <summary>
        /// Appends to the task's bag or creates it. When called from JobResultComplete, the lock is
        /// re-entered, which Monitor allows on the same thread.
        /// </summary>
        private static void AddJobResult(Guid taskUID, JobResult result)
        {
            lock (_lockObject)
            {
                ConcurrentBag<JobResult> bag;
                var r = _jobResults.TryGetValue(taskUID, out bag);
                if (r)
                {
                    bag.Add(result);
                    _jobResults.TryUpdate(taskUID, bag, bag);
                }
                else
                {
                    _jobResults.TryAdd(taskUID, new ConcurrentBag<JobResult> { result });
                }
            }
        }

        /// <summary>
        /// Builds a new bag and leaves the old one untouched, dropping every entry equal to uid.
        /// For example, {A, B, A} without A gives {B}.
        /// </summary>
        private static ConcurrentBag<Guid> GetBagWithoutObject(ConcurrentBag<Guid> bag, Guid uid, object lockObject)
        {
            var resultBag = new ConcurrentBag<Guid>();
            lock (lockObject)
            {
                foreach (var g in bag)
                {
                    if (g != uid)
                        resultBag.Add(g);
                }
            }
            return resultBag;
        }
    }
}
