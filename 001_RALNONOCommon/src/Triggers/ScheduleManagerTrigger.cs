/*
 * Declares a trigger type with no members beyond TriggerBase.
 */
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.CustomTypes;

namespace RALNONO.Common.Triggers
{
    public class ScheduleManagerTrigger : TriggerBase
    {
    }
}
