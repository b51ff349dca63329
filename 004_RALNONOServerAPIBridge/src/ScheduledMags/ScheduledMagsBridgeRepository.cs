/*
 * Maps API-side scheduled MAG DTOs to service contract entities and forwards them in batches for
 * insert, update and delete over a WCF channel, converting each ServiceResponse into a
 * ResponseObject. The constructor creates one NetTcp client, shared statically by all instances,
 * and gives each instance its own channel from that client's ChannelFactory, which is also
 * assigned to the base Proxy. Each operation passes the channel and the HTTP context to
 * ApiAuditHelper before calling the service. On failure it stores the first service error message
 * under a fixed code, sets Success to false and puts the raw response in OtherInfo.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using ErrorMessage = RALNONO.Server.API.Interface.Entities.ErrorMessage;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace RALNONO.Server.API.Bridge.ScheduledMags
{
    public class ScheduledMagsBridgeRepository : RepositoryBase, IScheduledMagRepository
    {
        /// <summary>
        /// Static, and assigned only in the branch that creates the shared client, so later
        /// instances reuse the first factory's logger.
        /// </summary>
        private static ILogger<ScheduledMagsBridgeRepository> _logger;
        private IConfiguration _configuration;
        /// <summary>
        /// Built by the first constructor call and kept for the life of the process. Its address is
        /// the baseServerUrl setting with the service name appended, so that setting must end with
        /// a path separator: "X/" gives "X/IScheduledMagWebService".
        /// </summary>
        private static ScheduledMagWebServiceClient  _scheduledMagsWebServiceClient;
        private IScheduledMagWebService _scheduledMagsWebService;

        public ScheduledMagsBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory,
                                             IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            if (_scheduledMagsWebServiceClient == null)
            {
                var baseServerUrl = _configuration["baseServerUrl"] + "IScheduledMagWebService";
                _scheduledMagsWebServiceClient = new ScheduledMagWebServiceClient(ScheduledMagWebServiceClient.EndpointConfiguration.NetTcpBinding_IScheduledMagWebService, baseServerUrl);

                _logger = loggerFactory.CreateLogger<ScheduledMagsBridgeRepository>();
            }
            // A new channel is created from the shared factory on every construction, so instances
            // do not share call state.
            _scheduledMagsWebService = _scheduledMagsWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _scheduledMagsWebService as ICommunicationObject;
        }

        public async Task<ResponseObject> InsertScheduledMagsAsync(List<API_ScheduledMAG> exist)
        {
            // Runs before the call so the channel carries the caller's details into the service
            // request.
            ApiAuditHelper.AddUsernameToChannel(_scheduledMagsWebService as IClientChannel, HttpContext);
            var res = new ResponseObject
            {
                Success = true
            };
            // Each DTO is mapped one at a time, preserving input order; an empty list still sends
            // an empty array to the service.
            var exist1 = new List<ScheduledMAG>();
            exist.ForEach(t =>
            {
                var ent = Mapper.Map<ScheduledMAG>(t);
                exist1.Add(ent);
            });

            // The forceDownload argument is fixed at false for calls from the API.
            var result = await _scheduledMagsWebService.InsertScheduledMagsFromApiAsync(exist1.ToArray(), false);
            // A non-empty ErrorMessages array counts as failure even when ErrorOccurred is false.
            if (result.ErrorOccurred || result.ErrorMessages.Length > 0)
            {
                _logger.LogWarning("Error patch API_ScheduledMAG", result);
                // Falls back to an empty message when the service reported the error only through
                // ErrorOccurred.
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.AdminInsertError, result.ErrorMessages.FirstOrDefault()?.Message ?? ""));
                res.OtherInfo = result; 
                res.Success = false; 
            }
            return res;
        }

        /// <summary>
        /// Same flow as insert, but failures are reported with AdminPatchError instead of
        /// AdminInsertError.
        /// </summary>
        public async Task<ResponseObject> UpdateScheduledMagsAsync(List<API_ScheduledMAG> exist)
        {
            ApiAuditHelper.AddUsernameToChannel(_scheduledMagsWebService as IClientChannel, HttpContext);
            var res = new ResponseObject {Success = true};
            var exist1 = new List<ScheduledMAG>();
            exist.ForEach(t =>
            {
                var ent = Mapper.Map<ScheduledMAG>(t);
                exist1.Add(ent);
            });

            var result = await _scheduledMagsWebService.UpdateScheduledMagsFromApiAsync(exist1.ToArray(), false);
            if (result.ErrorOccurred || result.ErrorMessages.Length > 0)
            {
                _logger.LogWarning("Error patch API_ScheduledMAG", result);
                if (result.ErrorMessages.Any())
                {
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.AdminPatchError, result.ErrorMessages.First().Message));
                }
                else
                {
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.AdminPatchError, ""));
                }
                res.OtherInfo = result; 
                res.Success = false;
            }
            return res;
        }

        /// <summary>
        /// Takes one DTO and sends it as a one-element array. Here mapping runs before the audit
        /// step, unlike in insert and update.
        /// </summary>
        public async Task<ResponseObject> DeleteScheduledMagsAsync(API_ScheduledMAG exist)
        {
            var res = new ResponseObject {Success = true};
            var exist1 = Mapper.Map<ScheduledMAG>(exist);

            ApiAuditHelper.AddUsernameToChannel(_scheduledMagsWebService as IClientChannel, HttpContext);
            var result = await _scheduledMagsWebService.DeleteScheduledMagsFromApiAsync(new[] { exist1 });
            if (result.ErrorOccurred || result.ErrorMessages.Length > 0)
            {
                _logger.LogWarning("Error patch API_ScheduledMAG", result);
                if (result.ErrorMessages.Any())
                {
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.AdminPatchError, result.ErrorMessages.First().Message));
                }
                else
                {
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.AdminPatchError, ""));
                }
                res.OtherInfo = result; 
                res.Success = false;
            }
            return res;
        }
    }
}
