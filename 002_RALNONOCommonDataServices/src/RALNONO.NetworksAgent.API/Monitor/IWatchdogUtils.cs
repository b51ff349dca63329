// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System.ServiceModel;

namespace RALNONO.NetworksAgent.API.Monitor
{
    [ServiceContract]
    public interface IWatchdogUtils
    {
    }
}
