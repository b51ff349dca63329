// Stand-in for the network agent's service contract (the agent and the controllers it commands are not rebuilt here): the members the server calls.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Audit;
using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.Monitor
{
    /// <summary>
    /// Every member is an OperationContract, so the whole interface is exposed as a WCF service and
    /// a client proxy can call each method as a request-reply message.
    /// </summary>
    [ServiceContract]
    public interface INetworkMonitor
    {
        /// <summary>
        /// Returns nothing, so the only answer a caller gets is that the call completed without a
        /// fault.
        /// </summary>
        [OperationContract] void PingNM();
        [OperationContract] void ActivateAllDoorRelays(RelayControlType relayActionType, int delay, Guid ownerSiteUID);
        [OperationContract] void ActivateControllers(Guid[] controllerUIDs);
        [OperationContract] void AddControllerToManager(Guid controllerUID);
        [OperationContract] void AddGalaxyGroup(InputGroup group);
        [OperationContract] void CheckAllControllerFullness();
        [OperationContract] void DeferCheckNetwork(List<Guid> networkUIDs);
        [OperationContract] void DeleteControllersIfExist(List<Guid> controllerUIDs);
        [OperationContract] void DeleteGalaxyGroup(InputGroup group);
        /// <summary>
        /// Takes network UIDs only, while DeleteNetworksJob carries whole Network objects.
        /// </summary>
        [OperationContract] void DeleteNetworks(List<Guid> networkUIDs);
        /// <summary>
        /// This and GetHardwareVersions both answer with one string per controller Guid key.
        /// </summary>
        [OperationContract] Dictionary<Guid, string> GetFirmware(IEnumerable<Guid> controllerUIDs);
        [OperationContract] Dictionary<Guid, string> GetHardwareVersions(IEnumerable<Guid> controllerUIDs);
        /// <summary>
        /// Both tuple items are LogLevelType, so callers must keep Item1 and Item2 in the order the
        /// implementation fills them.
        /// </summary>
        [OperationContract] Tuple<LogLevelType, LogLevelType> GetLogSettingFromServers();
        /// <summary>
        /// Takes a whole Network, so the full entity is serialized into the request, not just its
        /// UID.
        /// </summary>
        [OperationContract] bool IsNetworkAvailable(Network network);
        [OperationContract] void RefreshControllers(bool alsoConnected);
        [OperationContract] void RefreshIoInfoForControllers(IEnumerable<Guid> controllerUIDs);
        [OperationContract] void RefreshSpecificControllerConnectivity(IEnumerable<Guid> controllerUIDs);
        [OperationContract] void ReloadAllNetworks();
        [OperationContract] void ReloadNetwork(Guid networkUID, bool reloadControllers);
        [OperationContract] void ReloadOptionsFromDatabase();
        [OperationContract] void ResetNmActivity();
        [OperationContract] void SaveOptions(OptionBox optionBox, OptionSpecialChanges specialChanges);
        /// <summary>
        /// Task-based operation: the caller awaits the bool reply instead of blocking a thread on
        /// it.
        /// </summary>
        [OperationContract] Task<bool> SetBypassModeAsync(bool bypass);
        [OperationContract] void SimulateInputs(List<Input> inputs, int delayInMs);
        [OperationContract] void StartAllPolling(Guid siteUID, ChannelInfo channelInfo);
        [OperationContract] void StopAllPolling(Guid siteUID, ChannelInfo channelInfo);
        [OperationContract] void TestConnectionToClient(Guid managerUID);
        [OperationContract] void TestReflex(GR_Reflex globalReflex);
        [OperationContract] bool TestUDP(Guid networkAgentUID);
        [OperationContract] void TryToConnect(Guid[] controllerUIDs);
        /// <summary>
        /// Pairs with TryToConnect through the same parameters, with Task in place of void. WCF
        /// treats such a pair as one operation, named without the Async suffix, that callers can
        /// reach either way.
        /// </summary>
        [OperationContract] Task TryToConnectAsync(Guid[] controllerUIDs);
        [OperationContract] void UpdateControllerDetails(IEnumerable<Controller> controllers);
        [OperationContract] void UpdateDateTimeToAll();
        [OperationContract] void UpdateHardwareAndFirmwareVersion(Guid controllerUID, string hardwareVersion, string firmwareVersion);
        [OperationContract] void UpdateInputCache(List<Guid> inputUIDs);
        [OperationContract] void UpdateNetworkDetails(IEnumerable<Guid> networkUIDs);
        [OperationContract] void UpdateOutputCache(List<Guid> controllerUIDs);
        [OperationContract] void UpdateReaderCache(List<Guid> readerUIDs);
        [OperationContract] void UpdateSiteCache(List<Guid> siteUIDs);
        /// <summary>
        /// Takes the controllers together with the network they left, the same data that
        /// TransferControllerJob carries for a single controller.
        /// </summary>
        [OperationContract] void UpdateTransferControllersToAnotherNetwork(List<Controller> controllers, Guid oldNetworkUID);
        [OperationContract] void UpdateZonesFromGroup(InputGroup group);
    }
}
