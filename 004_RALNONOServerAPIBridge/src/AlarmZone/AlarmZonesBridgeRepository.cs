/*
 * Sends alarm-zone actions to a remote alarm-zone web service and wraps each outcome in a
 * ResponseObject: acknowledge, arm, disarm and return to the weekly program. The first instance
 * built reads "baseServerUrl", creates one client shared by all instances, and every instance then
 * opens its own channel from that client's factory and hands it to the base class as Proxy. Each
 * action attaches the current HTTP user's name to the channel, awaits the service call, and maps
 * exceptions and server-reported errors into the response. Exceptions from the service call are
 * reported in the response rather than thrown; an unknown arm or disarm type throws before
 * anything is sent.
 */
#region

using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Server.API.Bridge.AlarmZone;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ErrorMessage = RALNONO.Server.API.Interface.Entities.ErrorMessage;

#endregion

namespace RALNONO.Server.API.Bridge.AlarmZone
{
    public class AlarmZonesBridgeRepository : RepositoryBase, IAlarmZonesRepository
    {
        /// <summary>
        /// Per-instance channel: the service interface is cast to IClientChannel to attach the
        /// username and to ICommunicationObject for the base class.
        /// </summary>
        private readonly IAlarmZoneWebService _alarmZoneWebServiceProxy;
        /// <summary>
        /// Static, so one client and its channel factory serve every instance and request for the
        /// life of the process.
        /// </summary>
        private static AlarmZoneWebServiceClient _alarmZoneWebServiceClient;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Assigned only in the same branch that creates the shared client, so it is set once
        /// together with it.
        /// </summary>
        private static ILogger<AlarmZonesBridgeRepository> _logger;

        public AlarmZonesBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory,
            IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;

            // Only the first construction reads configuration; later instances reuse the client,
            // so a changed baseServerUrl is not picked up until the process restarts.
            if (_alarmZoneWebServiceClient == null)
            {
                _logger = loggerFactory.CreateLogger<AlarmZonesBridgeRepository>();
                var baseServerUrl = _configuration["baseServerUrl"];
                // The service name is appended with no separator, so the setting must already end
                // with the delimiter the address needs, such as a trailing slash.
                var url = baseServerUrl + @"IAlarmZoneWebService";
                _alarmZoneWebServiceClient =
                    new AlarmZoneWebServiceClient(AlarmZoneWebServiceClient.EndpointConfiguration
                        .NetTcpBinding_IAlarmZoneWebService, url);
            }

            _alarmZoneWebServiceProxy = _alarmZoneWebServiceClient.ChannelFactory.CreateChannel();
            // Gives the base class the same channel object this class calls through.
            Proxy = _alarmZoneWebServiceProxy as ICommunicationObject;
        }

