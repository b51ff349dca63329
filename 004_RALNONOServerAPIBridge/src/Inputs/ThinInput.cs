namespace RALNONO.Server.API.Bridge.Inputs
{
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public class ThinNetwork : ItemId
    {

        private ThinController[] ControllersField;

        private bool HasGalaxyControllerField;

        private bool IsGalaxyField;

        private bool IsSharedField;

        private System.Guid OwnerSiteUIDField;

        private UpdateStatusType UpdateStatusField;

        private string WrongDataInfoField;

        private System.Guid _siteUidField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ThinController[] Controllers
        {
            get
            {
                return this.ControllersField;
            }
            set
            {
                this.ControllersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasGalaxyController
        {
            get
            {
                return this.HasGalaxyControllerField;
            }
            set
            {
                this.HasGalaxyControllerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsGalaxy
        {
            get
            {
                return this.IsGalaxyField;
            }
            set
            {
                this.IsGalaxyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared
        {
            get
            {
                return this.IsSharedField;
            }
            set
            {
                this.IsSharedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStatusType UpdateStatus
        {
            get
            {
                return this.UpdateStatusField;
            }
            set
            {
                this.UpdateStatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo
        {
            get
            {
                return this.WrongDataInfoField;
            }
            set
            {
                this.WrongDataInfoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _siteUid
        {
            get
            {
                return this._siteUidField;
            }
            set
            {
                this._siteUidField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinController", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public class ThinController : ItemId
    {
        
        private bool FullInitRequiredField;
        
        private System.Guid[] InputUIDsField;
        
        private Input[] InputsField;
        
        private int InputsNumField;
        
        private bool IsConnectedField;
        
        private bool IsSharedField;
        
        private int LocalReflexNumField;
        
        private int OutputNumField;
        
        private System.Guid[] OutputUIDsField;
        
        private Output[] OutputsField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte PurposeField;
        
        private System.Guid[] ReaderUIDsField;
        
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
        public System.Guid[] InputUIDs {
            get {
                return this.InputUIDsField;
            }
            set {
                this.InputUIDsField = value;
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
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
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
        public System.Guid[] OutputUIDs {
            get {
                return this.OutputUIDsField;
            }
            set {
                this.OutputUIDsField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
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
        public System.Guid[] ReaderUIDs {
            get {
                return this.ReaderUIDsField;
            }
            set {
                this.ReaderUIDsField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinInputDetails", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public class ThinInputDetails : ItemId
    {
        
        private string ControllerNameField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private int MaxNumbersField;
        
        private string NetworkNameField;
        
        private string SiteNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControllerName {
            get {
                return this.ControllerNameField;
            }
            set {
                this.ControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ControllerTypeNumber {
            get {
                return this.ControllerTypeNumberField;
            }
            set {
                this.ControllerTypeNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxNumbers {
            get {
                return this.MaxNumbersField;
            }
            set {
                this.MaxNumbersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkName {
            get {
                return this.NetworkNameField;
            }
            set {
                this.NetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                this.SiteNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AffectedEntityNumber
        {
            get
            {
                return this.AffectedEntityNumberField;
            }
            set
            {
                this.AffectedEntityNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CaptionFormatString
        {
            get
            {
                return this.CaptionFormatStringField;
            }
            set
            {
                this.CaptionFormatStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CaptionParameters
        {
            get
            {
                return this.CaptionParametersField;
            }
            set
            {
                this.CaptionParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorData[] ErrorMessages
        {
            get
            {
                return this.ErrorMessagesField;
            }
            set
            {
                this.ErrorMessagesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ErrorOccurred
        {
            get
            {
                return this.ErrorOccurredField;
            }
            set
            {
                this.ErrorOccurredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceResponseErrorType ErrorType
        {
            get
            {
                return this.ErrorTypeField;
            }
            set
            {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] FailedUidList
        {
            get
            {
                return this.FailedUidListField;
            }
            set
            {
                this.FailedUidListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendWorkstationName
        {
            get
            {
                return this.SendWorkstationNameField;
            }
            set
            {
                this.SendWorkstationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderUserName
        {
            get
            {
                return this.SenderUserNameField;
            }
            set
            {
                this.SenderUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUserUID
        {
            get
            {
                return this.SenderUserUIDField;
            }
            set
            {
                this.SenderUserUIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ErrorData
    {
        
        private string[] EnumerationListField;
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EnumerationList
        {
            get
            {
                return this.EnumerationListField;
            }
            set
            {
                this.EnumerationListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorParams
        {
            get
            {
                return this.ErrorParamsField;
            }
            set
            {
                this.ErrorParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorType ErrorType
        {
            get
            {
                return this.ErrorTypeField;
            }
            set
            {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParametersAreTranslatable
        {
            get
            {
                return this.ParametersAreTranslatableField;
            }
            set
            {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderType
        {
            get
            {
                return this.SenderTypeField;
            }
            set
            {
                this.SenderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUid
        {
            get
            {
                return this.SenderUidField;
            }
            set
            {
                this.SenderUidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class InputWebServiceClient : System.ServiceModel.ClientBase<IInputWebService>, IInputWebService {
        
        public InputWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(InputWebServiceClient.GetBindingForEndpoint(endpointConfiguration), InputWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public InputWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(InputWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public InputWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(InputWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public InputWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteInputsAsync(Input[] inputs) {
            return base.Channel.DeleteInputsAsync(inputs);
        }
        
        public System.Threading.Tasks.Task<short> GetNextAvailableInputAsync(System.Guid controllerUID) {
            return base.Channel.GetNextAvailableInputAsync(controllerUID);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertInputsAsync(Input[] inputs) {
            return base.Channel.InsertInputsAsync(inputs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateInputsAsync(Input[] inputs, bool forceDownload) {
            return base.Channel.UpdateInputsAsync(inputs, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CanAddNewElementAsync(System.Guid parentUID, ServiceResponse response) {
            return base.Channel.CanAddNewElementAsync(parentUID, response);
        }
        
        public System.Threading.Tasks.Task<Input[]> GetInputsByElementAsync(string elementType, System.Guid elementUID, System.Guid ownerSiteUID) {
            return base.Channel.GetInputsByElementAsync(elementType, elementUID, ownerSiteUID);
        }
        
        public System.Threading.Tasks.Task<ItemId[]> GetInputItemIdsAsync(System.Guid[] InputUIDs) {
            return base.Channel.GetInputItemIdsAsync(InputUIDs);
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> GetInputUIDsFromControllerUIDsAsync(System.Guid[] controllerUIDs) {
            return base.Channel.GetInputUIDsFromControllerUIDsAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<Input[]> GetInputsByUidsAsync(System.Guid[] inputsUids) {
            return base.Channel.GetInputsByUidsAsync(inputsUids);
        }
        
        public System.Threading.Tasks.Task<bool> DoesSiteHasAvailableInputsAsync(System.Guid siteUid, System.Guid[] notAvailableGuids) {
            return base.Channel.DoesSiteHasAvailableInputsAsync(siteUid, notAvailableGuids);
        }
        
        public System.Threading.Tasks.Task<bool> DoesNetworkHasAvailableInputsAsync(System.Guid netwrokUid, System.Guid[] notAvailableGuids) {
            return base.Channel.DoesNetworkHasAvailableInputsAsync(netwrokUid, notAvailableGuids);
        }
        
        public System.Threading.Tasks.Task<bool> DoesControllerHasAvailableInputsAsync(System.Guid controllerUid, System.Guid[] notAvailableGuids) {
            return base.Channel.DoesControllerHasAvailableInputsAsync(controllerUid, notAvailableGuids);
        }
        
        public System.Threading.Tasks.Task<ThinSite[]> GetInputsStructureByTermAsync(string searchTerm) {
            return base.Channel.GetInputsStructureByTermAsync(searchTerm);
        }
        
        public System.Threading.Tasks.Task<ItemId[]> GetControllerInputItemIDsAsync(System.Guid controllerUID, System.Nullable<System.Guid> ownerSiteUID) {
            return base.Channel.GetControllerInputItemIDsAsync(controllerUID, ownerSiteUID);
        }
        
        public System.Threading.Tasks.Task<ThinInputDetails> GetThinInputDetailsAsync(System.Guid inputUID, System.Guid controllerUID) {
            return base.Channel.GetThinInputDetailsAsync(inputUID, controllerUID);
        }
        
        public System.Threading.Tasks.Task<int> GetMaxNumberOfInputsAsync(System.Guid controllerUID) {
            return base.Channel.GetMaxNumberOfInputsAsync(controllerUID);
        }

        public System.Threading.Tasks.Task<int[]> GetControllerInputNumbersAsync(System.Guid controllerUID) {
            return base.Channel.GetControllerInputNumbersAsync(controllerUID);
        }

        public System.Threading.Tasks.Task<ServiceResponse> BypassInputAsync(System.Guid inputUID, bool bypass) {
            return base.Channel.BypassInputAsync(inputUID, bypass);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IInputWebService)) {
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
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IInputWebService)) {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.TransferMode = System.ServiceModel.TransferMode.Buffered;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IInputWebService)) {
                return new System.ServiceModel.EndpointAddress("http://devhost.example:7654/RALNONOServer/IInputWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IInputWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://devhost.example:8765/RALNONOServer/IInputWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_IInputWebService,
            
            NetTcpBinding_IInputWebService,
        }
    }
}
