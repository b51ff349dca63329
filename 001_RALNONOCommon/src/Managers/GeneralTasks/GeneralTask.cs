/*
 * Forms the base class for jobs that run once a day at a set time. A subclass supplies RunTask.
 * Setting TaskInOn to true arms a TimeTrigger for the next occurrence of TimeToRun, repeating
 * every day, and setting it to false disposes that subscription. Changing TimeToRun while the task
 * is on re-arms it at the new time. Each fire calls Run, which logs, stamps LastRunTime and then
 * calls RunTask.
 */
using RALNONO.Common.Aspects;
using RALNONO.Common.Helpers;
using RALNONO.Common.Managers;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Reactive.Disposables;

namespace RALNONO.Common.Managers.GeneralTasks
{
    public abstract class GeneralTask
    {
        internal static ILog _logger = LogManager.GetLogger(typeof(GeneralTask));
        IDisposable _disposable = null;
        private string _name;
        private bool _taskInOn;
        private TimeSpan _timeToRun;
        /// <summary>
        /// This field is replaced by a new trigger each time ArmTrigger runs.
        /// </summary>
        private TimeTrigger _trigger = new TimeTrigger();
        public abstract void RunTask();
        public DateTime LastRunTime { get; set; }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                }
        }

        /// <summary>
        /// Set Name before turning the task on, because ArmTrigger copies the name into the trigger
        /// only when it arms.
        /// </summary>
        public bool TaskInOn
        {
            get { return _taskInOn; }
            set
            {
                _taskInOn = value;
                if (!_taskInOn)
                {
                    ResetTrigger();
                }
                else
                {
                    ArmTrigger();
                }
            }
        }

        public TimeSpan TimeToRun
        {
            get { return _timeToRun; }
            set
            {
                _timeToRun = value;
                if (_taskInOn)
                {
                    ArmTrigger();
                }
            }
        }

        /// <summary>
        /// This is safe to call repeatedly. It only disposes the subscription and does not clear
        /// _taskInOn, so a direct call stops the runs while TaskInOn still reads true.
        /// </summary>
        public void ResetTrigger()
        {
            if (_disposable != null)
            {
                _disposable.Dispose();
                _disposable = null;
            }
        }

        [ManageExceptionAspect]
        public void Run()
        {
            _logger.DebugFormat("Start Running Task <{0}>", Name);
            LastRunTime = DateTime.Now;
            RunTask();
            _logger.DebugFormat("End Running Task <{0}>", Name);
        }
        public virtual void RefreshTaskData()
        {
            
        }

        private void ArmTrigger()
        {
            ResetTrigger();
            var start = DateTime.Now;
            // The start is midnight today plus TimeToRun. For example, at 14:30 with TimeToRun
            // 09:00, st is today at 09:00, which is not later than now, so the run moves to
            // tomorrow at 09:00. With TimeToRun 16:00, the run stays at today 16:00.
            var st = start - start.TimeOfDay + _timeToRun;
            if (st <= start)
            {
                // A time equal to now also moves to the next day.
                st += TimeSpan.FromDays(1);
            }
            _trigger = new TimeTrigger { Name = this.Name, StartTime = st, Interval = TimeSpan.FromDays(1) };
            _disposable = _trigger.Subscribe(p => Run());
        }
    }
}
