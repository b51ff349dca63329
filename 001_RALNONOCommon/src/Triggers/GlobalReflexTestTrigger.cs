/*
 * Declares a trigger type with no members beyond TriggerBase.
 */
using RALNONO.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
namespace RALNONO.Common.Triggers
{
    public class GlobalReflexTestTrigger : TriggerBase
    {
    }
}
