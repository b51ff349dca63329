namespace RALNONO.Server.API.Bridge.Controllers {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Site
    {
        private int BaudrateField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string FirstWorkDayInWeekField;

        private bool HasSpecialDaysField;
        
        private bool IsPollingField;
        
        private string NameField;
        
        private Network[] NetworksField;
        
        private bool NetworksIsLoadedField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;

        [DataMember()]
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }
        
        [DataMember()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [DataMember()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMember()]
        public string FirstWorkDayInWeek {
            get {
                return this.FirstWorkDayInWeekField;
            }
            set {
                this.FirstWorkDayInWeekField = value;
            }
        }
        
        [DataMember()]
        public bool HasSpecialDays {
            get {
                return this.HasSpecialDaysField;
            }
            set {
                this.HasSpecialDaysField = value;
            }
        }
        
        [DataMember()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }
        
        [DataMember()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMember()]
        public Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [DataMember()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }
        
        [DataMember()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [DataMember()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class TCPNetwork : Network
    {
        private string IPAdressField;

        private int PortField;

        [DataMember()]
        public string IPAdress {
            get {
                return this.IPAdressField;
            }
            set {
                this.IPAdressField = value;
            }
        }
        
        [DataMember()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="ComNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ComNetwork : Network
    {
        private byte SerialNumberField;

        [DataMember()]
        public byte SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Controllers.ItemId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Controllers.ThinController))]
    public class NotifierObject
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="ItemId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Controllers.ThinController))]
    public class ItemId : NotifierObject
    {
        private string _nameField;
        
        private System.Guid _uidField;
        
        [DataMember()]
        public string _name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
            }
        }
        
        [DataMember()]
        public System.Guid _uid {
            get {
                return this._uidField;
            }
            set {
                this._uidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="ThinController", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public class ThinController : ItemId
    {
        private bool FullInitRequiredField;
        
        private Input[] InputsField;
        
        private int InputsNumField;
        
        private bool IsConnectedField;
        
        private int LocalReflexNumField;
        
        private int OutputNumField;
        
        private Output[] OutputsField;
        
        private byte PurposeField;
        
        private Reader[] ReadersField;
        
        private int ReadersNumField;
        
        private byte StatusField;
        
        private ControllerTaskStatus TaskStatusField;
        
        private short TypeField;
        
        private UpdateStatusType UpdateStatusField;
        
        private string WrongDataInfoField;
        
        private System.Guid _networkUidField;

        [DataMember()]
        public bool FullInitRequired {
            get {
                return this.FullInitRequiredField;
            }
            set {
                this.FullInitRequiredField = value;
            }
        }
        
        [DataMember()]
        public Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        [DataMember()]
        public int InputsNum {
            get {
                return this.InputsNumField;
            }
            set {
                this.InputsNumField = value;
            }
        }
        
        [DataMember()]
        public bool IsConnected {
            get {
                return this.IsConnectedField;
            }
            set {
                this.IsConnectedField = value;
            }
        }
        
        [DataMember()]
        public int LocalReflexNum {
            get {
                return this.LocalReflexNumField;
            }
            set {
                this.LocalReflexNumField = value;
            }
        }
        
        [DataMember()]
        public int OutputNum {
            get {
                return this.OutputNumField;
            }
            set {
                this.OutputNumField = value;
            }
        }
        
        [DataMember()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        [DataMember()]
        public byte Purpose {
            get {
                return this.PurposeField;
            }
            set {
                this.PurposeField = value;
            }
        }
        
        [DataMember()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [DataMember()]
        public int ReadersNum {
            get {
                return this.ReadersNumField;
            }
            set {
                this.ReadersNumField = value;
            }
        }
        
        [DataMember()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [DataMember()]
        public ControllerTaskStatus TaskStatus {
            get {
                return this.TaskStatusField;
            }
            set {
                this.TaskStatusField = value;
            }
        }
        
        [DataMember()]
        public short Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [DataMember()]
        public UpdateStatusType UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [DataMember()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
        
        [DataMember()]
        public System.Guid _networkUid {
            get {
                return this._networkUidField;
            }
            set {
                this._networkUidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="SerializableTypeId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs")]
    public class SerializableTypeId
    {
        private string _typeField;
        
        private System.Guid _uidField;
        
        [DataMember()]
        public string _type {
            get {
                return this._typeField;
            }
            set {
                this._typeField = value;
            }
        }
        
        [DataMember()]
        public System.Guid _uid {
            get {
                return this._uidField;
            }
            set {
                this._uidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ServiceResponse
    {
        private int AffectedEntityNumberField;
        
        private string CaptionFormatStringField;
        
        private string[] CaptionParametersField;
        
        private ErrorData[] ErrorMessagesField;
        
        private bool ErrorOccurredField;
        
        private ServiceResponseErrorType ErrorTypeField;
        
        private System.Guid[] FailedUidListField;
        
        private string SendWorkstationNameField;
        
        private string SenderUserNameField;
        
        private System.Guid SenderUserUIDField;
        
        [DataMember()]
        public int AffectedEntityNumber {
            get {
                return this.AffectedEntityNumberField;
            }
            set {
                this.AffectedEntityNumberField = value;
            }
        }
        
        [DataMember()]
        public string CaptionFormatString {
            get {
                return this.CaptionFormatStringField;
            }
            set {
                this.CaptionFormatStringField = value;
            }
        }
        
        [DataMember()]
        public string[] CaptionParameters {
            get {
                return this.CaptionParametersField;
            }
            set {
                this.CaptionParametersField = value;
            }
        }
        
        [DataMember()]
        public ErrorData[] ErrorMessages {
            get {
                return this.ErrorMessagesField;
            }
            set {
                this.ErrorMessagesField = value;
            }
        }
        
        [DataMember()]
        public bool ErrorOccurred {
            get {
                return this.ErrorOccurredField;
            }
            set {
                this.ErrorOccurredField = value;
            }
        }
        
        [DataMember()]
        public ServiceResponseErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Guid[] FailedUidList {
            get {
                return this.FailedUidListField;
            }
            set {
                this.FailedUidListField = value;
            }
        }
        
        [DataMember()]
        public string SendWorkstationName {
            get {
                return this.SendWorkstationNameField;
            }
            set {
                this.SendWorkstationNameField = value;
            }
        }
        
        [DataMember()]
        public string SenderUserName {
            get {
                return this.SenderUserNameField;
            }
            set {
                this.SenderUserNameField = value;
            }
        }
        
        [DataMember()]
        public System.Guid SenderUserUID {
            get {
                return this.SenderUserUIDField;
            }
            set {
                this.SenderUserUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [DataContract(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ErrorData
    {
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;

        [DataMember()]
        public string[] ErrorParams {
            get {
                return this.ErrorParamsField;
            }
            set {
                this.ErrorParamsField = value;
            }
        }
        
        [DataMember()]
        public ErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [DataMember()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [DataMember()]
        public bool ParametersAreTranslatable {
            get {
                return this.ParametersAreTranslatableField;
            }
            set {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [DataMember()]
        public string SenderType {
            get {
                return this.SenderTypeField;
            }
            set {
                this.SenderTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Guid SenderUid {
            get {
                return this.SenderUidField;
            }
            set {
                this.SenderUidField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanMakeInitialize", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CanMakeInitializeRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] controllersUIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ServiceResponse response;
        
        public CanMakeInitializeRequest()
        {
        }
        
        public CanMakeInitializeRequest(System.Guid[] controllersUIDs, ServiceResponse response)
        {
            this.controllersUIDs = controllersUIDs;
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanMakeInitializeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CanMakeInitializeResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] CanMakeInitializeResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ServiceResponse response;
        
        public CanMakeInitializeResponse()
        {
        }
        
        public CanMakeInitializeResponse(System.Guid[] CanMakeInitializeResult, ServiceResponse response)
        {
            this.CanMakeInitializeResult = CanMakeInitializeResult;
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public class ControllerWebServiceClient : System.ServiceModel.ClientBase<IControllerWebService>, IControllerWebService
    {
        
        public ControllerWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ControllerWebServiceClient.GetBindingForEndpoint(endpointConfiguration), ControllerWebServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ControllerWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ControllerWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ControllerWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ControllerWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ControllerWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertControllersAsync(Controller[] controllers)
        {
            return this.Channel.InsertControllersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteControllersAsync(Controller[] controllers)
        {
            return this.Channel.DeleteControllersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteControllersByUidAsync(System.Guid[] controllersUids)
        {
            return this.Channel.DeleteControllersByUidAsync(controllersUids);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateControllersAsync(Controller[] controllers, bool propagateNameChanges, string[] suffixes)
        {
            return this.Channel.UpdateControllersAsync(controllers, propagateNameChanges, suffixes);
        }
        
        public System.Threading.Tasks.Task CheckConnectionAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.CheckConnectionAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ActivateControllersAsync(System.Guid[] controllers, bool initialize, bool getPastEvents)
        {
            return this.Channel.ActivateControllersAsync(controllers, initialize, getPastEvents);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeactivateControllersAsync(System.Guid[] controllers, bool clearControllers)
        {
            return this.Channel.DeactivateControllersAsync(controllers, clearControllers);
        }
        
        public System.Threading.Tasks.Task CheckActiveControllersConnectionAsync()
        {
            return this.Channel.CheckActiveControllersConnectionAsync();
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> FullInitializeControllersAsync(Controller[] controllers, bool clearCardholderTable, bool fromReconnection)
        {
            return this.Channel.FullInitializeControllersAsync(controllers, clearCardholderTable, fromReconnection);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InitializeControllersByUidAsync(System.Guid[] controllersUids, bool clearCardholderTable)
        {
            return this.Channel.InitializeControllersByUidAsync(controllersUids, clearCardholderTable);
        }
        
        public System.Threading.Tasks.Task<ThinController> GetThinControllerAsync(System.Guid controllerUID)
        {
            return this.Channel.GetThinControllerAsync(controllerUID);
        }
        
        public System.Threading.Tasks.Task SendSimulatedTransactionAsync(System.Guid controllerUID, int txNumber)
        {
            return this.Channel.SendSimulatedTransactionAsync(controllerUID, txNumber);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetFirmwareAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.GetFirmwareAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<bool> CheckAllConnectionInDatabaseAsync()
        {
            return this.Channel.CheckAllConnectionInDatabaseAsync();
        }
        
        public System.Threading.Tasks.Task<short> GetNextAvailableAddressAsync(System.Guid networkUID)
        {
            return this.Channel.GetNextAvailableAddressAsync(networkUID);
        }
        
        public System.Threading.Tasks.Task<ThinController[]> GetControllersForNetworkAsync(System.Guid networkUid)
        {
            return this.Channel.GetControllersForNetworkAsync(networkUid);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ActivateComponentsAsync(SerializableTypeId[] components, bool initialize, bool getPastEvents)
        {
            return this.Channel.ActivateComponentsAsync(components, initialize, getPastEvents);
        }
        
        public System.Threading.Tasks.Task RefreshControllersAsync(bool alsoConnected)
        {
            return this.Channel.RefreshControllersAsync(alsoConnected);
        }
        
        public System.Threading.Tasks.Task<string[]> GetNotConnectedControllerNamesAsync()
        {
            return this.Channel.GetNotConnectedControllerNamesAsync();
        }
        
        public System.Threading.Tasks.Task<int> GetNotConnectedControllerNumberAsync()
        {
            return this.Channel.GetNotConnectedControllerNumberAsync();
        }
        
        public System.Threading.Tasks.Task<System.Tuple<string, ControllerStatus>[]> GetNotActivatedControllersAsync()
        {
            return this.Channel.GetNotActivatedControllersAsync();
        }
        
        public System.Threading.Tasks.Task RefreshAllIndicationsAsync()
        {
            return this.Channel.RefreshAllIndicationsAsync();
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> CheckControllersBeforeActivationAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.CheckControllersBeforeActivationAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> GetControllersIdsAsync(SerializableTypeId[] components)
        {
            return this.Channel.GetControllersIdsAsync(components);
        }
        
        public System.Threading.Tasks.Task<bool> PingMeAsync()
        {
            return this.Channel.PingMeAsync();
        }
        
        public System.Threading.Tasks.Task DownloadInputsForControllerAsync(System.Guid uid)
        {
            return this.Channel.DownloadInputsForControllerAsync(uid);
        }
        
        public System.Threading.Tasks.Task DownloadOutputsForControllerAsync(System.Guid uid)
        {
            return this.Channel.DownloadOutputsForControllerAsync(uid);
        }
        
        public System.Threading.Tasks.Task DownloadReadersForControllerAsync(System.Guid uid)
        {
            return this.Channel.DownloadReadersForControllerAsync(uid);
        }
        
        public System.Threading.Tasks.Task DownloadLocalReflexesForControllerAsync(System.Guid uid)
        {
            return this.Channel.DownloadLocalReflexesForControllerAsync(uid);
        }
        
        public System.Threading.Tasks.Task UpdateActivationStatusAsync()
        {
            return this.Channel.UpdateActivationStatusAsync();
        }
        
        public System.Threading.Tasks.Task CheckServersAsync(bool forceCheck)
        {
            return this.Channel.CheckServersAsync(forceCheck);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CanAddNewElementAsync(System.Guid parentUID, ServiceResponse response)
        {
            return this.Channel.CanAddNewElementAsync(parentUID, response);
        }
        
        public System.Threading.Tasks.Task<Controller[]> GetControllersWithPendingsAsync()
        {
            return this.Channel.GetControllersWithPendingsAsync();
        }
        
        public System.Threading.Tasks.Task<CanMakeInitializeResponse> CanMakeInitializeAsync(CanMakeInitializeRequest request)
        {
            return this.Channel.CanMakeInitializeAsync(request);
        }
        
        public System.Threading.Tasks.Task UnlockControllersAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.UnlockControllersAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task RefreshControllerConnectivityAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.RefreshControllerConnectivityAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task ActivateNeverActivatedAsync()
        {
            return this.Channel.ActivateNeverActivatedAsync();
        }
        
        public System.Threading.Tasks.Task RefreshIoInfoForControllersAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.RefreshIoInfoForControllersAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<short> GetAlarmZoneNumberInsideControllerAsync(System.Guid controllerUID, System.Guid alarmZoneUID)
        {
            return this.Channel.GetAlarmZoneNumberInsideControllerAsync(controllerUID, alarmZoneUID);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DownloadScriptToControllersAsync(System.Guid[] controllerUIDs, string script)
        {
            return this.Channel.DownloadScriptToControllersAsync(controllerUIDs, script);
        }
        
        public System.Threading.Tasks.Task<ThinController[]> GetControllersAndNetworkAsync(System.Guid networkUid)
        {
            return this.Channel.GetControllersAndNetworkAsync(networkUid);
        }
        
        public System.Threading.Tasks.Task RefreshControllerInfoForChildrenAsync(System.Guid[] controllerUIDs)
        {
            return this.Channel.RefreshControllerInfoForChildrenAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task RefreshControllerInfoFromChildrenAsync(System.Guid[] inputUIDs, System.Guid[] outputUIDs, System.Guid[] readerUIDs, System.Guid[] gxGroupUIDs)
        {
            return this.Channel.RefreshControllerInfoFromChildrenAsync(inputUIDs, outputUIDs, readerUIDs, gxGroupUIDs);
        }
        
        public System.Threading.Tasks.Task DetectAndDeactivateWrongTypeControllersAsync(Controller[] controllers, string workstationName)
        {
            return this.Channel.DetectAndDeactivateWrongTypeControllersAsync(controllers, workstationName);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            System.ServiceModel.ICommunicationObject communicationObject = this;
            return System.Threading.Tasks.Task.Factory.FromAsync(communicationObject.BeginOpen(null, null), new System.Action<System.IAsyncResult>(communicationObject.EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            System.ServiceModel.ICommunicationObject communicationObject = this;
            return System.Threading.Tasks.Task.Factory.FromAsync(communicationObject.BeginClose(null, null), new System.Action<System.IAsyncResult>(communicationObject.EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IControllerWebService))
            {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = int.MaxValue;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IControllerWebService))
            {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.TransferMode = System.ServiceModel.TransferMode.Streamed;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IControllerWebService))
            {
                return new System.ServiceModel.EndpointAddress("http://controller-host.example:7654/RALNONOServer/IControllerWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IControllerWebService))
            {
                return new System.ServiceModel.EndpointAddress("net.tcp://controller-host.example:8765/RALNONOServer/IControllerWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration
        {
            
            WSHttpBinding_IControllerWebService,
            
            NetTcpBinding_IControllerWebService,
        }
    }
}
