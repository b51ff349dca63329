/*
 * Forwards controller initialization to a remote controller web service over a net.tcp channel and
 * reports the outcome as a ResponseObject. The first constructed instance builds a static client,
 * and each instance opens its own channel from it, exposed through Proxy. InitializeController
 * attaches the current HttpContext's user name to that channel before calling the service, and
 * turns service errors and exceptions into error messages instead of rethrowing.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Bridge.Controllers
{
    public class ControllerBridgeRepository : RepositoryBase, IControllerRepository
    {
        private IControllerWebService _controllerWebService;
        /// <summary>
        /// Static, so the endpoint is fixed by whichever instance is constructed first; later
        /// configuration changes are not picked up.
        /// </summary>
        private static ControllerWebServiceClient _controllerWebServiceClient;
        private static ILogger<ControllerBridgeRepository> _logger;
        private IConfiguration _configuration;

        public ControllerBridgeRepository(
            IConfiguration configuration, 
            ILoggerFactory loggerFactory, 
            IHttpContextAccessor context) 
            : base(context)
        {
            _configuration = configuration;
            if (_controllerWebServiceClient == null)
            {
                // Plain concatenation, so baseServerUrl must already end with its path separator.
                var endpointUrl = _configuration["baseServerUrl"] + "IControllerWebService";
                _controllerWebServiceClient =
                    new ControllerWebServiceClient(
                        ControllerWebServiceClient.EndpointConfiguration.NetTcpBinding_IControllerWebService, endpointUrl);
                // Set only together with the client, so every instance shares this logger.
                _logger = loggerFactory.CreateLogger<ControllerBridgeRepository>();
            }

            _controllerWebService = _controllerWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _controllerWebService as ICommunicationObject;
        }

        public async Task<ResponseObject> InitializeController(Guid controllerUID)
        {
            var response = new ResponseObject();
            var requestRes = new ServiceResponse();
            ApiAuditHelper.AddUsernameToChannel(_controllerWebService as IClientChannel, HttpContext);
            try
            {
                // Success means the call returned and the returned ServiceResponse reports no
                // error.
                requestRes = await _controllerWebService.InitializeControllersByUidAsync(new[] { controllerUID }, false);
                // A reply with ErrorOccurred false but one error message still counts as failure;
                // null ErrorMessages with ErrorOccurred false counts as success.
                response.Success = !(requestRes.ErrorOccurred || (requestRes.ErrorMessages != null && requestRes.ErrorMessages.Any()));
                if (!response.Success)
                {
                    // Only the first service message is kept; if the list is null or empty the
                    // text is null.
                    response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.Generic, requestRes.ErrorMessages?.FirstOrDefault()?.Message));
                    response.OtherInfo = requestRes;
                }
            }
            catch (EndpointNotFoundException e)
            {
                // An unreachable endpoint gets its own code with empty text, unlike other
                // exceptions, which carry their message.
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnableConnectServer, ""));
                response.OtherInfo = e.ToJson();
            }
            catch (Exception e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, $"{e.Message}"));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
    }
}
