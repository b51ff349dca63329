/*
 * Declares a trigger type whose body is empty, so TriggerBase supplies everything.
 */
using RALNONO.Common.Collective.Enums;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.CustomTypes;

namespace RALNONO.Common.Triggers
{
    public class TransitionStateTrigger : TriggerBase
    {

    }
}
