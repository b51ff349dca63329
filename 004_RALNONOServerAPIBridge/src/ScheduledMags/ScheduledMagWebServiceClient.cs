namespace RALNONO.Server.API.Bridge.ScheduledMags {
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class ScheduledMagWebServiceClient : System.ServiceModel.ClientBase<IScheduledMagWebService>, IScheduledMagWebService {
        
        public ScheduledMagWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ScheduledMagWebServiceClient.GetBindingForEndpoint(endpointConfiguration), ScheduledMagWebServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledMagWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ScheduledMagWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledMagWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ScheduledMagWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ScheduledMagWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> DeleteScheduledMagsAsync(ScheduledMAG[] scheduledMags) {
            return base.Channel.DeleteScheduledMagsAsync(scheduledMags);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> InsertScheduledMagsAsync(ScheduledMAG[] scheduledMags) {
            return base.Channel.InsertScheduledMagsAsync(scheduledMags);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> SaveScheduledMagsAsync(ScheduledMAG[] additionalMags, bool forceDownload) {
            return base.Channel.SaveScheduledMagsAsync(additionalMags, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateScheduledMagsAsync(ScheduledMAG[] scheduledMags, bool forceDownload) {
            return base.Channel.UpdateScheduledMagsAsync(scheduledMags, forceDownload);
        }
        
        public System.Threading.Tasks.Task<ServiceResponse> UpdateScheduledMagsFromApiAsync(ScheduledMAG[] additionalMags, bool forceDownload) {
            return base.Channel.UpdateScheduledMagsFromApiAsync(additionalMags, forceDownload);
        }

        public System.Threading.Tasks.Task<ServiceResponse> InsertScheduledMagsFromApiAsync(ScheduledMAG[] additionalMags, bool forceDownload)
        {
            return base.Channel.InsertScheduledMagsFromApiAsync( additionalMags,  forceDownload);
        }

        public System.Threading.Tasks.Task<ServiceResponse> DeleteScheduledMagsFromApiAsync(ScheduledMAG[] scheduledMags)
        {
            return base.Channel.DeleteScheduledMagsFromApiAsync(scheduledMags);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IScheduledMagWebService)) {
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
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IScheduledMagWebService)) {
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IScheduledMagWebService)) {
                return new System.ServiceModel.EndpointAddress("http://appserver.example:7654/RALNONOServer/IScheduledMagWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IScheduledMagWebService)) {
                return new System.ServiceModel.EndpointAddress("net.tcp://appserver.example:8765/RALNONOServer/IScheduledMagWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            WSHttpBinding_IScheduledMagWebService,

            NetTcpBinding_IScheduledMagWebService
        }

        
    }
}
