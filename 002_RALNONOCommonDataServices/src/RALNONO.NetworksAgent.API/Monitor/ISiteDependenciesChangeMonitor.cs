// Stand-in for the network agent's site-dependencies monitor contract (a host not rebuilt here): the member the server calls.
using System;
using System.ServiceModel;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Monitor
{
    [ServiceContract]
    public interface ISiteDependenciesChangeMonitor
    {
        [OperationContract] void OnNetworkRemovedFromSiteSet(Guid siteUID, Network network);
    }
}
