// Stand-in for the outside library RxTriggers.SignalR: a trigger that fires by itself at each interval.
using System;
using System.Reactive.Linq;
using RxTriggers.SignalR.Common.Entities;

namespace RxTriggers.SignalR.Common.Triggers
{
    public class TimeTrigger : TriggerBase
    {
        private TimeSpan _interval;
        private DateTime _startTime;
        private IDisposable _timer;

        public TimeSpan Interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
                Restart();
            }
        }

        /// <summary>When the first fire happens; unset, it happens one interval from now.</summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                _startTime = value;
                Restart();
            }
        }

        private void Restart()
        {
            _timer?.Dispose();
            _timer = null;
            if (_interval <= TimeSpan.Zero)
            {
                return;
            }

            var ticks = _startTime > DateTime.Now
                ? Observable.Timer(new DateTimeOffset(_startTime), _interval)
                : Observable.Interval(_interval);
            _timer = ticks.Subscribe(tick => Fire(new TriggerData { Data = DateTime.Now }));
        }

        public override void Dispose()
        {
            _timer?.Dispose();
            base.Dispose();
        }
    }
}
