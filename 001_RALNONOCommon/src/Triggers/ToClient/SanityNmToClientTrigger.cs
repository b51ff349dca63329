// Trigger by which the network manager's sanity checks reach the clients.
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers.ToClient
{
    public class SanityNmToClientTrigger : TriggerBase
    {
    }
}
