// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Configuration
{
    /// <summary>
    /// A WCF service contract: the controller lists passed here are serialized with each call, and
    /// the signatures are the wire contract.
    /// </summary>
    [ServiceContract]
    public interface IControllerSyncOperation
    {
        [OperationContract] void CreateSimulatedTrans(List<Controller> controllers, int transactionNumber);
        /// <summary>
        /// Answers for a whole controller list in one call, as a Guid-keyed dictionary of long
        /// values.
        /// </summary>
        [OperationContract] Dictionary<Guid, long> GetCardOccupancyInControllers(List<Controller> controllers);
        [OperationContract] string GetDigitalInfoForController(Controller controller);
        [OperationContract] Dictionary<Guid, string> GetDigitalInputsForControllers(IEnumerable<Controller> controllers);
        [OperationContract] void RelayActivate(List<Controller> controllers, short outputNumber, RelayControlType relayControlType, int time);
        [OperationContract] void ResetControllers(List<Controller> controllers);
        /// <summary>
        /// Returns each Controller paired with its MessageResultType, so the caller gets an outcome
        /// per controller rather than a void reply.
        /// </summary>
        [OperationContract] IEnumerable<Tuple<Controller, MessageResultType>> SendClearController(IEnumerable<Controller> controllers, ClearMemoryType memoryType, int numberOfControllersOfSameNetwork);
        [OperationContract] void SendDateTime(List<Controller> controllers, DateTime dateTime);
        /// <summary>
        /// Sends one command and its parameter string to every controller in the list.
        /// </summary>
        [OperationContract] void SendFreeCommand(List<Controller> controllers, string command, string parameters);
        /// <summary>
        /// Sends several (command, parameters) pairs to one controller;
        /// ControllerScriptHelper.GetCommandParameterList builds a list of exactly this shape from
        /// a script.
        /// </summary>
        [OperationContract] void SendFreeCommandList(Controller controller, List<Tuple<string, string>> commandList);
        [OperationContract] void SendTextMessage(IList<Controller> controllers, string message);
    }
}
