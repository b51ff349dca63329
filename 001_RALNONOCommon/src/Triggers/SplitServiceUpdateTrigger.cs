/*
 * Declares a trigger type inheriting everything from TriggerBase unchanged.
 */
using RxTriggers.SignalR.Common.CommandProcessor;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Commands;
namespace RALNONO.Common.Triggers
{
    public class SplitServiceUpdateTrigger : TriggerBase
    {
    }
}
