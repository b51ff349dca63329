/*
 * Declares a trigger type relying solely on TriggerBase members.
 */
using RxTriggers.SignalR.Common.Triggers;
namespace RALNONO.Common.Triggers
{
    public class UpdateWeeklyProgramGrCacheTrigger : TriggerBase
    {
    }
}
