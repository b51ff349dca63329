using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.License
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class LicenseServiceClient : System.ServiceModel.ClientBase<ILicenseService>, ILicenseService
    {
        public LicenseServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(LicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), LicenseServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public LicenseServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(LicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public LicenseServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(LicenseServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public LicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetAllFeaturesStateAsync()
        {
            return base.Channel.GetAllFeaturesStateAsync();
        }
        
        public System.Threading.Tasks.Task<string> GetFeatureStateAsync(string featureName)
        {
            return base.Channel.GetFeatureStateAsync(featureName);
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseStringCodeAsync()
        {
            return base.Channel.GetLicenseStringCodeAsync();
        }
        
        public System.Threading.Tasks.Task<string> GetMachineCodeAsync(bool lastVersion)
        {
            return base.Channel.GetMachineCodeAsync(lastVersion);
        }
        
        public System.Threading.Tasks.Task SetNewLicenseAsync(string licenseCode)
        {
            return base.Channel.SetNewLicenseAsync(licenseCode);
        }
        
        public System.Threading.Tasks.Task<string> SetSerialAsync(string serial, string userData)
        {
            return base.Channel.SetSerialAsync(serial, userData);
        }
        
        public System.Threading.Tasks.Task<string> UpdateFeatueLimitAsync(string featureName)
        {
            return base.Channel.UpdateFeatueLimitAsync(featureName);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> UpdateFeaturesLimitsAsync()
        {
            return base.Channel.UpdateFeaturesLimitsAsync();
        }
        
        public System.Threading.Tasks.Task RemoveWorkstationsAsync(string address)
        {
            return base.Channel.RemoveWorkstationsAsync(address);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetFeatureLimitAndStateAsync(string feature)
        {
            return base.Channel.GetFeatureLimitAndStateAsync(feature);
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ILicenseService))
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
            else if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ILicenseService))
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
            if ((endpointConfiguration == EndpointConfiguration.WSHttpBinding_ILicenseService))
            {
                return new System.ServiceModel.EndpointAddress("http://workstation2.example:7654/RALNONOServer/ILicenseService");
            }
            else
            if ((endpointConfiguration == EndpointConfiguration.NetTcpBinding_ILicenseService))
            {
                return new System.ServiceModel.EndpointAddress("net.tcp://workstation2.example:8765/RALNONOServer/ILicenseService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        public enum EndpointConfiguration
        {
            WSHttpBinding_ILicenseService,
            NetTcpBinding_ILicenseService,
        }
    }

    public class LicenseBridgeRepository : RepositoryBase, ILicenseRepository
    {

        private IConfiguration _configuration;
        private LicenseServiceClient _licenseClient;
        private ILogger<LicenseBridgeRepository> _logger;
        ILicenseService _licenseService;

        public LicenseBridgeRepository(IConfiguration configuration,ILoggerFactory loggerFactory, IHttpContextAccessor httpContext) : base(httpContext)
        {
            _configuration = configuration;
            if (_licenseClient == null)
            {
                string endpointAddress = _configuration["baseServerUrl"] + "ILicenseService";
                _licenseClient = new LicenseServiceClient(LicenseServiceClient.EndpointConfiguration.NetTcpBinding_ILicenseService, endpointAddress);
                _logger = loggerFactory.CreateLogger<LicenseBridgeRepository>();
            }
            _licenseService = _licenseClient.ChannelFactory.CreateChannel();
           Proxy = _licenseService as System.ServiceModel.ICommunicationObject;
        }
        public async Task<LicenseItem> GetLiceseWebClients()
        {
            try
            {
                var license = await _licenseService.GetFeatureLimitAndStateAsync("WebClients");
                var limitExist = !string.IsNullOrEmpty(license.FirstOrDefault().Key );
                if(limitExist)
                    return new LicenseItem{LicenseName = "WebClients", Capacity = int.Parse(license.FirstOrDefault().Key)};
            }
            catch (Exception e)
            {
                _logger.LogWarning(e,"Error retrive license from server");
              
            }
            return new LicenseItem();

        }
    }

}