        public async Task<ResponseObject> AcknowledgeZoneAsync(API_AlarmZone alarmZone)
        {
            // Runs outside the try, so a failure here propagates to the caller instead of becoming
            // an error entry.
            ApiAuditHelper.AddUsernameToChannel(_alarmZoneWebServiceProxy as IClientChannel, HttpContext);
            var res = new ResponseObject();
            ServiceResponse serviceResponse = null;
            try
            {
                serviceResponse = await _alarmZoneWebServiceProxy.AcknowledgeAlarmZoneAsync(alarmZone.UID);
                // Success is only ever set true here; on a server error it stays at its default
                // and the check after the catches marks the failure.
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                // An unreachable endpoint gets GeneralServerError with empty text, and OtherInfo
                // holds the exception serialized to JSON.
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                // Every other exception keeps its message under UnknownApiError.
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            // A server-reported error adds a second UnknownApiError entry. Its text is copied from
            // the first existing error message, which is null when no exception was caught.
            // OtherInfo then holds the server's response.
            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError,
                    res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        public async Task<ResponseObject> ArmAlarmZoneAsync(Guid userUID, API_AlarmZone alarmZone,
            API_AlarmZoneArmType alarmZoneArmType, short periodInSeconds, short periodInMinutes)
        {
            AlarmZoneActionType type;

            // Translates the API arm type into the service's shared action enum; arm and disarm
            // both go through ArmDisarmAlarmZonesAsync and differ only by this value.
            switch (alarmZoneArmType)
            {
                case API_AlarmZoneArmType.ArmConstantly:
                    type = AlarmZoneActionType.ArmConstantly;
                    break;
                case API_AlarmZoneArmType.ArmForDuration:
                    type = AlarmZoneActionType.ArmForDuration;
                    break;
                case API_AlarmZoneArmType.ArmUntilNextIntervalInWP:
                    type = AlarmZoneActionType.ArmUntilNextIntervalInWP;
                    break;
                default:
                    // Thrown before the username is attached or a response is built, so the caller
                    // gets an exception, not a failed ResponseObject.
                    throw new ArgumentOutOfRangeException(nameof(alarmZoneArmType), alarmZoneArmType, null);
            }

            var res = new ResponseObject();
            ServiceResponse serviceResponse = null;

            ApiAuditHelper.AddUsernameToChannel(_alarmZoneWebServiceProxy as IClientChannel, HttpContext);
            try
            {
                // Minutes are passed before seconds, the reverse of this method's parameter order:
                // periodInSeconds 30 and periodInMinutes 5 go out as (5, 30).
                serviceResponse = await _alarmZoneWebServiceProxy.ArmDisarmAlarmZonesAsync(
                    new[] {alarmZone.UID}, type, userUID, periodInMinutes, periodInSeconds);
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            // Same folding of a server-reported error as in AcknowledgeZoneAsync; when
            // serviceResponse is set no catch ran, so the copied message comes from an otherwise
            // empty error list.
            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError,
                    res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        public async Task<ResponseObject> DisarmAlarmZoneAsync(Guid userUID, API_AlarmZone alarmZone,
            API_AlarmZoneDisarmType alarmZoneDisarmType, short periodInSeconds, short periodInMinutes)
        {
            AlarmZoneActionType type;

            // Mirrors the arm mapping with the three disarm action types.
            switch (alarmZoneDisarmType)
            {
                case API_AlarmZoneDisarmType.DisarmConstantly:
                    type = AlarmZoneActionType.DisarmConstantly;
                    break;
                case API_AlarmZoneDisarmType.DisarmForDuration:
                    type = AlarmZoneActionType.DisarmForDuration;
                    break;
                case API_AlarmZoneDisarmType.DisarmUntilNextIntervalInWP:
                    type = AlarmZoneActionType.DisarmUntilNextIntervalInWP;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(alarmZoneDisarmType), alarmZoneDisarmType, null);
            }


            // Here the username is attached after the type mapping, so an invalid disarm type
            // leaves the channel untouched.
            ApiAuditHelper.AddUsernameToChannel(_alarmZoneWebServiceProxy as IClientChannel, HttpContext);
            var res = new ResponseObject();
            ServiceResponse serviceResponse = null;
            try
            {
                // Wraps the single zone UID in a one-element array and again sends minutes before
                // seconds.
                serviceResponse = await _alarmZoneWebServiceProxy.ArmDisarmAlarmZonesAsync(new[] {alarmZone.UID}, type,
                    userUID, periodInMinutes, periodInSeconds);
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError,
                    res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        /// <summary>
        /// Clears any manual arm or disarm state back to the zone's weekly program; unlike the arm
        /// and disarm calls, the user UID comes before the zone array here.
        /// </summary>
        public async Task<ResponseObject> ReturnToWeeklyProgramAsync(Guid userUID, API_AlarmZone alarmZone)
        {
            var res = new ResponseObject();
            ApiAuditHelper.AddUsernameToChannel(_alarmZoneWebServiceProxy as IClientChannel, HttpContext);
            ServiceResponse serviceResponse = null;
            try
            {
                serviceResponse = await _alarmZoneWebServiceProxy.ReturnToWeeklyProgramAsync(userUID,
                    new[] {alarmZone.UID});
                if (!serviceResponse.ErrorOccurred)
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.GeneralServerError, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            // On a server-reported error, OtherInfo replaces any earlier value with the service's
            // own response object.
            if (serviceResponse != null && serviceResponse.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.UnknownApiError,
                    res.ErrorMessages.FirstOrDefault()?.Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            // Success is true only when the call returned without an exception and ErrorOccurred
            // was false.
            return res;
        }
    }
}
