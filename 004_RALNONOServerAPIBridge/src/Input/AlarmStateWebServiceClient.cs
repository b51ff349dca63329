namespace RALNONO.Server.API.Bridge.Input
{
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class AlarmStateWebServiceClient : System.ServiceModel.ClientBase<IAlarmStateWebService>, IAlarmStateWebService
    {
        public AlarmStateWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(AlarmStateWebServiceClient.GetBindingForEndpoint(endpointConfiguration), AlarmStateWebServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmStateWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AlarmStateWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmStateWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AlarmStateWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public AlarmStateWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAlarmAsync(System.Guid alarmUID, System.Guid userUID, System.DateTime dateTime, RALNONO.Server.API.Bridge.Input.Input input)
        {
            return base.Channel.AcknowledgeAlarmAsync(alarmUID, userUID, dateTime, input);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAlarmForInputAsync(System.Guid inputUID, System.Guid userUID, System.DateTime dateTime)
        {
            return base.Channel.AcknowledgeAlarmForInputAsync(inputUID, userUID, dateTime);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> ConfirmAlarmAsync(System.Guid alarmUID, System.Guid userUID, string description, System.DateTime dateTime)
        {
            return base.Channel.ConfirmAlarmAsync(alarmUID, userUID, description, dateTime);
        }
        
        public System.Threading.Tasks.Task ConfirmAllAsync(System.Guid userUID, System.DateTime dateTime)
        {
            return base.Channel.ConfirmAllAsync(userUID, dateTime);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.AlarmState> GetAlarmStateFromInputAsync(System.Guid inputUID)
        {
            return base.Channel.GetAlarmStateFromInputAsync(inputUID);
        }
        
        public System.Threading.Tasks.Task<System.Tuple<System.Guid, RALNONO.Server.API.Bridge.Input.AlarmStateForInput>[]> GetAlarmStatesForInputsAsync(System.Guid[] inputUIDs)
        {
            return base.Channel.GetAlarmStatesForInputsAsync(inputUIDs);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.FullAlarmInfo[]> GetAllFullAlarmInfoAsync()
        {
            return base.Channel.GetAllFullAlarmInfoAsync();
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.AlarmState> GetFullAlarmInfoAsync(System.Guid uid)
        {
            return base.Channel.GetFullAlarmInfoAsync(uid);
        }
        
        public System.Threading.Tasks.Task<bool> IsAlarmInputStillOpenAsync(System.Guid alarmUID)
        {
            return base.Channel.IsAlarmInputStillOpenAsync(alarmUID);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> ConfirmAlarmForInputAsync(System.Guid inputUID, System.Guid userUID, string description, System.DateTime dateTime)
        {
            return base.Channel.ConfirmAlarmForInputAsync(inputUID, userUID, description, dateTime);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAllAsync(System.Guid userUID, System.DateTime dateTime)
        {
            return base.Channel.AcknowledgeAllAsync(userUID, dateTime);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.FullAlarmInfo> GetAlarmInfoAsync(System.Guid alarmUID)
        {
            return base.Channel.GetAlarmInfoAsync(alarmUID);
        }
        
        public System.Threading.Tasks.Task<int> GetAlarmCountAsync()
        {
            return base.Channel.GetAlarmCountAsync();
        }
        
        public System.Threading.Tasks.Task<bool> IsAllAlarmsOwnedByCurrentUserAsync()
        {
            return base.Channel.IsAllAlarmsOwnedByCurrentUserAsync();
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IAlarmStateWebService))
            {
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
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IAlarmStateWebService))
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
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IAlarmStateWebService))
            {
                return new System.ServiceModel.EndpointAddress("http://dev-workstation.example:7654/RALNONOServer/IAlarmStateWebService");
            }
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IAlarmStateWebService))
            {
                return new System.ServiceModel.EndpointAddress("net.tcp://dev-workstation.example:8765/RALNONOServer/IAlarmStateWebService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration
        {
            
            WSHttpBinding_IAlarmStateWebService,
            
            NetTcpBinding_IAlarmStateWebService,
        }
    }
}
