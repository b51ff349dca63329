/*
 * Empty TriggerBase subclass; only its type sets it apart from the others.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.SharingTrigger
{
    public class ShareInputTrigger : TriggerBase
    {
    }
}
