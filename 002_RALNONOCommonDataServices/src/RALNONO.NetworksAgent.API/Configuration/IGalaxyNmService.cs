// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Configuration
{
    [ServiceContract]
    public interface IGalaxyNmService
    {
        [OperationContract] void OmitInputs(Guid controllerUID, List<int> inputNumbers);
        [OperationContract] void UnOmitInputs(Guid controllerUID, List<int> inputNumbers);
        [OperationContract] Tuple<bool, GalaxyEnums.GalaxyOmitState> OmitOneInput(Guid controllerUID, int inputNumber);
        [OperationContract] Tuple<bool, GalaxyEnums.GalaxyOmitState> UnOmitOneInput(Guid controllerUID, int inputNumber);
        [OperationContract] void RefreshControllerInputs(Guid controllerUID);
        [OperationContract] void RefreshGroupsOfController(Guid controllerUID);
        [OperationContract] void RefreshInputStates(Guid inputUID);
        [OperationContract] bool SendGalaxyGroupAction(GalaxyGroupActions action, Guid controllerUID, InputGroup alarmZone);
    }
}
