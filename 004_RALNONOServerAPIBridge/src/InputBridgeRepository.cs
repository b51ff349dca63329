/*
 * Forwards input bypass requests to the input web service and folds the outcome into a
 * ResponseObject. The first instance builds a static client from the NetTcpBinding endpoint
 * configuration and the baseServerUrl setting; every instance then opens its own channel from that
 * client's factory and hands it to RepositoryBase, which disposes it.
 */
using RALNONO.Server.API.Bridge.Inputs;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge
{
    public class InputBridgeRepository : RepositoryBase, IInputRepository
    {
        private static ILogger<InputBridgeRepository> _logger;
        private static InputWebServiceClient _inputWebServiceClient;
        private readonly IInputWebService _inputWebService;
        private readonly IConfiguration _configuration;

        public InputBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context)
            : base(context)
        {
            _configuration = configuration;

            // The client is static, so only the first construction reads the URL and creates the
            // logger; later instances reuse both.
            if (_inputWebServiceClient == null)
            {
                // The service name is appended with no separator, so baseServerUrl must already
                // end in a slash.
                var serverUrl = _configuration["baseServerUrl"] + "IInputWebService";
                _inputWebServiceClient = new InputWebServiceClient(InputWebServiceClient.EndpointConfiguration.NetTcpBinding_IInputWebService, serverUrl);
                _logger = loggerFactory.CreateLogger<InputBridgeRepository>();
            }


            _inputWebService = _inputWebServiceClient.ChannelFactory.CreateChannel();
            // for disposing
            Proxy = _inputWebService as ICommunicationObject;
        }

        public async Task<ResponseObject> BypassInputAsync(Guid inputUID, bool bypass, Guid userUID)
        {
            var response = new ResponseObject { Success = true };
            var requestRes = new ServiceResponse();

            // Audit headers are attached before the call so they travel with it.
            ApiAuditHelper.AddUsernameToChannel(_inputWebService as IClientChannel, HttpContext);

            try
            {
                requestRes = await _inputWebService.BypassInputAsync(inputUID, bypass);
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownError, ex.Message));
                response.Success = false;
                response.OtherInfo = ex.ToJson();
            }
            // A call that returned but reported an error also fails: only the first server
            // message's text is kept, so two messages give one UnknownError entry with the first
            // text, and the whole service response goes to OtherInfo.
            if (requestRes != null && requestRes.ErrorOccurred)
            {
                if (requestRes.ErrorMessages != null && requestRes.ErrorMessages.Any())
                {
                    response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownError, requestRes.ErrorMessages.First().Message));
                }
                else
                {
                    response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownError, ""));
                }
                response.OtherInfo = requestRes;
                response.Success = false;
            }

            return response;
        }
    }
}
