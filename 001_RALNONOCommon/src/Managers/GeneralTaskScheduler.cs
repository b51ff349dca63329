/*
 * Keeps a registry of GeneralTask objects in a static instance that exists only after Start runs.
 * AddTask records each task in a list and also in a dictionary keyed by task name. StopAllTasks
 * switches every listed task off, which disposes its daily timer subscription.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using RALNONO.Common.Helpers;
using RALNONO.Common.Managers.GeneralTasks;
using PostSharp.Patterns.Model;

#pragma warning disable 0169

namespace RALNONO.Common.Managers
{
    public class GeneralTaskScheduler
    {
        private static GeneralTaskScheduler _instance;
        private readonly List<GeneralTask> _tasks = new List<GeneralTask>();
        public Dictionary<string, GeneralTask> TaskDictionary = new Dictionary<string, GeneralTask>();
        private DisposableBag _disposable = new DisposableBag();

        protected GeneralTaskScheduler()
        {
        }

        public static GeneralTaskScheduler Instance => _instance;

        public static void Start()
        {
            _instance = new GeneralTaskScheduler();
        }

        /// <summary>
        /// The list add runs before Dictionary.Add. Dictionary.Add throws ArgumentException when
        /// the name is already present and ArgumentNullException when the name is null.
        /// </summary>
        public void AddTask(GeneralTask task)
        {
            _tasks.Add(task);
            TaskDictionary.Add(task.Name, task);
        }

        public void StopAllTasks()
        {
            foreach (var task in _tasks)
            {
                // Setting TaskInOn to false makes the task call ResetTrigger, so its scheduled
                // runs stop.
                task.TaskInOn = false;
            }

        }


    }
}
