/*
 * Declares a trigger whose constructor adds one LogAction labelled "Job Result" to the actions
 * inherited from TriggerBase.
 */
using RALNONO.Common.Actions;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.CustomTypes;

namespace RALNONO.Common.Triggers
{
    public class ResultTrigger : TriggerBase
    {
        public ResultTrigger()
        {
            this.Actions.Add(new LogAction("Job Result"));
        }
    }
}
