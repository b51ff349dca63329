/*
 * Declares no members of its own; all behaviour comes from TriggerBase.
 */
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.ToClient
{
    public class ClientControllerCommandTrigger : TriggerBase
    {
    }
}
