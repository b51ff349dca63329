namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Site {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstWorkDayInWeek {
            get {
                return this.FirstWorkDayInWeekField;
            }
            set {
                this.FirstWorkDayInWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSpecialDays {
            get {
                return this.HasSpecialDaysField;
            }
            set {
                this.HasSpecialDaysField = value;
            }
        }
        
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class TCPNetwork : Network {
        
        private string IPAdressField;
        
        private int PortField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAdress {
            get {
                return this.IPAdressField;
            }
            set {
                this.IPAdressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ComNetwork : Network {
        
        private byte SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LiteControllerInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.DiagnosticScreen.FromTotal))]
    public class NotifierObject {
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteControllerInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes")]
    public class LiteControllerInfo : RALNONO.Server.API.Bridge.DiagnosticScreen.NotifierObject {
        
        private string DetectedNameField;
        
        private ControllerType DetectedTypeField;
        
        private string FirmwareField;
        
        private System.DateTime FirmwareDateField;
        
        private string HardwareVersionField;
        
        private bool HasExtension84Field;
        
        private System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatusField;
        
        private int MaxLocalReflexesField;
        
        private System.Nullable<long> MaximumNumberOfCardsField;
        
        private System.Nullable<long> MemorySizeInKField;
        
        private long PhysicalAvailableCardsField;
        
        private System.Guid SessionUIDField;
        
        private System.DateTime StatusReceiveTimeField;
        
        private ControllerTableAnalysis TableAnalysisField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectedName {
            get {
                return this.DetectedNameField;
            }
            set {
                this.DetectedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType DetectedType {
            get {
                return this.DetectedTypeField;
            }
            set {
                this.DetectedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firmware {
            get {
                return this.FirmwareField;
            }
            set {
                this.FirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirmwareDate {
            get {
                return this.FirmwareDateField;
            }
            set {
                this.FirmwareDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareVersion {
            get {
                return this.HardwareVersionField;
            }
            set {
                this.HardwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasExtension84 {
            get {
                return this.HasExtension84Field;
            }
            set {
                this.HasExtension84Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatus {
            get {
                return this.InputDigitalStatusField;
            }
            set {
                this.InputDigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLocalReflexes {
            get {
                return this.MaxLocalReflexesField;
            }
            set {
                this.MaxLocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MaximumNumberOfCards {
            get {
                return this.MaximumNumberOfCardsField;
            }
            set {
                this.MaximumNumberOfCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MemorySizeInK {
            get {
                return this.MemorySizeInKField;
            }
            set {
                this.MemorySizeInKField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PhysicalAvailableCards {
            get {
                return this.PhysicalAvailableCardsField;
            }
            set {
                this.PhysicalAvailableCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SessionUID {
            get {
                return this.SessionUIDField;
            }
            set {
                this.SessionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StatusReceiveTime {
            get {
                return this.StatusReceiveTimeField;
            }
            set {
                this.StatusReceiveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerTableAnalysis TableAnalysis {
            get {
                return this.TableAnalysisField;
            }
            set {
                this.TableAnalysisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    public class DiagnosticScreenWebServiceClient : System.ServiceModel.ClientBase<IDiagnosticScreenWebService>, IDiagnosticScreenWebService {

        /// <summary>
        /// <para>
        ///   Initializes a new instance of the <see cref="DiagnosticScreenWebServiceClient"/> class.
        /// </para>
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        public DiagnosticScreenWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(DiagnosticScreenWebServiceClient.GetBindingForEndpoint(endpointConfiguration), DiagnosticScreenWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// <para>
        ///   Initializes a new instance of the <see cref="DiagnosticScreenWebServiceClient"/> class.
        /// </para>
        /// </summary>
        /// <param name="endpointConfiguration">
        ///   The endpoint configuration.
        /// </param>
        /// <param name="remoteAddress">
        ///   The remote address.
        /// </param>
        public DiagnosticScreenWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(DiagnosticScreenWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        /// <summary>
        /// <para>
        ///   Initializes a new instance of the <see cref="DiagnosticScreenWebServiceClient"/> class.
        /// </para>
        /// </summary>
        /// <param name="endpointConfiguration">
        ///   The endpoint configuration.
        /// </param>
        /// <param name="remoteAddress">
        ///   The remote address.
        /// </param>
        public DiagnosticScreenWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(DiagnosticScreenWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// <para>
        ///   Initializes a new instance of the <see cref="DiagnosticScreenWebServiceClient"/> class.
        /// </para>
        /// </summary>
        /// <param name="binding">
        ///   The binding.
        /// </param>
        /// <param name="remoteAddress">
        ///   The remote address.
        /// </param>
        public DiagnosticScreenWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.DiagnosticScreen.FullControllerInfo> GetFullControllerInfoAsync(System.Guid sessionUID, System.Guid controllerUID, RALNONO.Server.API.Bridge.DiagnosticScreen.FullControllerInfo oldFullInfo) {
            return base.Channel.GetFullControllerInfoAsync(sessionUID, controllerUID, oldFullInfo);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus>> GetInputStatusAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs) {
            return base.Channel.GetInputStatusAsync(inputs);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetFirmwaresAsync(System.Guid[] controllers) {
            return base.Channel.GetFirmwaresAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, long>> GetPhysicalOccupancyOfCardsInControllersAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Controller[] controllers) {
            return base.Channel.GetPhysicalOccupancyOfCardsInControllersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task GetInputTotalDataAsyncAsync(System.Guid sessionUID, RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs, bool includeParents) {
            return base.Channel.GetInputTotalDataAsyncAsync(sessionUID, inputs, includeParents);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedReaderInfo>> GetTotalReaderDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] readers) {
            return base.Channel.GetTotalReaderDataAsync(readers);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedInputInfo>> GetInputTotalDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs, bool includeParents) {
            return base.Channel.GetInputTotalDataAsync(inputs, includeParents);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedOutputInfo>> GetTotalRelayDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] relays) {
            return base.Channel.GetTotalRelayDataAsync(relays);
        }
        
        public System.Threading.Tasks.Task GetRelayTotalDataAsyncAsync(System.Guid sessionUID, RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] outputs) {
            return base.Channel.GetRelayTotalDataAsyncAsync(sessionUID, outputs);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedInputInfo>> GetExtendedInputsAsync(System.Guid[] inputsUids) {
            return base.Channel.GetExtendedInputsAsync(inputsUids);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedReaderInfo>> GetExtendedReadersAsync(System.Guid[] readerUids) {
            return base.Channel.GetExtendedReadersAsync(readerUids);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedOutputInfo>> GetExtendedOutputsAsync(System.Guid[] outputUids) {
            return base.Channel.GetExtendedOutputsAsync(outputUids);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalOutputStatus>> GetRelayStatusAsync(System.Guid[] outputUIDs) {
            return base.Channel.GetRelayStatusAsync(outputUIDs);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus>> GetAllInputStatusesAsync() {
            return base.Channel.GetAllInputStatusesAsync();
        }
        
        /// <summary>
        /// Opens the current client.
        /// </summary>
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        /// <summary>
        /// Closes the current client.
        /// </summary>
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IDiagnosticScreenWebService)) {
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
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IDiagnosticScreenWebService)) {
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IDiagnosticScreenWebService)) {
                return new System.ServiceModel.EndpointAddress("http://devhost.example:7654/RALNONOServer/IDiagnosticScreenWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IDiagnosticScreenWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://devhost.example:8765/RALNONOServer/IDiagnosticScreenWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_IDiagnosticScreenWebService,
            
            NetTcpBinding_IDiagnosticScreenWebService,
        }
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Collections.Generic;
    using RALNONO.Server.API.Interface.Entities;
    using System.Linq;
    using System.ServiceModel;
    using RALNONO.Server.API.Interface.Dto;
    using RALNONO.Server.API.Bridge.Controllers;
    using RALNONO.Server.API.Interface.Entities.Enums;
    using System;
    using RALNONO.Server.API.Interface.Services;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;
    
    
    public class DiagnosticScreenBridgeRepository : RepositoryBase , IDiagnosticScreenRepository {        
        
        private static ILogger<DiagnosticScreenBridgeRepository> _logger;
        
        private static DiagnosticScreenWebServiceClient _diagnosticScreenWebServiceClient;
        
        private IConfiguration _configuration;
        
        private IDiagnosticScreenWebService _diagnosticScreenWebService;
        
        public DiagnosticScreenBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) 
                : base(context) {
            this._configuration = configuration;
            if ((_diagnosticScreenWebServiceClient == null)) {
                string baseUrl = _configuration["baseServerUrl"] + "IDiagnosticScreenWebService";
                _diagnosticScreenWebServiceClient = new DiagnosticScreenWebServiceClient(DiagnosticScreenWebServiceClient.EndpointConfiguration.NetTcpBinding_IDiagnosticScreenWebService, 
                        baseUrl);
                        _logger = loggerFactory.CreateLogger<DiagnosticScreenBridgeRepository>();
            }
            this._diagnosticScreenWebService = _diagnosticScreenWebServiceClient.ChannelFactory.CreateChannel();

            base.Proxy = (ICommunicationObject) this._diagnosticScreenWebService;
        }
        
        public async System.Threading.Tasks.Task<ResponseObject> GetRelayStatus(System.Guid[] outputUIDs) {
            ResponseObject response = new ResponseObject();
            ServiceResponse requestRes = new ServiceResponse();
            try {
                ApiAuditHelper.AddUsernameToChannel(_diagnosticScreenWebService as IClientChannel, HttpContext);
                System.Collections.Generic.Dictionary<System.Guid, DigitalOutputStatus> res = await this._diagnosticScreenWebService.GetRelayStatusAsync(outputUIDs);
                response.OtherInfo = res.ToDictionary(item => item.Key, item => Enum.Parse<API_DigitalOutputStatus>(item.Value.ToString()));
                response.Success = true;
            } catch (EndpointNotFoundException e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServiceConnectionError));
                response.OtherInfo = e;
            } catch (Exception e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ErrorCommunicatingWithService, e.Message));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
        
        public async System.Threading.Tasks.Task<ResponseObject> GetAllInputsStatus() {
            ResponseObject response = new ResponseObject();
            ServiceResponse requestRes = new ServiceResponse();
            try {
                ApiAuditHelper.AddUsernameToChannel(_diagnosticScreenWebService as IClientChannel, HttpContext);
                System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> res = await this._diagnosticScreenWebService.GetAllInputStatusesAsync();
                response.OtherInfo = res.ToDictionary(item => item.Key, item => Enum.Parse<API_DigitalInputStatus>(item.Value.ToString()));
                response.Success = true;
            } catch (EndpointNotFoundException e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServiceConnectionError));
                response.OtherInfo = e.ToJson();
            } catch (Exception e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ErrorCommunicatingWithService, e.Message));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
        
        public async System.Threading.Tasks.Task<ResponseObject> GetInputStatus(System.Collections.Generic.IEnumerable<API_Input> inputsDto) {
            var response = new ResponseObject();
            var requestRes = new ServiceResponse();
            try {
                ApiAuditHelper.AddUsernameToChannel(_diagnosticScreenWebService as IClientChannel, HttpContext);
                Input[] inputs = Mapper.Map<Input[]>(inputsDto);
                System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> res = await this._diagnosticScreenWebService.GetInputStatusAsync(inputs);
                response.OtherInfo = res.ToDictionary(item => item.Key, item => Enum.Parse<API_DigitalInputStatus>(item.Value.ToString()));
                response.Success = true;
            } catch (EndpointNotFoundException e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServiceConnectionError));
                response.OtherInfo = e.ToJson();
            } catch (Exception e) {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ErrorCommunicatingWithService, e.Message));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
    }
}
