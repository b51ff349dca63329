// Stand-in for the outside library RxTriggers.SignalR: an action that a trigger runs for each data it fires.
using RxTriggers.SignalR.Common.Entities;

namespace RxTriggers.SignalR.Common.Actions
{
    public abstract class ActionBase
    {
        public abstract void Execute(TriggerData data);
    }
}
