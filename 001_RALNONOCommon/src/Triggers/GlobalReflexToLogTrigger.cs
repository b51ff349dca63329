/*
 * Declares a trigger type that adds nothing to TriggerBase.
 */
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.CustomTypes;
namespace RALNONO.Common.Triggers
{
    public class GlobalReflexToLogTrigger : TriggerBase
    {
    }
}
