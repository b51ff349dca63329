// Stand-in for the outside library RxTriggers.SignalR: an in-process trigger on a System.Reactive subject.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Entities;

namespace RxTriggers.SignalR.Common.Triggers
{
    public abstract class TriggerBase : ITrigger
    {
        private readonly Subject<TriggerData> _subject = new Subject<TriggerData>();
        private readonly Dictionary<string, CompositeDisposable> _clientSubscriptions = new Dictionary<string, CompositeDisposable>();

        public string Name { get; set; }

        /// <summary>The actions run, in order, on each fire.</summary>
        public List<ActionBase> Actions { get; } = new List<ActionBase>();

        /// <summary>When set, each fire is written to the trace.</summary>
        internal bool TrackTriggering { get; set; }

        public virtual void Fire(TriggerData data)
        {
            if (data.TriggerName == null)
            {
                data.TriggerName = GetType().AssemblyQualifiedName;
            }

            if (TrackTriggering)
            {
                Trace.WriteLine($"{Name ?? GetType().Name} fired {data.DataTypeName}");
            }

            foreach (var action in Actions)
            {
                Run(action.Execute, data, null);
            }

            _subject.OnNext(data);
        }

        public IDisposable Subscribe(IObserver<TriggerData> observer) => _subject.Subscribe(observer);

        public virtual IDisposable Subscribe(Action<TriggerData> action, string clientName = null)
        {
            var subscription = _subject.Where(d => !d.IsExcluded(clientName)).Subscribe(data => Run(action, data, clientName));
            if (string.IsNullOrEmpty(clientName))
            {
                return subscription;
            }

            lock (_clientSubscriptions)
            {
                if (!_clientSubscriptions.TryGetValue(clientName, out var subscriptions))
                {
                    _clientSubscriptions[clientName] = subscriptions = new CompositeDisposable();
                }

                subscriptions.Add(subscription);
            }

            return subscription;
        }

        // A subscriber that throws does not keep the data from the others.
        private void Run(Action<TriggerData> action, TriggerData data, string clientName)
        {
            try
            {
                action(data);
            }
            catch (Exception exception)
            {
                Trace.TraceError($"{Name ?? GetType().Name} subscriber failed: {exception}");
                if (!string.IsNullOrEmpty(clientName))
                {
                    data.Callback?.Invoke(false, clientName, exception);
                }

                return;
            }

            if (!string.IsNullOrEmpty(clientName))
            {
                data.Callback?.Invoke(true, clientName, null);
            }
        }

        public IDisposable Subscribe(ActionBase action, string clientName) => Subscribe(action.Execute, clientName);

        /// <summary>Ends every subscription made under the client's name.</summary>
        internal void UnregisterClient(string clientName)
        {
            CompositeDisposable subscriptions;
            lock (_clientSubscriptions)
            {
                if (!_clientSubscriptions.TryGetValue(clientName, out subscriptions))
                {
                    return;
                }

                _clientSubscriptions.Remove(clientName);
            }

            subscriptions.Dispose();
        }

        public virtual void Dispose()
        {
            _subject.OnCompleted();
        }
    }
}
