/*
 * Connects the API's scheduled-additional-reader entities to the server's web service. Each method
 * maps one API entity to the service type, attaches the caller's username to the channel and sends
 * a one-element array to the matching "FromApi" operation. It then turns the returned
 * ServiceResponse into a ResponseObject. The constructor builds one NetTcp client shared by the
 * whole process and opens a separate channel for each repository instance. Failures are logged as
 * warnings with the serialized response and reported under ServerUnknown, carrying only the first
 * server message.
 */
using RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs
{
    public class ScheduledAdditionalReadersBridgeRepository : RepositoryBase, IScheduledAdditionalReadersRepository
    {
        /// <summary>
        /// Static, so shared by every instance; it is assigned only by the first constructor that
        /// finds the client null, so later logger factories are ignored.
        /// </summary>
        private static ILogger<ScheduledAdditionalReadersBridgeRepository> _logger;
        /// <summary>
        /// Shared by all instances; it supplies the ChannelFactory that each instance uses to
        /// create its own channel.
        /// </summary>
        private static ScheduledAdditionalReaderWebServiceClient _scheduledAdditionalReaderWebServiceClient;
        private IConfiguration _configuration;

        private IScheduledAdditionalReaderWebService _scheduledAdditionalReaderWebService;

        public ScheduledAdditionalReadersBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            if (_scheduledAdditionalReaderWebServiceClient == null)
            {
                // The setting is joined to the service name with no separator, so "baseServerUrl"
                // must end with "/" for the path to be well formed.
                var url = _configuration["baseServerUrl"] + "IScheduledAdditionalReaderWebService";
                // The NetTcp configuration selects a streamed, unsecured binding with maximum
                // message sizes; the address comes from configuration rather than the client's
                // built-in default.
                _scheduledAdditionalReaderWebServiceClient = new ScheduledAdditionalReaderWebServiceClient(ScheduledAdditionalReaderWebServiceClient.EndpointConfiguration.NetTcpBinding_IScheduledAdditionalReaderWebService, url);
                _logger = loggerFactory.CreateLogger<ScheduledAdditionalReadersBridgeRepository>();
            }

            // Calls go through this per-instance channel, not the client's own Channel, and it is
            // also assigned to Proxy.
            _scheduledAdditionalReaderWebService = _scheduledAdditionalReaderWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _scheduledAdditionalReaderWebService as System.ServiceModel.ICommunicationObject;
        }

        public async Task<ResponseObject> InsertScheduledReaders(API_ScheduledAdditionalReader exist)
        {
            // The username is attached before the call so the request carries it.
            ApiAuditHelper.AddUsernameToChannel(_scheduledAdditionalReaderWebService as System.ServiceModel.IClientChannel, HttpContext);
            ResponseObject res = new ResponseObject() { Success = true };
            ScheduledAdditionalReader ent = Mapper.Map<ScheduledAdditionalReader>(exist);

            // forceDownload is always false here.
            ServiceResponse serviceResponse = await _scheduledAdditionalReaderWebService.InsertScheduledAdditionalReadersFromApiAsync(new ScheduledAdditionalReader[] { ent }, false);

            // A call fails if ErrorOccurred is set or any message has type Error; Warning or Info
            // messages alone still count as success. ErrorMessages must not be null.
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Where(p => p.ErrorType == ErrorType.Error).ToList().Count > 0)
            {
                _logger.LogWarning("Error insert API_ScheduledReaders " + JsonConvert.SerializeObject(serviceResponse));

                if (serviceResponse.ErrorMessages.Any())
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, serviceResponse.ErrorMessages.First().Message));
                else
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, ""));

                // The full response is passed to the caller in OtherInfo for diagnosis.
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }

        public async Task<ResponseObject> UpdateScheduledReaders(API_ScheduledAdditionalReader exist)
        {

            ResponseObject res = new ResponseObject() { Success = true };
            ScheduledAdditionalReader ent = Mapper.Map<ScheduledAdditionalReader>(exist);
            // The username is attached after mapping but still before the service call, which is
            // the step that needs it.
            ApiAuditHelper.AddUsernameToChannel(_scheduledAdditionalReaderWebService as System.ServiceModel.IClientChannel, HttpContext);
            ServiceResponse serviceResponse = await _scheduledAdditionalReaderWebService.UpdateScheduledAdditionalReadersFromApiAsync(new ScheduledAdditionalReader[] { ent }, false);

            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Where(p => p.ErrorType == ErrorType.Error).ToList().Count > 0)
            {
                _logger.LogWarning("Error Patch API_ScheduledReaders " + JsonConvert.SerializeObject(serviceResponse));

                if (serviceResponse.ErrorMessages.Any())
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, serviceResponse.ErrorMessages.First().Message));
                else
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, ""));

                res.OtherInfo = serviceResponse;
                res.Success = false;
            }
            else
            {
                // On success, OtherInfo receives the SenderUid of the first Info message if there
                // is one; otherwise it stays unset.
                if (serviceResponse.ErrorMessages.Any(p => p.ErrorType == ErrorType.Info))
                    res.OtherInfo = serviceResponse.ErrorMessages.First(p => p.ErrorType == ErrorType.Info).SenderUid;
            }

            return res;
        }

        public async Task<ResponseObject> DeleteScheduledReaders(API_ScheduledAdditionalReader exist)
        {
            ResponseObject res = new ResponseObject() { Success = true };
            ScheduledAdditionalReader ent = Mapper.Map<ScheduledAdditionalReader>(exist);

            ApiAuditHelper.AddUsernameToChannel(_scheduledAdditionalReaderWebService as System.ServiceModel.IClientChannel, HttpContext);
            ServiceResponse serviceResponse = await _scheduledAdditionalReaderWebService.DeleteScheduledAdditionalReadersFromApiAsync(new ScheduledAdditionalReader[] { ent });

            // Stricter than insert and update: any message at all, even Info, makes the delete
            // count as failed.
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Length != 0)
            {
                _logger.LogWarning("Error delete API_ScheduledReaders " + JsonConvert.SerializeObject(serviceResponse));

                if (serviceResponse.ErrorMessages.Any())
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, serviceResponse.ErrorMessages.First().Message));
                else
                    res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.ServerUnknown, ""));

                res.OtherInfo = serviceResponse;
                res.Success = false;
            }

            return res;
        }
    }
}
