namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public partial class FingerprintPlaceholder : object {
        
        private BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private BioFingerprintStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint Fingerprint {
            get {
                return this.FingerprintField;
            }
            set {
                this.FingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                this.IsDirtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioFingerprintStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public partial class ServiceResponse : object {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public partial class ErrorData : object {
        
        private string[] EnumerationListField;
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EnumerationList {
            get {
                return this.EnumerationListField;
            }
            set {
                this.EnumerationListField = value;
            }
        }
        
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public partial class ScheduledAdditionalReaderWebServiceClient : System.ServiceModel.ClientBase<IScheduledAdditionalReaderWebService>, IScheduledAdditionalReaderWebService {
        
        public ScheduledAdditionalReaderWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ScheduledAdditionalReaderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), ScheduledAdditionalReaderWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledAdditionalReaderWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ScheduledAdditionalReaderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledAdditionalReaderWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ScheduledAdditionalReaderWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledAdditionalReaderWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertScheduledReadersAsync(ScheduledAdditionalReader[] additionalReaders) {
            return base.Channel.InsertScheduledReadersAsync(additionalReaders);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateScheduledReadersAsync(ScheduledAdditionalReader[] additionalReaders, bool forceDownload) {
            return base.Channel.UpdateScheduledReadersAsync(additionalReaders, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteScheduledReadersAsync(ScheduledAdditionalReader[] additionalReaders) {
            return base.Channel.DeleteScheduledReadersAsync(additionalReaders);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SaveScheduledReadersAsync(ScheduledAdditionalReader[] additionalReaders, bool forceDownload) {
            return base.Channel.SaveScheduledReadersAsync(additionalReaders, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateScheduledAdditionalReadersFromApiAsync(ScheduledAdditionalReader[] additionalReaders, bool forceDownload) {
            return base.Channel.UpdateScheduledAdditionalReadersFromApiAsync(additionalReaders, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertScheduledAdditionalReadersFromApiAsync(ScheduledAdditionalReader[] additionalReaders, bool forceDownload) {
            return base.Channel.InsertScheduledAdditionalReadersFromApiAsync(additionalReaders, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteScheduledAdditionalReadersFromApiAsync(ScheduledAdditionalReader[] additionalReaders) {
            return base.Channel.DeleteScheduledAdditionalReadersFromApiAsync(additionalReaders);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IScheduledAdditionalReaderWebService)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647L;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            else if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IScheduledAdditionalReaderWebService)) {
                System.ServiceModel.NetTcpBinding result = new System.ServiceModel.NetTcpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647L;
                result.TransferMode = System.ServiceModel.TransferMode.Streamed;
                result.Security.Mode = System.ServiceModel.SecurityMode.None;
                return result;
            }
            else {
                throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
            }
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IScheduledAdditionalReaderWebService)) {
                return new System.ServiceModel.EndpointAddress("http://server-host.example:7654/RALNONOServer/IScheduledAdditionalReaderWebService");
            }
            else if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IScheduledAdditionalReaderWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://server-host.example:8765/RALNONOServer/IScheduledAdditionalReaderWebService");
            }
            else {
                throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
            }
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_IScheduledAdditionalReaderWebService,
            
            NetTcpBinding_IScheduledAdditionalReaderWebService,
        }
    }
}
