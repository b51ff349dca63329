using System;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using ErrorMessage = RALNONO.Server.API.Interface.Entities.ErrorMessage;

namespace RALNONO.Server.API.Bridge.ManualEvent
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class ManualEventWebServiceClient : System.ServiceModel.ClientBase<RALNONO.Server.API.Bridge.ManualEvent.IManualEventWebService>, RALNONO.Server.API.Bridge.ManualEvent.IManualEventWebService
    {
        
        public ManualEventWebServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ManualEventWebServiceClient.GetBindingForEndpoint(endpointConfiguration), ManualEventWebServiceClient.GetEndpointAddress(endpointConfiguration))
                {
            this.Endpoint.Name = endpointConfiguration.ToString();
                }
        
        public ManualEventWebServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ManualEventWebServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
                {
            this.Endpoint.Name = endpointConfiguration.ToString();
                }
        
        public ManualEventWebServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ManualEventWebServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
                {
            this.Endpoint.Name = endpointConfiguration.ToString();
                }
        
        public ManualEventWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
                {
                }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.ManualEvent.ManualEvent[]> GetManualEventsAsync()
        {
            return base.Channel.GetManualEventsAsync();
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.ManualEvent.ManualEvent> GetManualEventAsync(System.Guid uid)
        {
            return base.Channel.GetManualEventAsync(uid);
        }
        
        public System.Threading.Tasks.Task DeleteManualEventsAsync(System.Guid[] uids)
        {
            return base.Channel.DeleteManualEventsAsync(uids);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.ManualEvent.ServiceResponse> InsertManualEventsAsync(RALNONO.Server.API.Bridge.ManualEvent.ManualEvent[] entities)
        {
            return base.Channel.InsertManualEventsAsync(entities);
        }
        
        public System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.ManualEvent.ServiceResponse> UpdateManualEventsAsync(RALNONO.Server.API.Bridge.ManualEvent.ManualEvent[] entities)
        {
            return base.Channel.UpdateManualEventsAsync(entities);
        }
        
        public System.Threading.Tasks.Task FireManualEventAsync(System.Guid UID)
        {
            return base.Channel.FireManualEventAsync(UID);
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IManualEventWebService))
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
            else
                if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IManualEventWebService))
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_IManualEventWebService))
            {
                return new System.ServiceModel.EndpointAddress("http://workstation1.example:7654/RALNONOServer/IManualEventWebService");
            }
            else
                if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_IManualEventWebService))
                {
                    return new System.ServiceModel.EndpointAddress("net.tcp://workstation1.example:8765/RALNONOServer/IManualEventWebService");
                }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration
        {
            
            WSHttpBinding_IManualEventWebService,
            
            NetTcpBinding_IManualEventWebService,
        }
    }

    public class ManualEventBridgeRepository : RepositoryBase, IManualEventRepository
    {
        static ILogger<ManualEventBridgeRepository> _logger;
        private static ManualEventWebServiceClient _manualEventWebServiceClient;
        IManualEventWebService _manualEventWebService;
        private IConfiguration _configuration;
        public ManualEventBridgeRepository(IConfiguration configuration,ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            if (_manualEventWebServiceClient == null)
            {
                string endpointAddress = _configuration["baseServerUrl"] +  "IManualEventWebService";
                _manualEventWebServiceClient = new ManualEventWebServiceClient(ManualEventWebServiceClient.EndpointConfiguration.NetTcpBinding_IManualEventWebService, endpointAddress);
                 _logger = loggerFactory.CreateLogger<ManualEventBridgeRepository>();
            }

            _manualEventWebService = _manualEventWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _manualEventWebService as System.ServiceModel.ICommunicationObject;

        }

        public async Task<ResponseObject> FireManualEvent(Guid UID)
        {
            ApiAuditHelper.AddUsernameToChannel(_manualEventWebService as System.ServiceModel.IClientChannel, HttpContext);
            var res = new ResponseObject();
            try
            {
                await _manualEventWebService.FireManualEventAsync(UID);
                res.Success = true;
            }
            catch (System.ServiceModel.EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CannotConnectToServer, ""));
                res.OtherInfo = e.ToJson();
            }


            return res;
        }
    }
}
