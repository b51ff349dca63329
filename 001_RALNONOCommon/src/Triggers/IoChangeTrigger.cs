/*
 * Declares a trigger type whose behaviour all comes from TriggerBase.
 */
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
namespace RALNONO.Common.Triggers
{
    public class IoChangeTrigger : TriggerBase
    {
    }
}
