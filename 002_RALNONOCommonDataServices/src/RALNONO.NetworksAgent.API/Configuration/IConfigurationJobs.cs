// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Configuration
{
    [ServiceContract]
    public interface IConfigurationJobs
    {
        [OperationContract] void AddJob(Guid jobUID);
        [OperationContract] void DeleteControllers(List<Guid> controllerUIDs);
        [OperationContract] void PingForJobServiceInNm();
        [OperationContract] void UpdateControllers(List<Controller> controllers);
    }
}
