/*
 * Passes cardholder create, delete and patch requests from the API layer to a remote cardholder
 * web service over a WCF channel. The constructor creates one client per process from the
 * configured base URL and opens a channel for each repository instance. Every operation first
 * attaches the caller's username to that channel, then calls the service and turns its
 * ServiceResponse into a ResponseObject holding Success, coded error messages and the raw response
 * or exception in OtherInfo. The three patch methods read, change and write back: they load the
 * stored cardholder by id, map the incoming DTO onto it, set the origin flags and send the whole
 * object back through UpdateCardholderAsync.
 */
using RALNONO.Server.API.Bridge.Cards;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Bridge.Cardholders
{
    public class CardholdersBridgeRepository : RepositoryBase, ICardholdersRepository, ICardholderPersonalDetailsRepository, ICardholderCustomizedFieldRepository, IDisposable
    {
        /// <summary>
        /// Static but reassigned in every constructor, so all instances share the logger from the
        /// most recent construction.
        /// </summary>
        private static ILogger<CardholdersBridgeRepository> _logger = null;
        private IConfiguration _configuration;
        /// <summary>
        /// Shared by all instances and created only on first construction; later instances reuse it
        /// even if the configuration they receive differs.
        /// </summary>
        private static CardholderWebServiceClient _cardholderWebServiceClient;
        private ICardholderWebService _cardholderWebService;
        public CardholdersBridgeRepository(IConfiguration configuration, ILoggerFactory loggerFactory, IHttpContextAccessor context) : base(context)
        {
            _configuration = configuration;
            if (_cardholderWebServiceClient == null)
            {
                // Plain concatenation, so baseServerUrl must end with a separator: a base of "X/"
                // yields "X/ICardholderWebService".
                string endPointUrl = _configuration["baseServerUrl"] + "ICardholderWebService";
                _cardholderWebServiceClient = new CardholderWebServiceClient(CardholderWebServiceClient.EndpointConfiguration.NetTcpBinding_ICardholderWebService, endPointUrl);
            }
            // Each instance gets its own channel from the shared factory, and Proxy exposes that
            // channel as an ICommunicationObject.
            _cardholderWebService = _cardholderWebServiceClient.ChannelFactory.CreateChannel();
            Proxy = _cardholderWebService as ICommunicationObject;
            _logger = loggerFactory.CreateLogger<CardholdersBridgeRepository>();
        }

        #region Create cardholders
        public async Task<ResponseObject> InsertCardholdersAsync(API_Cardholder cardholderDTO)
        {
            // The username comes from the current HttpContext and is attached to the channel
            // before the service call.
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            var cardholder = Mapper.Map<Cardholder>(cardholderDTO);
            // The insert is sent with an empty RelatedUIDs list and FromAPI set, whatever the DTO
            // mapping produced.
            cardholder.RelatedUIDs = new List<string>();
            cardholder.FromAPI = true;
            ServiceResponse requestRes = null;
            ResponseObject res = new ResponseObject();
            try
            {
                // The service takes a collection, so the single cardholder is wrapped in a
                // one-element list.
                requestRes = await _cardholderWebService.InsertCardholdersAsync(new List<Cardholder>() { cardholder });
                res.Success = !requestRes.ErrorMessages.Any();
                res.ErrorMessages.AddRange(requestRes.ErrorMessages.Select(s => new ErrorMessage(ErrorMessageCodes.C_API_InsertCardholders, s.Message)));
                if (!res.Success)
                {
                    res.OtherInfo = "Fail to create cardholder";
                }
            }
            catch (EndpointNotFoundException e)
            {
                // Caught before the general handler because it is more specific; here OtherInfo
                // keeps the exception object, while the general case stores it serialized with
                // ToJson.
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_EndPointException, ""));
                res.OtherInfo = e;
            }
            catch (Exception ex)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_Exception, ex.Message));
                res.Success = false;
                res.OtherInfo = ex.ToJson();
            }
            // Runs only when a response arrived. If ErrorOccurred is set, the first service
            // message is added again under General_Exception, and OtherInfo is replaced with the
            // whole response.
            if (requestRes != null && requestRes.ErrorOccurred)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_Exception, requestRes.ErrorMessages.FirstOrDefault().Message));
                res.OtherInfo = requestRes;
                res.Success = false;
            }
            return res;
        }

        #endregion
        #region Delete cardholders
        public async Task<ResponseObject> DeleteCardholderAsync(Guid uid, bool archive)
        {
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            // Starts as successful and is set to failure only by the response check below; service
            // exceptions are not caught here and reach the caller.
            ResponseObject res = new ResponseObject() { Success = true };
            ServiceResponse serviceResponse;
            // When archive is true the cardholder is archived; otherwise it is removed and deleted
            // in DeleteCardholders mode with null as the second argument.
            if (archive)
            {
                serviceResponse = await _cardholderWebService.ArchiveCardholdersAsync(new List<Guid> { uid });
            }
            else
            {
                serviceResponse = await _cardholderWebService.RemoveAndDeleteCardholdersAsync(new List<Guid> { uid }, null, CardholderDeleteMode.DeleteCardholders);
            }
            // Either the ErrorOccurred flag or any returned message counts as failure, and only
            // the first message is reported.
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Count > 0)
            {
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.C_API_DeleteCardholders, serviceResponse.ErrorMessages.FirstOrDefault().Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }
            return res;
        }
        #endregion
        #region PatchCardholder
        public async Task<ResponseObject> PatchCardholder(Guid uid, API_Cardholder cardholder, bool forceDownload = false)
        {
            ResponseObject res = new ResponseObject() { Success = true };
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            // The current record is needed as the mapping target. If no record exists, an
            // IdNotFound error carrying the uid is returned and no update is sent.
            var cardholderFromDB = await _cardholderWebService.GetCardholderByIdAsync(uid);
            if (cardholderFromDB == null)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_IdNotFoundInDB, uid.ToString()));
                return res;
            }

            // Maps into the loaded instance rather than a new one, so members the mapping does not
            // write keep their stored values.
            Mapper.Map<API_Cardholder, Cardholder>(cardholder, cardholderFromDB);
            cardholderFromDB.RelatedUIDs = new List<string>();
            cardholderFromDB.FromAPI = true;
            cardholderFromDB.FromPopup = true;
            // The route uid is set again after mapping, and the child objects get the same UID, so
            // the update stays keyed to the requested cardholder.
            cardholderFromDB.UID = uid;
            if (cardholderFromDB.CardholderCustomizedField != null)
            {
                cardholderFromDB.CardholderCustomizedField.UID = uid;
            }
            if (cardholderFromDB.CardholderPersonalDetail != null)
            {
                cardholderFromDB.CardholderPersonalDetail.UID = uid;
            }
            // The username is attached again right before the update call, after the earlier read.
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            // forceDownload is passed to the service unchanged; it defaults to false.
            var serviceResponse = await _cardholderWebService.UpdateCardholderAsync(uid, cardholderFromDB, forceDownload);
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Count > 0)
            {
                _logger.LogWarning("Error patch cardholder", serviceResponse);
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.C_API_PatchCardholder, serviceResponse.ErrorMessages.FirstOrDefault().Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }
            return res;
        }
        #endregion
        #region PatchCardholderPersonalDetails
        public async Task<ResponseObject> PatchCardholderPersonalDetails(Guid uid, API_CardholderPersonalDetail cardholderPersonalDetail, bool forceDownload = false)
        {
            ResponseObject res = new ResponseObject() { Success = true };
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            var cardholderFromDB = await _cardholderWebService.GetCardholderByIdAsync(uid);
            if (cardholderFromDB == null)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_IdNotFoundInDB, uid.ToString()));
                return res;
            }

            // Mapping targets the existing personal-detail object; if the stored cardholder has
            // none, a new one is created and assigned to the cardholder.
            cardholderFromDB.CardholderPersonalDetail = Mapper.Map<API_CardholderPersonalDetail, CardholderPersonalDetail>(cardholderPersonalDetail, cardholderFromDB.CardholderPersonalDetail);


            cardholderFromDB.RelatedUIDs = new List<string>();
            // FromPopup is set here and in PatchCardholder but not in the customized-fields patch
            // below.
            cardholderFromDB.FromPopup = true;
            cardholderFromDB.FromAPI = true;
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            var serviceResponse = await _cardholderWebService.UpdateCardholderAsync(uid, cardholderFromDB, forceDownload);
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Count > 0)
            {
                _logger.LogWarning("Error patch cardholder personal Details", serviceResponse);
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.C_API_PatchCardholder, serviceResponse.ErrorMessages.FirstOrDefault().Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }
            return res;
        }
        #endregion
        #region PatchCardholderCustomizedFields
        public async Task<ResponseObject> PatchCardholderCustomizedFields(Guid uid, API_CardholderCustomizedField cardholdercustomizedFields, bool forceDownload = false)
        {
            ResponseObject res = new ResponseObject() { Success = true };
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            var cardholderFromDB = await _cardholderWebService.GetCardholderByIdAsync(uid);
            if (cardholderFromDB == null)
            {
                res.Success = false;
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.General_IdNotFoundInDB, uid.ToString()));
                return res;
            }

            // As with personal details, the update reaches the existing customized-field
            // object on the loaded cardholder, or a newly created one if there is none.
            cardholderFromDB.CardholderCustomizedField = Mapper.Map<API_CardholderCustomizedField, CardholderCustomizedField>(cardholdercustomizedFields, cardholderFromDB.CardholderCustomizedField);


            cardholderFromDB.RelatedUIDs = new List<string>();
            // Only RelatedUIDs and FromAPI are set before this update; FromPopup keeps its loaded
            // value.
            cardholderFromDB.FromAPI = true;
            ApiAuditHelper.AddUsernameToChannel((_cardholderWebService as IClientChannel), HttpContext);
            var serviceResponse = await _cardholderWebService.UpdateCardholderAsync(uid, cardholderFromDB, forceDownload);
            if (serviceResponse.ErrorOccurred || serviceResponse.ErrorMessages.Count > 0)
            {
                _logger.LogWarning("Error patch cardholder customized fields", serviceResponse);
                res.ErrorMessages.Add(new ErrorMessage(ErrorMessageCodes.C_API_PatchCardholder, serviceResponse.ErrorMessages.FirstOrDefault().Message));
                res.OtherInfo = serviceResponse;
                res.Success = false;
            }
            return res;
        }
        #endregion
    }
}
