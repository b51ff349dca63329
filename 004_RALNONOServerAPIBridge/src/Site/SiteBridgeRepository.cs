/*
 * Adapts the site web service client to the repository interface, turning remote polling start and
 * stop calls into ResponseObject results. The first instance builds a static NetTcp client and
 * logger that every later instance shares. Each instance opens its own channel from that client's
 * factory and exposes it as Proxy. Each call attaches the current HTTP user to that channel before
 * awaiting the remote operation.
 */
using RALNONO.Server.API.Bridge.Site;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.Site
{
    public class SiteBridgeRepository : RepositoryBase, ISiteRepository
    {
        private static ILogger<SiteBridgeRepository> _logger;
        private static SiteWebServiceClient _siteWebServiceClient;
        private ISiteWebService _siteWebService;
        private IConfiguration _configuration;

        public SiteBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            // Only the first construction builds the client, so a later change to baseServerUrl
            // has no effect on the shared client.
            if (_siteWebServiceClient == null)
            {
                var url = _configuration["baseServerUrl"] + "ISiteWebService";
                _siteWebServiceClient = new SiteWebServiceClient(SiteWebServiceClient.EndpointConfiguration.NetTcpBinding_ISiteWebService, url);
                _logger = loggerFactory.CreateLogger<SiteBridgeRepository>();
            }
            // Each repository instance gets its own channel, which keeps per-request headers on
            // separate channels.
            _siteWebService = _siteWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _siteWebService as ICommunicationObject;
           
        }

        public async Task<ResponseObject> StartAllPolling(Guid siteUID)
        {
            // The username must be on the channel before the call so the remote operation is sent
            // with it.
            ApiAuditHelper.AddUsernameToChannel(_siteWebService as IClientChannel, HttpContext);
            var response = new ResponseObject();
            // Only an unreachable endpoint becomes a failed response; any other exception reaches
            // the caller.
            try
            {
                await _siteWebService.StartAllPollingAsync(siteUID);
                response.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CannotReach, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }


        public async Task<ResponseObject> StopAllPolling(Guid siteUID)
        {
            var response = new ResponseObject();
            // Same flow as StartAllPolling, with the response created before the username is
            // attached.
            ApiAuditHelper.AddUsernameToChannel(_siteWebService as IClientChannel, HttpContext);
            try
            {
                await _siteWebService.StopAllPollingAsync(siteUID);
                response.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CannotReach, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
    }
}
