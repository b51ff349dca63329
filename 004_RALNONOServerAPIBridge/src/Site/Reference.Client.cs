namespace RALNONO.Server.API.Bridge.Site {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Compon" +
        "ents")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinController))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinSite))]
    public partial class ItemId : NotifierObject {
        
        private string _nameField;
        
        private System.Guid _uidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Compon" +
        "ents")]
    public partial class ThinNetwork : ItemId {
        
        private ThinController[] ControllersField;
        
        private bool HasGalaxyControllerField;
        
        private bool IsGalaxyField;
        
        private UpdateStatusType UpdateStatusField;
        
        private string WrongDataInfoField;
        
        private System.Guid _siteUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ThinController[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasGalaxyController {
            get {
                return this.HasGalaxyControllerField;
            }
            set {
                this.HasGalaxyControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy {
            get {
                return this.IsGalaxyField;
            }
            set {
                this.IsGalaxyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStatusType UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _siteUid {
            get {
                return this._siteUidField;
            }
            set {
                this._siteUidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinController", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Compo" +
        "nents")]
    public partial class ThinController : ItemId {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FullInitRequired {
            get {
                return this.FullInitRequiredField;
            }
            set {
                this.FullInitRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InputsNum {
            get {
                return this.InputsNumField;
            }
            set {
                this.InputsNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConnected {
            get {
                return this.IsConnectedField;
            }
            set {
                this.IsConnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocalReflexNum {
            get {
                return this.LocalReflexNumField;
            }
            set {
                this.LocalReflexNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutputNum {
            get {
                return this.OutputNumField;
            }
            set {
                this.OutputNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Purpose {
            get {
                return this.PurposeField;
            }
            set {
                this.PurposeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReadersNum {
            get {
                return this.ReadersNumField;
            }
            set {
                this.ReadersNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerTaskStatus TaskStatus {
            get {
                return this.TaskStatusField;
            }
            set {
                this.TaskStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStatusType UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinSite", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Compone" +
        "nts")]
    public partial class ThinSite : ItemId {
        
        private bool IsPollingField;
        
        private ThinNetwork[] NetworksField;
        
        private UpdateStatusType UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ThinNetwork[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStatusType UpdateStatus {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collect" +
        "ive.Services")]
    public partial class ServiceResponse {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AffectedEntityNumber {
            get {
                return this.AffectedEntityNumberField;
            }
            set {
                this.AffectedEntityNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionFormatString {
            get {
                return this.CaptionFormatStringField;
            }
            set {
                this.CaptionFormatStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CaptionParameters {
            get {
                return this.CaptionParametersField;
            }
            set {
                this.CaptionParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorData[] ErrorMessages {
            get {
                return this.ErrorMessagesField;
            }
            set {
                this.ErrorMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorOccurred {
            get {
                return this.ErrorOccurredField;
            }
            set {
                this.ErrorOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceResponseErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] FailedUidList {
            get {
                return this.FailedUidListField;
            }
            set {
                this.FailedUidListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendWorkstationName {
            get {
                return this.SendWorkstationNameField;
            }
            set {
                this.SendWorkstationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderUserName {
            get {
                return this.SenderUserNameField;
            }
            set {
                this.SenderUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collectiv" +
        "e.Services")]
    public partial class ErrorData {
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorParams {
            get {
                return this.ErrorParamsField;
            }
            set {
                this.ErrorParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParametersAreTranslatable {
            get {
                return this.ParametersAreTranslatableField;
            }
            set {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderType {
            get {
                return this.SenderTypeField;
            }
            set {
                this.SenderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUid {
            get {
                return this.SenderUidField;
            }
            set {
                this.SenderUidField = value;
            }
        }
    }
    
    public partial interface ISiteWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/DeleteSites", ReplyAction="http://tempuri.org/ISi" +
            "teWebService/DeleteSitesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteSitesAsync(Site[] sites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/DeleteSitesByUid", ReplyAction="http://tempuri.org" +
            "/ISiteWebService/DeleteSitesByUidResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteSitesByUidAsync(System.Guid[] sitesUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetSiteNetworks", ReplyAction="http://tempuri.org" +
            "/ISiteWebService/GetSiteNetworksResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinNetwork[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemId[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinController[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinSite[]))]
        System.Threading.Tasks.Task<ThinNetwork[]> GetSiteNetworksAsync(System.Guid siteUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetStructure", ReplyAction="http://tempuri.org/ISi" +
            "teWebService/GetStructureResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinNetwork[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemId[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinController[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinSite[]))]
        System.Threading.Tasks.Task<ThinSite[]> GetStructureAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetThinSite", ReplyAction="http://tempuri.org/ISi" +
            "teWebService/GetThinSiteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinNetwork[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemId[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinController[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinSite[]))]
        System.Threading.Tasks.Task<ThinSite> GetThinSiteAsync(System.Guid siteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/InitializeSiteControllers", ReplyAction="http://te" +
            "mpuri.org/ISiteWebService/InitializeSiteControllersResponse")]
        System.Threading.Tasks.Task InitializeSiteControllersAsync(System.Guid[] siteUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/InsertSites", ReplyAction="http://tempuri.org/ISi" +
            "teWebService/InsertSitesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InsertSitesAsync(Site[] sites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/IsSitePolling", ReplyAction="http://tempuri.org/IS" +
            "iteWebService/IsSitePollingResponse")]
        System.Threading.Tasks.Task<bool> IsSitePollingAsync(System.Guid siteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/SearchWholeStructure", ReplyAction="http://tempuri" +
            ".org/ISiteWebService/SearchWholeStructureResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinNetwork[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemId[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinController[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ThinSite[]))]
        System.Threading.Tasks.Task<ThinSite[]> SearchWholeStructureAsync(string term, bool IncludeReaders, bool exludeLift);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/StartAllPolling", ReplyAction="http://tempuri.org" +
            "/ISiteWebService/StartAllPollingResponse")]
        System.Threading.Tasks.Task StartAllPollingAsync(System.Guid siteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/StopAllPolling", ReplyAction="http://tempuri.org/" +
            "ISiteWebService/StopAllPollingResponse")]
        System.Threading.Tasks.Task StopAllPollingAsync(System.Guid siteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/UpdateSiteBaudrates", ReplyAction="http://tempuri" +
            ".org/ISiteWebService/UpdateSiteBaudratesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateSiteBaudratesAsync(Site[] sites, bool propagateOptions, System.Nullable<System.Guid> sessionKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/UpdateSites", ReplyAction="http://tempuri.org/IS" +
            "iteWebService/UpdateSitesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateSitesAsync(Site[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/CheckConnection", ReplyAction="http://tempuri.org" +
            "/ISiteWebService/CheckConnectionResponse")]
        System.Threading.Tasks.Task CheckConnectionAsync(System.Guid[] siteIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/AnyControllerInSite", ReplyAction="http://tempuri." +
            "org/ISiteWebService/AnyControllerInSiteResponse")]
        System.Threading.Tasks.Task<bool> AnyControllerInSiteAsync(System.Guid siteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetControllerUIDsFromSites", ReplyAction="http://te" +
            "mpuri.org/ISiteWebService/GetControllerUIDsFromSitesResponse")]
        System.Threading.Tasks.Task<System.Guid[]> GetControllerUIDsFromSitesAsync(System.Guid[] siteUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetSitePollingIndicationState", ReplyAction="http://" +
            "tempuri.org/ISiteWebService/GetSitePollingIndicationStateResponse")]
        System.Threading.Tasks.Task<bool> GetSitePollingIndicationStateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/GetActiveControllersUIDsFromSites", ReplyAction="h" +
            "ttp://tempuri.org/ISiteWebService/GetActiveControllersUIDsFromSitesResponse")]
        System.Threading.Tasks.Task<System.Guid[]> GetActiveControllersUIDsFromSitesAsync(System.Guid[] siteUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/UnlockSites", ReplyAction="http://tempuri.org/ISi" +
            "teWebService/UnlockSitesResponse")]
        System.Threading.Tasks.Task UnlockSitesAsync(System.Guid[] siteUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISiteWebService/IsServerRegistrationOK", ReplyAction="http://temp" +
            "uri.org/ISiteWebService/IsServerRegistrationOKResponse")]
        System.Threading.Tasks.Task<bool> IsServerRegistrationOKAsync(ServerDefinition self);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public interface ISiteWebServiceChannel : ISiteWebService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public partial class SiteWebServiceClient : System.ServiceModel.ClientBase<ISiteWebService>, ISiteWebService {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);

        
        public SiteWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(SiteWebServiceClient.GetBindingForEndpoint(endpointConfiguration), SiteWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public SiteWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SiteWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public SiteWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(SiteWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public SiteWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// DeleteSites operation
        /// </summary>
        public System.Threading.Tasks.Task<ServiceResponse> DeleteSitesAsync(Site[] sites) {
            return base.Channel.DeleteSitesAsync(sites);
        }
        
        /// <summary>
        /// DeleteSitesByUid operation
        /// </summary>
        public System.Threading.Tasks.Task<ServiceResponse> DeleteSitesByUidAsync(System.Guid[] sitesUids) {
            return base.Channel.DeleteSitesByUidAsync(sitesUids);
        }
        
        /// <summary>
        /// GetSiteNetworks operation
        /// </summary>
        public System.Threading.Tasks.Task<ThinNetwork[]> GetSiteNetworksAsync(System.Guid siteUid) {
            return base.Channel.GetSiteNetworksAsync(siteUid);
        }
        
        /// <summary>
        /// GetStructure operation
        /// </summary>
        public System.Threading.Tasks.Task<ThinSite[]> GetStructureAsync() {
            return base.Channel.GetStructureAsync();
        }
        
        /// <summary>
        /// GetThinSite operation
        /// </summary>
        public System.Threading.Tasks.Task<ThinSite> GetThinSiteAsync(System.Guid siteUID) {
            return base.Channel.GetThinSiteAsync(siteUID);
        }
        
        /// <summary>
        /// InitializeSiteControllers operation
        /// </summary>
        public System.Threading.Tasks.Task InitializeSiteControllersAsync(System.Guid[] siteUIDs) {
            return base.Channel.InitializeSiteControllersAsync(siteUIDs);
        }
        
        /// <summary>
        /// InsertSites operation
        /// </summary>
        public System.Threading.Tasks.Task<ServiceResponse> InsertSitesAsync(Site[] sites) {
            return base.Channel.InsertSitesAsync(sites);
        }
        
        /// <summary>
        /// IsSitePolling operation
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsSitePollingAsync(System.Guid siteUID) {
            return base.Channel.IsSitePollingAsync(siteUID);
        }
        
        /// <summary>
        /// SearchWholeStructure operation
        /// </summary>
        public System.Threading.Tasks.Task<ThinSite[]> SearchWholeStructureAsync(string term, bool IncludeReaders, bool exludeLift) {
            return base.Channel.SearchWholeStructureAsync(term, IncludeReaders, exludeLift);
        }
        
        /// <summary>
        /// StartAllPolling operation
        /// </summary>
        public System.Threading.Tasks.Task StartAllPollingAsync(System.Guid siteUID) {
            return base.Channel.StartAllPollingAsync(siteUID);
        }
        
        /// <summary>
        /// StopAllPolling operation
        /// </summary>
        public System.Threading.Tasks.Task StopAllPollingAsync(System.Guid siteUID) {
            return base.Channel.StopAllPollingAsync(siteUID);
        }
        
        /// <summary>
        /// UpdateSiteBaudrates operation
        /// </summary>
        public System.Threading.Tasks.Task<ServiceResponse> UpdateSiteBaudratesAsync(Site[] sites, bool propagateOptions, System.Nullable<System.Guid> sessionKey) {
            return base.Channel.UpdateSiteBaudratesAsync(sites, propagateOptions, sessionKey);
        }
        
        /// <summary>
        /// UpdateSites operation
        /// </summary>
        public System.Threading.Tasks.Task<ServiceResponse> UpdateSitesAsync(Site[] entities) {
            return base.Channel.UpdateSitesAsync(entities);
        }
        
        /// <summary>
        /// CheckConnection operation
        /// </summary>
        public System.Threading.Tasks.Task CheckConnectionAsync(System.Guid[] siteIds) {
            return base.Channel.CheckConnectionAsync(siteIds);
        }
        
        /// <summary>
        /// AnyControllerInSite operation
        /// </summary>
        public System.Threading.Tasks.Task<bool> AnyControllerInSiteAsync(System.Guid siteUID) {
            return base.Channel.AnyControllerInSiteAsync(siteUID);
        }
        
        /// <summary>
        /// GetControllerUIDsFromSites operation
        /// </summary>
        public System.Threading.Tasks.Task<System.Guid[]> GetControllerUIDsFromSitesAsync(System.Guid[] siteUIDs) {
            return base.Channel.GetControllerUIDsFromSitesAsync(siteUIDs);
        }
        
        /// <summary>
        /// GetSitePollingIndicationState operation
        /// </summary>
        public System.Threading.Tasks.Task<bool> GetSitePollingIndicationStateAsync() {
            return base.Channel.GetSitePollingIndicationStateAsync();
        }
        
        /// <summary>
        /// GetActiveControllersUIDsFromSites operation
        /// </summary>
        public System.Threading.Tasks.Task<System.Guid[]> GetActiveControllersUIDsFromSitesAsync(System.Guid[] siteUIDs) {
            return base.Channel.GetActiveControllersUIDsFromSitesAsync(siteUIDs);
        }
        
        /// <summary>
        /// UnlockSites operation
        /// </summary>
        public System.Threading.Tasks.Task UnlockSitesAsync(System.Guid[] siteUIDs) {
            return base.Channel.UnlockSitesAsync(siteUIDs);
        }
        
        /// <summary>
        /// IsServerRegistrationOK operation
        /// </summary>
        public System.Threading.Tasks.Task<bool> IsServerRegistrationOKAsync(ServerDefinition self) {
            return base.Channel.IsServerRegistrationOKAsync(self);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ISiteWebService)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ISiteWebService)) {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.TransferMode = System.ServiceModel.TransferMode.Streamed;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ISiteWebService)) {
                return new System.ServiceModel.EndpointAddress("http://site-host.example:7654/RALNONOServer/ISiteWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ISiteWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://site-host.example:8765/RALNONOServer/ISiteWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_ISiteWebService,
            
            NetTcpBinding_ISiteWebService,
        }
    }
}
