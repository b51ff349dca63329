using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWorkingInputsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetWorkingInputsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Input[] GetWorkingInputsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ServiceResponse response;
        
        public GetWorkingInputsResponse() {
        }
        
        public GetWorkingInputsResponse(Input[] GetWorkingInputsResult, ServiceResponse response) {
            this.GetWorkingInputsResult = GetWorkingInputsResult;
            this.response = response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class DiagnosticWebServiceClient : System.ServiceModel.ClientBase<IDiagnosticWebService>, IDiagnosticWebService {

        public DiagnosticWebServiceClient(DiagnosticWebServiceClient.EndpointConfiguration endpointConfiguration) : 
                base(DiagnosticWebServiceClient.GetBindingForEndpoint(endpointConfiguration), DiagnosticWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DiagnosticWebServiceClient(DiagnosticWebServiceClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(DiagnosticWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DiagnosticWebServiceClient(DiagnosticWebServiceClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(DiagnosticWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public DiagnosticWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Threading.Tasks.Task<ServiceResponse> ActivateControllersAsync(System.Guid[] controllerUIDs, bool initialize, bool getPastEvents) {
            return base.Channel.ActivateControllersAsync(controllerUIDs, initialize, getPastEvents);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeactivateControllersAsync(System.Guid[] controllerUIDs, bool clearControllers) {
            return base.Channel.DeactivateControllersAsync(controllerUIDs, clearControllers);
        }
        
        public System.Threading.Tasks.Task ReturnAllRelaysToNormalAsync(Site[] sites) {
            return base.Channel.ReturnAllRelaysToNormalAsync(sites);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendRelaysActionsAsync(Output[] outputs, RelayControlType relayControlType, int time, bool separateOutputs) {
            return base.Channel.SendRelaysActionsAsync(outputs, relayControlType, time, separateOutputs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ResetControllersAsync(Controller[] controllers) {
            return base.Channel.ResetControllersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendDateTimeAsync(Controller[] controllers, System.DateTime dateTime) {
            return base.Channel.SendDateTimeAsync(controllers, dateTime);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendFreeCommandAsync(Controller[] controllers, string hexaString) {
            return base.Channel.SendFreeCommandAsync(controllers, hexaString);
        }
        
        public System.Threading.Tasks.Task CreateSimulatedTransactionsAsync(Controller[] controllers, int simulationNumber) {
            return base.Channel.CreateSimulatedTransactionsAsync(controllers, simulationNumber);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendDailyAndWeeklyProgramsAsync(Controller[] controllers) {
            return base.Channel.SendDailyAndWeeklyProgramsAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendAllCardholdersAsync(Controller[] controllers) {
            return base.Channel.SendAllCardholdersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendReadersAsync(Controller[] controllers) {
            return base.Channel.SendReadersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendControllerDefinitionsAsync(Controller[] controllers) {
            return base.Channel.SendControllerDefinitionsAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InitializeExceptCardholdersAsync(Controller[] controllers) {
            return base.Channel.InitializeExceptCardholdersAsync(controllers);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendTextMessageAsync(Controller[] controllers, string message) {
            return base.Channel.SendTextMessageAsync(controllers, message);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ClearControllersAsync(System.Guid[] controllerUIDs, ClearMemoryType memoryType) {
            return base.Channel.ClearControllersAsync(controllerUIDs, memoryType);
        }
        
        public System.Threading.Tasks.Task<CanClearControllersResponse> CanClearControllersAsync(CanClearControllersRequest request) {
            return base.Channel.CanClearControllersAsync(request);
        }
        
        public System.Threading.Tasks.Task<bool> AreControllersAccessibleAsync(System.Guid[] controllerUIDs) {
            return base.Channel.AreControllersAccessibleAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> CheckUnlockControllersAsync(System.Guid[] controllerUIDs) {
            return base.Channel.CheckUnlockControllersAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task CheckAllControllerFullnessAsync() {
            return base.Channel.CheckAllControllerFullnessAsync();
        }
        
        public System.Threading.Tasks.Task<GetWorkingInputsResponse> GetWorkingInputsAsync(GetWorkingInputsRequest request) {
            return base.Channel.GetWorkingInputsAsync(request);
        }
        
        public System.Threading.Tasks.Task ActivateInputsAsync(Input[] inputs, bool activate) {
            return base.Channel.ActivateInputsAsync(inputs, activate);
        }
        
        public System.Threading.Tasks.Task<Input[]> GetInputsAsync(System.Guid[] inputUIDs) {
            return base.Channel.GetInputsAsync(inputUIDs);
        }
        
        public System.Threading.Tasks.Task<Output[]> GetControllerDoorOutputsAsync(System.Guid[] controllerUIDs) {
            return base.Channel.GetControllerDoorOutputsAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendRelaysActionsFromUIDsAsync(System.Guid[] uids, RelayControlType relayControlType, int time, bool separateRelaysInMessage) {
            return base.Channel.SendRelaysActionsFromUIDsAsync(uids, relayControlType, time, separateRelaysInMessage);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SimulateInputsAsync(System.Guid[] inputUIDs, int delayInMs) {
            return base.Channel.SimulateInputsAsync(inputUIDs, delayInMs);
        }
        
        public System.Threading.Tasks.Task<bool> CanAnyControllersBeActivatedAsync(System.Guid[] controllerUIDs) {
            return base.Channel.CanAnyControllersBeActivatedAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<bool> CanAnyControllersBeDeactivatedAsync(System.Guid[] controllerUIDs) {
            return base.Channel.CanAnyControllersBeDeactivatedAsync(controllerUIDs);
        }
        
        public System.Threading.Tasks.Task<System.DateTime> GetTheServerDateAndTimeAsync() {
            return base.Channel.GetTheServerDateAndTimeAsync();
        }
        
        public System.Threading.Tasks.Task ResetNmActivityAsync(bool purgePendings) {
            return base.Channel.ResetNmActivityAsync(purgePendings);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SendFreeCommandByUidsAsync(System.Guid[] controllersUids, string hexaString) {
            return base.Channel.SendFreeCommandByUidsAsync(controllersUids, hexaString);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> ActivateAllRelaysAsync(RelayControlType relayActionType, int delay, System.Guid ownerSiteUID) {
            return base.Channel.ActivateAllRelaysAsync(relayActionType, delay, ownerSiteUID);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if(endpointConfiguration == EndpointConfiguration.WSHttpBinding_IDiagnosticWebService)
            {
                var binding = new System.ServiceModel.Channels.CustomBinding();
                var textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
            
                binding.Elements.Add(textBindingElement);
                var httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647L;
                binding.Elements.Add(httpBindingElement);
            
                return binding;
            }
            if(endpointConfiguration == EndpointConfiguration.NetTcpBinding_IDiagnosticWebService)
            {
                var binding = new System.ServiceModel.NetTcpBinding();
                binding.MaxBufferSize = int.MaxValue;
                binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                binding.MaxReceivedMessageSize = 2147483647L;
                binding.TransferMode = System.ServiceModel.TransferMode.Streamed;
                binding.Security.Mode = System.ServiceModel.SecurityMode.None;
                return binding;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if(endpointConfiguration == EndpointConfiguration.WSHttpBinding_IDiagnosticWebService)
            {
                return new System.ServiceModel.EndpointAddress("http://diag-host.example:7654/RALNONOServer/IDiagnosticWebService");
            }
            if(endpointConfiguration == EndpointConfiguration.NetTcpBinding_IDiagnosticWebService)
            {
                return new System.ServiceModel.EndpointAddress("net.tcp://diag-host.example:8765/RALNONOServer/IDiagnosticWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_IDiagnosticWebService,
            
            NetTcpBinding_IDiagnosticWebService,
        }
    }
}
