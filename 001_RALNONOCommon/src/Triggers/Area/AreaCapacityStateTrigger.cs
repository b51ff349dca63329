/*
 * Declares a memberless TriggerBase subclass; it differs from TriggerBase only by its type.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.Area
{
    public class AreaCapacityStateTrigger : TriggerBase
    {
    }
}
