namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanClearControllers", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CanClearControllersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] controllerUIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ServiceResponse response;
        
        public CanClearControllersRequest() {
        }
        
        public CanClearControllersRequest(System.Guid[] controllerUIDs, ServiceResponse response) {
            this.controllerUIDs = controllerUIDs;
            this.response = response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CanClearControllersResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CanClearControllersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] CanClearControllersResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ServiceResponse response;
        
        public CanClearControllersResponse() {
        }
        
        public CanClearControllersResponse(System.Guid[] CanClearControllersResult, ServiceResponse response) {
            this.CanClearControllersResult = CanClearControllersResult;
            this.response = response;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWorkingInputs", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetWorkingInputsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] inputUIDs;
        
        public GetWorkingInputsRequest() {
        }
        
        public GetWorkingInputsRequest(System.Guid[] inputUIDs) {
            this.inputUIDs = inputUIDs;
        }
    }
}
