/*
 * Declares a trigger type with an empty body, so all its behaviour comes from TriggerBase.
 */
using RALNONO.Common.Collective.Extention;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.CommandProcessor;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.SdkModel;

namespace RALNONO.Common.Triggers.ToClient
{
    public class ControllerStateChangedTrigger : TriggerBase
    {
    }
}
