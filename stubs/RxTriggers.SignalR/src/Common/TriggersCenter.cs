// Stand-in for the outside library RxTriggers.SignalR: the registry that gives one trigger of each type to the whole process.
using System;
using System.Collections.Concurrent;
using RxTriggers.SignalR.Common.Triggers;

namespace RxTriggers.SignalR.Common
{
    public static class TriggersCenter
    {
        // Lazy, so that a trigger is made once even when two threads ask for it together.
        private static readonly ConcurrentDictionary<Type, Lazy<ITrigger>> _triggers = new ConcurrentDictionary<Type, Lazy<ITrigger>>();

        public static ITrigger GetTriggerByType(Type type, bool trackTriggering = false)
        {
            var trigger = _triggers.GetOrAdd(type, t => new Lazy<ITrigger>(() => (ITrigger)Activator.CreateInstance(t))).Value;
            if (trackTriggering && trigger is TriggerBase triggerBase)
            {
                triggerBase.TrackTriggering = true;
            }

            return trigger;
        }

        public static T GetTriggerByType<T>(bool trackTriggering = false) where T : ITrigger =>
            (T)GetTriggerByType(typeof(T), trackTriggering);

        /// <summary>Ends the subscriptions that the client made to any trigger.</summary>
        public static void UnregisterClient(string clientName)
        {
            foreach (var trigger in _triggers.Values)
            {
                (trigger.Value as TriggerBase)?.UnregisterClient(clientName);
            }
        }
    }
}
