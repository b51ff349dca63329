/*
 * Declares no members; everything this trigger does is inherited from TriggerBase.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.ToClient
{
    public class IoChangeClientTrigger : TriggerBase
    {
    }
}
