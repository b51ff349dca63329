namespace RALNONO.Server.API.Bridge.Controllers {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Controllers.IControllerWebService")]
    public interface IControllerWebService
    {
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/InsertControllers", ReplyAction="http://tempuri.org/IControllerWebService/InsertControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InsertControllersAsync(Controller[] controllers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DeleteControllers", ReplyAction="http://tempuri.org/IControllerWebService/DeleteControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteControllersAsync(Controller[] controllers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DeleteControllersByUid", ReplyAction="http://tempuri.org/IControllerWebService/DeleteControllersByUidResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteControllersByUidAsync(System.Guid[] controllersUids);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/UpdateControllers", ReplyAction="http://tempuri.org/IControllerWebService/UpdateControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateControllersAsync(Controller[] controllers, bool propagateNameChanges, string[] suffixes);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CheckConnection", ReplyAction="http://tempuri.org/IControllerWebService/CheckConnectionResponse")]
        System.Threading.Tasks.Task CheckConnectionAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/ActivateControllers", ReplyAction="http://tempuri.org/IControllerWebService/ActivateControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> ActivateControllersAsync(System.Guid[] controllers, bool initialize, bool getPastEvents);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DeactivateControllers", ReplyAction="http://tempuri.org/IControllerWebService/DeactivateControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeactivateControllersAsync(System.Guid[] controllers, bool clearControllers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CheckActiveControllersConnection", ReplyAction="http://tempuri.org/IControllerWebService/CheckActiveControllersConnectionResponse")]
        System.Threading.Tasks.Task CheckActiveControllersConnectionAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/FullInitializeControllers", ReplyAction="http://tempuri.org/IControllerWebService/FullInitializeControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> FullInitializeControllersAsync(Controller[] controllers, bool clearCardholderTable, bool fromReconnection);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/InitializeControllersByUid", ReplyAction="http://tempuri.org/IControllerWebService/InitializeControllersByUidResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InitializeControllersByUidAsync(System.Guid[] controllersUids, bool clearCardholderTable);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetThinController", ReplyAction="http://tempuri.org/IControllerWebService/GetThinControllerResponse")]
        System.Threading.Tasks.Task<ThinController> GetThinControllerAsync(System.Guid controllerUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/SendSimulatedTransaction", ReplyAction="http://tempuri.org/IControllerWebService/SendSimulatedTransactionResponse")]
        System.Threading.Tasks.Task SendSimulatedTransactionAsync(System.Guid controllerUID, int txNumber);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetFirmware", ReplyAction="http://tempuri.org/IControllerWebService/GetFirmwareResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetFirmwareAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CheckAllConnectionInDatabase", ReplyAction="http://tempuri.org/IControllerWebService/CheckAllConnectionInDatabaseResponse")]
        System.Threading.Tasks.Task<bool> CheckAllConnectionInDatabaseAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetNextAvailableAddress", ReplyAction="http://tempuri.org/IControllerWebService/GetNextAvailableAddressResponse")]
        System.Threading.Tasks.Task<short> GetNextAvailableAddressAsync(System.Guid networkUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetControllersForNetwork", ReplyAction="http://tempuri.org/IControllerWebService/GetControllersForNetworkResponse")]
        System.Threading.Tasks.Task<ThinController[]> GetControllersForNetworkAsync(System.Guid networkUid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/ActivateComponents", ReplyAction="http://tempuri.org/IControllerWebService/ActivateComponentsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> ActivateComponentsAsync(SerializableTypeId[] components, bool initialize, bool getPastEvents);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshControllers", ReplyAction="http://tempuri.org/IControllerWebService/RefreshControllersResponse")]
        System.Threading.Tasks.Task RefreshControllersAsync(bool alsoConnected);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetNotConnectedControllerNames", ReplyAction="http://tempuri.org/IControllerWebService/GetNotConnectedControllerNamesResponse")]
        System.Threading.Tasks.Task<string[]> GetNotConnectedControllerNamesAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetNotConnectedControllerNumber", ReplyAction="http://tempuri.org/IControllerWebService/GetNotConnectedControllerNumberResponse")]
        System.Threading.Tasks.Task<int> GetNotConnectedControllerNumberAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetNotActivatedControllers", ReplyAction="http://tempuri.org/IControllerWebService/GetNotActivatedControllersResponse")]
        System.Threading.Tasks.Task<System.Tuple<string, ControllerStatus>[]> GetNotActivatedControllersAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshAllIndications", ReplyAction="http://tempuri.org/IControllerWebService/RefreshAllIndicationsResponse")]
        System.Threading.Tasks.Task RefreshAllIndicationsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CheckControllersBeforeActivation", ReplyAction="http://tempuri.org/IControllerWebService/CheckControllersBeforeActivationResponse")]
        System.Threading.Tasks.Task<System.Guid[]> CheckControllersBeforeActivationAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetControllersIds", ReplyAction="http://tempuri.org/IControllerWebService/GetControllersIdsResponse")]
        System.Threading.Tasks.Task<System.Guid[]> GetControllersIdsAsync(SerializableTypeId[] components);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/PingMe", ReplyAction="http://tempuri.org/IControllerWebService/PingMeResponse")]
        System.Threading.Tasks.Task<bool> PingMeAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DownloadInputsForController", ReplyAction="http://tempuri.org/IControllerWebService/DownloadInputsForControllerResponse")]
        System.Threading.Tasks.Task DownloadInputsForControllerAsync(System.Guid uid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DownloadOutputsForController", ReplyAction="http://tempuri.org/IControllerWebService/DownloadOutputsForControllerResponse")]
        System.Threading.Tasks.Task DownloadOutputsForControllerAsync(System.Guid uid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DownloadReadersForController", ReplyAction="http://tempuri.org/IControllerWebService/DownloadReadersForControllerResponse")]
        System.Threading.Tasks.Task DownloadReadersForControllerAsync(System.Guid uid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DownloadLocalReflexesForController", ReplyAction="http://tempuri.org/IControllerWebService/DownloadLocalReflexesForControllerResponse")]
        System.Threading.Tasks.Task DownloadLocalReflexesForControllerAsync(System.Guid uid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/UpdateActivationStatus", ReplyAction="http://tempuri.org/IControllerWebService/UpdateActivationStatusResponse")]
        System.Threading.Tasks.Task UpdateActivationStatusAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CheckServers", ReplyAction="http://tempuri.org/IControllerWebService/CheckServersResponse")]
        System.Threading.Tasks.Task CheckServersAsync(bool forceCheck);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CanAddNewElement", ReplyAction="http://tempuri.org/IControllerWebService/CanAddNewElementResponse")]
        System.Threading.Tasks.Task<ServiceResponse> CanAddNewElementAsync(System.Guid parentUID, ServiceResponse response);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetControllersWithPendings", ReplyAction="http://tempuri.org/IControllerWebService/GetControllersWithPendingsResponse")]
        System.Threading.Tasks.Task<Controller[]> GetControllersWithPendingsAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/CanMakeInitialize", ReplyAction="http://tempuri.org/IControllerWebService/CanMakeInitializeResponse")]
        System.Threading.Tasks.Task<CanMakeInitializeResponse> CanMakeInitializeAsync(CanMakeInitializeRequest request);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/UnlockControllers", ReplyAction="http://tempuri.org/IControllerWebService/UnlockControllersResponse")]
        System.Threading.Tasks.Task UnlockControllersAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshControllerConnectivity", ReplyAction="http://tempuri.org/IControllerWebService/RefreshControllerConnectivityResponse")]
        System.Threading.Tasks.Task RefreshControllerConnectivityAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/ActivateNeverActivated", ReplyAction="http://tempuri.org/IControllerWebService/ActivateNeverActivatedResponse")]
        System.Threading.Tasks.Task ActivateNeverActivatedAsync();
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshIoInfoForControllers", ReplyAction="http://tempuri.org/IControllerWebService/RefreshIoInfoForControllersResponse")]
        System.Threading.Tasks.Task RefreshIoInfoForControllersAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetAlarmZoneNumberInsideController", ReplyAction="http://tempuri.org/IControllerWebService/GetAlarmZoneNumberInsideControllerResponse")]
        System.Threading.Tasks.Task<short> GetAlarmZoneNumberInsideControllerAsync(System.Guid controllerUID, System.Guid alarmZoneUID);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DownloadScriptToControllers", ReplyAction="http://tempuri.org/IControllerWebService/DownloadScriptToControllersResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DownloadScriptToControllersAsync(System.Guid[] controllerUIDs, string script);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/GetControllersAndNetwork", ReplyAction="http://tempuri.org/IControllerWebService/GetControllersAndNetworkResponse")]
        System.Threading.Tasks.Task<ThinController[]> GetControllersAndNetworkAsync(System.Guid networkUid);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshControllerInfoForChildren", ReplyAction="http://tempuri.org/IControllerWebService/RefreshControllerInfoForChildrenResponse")]
        System.Threading.Tasks.Task RefreshControllerInfoForChildrenAsync(System.Guid[] controllerUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/RefreshControllerInfoFromChildren", ReplyAction="http://tempuri.org/IControllerWebService/RefreshControllerInfoFromChildrenResponse")]
        System.Threading.Tasks.Task RefreshControllerInfoFromChildrenAsync(System.Guid[] inputUIDs, System.Guid[] outputUIDs, System.Guid[] readerUIDs, System.Guid[] gxGroupUIDs);
        
        [OperationContractAttribute(Action="http://tempuri.org/IControllerWebService/DetectAndDeactivateWrongTypeControllers", ReplyAction="http://tempuri.org/IControllerWebService/DetectAndDeactivateWrongTypeControllersResponse")]
        System.Threading.Tasks.Task DetectAndDeactivateWrongTypeControllersAsync(Controller[] controllers, string workstationName);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities")]
    [System.FlagsAttribute()]
    public enum ObjectState : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Added = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modified = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 8,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBError = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependenceError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiErrors = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IllegalParameterError = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyQuery = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConnectionToServer = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionDetected = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateStatusType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum UpdateStatusType : byte
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForDelete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForUpdate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForInsert = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForInitialize = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForChangeBaudeRate = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activating = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeActivating = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Building = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearingController = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadingCardholders = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadDailyAndWeeklyPrograms = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadReaders = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadControllerDefinitions = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadDateTime = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetController = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializeExceptCardholders = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAttributed = 127,
    }
}
