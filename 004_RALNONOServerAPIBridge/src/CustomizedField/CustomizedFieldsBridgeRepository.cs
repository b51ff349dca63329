/*
 * Forwards customized-field updates and deletes from the API layer to the application server over
 * a NetTcp WCF channel, and reports each outcome in a ResponseObject. The first constructor run
 * builds a static client that every later instance reuses. Each instance then opens its own
 * channel from that client's ChannelFactory. Before each service call, the current request's
 * username is attached to that channel. EndpointNotFoundException becomes DATABASE_NOT_RESPONDING,
 * and any other exception becomes EXCEPTION_ERROR.
 */
using RALNONO.Server.API.Bridge.CustomizedField;
using RALNONO.Server.API.Interface.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using System.ServiceModel;

namespace RALNONO.Server.API.Bridge.CustomizedField
{
    public class CustomizedFieldsBridgeRepository : RepositoryBase, ICustomizedFieldsRepository
    {
        /// <summary>
        /// Static, so it is set only by the constructor run that first finds the client null;
        /// loggerFactory arguments passed to later instances are not used.
        /// </summary>
        static ILogger<CustomizedFieldsBridgeRepository> _logger;
        private static CustomizedFieldWebServiceClient _customizedFieldWebServiceClient;
        readonly IConfiguration _configuration;
        ICustomizedFieldWebService _customizedFieldWebService;
        public CustomizedFieldsBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            //*****RALNONO app server communication*****
            if (_customizedFieldWebServiceClient == null)
            {
                // The contract name is appended with no separator, so the configured base must
                // already end with one; a base ending in "/" gives
                // ".../ICustomizedFieldWebService".
                string url = _configuration["baseServerUrl"] + "ICustomizedFieldWebService";
                _customizedFieldWebServiceClient = new CustomizedFieldWebServiceClient(CustomizedFieldWebServiceClient.EndpointConfiguration.NetTcpBinding_ICustomizedFieldWebService, url);
                _logger = loggerFactory.CreateLogger<CustomizedFieldsBridgeRepository>();
            }
            // A fresh channel per repository instance, taken from the shared client's factory.
            _customizedFieldWebService = _customizedFieldWebServiceClient.ChannelFactory.CreateChannel();

            //To used in peer classes
            this.Proxy = (object)_customizedFieldWebService as ICommunicationObject;
            //*****RALNONO app server communication*****

        }

        public async Task<ResponseObject> UpdateCustomizedFieldsAsync(API_CustomizedField customizedFieldDto)
        {
            ApiAuditHelper.AddUsernameToChannel(_customizedFieldWebService as IClientChannel, HttpContext);

            ResponseObject res = new ResponseObject();
            try
            {
                // Chooses the concrete entity subclass that matches the DTO's field type, so the
                // service receives the derived type with its typed value.
                CustomizedField ent = null;
                if (customizedFieldDto.CustomizedFieldType == API_CustomizedFieldType.String)
                {
                    ent = Mapper.Map<StringCustomizedField>(customizedFieldDto);
                }               
                else if (customizedFieldDto.CustomizedFieldType == API_CustomizedFieldType.Bool)
                {
                    ent = Mapper.Map<BooleanCustomizedField>(customizedFieldDto);
                }                
                else if (customizedFieldDto.CustomizedFieldType == API_CustomizedFieldType.DateTime)
                {
                    ent = Mapper.Map<DateTimeCustomizedField>(customizedFieldDto);
                }                
                else if (customizedFieldDto.CustomizedFieldType == API_CustomizedFieldType.Number)
                {
                    ent = Mapper.Map<NumberCustomizedField>(customizedFieldDto);
                }

                // The service works on arrays, so the single entity is wrapped in a one-element
                // array.
                var respo = await _customizedFieldWebService.UpdateCustomizedFieldsAsync(new[] { ent });

                // Success is set only when the server returns no error messages; each server error
                // is reported as EXCEPTION_ERROR, with its text in Other.
                if (respo.ErrorMessages.Any())
                {
                    foreach (var respoErrorMessage in respo.ErrorMessages)
                    {
                        // Joins the message and the first error parameter with a space; "Name
                        // taken" with parameter "Color" gives "Name taken Color", and null or
                        // empty parameters leave a trailing space.
                        var message = string.Format(respoErrorMessage.Message + " " + respoErrorMessage.ErrorParams?.FirstOrDefault());
                        res.ErrorMessages.Add(new Interface.Entities.ErrorMessage(ErrorMessageCodes.EXCEPTION_ERROR, "") { Other = message });
                    }
                }
                else
                {
                    res.Success = true;
                }
            }
            catch (EndpointNotFoundException e)
            {
                // This catch precedes the general one, so an unreachable server is reported as
                // DATABASE_NOT_RESPONDING rather than EXCEPTION_ERROR.
                res.ErrorMessages.Add(new Interface.Entities.ErrorMessage(ErrorMessageCodes.DATABASE_NOT_RESPONDING, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new Interface.Entities.ErrorMessage(ErrorMessageCodes.EXCEPTION_ERROR, ex.Message));
                res.OtherInfo = ex.ToJson();
            }

            return res;
        }

        public async Task<ResponseObject> DeleteCustomizedFieldAsync(API_CustomizedField customizedFieldDto)
        {
            ApiAuditHelper.AddUsernameToChannel(_customizedFieldWebService as IClientChannel, HttpContext);

            // Mapping runs outside the try, so a mapping exception reaches the caller instead of
            // being placed in the ResponseObject.
            CustomizedField ent = Mapper.Map<CustomizedField>(customizedFieldDto);

            ResponseObject res = new ResponseObject();
            try
            {
                bool res1 = await _customizedFieldWebService.DeleteCustomizedFieldAsync(ent);
                // Success mirrors the service's boolean; a false result adds no error message.
                res.Success = res1;

            }
            catch (EndpointNotFoundException e)
            {
                res.Success = false;
                res.ErrorMessages.Add(new Interface.Entities.ErrorMessage(ErrorMessageCodes.DATABASE_NOT_RESPONDING, ""));
                res.OtherInfo = e.ToJson();
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new Interface.Entities.ErrorMessage(ErrorMessageCodes.EXCEPTION_ERROR, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }

            return res;
        }
    }
}
