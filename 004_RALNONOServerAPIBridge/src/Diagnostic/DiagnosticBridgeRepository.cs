/*
 * Bridges diagnostic requests from the web API to the remote diagnostic WCF service over a net.tcp
 * channel, and turns each service reply or failure into a ResponseObject. The constructor builds
 * one client shared by all instances, the first time one is created. Each instance then opens its
 * own channel from that client's ChannelFactory and hands the channel to the base class as Proxy.
 * Each operation first stamps the current HTTP user onto the channel, then awaits the service call
 * and maps ServiceResponse.ErrorOccurred or any returned error message to Success = false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Bridge.Diagnostic
{
    /// <summary>
    /// Implements IDiagnosticRepository; HttpContext and Proxy come from RepositoryBase, which
    /// receives the IHttpContextAccessor.
    /// </summary>
    public class DiagnosticBridgeRepository : RepositoryBase, IDiagnosticRepository
    {
        /// <summary>
        /// Static, so the logger is set once by the constructor that creates the shared client, and
        /// all later instances reuse it.
        /// </summary>
        private static ILogger<DiagnosticBridgeRepository> _logger;
        private static DiagnosticWebServiceClient _diagnosticWebServiceClient;
        private readonly IConfiguration _configuration;
        private readonly IDiagnosticWebService _diagnosticWebService;
        public DiagnosticBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory,
            IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            // Only the first construction builds the client; later ones skip this block, so
            // configuration changes after that point do not affect the address.
            if (_diagnosticWebServiceClient == null)
            {
                // Plain concatenation, so the configured baseServerUrl must already end with its
                // own path separator.
                var remoteAddress = _configuration["baseServerUrl"] + "IDiagnosticWebService";
                _diagnosticWebServiceClient =
                    new DiagnosticWebServiceClient(
                        DiagnosticWebServiceClient.EndpointConfiguration.NetTcpBinding_IDiagnosticWebService,
                        remoteAddress);
                _logger = loggerFactory.CreateLogger<DiagnosticBridgeRepository>();
            }

            // A new channel per repository instance, so calls made through different instances do
            // not share one channel.
            _diagnosticWebService = _diagnosticWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _diagnosticWebService as ICommunicationObject;
        }

        

        /// <summary>
        /// relayControlType is the name of a RelayControlType member; time and
        /// separateRelaysInMessage are passed to the service unchanged.
        /// </summary>
        public async Task<ResponseObject> SendRelaysActionsFromUIDs(IEnumerable<Guid> uids, string relayControlType, int time = 0,
            bool separateRelaysInMessage = false)
        {
            var response = new ResponseObject();
            ServiceResponse requestRes = new ServiceResponse();

            // Done before the call so the username travels with this request on the channel.
            ApiAuditHelper.AddUsernameToChannel(_diagnosticWebService as IClientChannel, HttpContext);
            try
            {
                // Enum.Parse throws on a name that is not a member, and uids.ToArray throws on
                // null uids. Both happen inside the try, so they come back as a Generic error that
                // carries the exception message.
                requestRes = await _diagnosticWebService.SendRelaysActionsFromUIDsAsync(uids.ToArray(), Enum.Parse<RelayControlType>(relayControlType), time, separateRelaysInMessage);
                // Success means the call returned and the returned ServiceResponse reports no
                // error.
                response.Success = !(requestRes.ErrorOccurred || (requestRes.ErrorMessages != null && requestRes.ErrorMessages.Any()));
                if (!response.Success)
                {
                    // Only the first service error message is surfaced; the full ServiceResponse
                    // is kept in OtherInfo for callers who need the rest.
                    response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.Generic, requestRes.ErrorMessages?.FirstOrDefault()?.Message));
                    response.OtherInfo = requestRes;
                }
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                // An unreachable endpoint gets its own error code, so callers can tell connection
                // failures apart from service errors.
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CanNotConnectRalnonoServer));
                response.OtherInfo = e.ToJson();
                return response;
            }
            catch (Exception e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.Generic, e.Message));
                response.OtherInfo = e.ToJson();
                return response;
            }

            
            return response;
        }

        public async Task<ResponseObject> SendFreeCommandAsync(API_Controller[] controller, string command)
        {
            var response = new ResponseObject();
            ServiceResponse requestRes = new ServiceResponse();
            // Maps the API controllers to service Controller objects. This runs before the try, so
            // a mapping exception reaches the caller instead of becoming a ResponseObject.
            Controller[] controllerArr = Mapper.Map<Controller[]>(controller);
            ApiAuditHelper.AddUsernameToChannel(_diagnosticWebService as IClientChannel, HttpContext);
            try
            {
                requestRes = await _diagnosticWebService.SendFreeCommandAsync(controllerArr, command);
                // Either flag counts as failure: a reply with ErrorOccurred false but one error
                // message still yields Success = false.
                response.Success = !(requestRes.ErrorOccurred || (requestRes.ErrorMessages != null && requestRes.ErrorMessages.Any()));
                if (!response.Success)
                {
                    response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.Generic, requestRes.ErrorMessages?.FirstOrDefault()?.Message));
                    response.OtherInfo = requestRes;
                }
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CanNotConnectRalnonoServer));
                response.OtherInfo = e.ToJson();
                return response;
            }
            catch (Exception e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.Generic, e.Message));
                response.OtherInfo = e.ToJson();
                return response;
            }

            
            return response;
        }

        /// <summary>
        /// Starts as success and is set false only when the service reports an error. There is no
        /// try here, so transport exceptions reach the caller.
        /// </summary>
        public async Task<ResponseObject> OpenOrCloseAllDoorRelays(API_RelayControlType relayControlType, int time = 0)
        {
            var res = new ResponseObject() { Success = true};

            RelayControlType type;
            // Folds the API's two naming schemes onto the service enum, for example OpenRelay
            // becomes AlwaysActivated and OpenRelayFor becomes ActivateDuringSpecificTime.
            switch (relayControlType)
            {
                case API_RelayControlType.Normal:
                case API_RelayControlType.CloseRelay:
                    type = RelayControlType.Normal;
                    break;
                case API_RelayControlType.AlwaysActivated:
                case API_RelayControlType.OpenRelay:
                    type = RelayControlType.AlwaysActivated;
                    break;
                case API_RelayControlType.ActivateDuringSpecificTime:
                case API_RelayControlType.OpenRelayFor:
                    type = RelayControlType.ActivateDuringSpecificTime;
                    break;
                case API_RelayControlType.AlwaysDeactivated:
                    type = RelayControlType.AlwaysDeactivated;
                    break;
                // Any other API value is rejected before anything is sent to the service.
                default:
                    throw new ArgumentOutOfRangeException(nameof(relayControlType), relayControlType, null);
            }
            ApiAuditHelper.AddUsernameToChannel(_diagnosticWebService as IClientChannel, HttpContext);
            // Always targets the multi-site root site, whatever the caller's context.
            var response = await _diagnosticWebService.ActivateAllRelaysAsync(type, time, Constants.Guids.MultiSiteRootSiteUID);
            if (response.ErrorOccurred || (response.ErrorMessages != null && response.ErrorMessages.Any()))
            {
                _logger.LogWarning("Error activating door relays", response);
                // Service errors here are reported under the NotForSlaveSite code, with the first
                // service message attached.
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.NotForSlaveSite, response.ErrorMessages?.FirstOrDefault()?.Message));
                res.OtherInfo = response;
                res.Success = false; 
            }

            return res;
        }
    }
}
