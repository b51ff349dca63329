// Stand-in for the outside library RxTriggers.SignalR: a trigger that fires data to its subscribers.
using System;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Entities;

namespace RxTriggers.SignalR.Common.Triggers
{
    public interface ITrigger : IObservable<TriggerData>, IDisposable
    {
        void Fire(TriggerData data);

        /// <summary>Runs the action for each data fired, except data that excludes <paramref name="clientName"/>.</summary>
        IDisposable Subscribe(Action<TriggerData> action, string clientName = null);

        IDisposable Subscribe(ActionBase action, string clientName);
    }
}
