/*
 * Empty subclass of TriggerBase: a distinct trigger type that adds no members.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Collective.CommonTriggers
{
    public class CloseGuiTrigger : TriggerBase
    {
    }
}
