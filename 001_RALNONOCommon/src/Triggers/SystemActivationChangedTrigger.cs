/*
 * Declares an empty trigger type and a data class holding one SystemActivationState value.
 */
using RALNONO.Common.Collective.Enums;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers
{
    public class SystemActivationChangedTrigger : TriggerBase
    {
    }

    public class SystemActivationTriggerData
    {
        public SystemActivationState State { get; set; }
    }
}
