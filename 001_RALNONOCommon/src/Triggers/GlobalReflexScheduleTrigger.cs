/*
 * Declares a trigger whose constructor adds a LogAction labelled with the trigger's own name to
 * its inherited actions.
 */
using RALNONO.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
namespace RALNONO.Common.Triggers
{
    public class GlobalReflexScheduleTrigger : TriggerBase
    {
        public GlobalReflexScheduleTrigger()
        {
            this.Actions.Add(new LogAction("GlobalReflexScheduleTrigger"));
        }
    }
}
