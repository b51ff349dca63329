// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.NetworksAgent.API.Interfaces
{
    [ServiceContract]
    public interface IApbManagerService
    {
        [OperationContract] void ClearGlobalApbInArea(Guid areaUID);
        [OperationContract] void ReDownloadAllRelevantReaders();
        [OperationContract] void RefreshCommunicationMode();
        [OperationContract] void SendApbLevelToCardholders(IEnumerable<Guid> cardholderUIDs, Guid? areaUID, bool reset = false);
    }
}
