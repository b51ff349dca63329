/*
 * Wraps the software web service for the API: listing workstations, logging general events,
 * reading option values, running GUI operations on workstations and listing sound codes.
 * Construction matches the input repository: a static client made once from baseServerUrl plus
 * "ISoftwareWebService", then a channel per instance that RepositoryBase disposes. Each method
 * stamps audit headers on the channel, awaits one service call and returns a ResponseObject; only
 * EndpointNotFoundException is caught, so other exceptions reach the caller.
 */
using RALNONO.Server.API.Bridge.Software;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.SoftwareWebService
{
    public class SoftwareBridgeRepository : RepositoryBase, ISoftwareRepository
    {
        private static ILogger<SoftwareBridgeRepository> _logger;
        private static SoftwareWebServiceClient _systemWebServiceClient;
        private ISoftwareWebService _systemWebService;
        private IConfiguration _configuration;


        public SoftwareBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context)
            : base(context)
        {
            _configuration = configuration;

            // The client is static, so the first instance's configuration and logger factory
            // decide the URL and logger for all later ones.
            if (_systemWebServiceClient == null)
            {
                var serverUrl = _configuration["baseServerUrl"] + "ISoftwareWebService";
                _systemWebServiceClient = new SoftwareWebServiceClient(SoftwareWebServiceClient.EndpointConfiguration.NetTcpBinding_ISoftwareWebService, serverUrl);
                _logger = loggerFactory.CreateLogger<SoftwareBridgeRepository>();
            }


            // A new channel for each instance, disposed together with the repository.
            _systemWebService = _systemWebServiceClient.ChannelFactory.CreateChannel();
            // for disposing
            Proxy = _systemWebService as ICommunicationObject;
        }

        /// <summary>
        /// Returns the workstation names known to the service, each wrapped as an API_Workstation.
        /// </summary>
        public async Task<ResponseObject> GetWorkstations()
        {
            // Audit headers go on the channel before the call so they travel with it; every method
            // here does the same.
            ApiAuditHelper.AddUsernameToChannel(_systemWebService as IClientChannel, HttpContext);

            var response = new ResponseObject();
            try
            {
                var workstations = await _systemWebService.GetWorkstationsAsync();

                // Select is deferred, so each name becomes an API_Workstation only when OtherInfo
                // is enumerated later.
                response.OtherInfo = workstations.Select(name => new Interface.Dto.API_Workstation { Name = name });
                response.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }

        public async Task<ResponseObject> AddGeneralEvent(string logData, int logType)
        {
            ApiAuditHelper.AddUsernameToChannel(_systemWebService as IClientChannel, HttpContext);

            var response = new ResponseObject();
            try
            {
                var result = await _systemWebService.AddGeneralEventAsync(logData, logType);
                // Success is true only when the service returns no error messages.
                if (result.ErrorMessages.Length > 0)
                {
                    for (int i = 0; i < result.ErrorMessages.Length; i++)
                    {
                        var errorMessage = result.ErrorMessages[i].Message;
                        // Only the exact text "Workstation not found" maps to WorkstationNotFound;
                        // any other text becomes UnknownRalnonoServerError, and the entry carries
                        // SenderType rather than the text. For example, messages "Workstation not
                        // found" and "Timeout" give two entries with those two codes.
                        var errorCode = errorMessage == "Workstation not found" ? ErrorMessageCodes.WorkstationNotFound : ErrorMessageCodes.UnknownRalnonoServerError;
                        response.ErrorMessages.Add(new ErrorMessage(errorCode, result.ErrorMessages[i].SenderType));
                    }
                    response.Success = false;
                }
                else
                {
                    response.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }

        /// <summary>
        /// Reads option values for the given keys; the keys pass through unchanged.
        /// </summary>
        public async Task<ResponseObject> GetOptionsByKeys(string[] keys)
        {
            ApiAuditHelper.AddUsernameToChannel(_systemWebService as IClientChannel, HttpContext);

            var response = new ResponseObject();
            try
            {
                var result = await _systemWebService.GetOptionsValuesAsync(keys);

                // The option values go back exactly as returned, with no mapping.
                response.OtherInfo = result;
                response.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }

        /// <summary>
        /// The execute software gui.
        /// <para>
        /// Software Gui operations: Open Window/ PopUpMessage/ Lock workstation Screen/ PlaySoud
        /// </para>
        /// </summary>
        /// <returns>
        /// The <see cref="ResponseObject"/>.
        /// </returns>
        public async Task<ResponseObject> ExecuteGuiOperation(API_GuiOperation operationType, List<string> workstations, API_GuiOperationData data)
        {
            ApiAuditHelper.AddUsernameToChannel(_systemWebService as IClientChannel, HttpContext);

            var response = new ResponseObject();

            // Converts by name: each API_GuiOperation value needs a GuiOperationType member of the
            // same name, or Enum.Parse throws ArgumentException, outside the try, so it reaches
            // the caller.
            GuiOperationType parsedOperation = Enum.Parse<GuiOperationType>(operationType.ToString());

            try
            {
                // Relies on the API_GuiOperationData map set up in AutomapperConfigurator.
                var guiData = Mapper.Map<GuiOperationData>(data);
                var result = await _systemWebService.ExecuteGuiOperationAsync(parsedOperation, workstations.ToArray(), guiData);
                if (result.ErrorMessages.Length > 0)
                {
                    for (int i = 0; i < result.ErrorMessages.Length; i++)
                    {
                        var errorMessage = result.ErrorMessages[i].Message;
                        // Same code rule as AddGeneralEvent: the exact text "Workstation not
                        // found" gives WorkstationNotFound, and anything else gives
                        // UnknownRalnonoServerError.
                        var errorCode = errorMessage == "Workstation not found" ? ErrorMessageCodes.WorkstationNotFound : ErrorMessageCodes.UnknownRalnonoServerError;
                        response.ErrorMessages.Add(new ErrorMessage(errorCode, result.ErrorMessages[i].SenderType));
                    }
                    response.Success = false;
                }
                else
                {
                    response.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }

        /// <summary>
        /// The get available sounds codes.
        /// </summary>
        /// <returns>
        /// The <see cref="Task"/>.
        /// </returns>
        public async Task<ResponseObject> GetAvailableSounds()
        {
            ApiAuditHelper.AddUsernameToChannel(_systemWebService as IClientChannel, HttpContext);

            var response = new ResponseObject();
            try
            {
                // The sound codes go back in OtherInfo as returned.
                var sounds = await _systemWebService.GetAllAvailableSoundsCodesAsync();

                response.OtherInfo = sounds;
                response.Success = true;
            }
            catch (EndpointNotFoundException e)
            {
                response.Success = false;
                response.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.RemoteEnpointNotFound, ""));
                response.OtherInfo = e.ToJson();
            }
            return response;
        }
    }
}
