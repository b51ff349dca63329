/*
 * Forwards alarm acknowledge and confirm requests, for single inputs or for all inputs, to a
 * remote alarm-state service over a net.tcp channel. Each outcome is turned into a ResponseObject
 * instead of being thrown. A static client is built on the first construction and shared by later
 * instances, while each instance opens its own channel from that client's ChannelFactory and hands
 * it to the base class as Proxy. Every call first passes the channel and the current HttpContext
 * to ApiAuditHelper.AddUsernameToChannel. It then maps a lost endpoint, any other exception or a
 * server-reported error to distinct error codes.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.Input
{
    public class AlarmStateBridgeRepository : RepositoryBase, IAlarmStateRepository
    {
        private static ILogger<AlarmStateBridgeRepository> _logger;
        /// <summary>
        /// Shared by all instances and built once from the configuration seen by the first
        /// constructor, so a later change to baseServerUrl does not reach it.
        /// </summary>
        private static AlarmStateWebServiceClient _alarmStateWebServiceClient;
        /// <summary>
        /// Per-instance channel; all four public methods call through it.
        /// </summary>
        private IAlarmStateWebService _alarmStateWebService;
        private readonly IConfiguration _configuration;

        public AlarmStateBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            if (_alarmStateWebServiceClient == null)
            {
                // The service name is concatenated with no separator, so baseServerUrl must
                // already end with the path separator the endpoint needs.
                var endpointAddress = _configuration["baseServerUrl"] + "IAlarmStateWebService";
                _alarmStateWebServiceClient = new AlarmStateWebServiceClient(AlarmStateWebServiceClient.EndpointConfiguration.NetTcpBinding_IAlarmStateWebService, endpointAddress);
                _logger = loggerFactory.CreateLogger<AlarmStateBridgeRepository>();
            }

            // Runs on every construction, so each repository gets a fresh channel even though the
            // factory behind it is shared.
            _alarmStateWebService = _alarmStateWebServiceClient.ChannelFactory.CreateChannel();

            #region Repository Base

            // Exposes the same channel to RepositoryBase as an ICommunicationObject.
            Proxy = _alarmStateWebService as ICommunicationObject;
            #endregion
        }

        public async Task<ResponseObject> AcknowledgeInputAsync(API_Input input, Guid userUID, DateTime dateTime)
        {
            var res = new ResponseObject();
            ServiceResponse serviceResponse = null;

            try
            {
                // The channel and HttpContext go to the audit helper before the remote call, so
                // that call runs on the channel just handed over.
                ApiAuditHelper.AddUsernameToChannel(_alarmStateWebService as IClientChannel, HttpContext);
                serviceResponse = await _alarmStateWebService.AcknowledgeAlarmForInputAsync(input.UID, userUID, dateTime);
                // Success is set true only here; every failure path below sets it false.
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CouldNotConnectToBridge, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ExceptionOccurredWhileExecutingMethod, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            // serviceResponse is non-null only if the remote call returned. The NotSuccess entry
            // copies the message of the first entry already in ErrorMessages, or null when that
            // list is empty.
            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.NotSuccess, res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        /// <summary>
        /// Follows the same flow as AcknowledgeInputAsync, but also sends the caller's description
        /// with the input UID.
        /// </summary>
        public async Task<ResponseObject> ConfirmInputAsync(API_Input input, Guid userUID, string description, DateTime dateTime)
        {
            var res = new ResponseObject();
            ServiceResponse serviceResponse = null;

            try
            {
                ApiAuditHelper.AddUsernameToChannel(_alarmStateWebService as IClientChannel, HttpContext);

                //set which user made it
                serviceResponse = await _alarmStateWebService.ConfirmAlarmForInputAsync(input.UID, userUID, description, dateTime);
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CouldNotConnectToBridge, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ExceptionOccurredWhileExecutingMethod, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            // Same post-check as in AcknowledgeInputAsync: a returned response with its error flag
            // set overrides the earlier success.
            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.NotSuccess, res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        public async Task<ResponseObject> ConfirmAllAsync(Guid userUID, DateTime dateTime)
        {
            var res = new ResponseObject();

            try
            {
                ApiAuditHelper.AddUsernameToChannel(_alarmStateWebService as IClientChannel, HttpContext);
                // The server's ConfirmAll answers nothing, so Success is true whenever the call
                // does not throw.
                await _alarmStateWebService.ConfirmAllAsync(userUID, dateTime);
                // Reached only when the awaited call completes without an exception.
                res.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CouldNotConnectToBridge, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ExceptionOccurredWhileExecutingMethod, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            return res;
        }

        public async Task<ResponseObject> AcknowledgeAllAsync(Guid userUID, DateTime dateTime)
        {
            var res = new ResponseObject();

            try
            {
                ApiAuditHelper.AddUsernameToChannel(_alarmStateWebService as IClientChannel, HttpContext);
                // Unlike ConfirmAllAsync, this call answers a response, whose error flag decides success.
                var serviceResponse = await _alarmStateWebService.AcknowledgeAllAsync(userUID, dateTime);
                // Success and the error entry both follow the same flag, so a response with no
                // error leaves ErrorMessages untouched.
                res.Success = !serviceResponse.ErrorOccurred;
                if (serviceResponse.ErrorOccurred)
                {
                    // Unlike the per-input methods, the NotSuccess entry here always carries a
                    // null message.
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.NotSuccess, null));
                    res.OtherInfo = serviceResponse;
                }
            }
            catch (EndpointNotFoundException e)
            {
                // A lost endpoint is reported with CouldNotConnectToBridge and an empty message,
                // and the serialized exception goes to OtherInfo.
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.CouldNotConnectToBridge, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ExceptionOccurredWhileExecutingMethod, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            return res;
        }
    }
}
