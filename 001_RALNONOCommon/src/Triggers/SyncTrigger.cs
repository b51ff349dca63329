/*
 * Declares a trigger type with no members of its own beyond TriggerBase.
 */
using RALNONO.Common.Collective.Enums;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.SdkModel;

namespace RALNONO.Common.Triggers
{
    public class SyncTrigger : TriggerBase
    {

    }
}
