namespace RALNONO.Server.API.Bridge.Software {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public interface ISoftwareWebServiceChannel : RALNONO.Server.API.Bridge.Software.ISoftwareWebService, System.ServiceModel.IClientChannel
    {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class SoftwareWebServiceClient : System.ServiceModel.ClientBase<RALNONO.Server.API.Bridge.Software.ISoftwareWebService>, RALNONO.Server.API.Bridge.Software.ISoftwareWebService
    {
        
        public SoftwareWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SoftwareWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public System.Threading.Tasks.Task<string[]> GetWorkstationsAsync()
        {
            return base.Channel.GetWorkstationsAsync();
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Software.ServiceResponse> ExecuteGuiOperationAsync(RALNONO.Server.API.Bridge.Software.GuiOperationType operationsType, string[] workstations, RALNONO.Server.API.Bridge.Software.GuiOperationData operationData)
        {
            return base.Channel.ExecuteGuiOperationAsync(operationsType, workstations, operationData);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, byte>> GetAllAvailableSoundsCodesAsync()
        {
            return base.Channel.GetAllAvailableSoundsCodesAsync();
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Software.ServiceResponse> AddGeneralEventAsync(string logData, int eventType)
        {
            return base.Channel.AddGeneralEventAsync(logData, eventType);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, object>> GetOptionsValuesAsync(string[] keys)
        {
            return base.Channel.GetOptionsValuesAsync(keys);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ISoftwareWebService))
            {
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
        
        public enum EndpointConfiguration
        {
            NetTcpBinding_ISoftwareWebService,
        }
    }
}
