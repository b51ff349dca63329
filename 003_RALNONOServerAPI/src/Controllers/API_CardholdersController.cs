/*
 * Serves cardholder records through OData-routed ASP.NET Core actions limited to the APIUser role:
 * single and filtered reads, a count, two create paths, a full update and a partial patch,
 * deletion, and the access-group lookup for one cardholder. Every write follows the same pipeline.
 * It rejects non-editable properties unless an IgnoreNonEditable header is present, then runs
 * ValidateData, whose chained checks can also rewrite the DTO (for example turning access-group
 * API keys into ';'-terminated UID lists). Next it copies customized-field values by reflection
 * into CardholderCustomizedField and passes the result to ICardholdersRepository. Reads query the
 * EF context directly, filtered by API_Cardholder.IsUIDAllowed, and refresh the static
 * customized-field list on CardholderEnableQueryAttribute before returning. Failed repository
 * ResponseObject results become 503, 422 or 500 responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{
    /// <summary>
    /// Every action returns JSON and needs an authenticated caller in the APIUser role; the base
    /// class supplies the _context and _logger used throughout.
    /// </summary>
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_CardholdersController : API_BaseController<API_Cardholder>
    {
        /// <summary>
        /// Inserts, patches and deletes go through this repository. The controller saves through
        /// _context itself only in the dontsendToServer branch of PatchCardholder.
        /// </summary>
        private readonly ICardholdersRepository _cardholdersRepository;
        /// <summary>
        /// Read only for the "tech:dontsendToServer" key in PatchCardholder.
        /// </summary>
        private readonly IConfiguration _configuration;

        /// <summary>
        /// The EF context and logger factory go to the base controller; the repository and
        /// configuration are kept here for the write paths.
        /// </summary>
        public API_CardholdersController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IConfiguration configuration,
            ICardholdersRepository cardholdersRepository) : base(context, loggerFactory)
        {
            _cardholdersRepository = cardholdersRepository;
            _configuration = configuration;
        }


        /// <summary>
        /// Gets the cardholder
        /// </summary>
        /// <response code="200">Returns the cardholder according to the specified uid</response>
        /// <response code="404">Cardholder not found</response>
        [ODataRoute("API_Cardholders({key})")]
        [CardholderEnableQuery]
        public IActionResult GetCardholder([FromODataUri] Guid key)
        {
            // The permission check runs before any query, so a disallowed key returns 400
            // AccessError even when no such row exists, never 404.
            if (!API_Cardholder.IsUIDAllowed(key))
                return BadRequest(new ErrorMessage(ErrorMessageCodes.AccessError));

            // Returns a query rather than one entity so the CardholderEnableQuery attribute can
            // still apply $select and $expand. The customized-field row is included so its values
            // are present when the result is serialized.
            var cardholders = _context.API_Cardholder.Where(p => p.UID == key)
                .Include(c => c.CardholderCustomizedField).AsQueryable();

            // Any() runs one database query; the same query runs again when the Ok result is
            // serialized.
            if (!cardholders.Any())
            {
                return NotFound();
            }

            // The attribute's customized-field list is static and shared by all requests, so it is
            // reloaded from the database just before the response is written.
            FillCustomizedFields();

            return Ok(cardholders);
        }

        /// <summary>
        /// Gets all cardholders according to parameters.
        /// </summary>
        /// <remarks>
        /// OData Url like extension make sure to add '$dummy=' in order to use the full syntax (for more information see: http://www.odata.org/documentation/odata-v4-documentation/)
        /// </remarks>
        /// <param name="queryOptions" example="Status+eq+3">
        /// for Example:
        /// full-name=Name
        /// card-code=1002355568
        /// status=(Active,Expired,NoCard)
        /// FirstName,LastName,Email
        /// T, I, S+in+('[%22T%22]','[%22I%22]','[%22S%22]')
        /// expiration+lt+2018-01-01, ToDateValid+eq+2018-01-01, ToDateValid+eq+2018-01-01T10:30:00+03:00
        /// person-Id+and name+and last-name+and email-address
        /// AccessGroupApiKeys+ca+'diner'
        /// DepartmentName+eq+'Administration'
        /// "Column1+in+('[%22Value1-1%22,%22Value1-2%22]')+and+Column2+eq+Value2
        /// !Notice! fields values should have the same case as in the db otherwise the filter won't function properly. when Case unknown use tolower() fucntion 
        /// e.g FirstName ca 'bob' or CardholderCFName_tolower() eq 'true' or CardholderCFText1 or PersonalId or Pincode or ExternalId (identification number) or Email
        /// for full syntax description see: https://docs.microsoft.com/en-us/aspnet/web-api/overview/formats-and-model-binding/odata-support-in-aspnet-web-api/odata-v4/create-an-odata-v4-endpoint#supported-odata-query-options
        /// </param>
        /// <response code="200">Returns cardholders according to specified filter</response>
        [ODataRoute("API_Cardholders")]
        [CardholderEnableQuery(PageSize = 50, MaxTop = 50)]
        public IActionResult GetCardholders
            (ODataQueryOptions<API_Cardholder> queryOptions)
        {
            // The expression form of the UID permission check lets the filter run inside the SQL
            // query instead of in memory.
            var cardholders = _context.API_Cardholder.Where(API_Cardholder.IsUIDAllowedExpression)
                .Include(c => c.CardholderCustomizedField).AsQueryable();

            // The request's OData options go through GetQueryWithValidFilter before the result is
            // returned; the attribute then caps each page and $top at 50 rows.
            var valideQuery = queryOptions.GetQueryWithValidFilter(cardholders);

            // Same static refresh as in GetCardholder, so the query attribute sees the current
            // customized-field definitions.
            FillCustomizedFields();
            return Ok(valideQuery);
        }

        /// <summary>
        /// create new cardholder.
        /// </summary>
        ///  <remarks>
        /// Sample request:
        /// 
        ///     POST /API_Cardholders
        ///     {
        ///        "fullName": "cardholder name",
        ///        "ownerSiteApiKey" : "Multi-Site Root Site",
        ///        "cardholderTypeApiKey": "Unspecified type",
        ///        "notes": "string"
        ///     }
        /// </remarks>
        /// <response code="201">cardholder was created successfully</response>
        /// <response code="207">Multi status. 'properties' field contains all non-settable cardholder properties </response>
        /// <response code="400">invalid input</response>
        /// <response code="422">Unprocessable Entity, cardholder not created</response>
        [ODataRoute("API_Cardholders")]
        [HttpPost]
        public async Task<IActionResult> CreateCardholder([FromBody] API_Cardholder cardholderDTO)
        {
            // Rejects bodies that failed model binding or data-annotation validation before any
            // database work.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // InvalidSetNotEditableProperties gives null when the body sets no non-editable
            // property. Otherwise the list is returned as 400, or as the 207 body after a
            // successful create when the header allows it.
            var notAllowedProperties = cardholderDTO.InvalidSetNotEditableProperties();
            // Only the presence of the header key matters; its value is never read.
            var ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");

            if (notAllowedProperties != null && !ignore)
                return BadRequest(notAllowedProperties);
            // Card conflicts are checked before the rest of validation. TryCreateOrAttachCards
            // also gives new cards a UID and Enabled status, so the DTO is changed even when a
            // later check rejects it.
            if (cardholderDTO.Cards != null && cardholderDTO.Cards.Any())
            {
                if (!await TryCreateOrAttachCards(cardholderDTO))
                    return UnprocessableEntity(
                        "Unable to process attached cards. try to create the cardholder and then attach the card");
            }

            // insert=true lets ValidateSiteUIDAndKey replace a mismatched OwnerSiteUID with the
            // UID of the site named by OwnerSiteApiKey, instead of returning an error.
            var err = ValidateData(cardholderDTO, true);
            if (err != null)
                return BadRequest(err);
            // add customized fields with default value
            cardholderDTO.CardholderPersonalDetail =
                cardholderDTO.CardholderPersonalDetail ?? new API_CardholderPersonalDetail();
            // The customized-field object must exist before the default pass, because the
            // reflection SetValue calls would otherwise get a null target.
            cardholderDTO.CardholderCustomizedField =
                cardholderDTO.CardholderCustomizedField ?? new API_CardholderCustomizedField();
            // Defaults are written first and the request's CustomizedFields values second, so
            // supplied values overwrite defaults; reversing the calls would reset supplied values
            // to defaults.
            UpdateCustomizedFieldsWithDefaultValues(cardholderDTO);
            var customizedFieldError = ValidateAndUpdateCustomizedFields(cardholderDTO);
            if (customizedFieldError != null)
                return customizedFieldError;

            // The filtered copy is what gets stored; InsideAreaUID is copied back onto it from the
            // original DTO on the next lines.
            var filteredcardholderDTO = cardholderDTO.ExcludeNonEditable();
            // The server always assigns a fresh UID, so any UID in the body is discarded.
            filteredcardholderDTO.UID = Guid.NewGuid();
            filteredcardholderDTO.InsideAreaUID = cardholderDTO.InsideAreaUID;
            // With no security group given, the owner site's DefaultCardholderMagUID is used.
            // First throws InvalidOperationException if no site has OwnerSiteUID;
            // ValidateSiteUIDAndKey has already confirmed such a site exists when the UID is
            // non-empty.
            filteredcardholderDTO.SecurityGroupUID = filteredcardholderDTO.SecurityGroupUID ??
                                                     _context.API_Sites.First(s =>
                                                             s.UID == filteredcardholderDTO.OwnerSiteUID)
                                                         .DefaultCardholderMagUID;

            // The active flags follow the presence of the dates: a null ToDateValid gives
            // IsToDateActive false, any value gives true.
            filteredcardholderDTO.IsToDateActive = filteredcardholderDTO.ToDateValid != null;

            filteredcardholderDTO.IsFromDateActive = filteredcardholderDTO.FromDateValid != null;

            // The personal-detail and customized-field rows share the cardholder's UID as their
            // key, so both take the newly generated UID.
            filteredcardholderDTO.CardholderPersonalDetail.UID = filteredcardholderDTO.UID;
            filteredcardholderDTO.CardholderCustomizedField.UID = filteredcardholderDTO.UID;
            // The default is applied after ValidateData, so the 'Local' site checks in the
            // access-group validators saw only a value the client supplied.
            if (filteredcardholderDTO.SharedStatus == null)
                filteredcardholderDTO.SharedStatus = "Local";
            // A new cardholder always starts outside every area.
            filteredcardholderDTO.LastInOutArea = API_InOutAreaType.Outside;

            try
            {
                _logger.LogDebug($"Create Cardholder: {filteredcardholderDTO.UID}");
                // The repository performs the actual insert and reports the outcome in a
                // ResponseObject instead of throwing.
                ResponseObject res = await _cardholdersRepository.InsertCardholdersAsync(filteredcardholderDTO);
                if (!res.Success)
                {
                    _logger.LogWarning("Create Cardholder Failed ", res);
                    // An EndpointNotFoundException in OtherInfo means the service endpoint behind
                    // the repository could not be reached (503). Listed error messages give 422;
                    // any other failure gives 500.
                    if (res.OtherInfo is EndpointNotFoundException)
                        return StatusCode(StatusCodes.Status503ServiceUnavailable, res);
                    if (res.ErrorMessages.Any())
                        return StatusCode(StatusCodes.Status422UnprocessableEntity, res);

                    return StatusCode(StatusCodes.Status500InternalServerError, res);
                }

                // The row is read back from the context to confirm it was written and to return it
                // with its Cards. If it is missing, the insert reported success but stored
                // nothing.
                var stored = _context.API_Cardholder.Where(r => r.UID == filteredcardholderDTO.UID)
                    .Include(q => q.Cards);
                if (!stored.Any())
                    return StatusCode(StatusCodes.Status422UnprocessableEntity,
                        "Cardholder not created - check for duplicate names in DB");

                WriteToLog("Create Cardholder Success ", filteredcardholderDTO);
                // Returns 201 with the stored entity when no non-editable property was sent. When
                // some were sent and tolerated through the header, it returns 207 listing them,
                // not the entity.
                return notAllowedProperties == null
                    ? Created(stored.First())
                    : StatusCode(StatusCodes.Status207MultiStatus, notAllowedProperties);
            }
            catch (Exception e)
            {
                // Any exception from the repository call or the read-back becomes a 400 response
                // carrying the exception object.
                return BadRequest(e);
            }
        }

        /// <summary>
        /// Create new cardholder.
        /// </summary>
        /// <remarks>
        /// 
        ///     {
        ///     "cardholder": 
        ///         {   "FullName" : "cardholder name",
        ///            "ownerSiteApiKey" : "Main office",
        ///            "Cards" : 
        ///                     [{ 
        ///                        "cardCode" : "123", 
        ///                        "createdSiteApiKey" : "Main office"
        ///                      },
        ///                        {"cardCode" : "456", 
        ///                        "createdSiteApiKey" : "Main office"}]
        ///           }
        ///     }
        /// </remarks>
        /// <response code="201">cardholder was created successfully</response>
        /// <response code="207">Multi status. 'properties' field contains all non-settable cardholder properties </response>
        /// <response code="400">invalid input</response>
        /// <response code="422">Unprocessable Entity</response>
        [HttpPost]
        public async Task<IActionResult> CreateFullCardholder(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // The "cardholder" action parameter is cast with as, so a missing key throws and a
            // value of another type becomes null before its first use.
            var cardholder = parameters["cardholder"] as API_Cardholder;

            var notAllowedProperties = cardholder.InvalidSetNotEditableProperties();
            // Unlike CreateCardholder, the header name here is compared case-insensitively, so
            // "ignorenoneditable" is also accepted.
            var ignore = HttpContext.Request.Headers.Keys.Any(key => string.Equals(key, "IgnoreNonEditable",
                StringComparison.OrdinalIgnoreCase));
            if (notAllowedProperties != null && !ignore)
                return BadRequest(notAllowedProperties);
            if (cardholder.Cards != null && cardholder.Cards.Any())
            {
                if (!await TryCreateOrAttachCards(cardholder))
                    return UnprocessableEntity(
                        "Unable to process attached cards. try to create the cardholder and then attach the card");
            }

            // Validation in insert mode, as in CreateCardholder: a mismatched OwnerSiteUID is
            // replaced with the API key's site UID instead of failing.
            var err = ValidateData(cardholder, true);
            if (err != null)
                return BadRequest(err);

            cardholder.CardholderPersonalDetail = cardholder.CardholderPersonalDetail ??
                                                  new API_CardholderPersonalDetail();
            // Defaults and CustomizedFields values are applied only when the body has no
            // CardholderCustomizedField object. If the client sends one, it is stored as given and
            // the CustomizedFields dictionary is not applied.
            if (cardholder.CardholderCustomizedField == null)
            {
                cardholder.CardholderCustomizedField =
                    new API_CardholderCustomizedField();
                UpdateCustomizedFieldsWithDefaultValues(cardholder);
                var customizedFieldError = ValidateAndUpdateCustomizedFields(cardholder);
                if (customizedFieldError != null)
                {
                    return customizedFieldError;
                }
            }

            cardholder.CardholderCustomizedField = cardholder.CardholderCustomizedField ??
                                                   new API_CardholderCustomizedField();


            // From here on the flow matches CreateCardholder: filtered copy, new UID, default
            // security group from the owner site, date flags, shared UIDs, 'Local' and Outside
            // defaults.
            var filteredcardholder = cardholder.ExcludeNonEditable();
            filteredcardholder.UID = Guid.NewGuid();
            filteredcardholder.InsideAreaUID = cardholder.InsideAreaUID;
            filteredcardholder.SecurityGroupUID = filteredcardholder.SecurityGroupUID ??
                                                  _context.API_Sites.First(s =>
                                                          s.UID == filteredcardholder.OwnerSiteUID)
                                                      .DefaultCardholderMagUID;

            filteredcardholder.IsToDateActive = filteredcardholder.ToDateValid != null;

            filteredcardholder.IsFromDateActive = filteredcardholder.FromDateValid != null;

            filteredcardholder.CardholderPersonalDetail.UID = filteredcardholder.UID;
            filteredcardholder.CardholderCustomizedField.UID = filteredcardholder.UID;
            if (filteredcardholder.SharedStatus == null)
                filteredcardholder.SharedStatus = "Local";
            filteredcardholder.LastInOutArea = API_InOutAreaType.Outside;

            try
            {
                _logger.LogDebug($"Create Cardholder: {filteredcardholder.UID}");
                // Same repository insert and the same 503/422/500 mapping as CreateCardholder.
                ResponseObject res = await _cardholdersRepository.InsertCardholdersAsync(filteredcardholder);

                if (!res.Success)
                {
                    _logger.LogWarning("Create Cardholder Failed ", res);
                    if (res.OtherInfo is EndpointNotFoundException)
                        return StatusCode(StatusCodes.Status503ServiceUnavailable, res);
                    if (res.ErrorMessages.Any())
                        return StatusCode(StatusCodes.Status422UnprocessableEntity, res);

                    return StatusCode(StatusCodes.Status500InternalServerError, res);
                }

                var stored = _context.API_Cardholder.Where(r => r.UID == filteredcardholder.UID)
                    .Include(q => q.Cards);
                if (!stored.Any())
                    return StatusCode(StatusCodes.Status422UnprocessableEntity,
                        "Cardholder not created - check for duplicate names in DB");

                WriteToLog("Create Cardholder Success ", filteredcardholder);
                // Unlike CreateCardholder, this always returns 201 with a one-element array
                // holding the new UID, even when non-editable properties were tolerated.
                return StatusCode(StatusCodes.Status201Created, new[] { filteredcardholder.UID });
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        /// <summary>
        /// Deletes the cardholder
        /// </summary>
        [ODataRoute("API_Cardholders({Key})")]
        [HttpDelete]
        public async Task<IActionResult> DeleteCardholder([FromODataUri] Guid key, bool archive = false)
        {
            // Permission is checked before the existence lookup, so a disallowed key returns 400,
            // not 404.
            if (!API_Cardholder.IsUIDAllowed(key))
                return BadRequest(new ErrorMessage(ErrorMessageCodes.AccessError));

            // FindAsync looks the row up by primary key and may return an instance the context
            // already tracks without querying.
            var exist = await _context.API_Cardholder.FindAsync(key);
            if (exist == null)
                return NotFound();

            // The archive query flag (default false) goes to the repository unchanged.
            ResponseObject res = await _cardholdersRepository.DeleteCardholderAsync(key, archive);
            if (res.Success)
            {
                WriteToLog("Delete Cardholder Success", exist);
                return NoContent();
            }

            _logger.LogWarning("Delete Cardholder Failed", res);
            // Any repository failure on delete returns 500 with the ResponseObject as the body.
            return StatusCode(StatusCodes.Status500InternalServerError, res);
        }

        /// <summary>
        /// Returns the door and lift access groups whose UIDs appear in one cardholder's stored UID
        /// lists.
        /// </summary>
        [ODataRoute("GetAGsForCardholder(uid={uid})")]
        [HttpGet]
        public IActionResult GetAGsForCardholder([FromODataUri] Guid uid)
        {
            // An empty GUID is rejected before the permission check and the lookup.
            if (uid == Guid.Empty)
            {
                return BadRequest((new ErrorMessage(ErrorMessageCodes.InvalidFormatFilter)));
            }

            if (!API_Cardholder.IsUIDAllowed(uid))
                return BadRequest(new ErrorMessage(ErrorMessageCodes.AccessError));

            var cardholder =
                _context.API_Cardholder.FirstOrDefault(p => p.UID == uid);
            // A missing cardholder is reported as 400 with the InvalidDoorAccessGroupString code,
            // not 404.
            if (cardholder == null)
            {
                return BadRequest((new ErrorMessage(ErrorMessageCodes.InvalidDoorAccessGroupString)));
            }

            // Both lists are stored ';'-terminated by the validators, so "A;" + "L;" gives "A;L;",
            // which splits into "A", "L" and an empty entry that matches no UID. Without the
            // trailing ';' the last door UID and the lift UID would fuse. Two null lists
            // concatenate to "".
            string aglUIDss = cardholder.AccessGroupUIDs + cardholder.LiftAccessGroupUIDs;
            var agUIDs = aglUIDss.Split(';');
            // Matching compares UID.ToString() with the stored text, so stored UIDs must be in the
            // same lowercase hyphenated form that Guid.ToString() produces.
            var result =
                _context.API_AccessGroups.Where(p => agUIDs.Contains(p.UID.ToString()))
                    .AsQueryable();

            return Ok(result);
        }

        /// <summary>
        /// Update full cardholder.
        /// </summary>
        /// <remarks>
        /// Assigned Cards, CardExpirationDate and ExternalCreated are not allowed to update
        /// Otherwise non-settible properties will be returned in 'properties' field
        /// </remarks>
        [HttpPost]
        public async Task<IActionResult> UpdateFullCardholder(ODataActionParameters parameters)
        {
            // Rejects request bodies that failed model binding before the parameters are read.
            if (!ModelState.IsValid)
                     return BadRequest(ModelState);

            var cardholder = parameters["cardholder"] as API_Cardholder;
            // The "uid" action parameter is unboxed directly; a missing key or a non-Guid value
            // throws.
            var uid = (Guid)parameters["uid"];

            if (!API_Cardholder.IsUIDAllowed(uid))
                return BadRequest(new ErrorMessage(ErrorMessageCodes.AccessError));

            var notAllowedProperties = cardholder.InvalidSetNotEditableProperties();
            // Accepts the header under its given spelling or its all-lowercase form.
            var ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable") ||
                         HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable".ToLower());
            if (notAllowedProperties != null && !ignore)
                return BadRequest(notAllowedProperties);

            // The stored row is used only for the 404 check and logging; the data sent to the
            // repository comes from the request.
            API_Cardholder exist = await _context.API_Cardholder.FindAsync(uid);
            if (exist == null)
                return NotFound();

            // Update mode: an OwnerSiteUID that disagrees with OwnerSiteApiKey is an error here,
            // not silently replaced.
            var err = ValidateData(cardholder);
            if (err != null)
                return BadRequest(err);

            // set Assigned cards, ExternalCreated and CardExpirationDate to null, so filteredCardholder will not have them and the repository will not update them
            var updated = cardholder.ExcludeNonEditable();

            // ValidateData has already rejected unknown security group keys on the request object;
            // this lookup copies the resolved UID onto the filtered copy, giving null if no group
            // matches.
            if (!string.IsNullOrEmpty(updated.SecurityGroupApiKey))
                updated.SecurityGroupUID =
                    _context.API_SecurityGroup.FirstOrDefault(p => p.ApiKey == updated.SecurityGroupApiKey)?.UID;

            // The navigation object is cleared so only SecurityGroupUID is passed on.
            updated.SecurityGroup = null;
            updated.IsToDateActive = updated.ToDateValid != null;

            updated.IsFromDateActive = updated.FromDateValid != null;

            // CustomizedFields is cast to Dictionary<string, object>; a value of any other type
            // throws InvalidCastException here.
            if (cardholder.CustomizedFields != null && ((Dictionary<string, object>)cardholder.CustomizedFields).Any())
            {
                updated.CustomizedFields = cardholder.CustomizedFields;
                // The UID must be set first, because ValidateAndUpdateCustomizedFields loads the
                // stored customized-field row by instance.UID and writes the values into it.
                updated.UID = uid;
                updated.CardholderCustomizedField = updated.CardholderCustomizedField ??
                                                    new API_CardholderCustomizedField { UID = uid };
                var customizedFieldError = ValidateAndUpdateCustomizedFields(updated);
                if (customizedFieldError != null)
                {
                    return customizedFieldError;
                }
            }

            // The whole filtered object goes to the repository keyed by the uid parameter, not by
            // any UID in the body.
            ResponseObject res = await _cardholdersRepository.PatchCardholder(uid, updated,true);
            if (res.Success)
            {
                // After success, the customized field's back-reference on the loaded row is
                // cleared before the row is passed to WriteToLog.
                if (exist.CardholderCustomizedField != null && exist.CardholderCustomizedField.Cardholder != null)
                    exist.CardholderCustomizedField.Cardholder = null;

                WriteToLog("Patch Cardholder Success", exist);

                // 204 when nothing non-editable was sent; 207 with the tolerated property list
                // otherwise.
                return notAllowedProperties == null
                    ? StatusCode(StatusCodes.Status204NoContent)
                    : StatusCode(StatusCodes.Status207MultiStatus, notAllowedProperties);
            }

            _logger.LogWarning("Patch Cardholder Failed", res);
            return StatusCode(StatusCodes.Status500InternalServerError, res);
        }

        /// <param name="key">cardholder guid</param>
        [ODataRoute("API_Cardholders({key})")]
        [HttpPatch]
        public async Task<IActionResult> PatchCardholder([FromODataUri] Guid key,
            [FromBody] Delta<API_Cardholder> patchCardholder)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            if (!API_Cardholder.IsUIDAllowed(key))
                return BadRequest(new ErrorMessage(ErrorMessageCodes.AccessError));

            // The non-editable check runs on the Delta, before the stored row is loaded.
            var notAllowedProperties = patchCardholder.InvalidSetNotEditableProperties();
            var ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");
            if (notAllowedProperties != null && !ignore)
                return BadRequest(notAllowedProperties);

            // The tracked row is loaded with its Cards. The patch is applied to it in place, and
            // this same object later goes to the repository or to SaveChangesAsync.
            API_Cardholder exist = await _context.API_Cardholder.Include(s => s.Cards).FirstOrDefaultAsync(s => s.UID == key);

            if (exist == null)
                return NotFound();

            // GetInstance gives a cardholder with the changed properties set and the others at
            // their defaults. ValidateData therefore checks this sparse object: an unpatched
            // OwnerSiteUID is Guid.Empty, which skips the site checks.
            var cardholder = patchCardholder.GetInstance();

            //To keep the consistency of the data in the PC, we don't allow changing the OwnerSite of a cardholder
            cardholder.UID = key;
            // Only a change to the root-site UID is reverted, and only when it differs from the
            // stored owner site; other OwnerSiteUID values pass through to the patch.
            if (cardholder.OwnerSiteUID == Constants.Guids.MultiSiteRootSiteUID &&
                exist.OwnerSiteUID != cardholder.OwnerSiteUID) cardholder.OwnerSiteUID = exist.OwnerSiteUID;

            var err = ValidateData(cardholder);
            if (err != null)
                return BadRequest(err);

            // The patch only relevant AG
            var changedNames = patchCardholder.GetChangedPropertyNames().ToList();
            // Validating API keys writes the resolved UIDs into cardholder.AccessGroupUIDs, but
            // the Delta records only AccessGroupApiKeys as changed. The UIDs are therefore copied
            // by hand, since Patch alone would not carry them.
            if (changedNames.Contains(nameof(API_Cardholder.AccessGroupUIDs)) ||
                changedNames.Contains(nameof(API_Cardholder.AccessGroupApiKeys)))
                exist.AccessGroupUIDs = cardholder.AccessGroupUIDs;
            // Same hand copy for the single lift access group resolved from
            // LiftAccessGroupApiKeys.
            if (changedNames.Contains(nameof(API_Cardholder.LiftAccessGroupUIDs)) ||
                changedNames.Contains(nameof(API_Cardholder.LiftAccessGroupApiKeys)))
                exist.LiftAccessGroupUIDs = cardholder.LiftAccessGroupUIDs;

            // set Assigned cards, ExternalCreated and CardExpirationDate to null, so filteredCardholder will not have them and the repository will not update them
            var filteredPatchCardholder = patchCardholder.ExcludeNonEditable();
            // Delta.Patch writes only the properties the request changed onto the tracked row.
            filteredPatchCardholder.Patch(exist);

            // A stored zero-length photo is normalised to null, and a patch that explicitly sets
            // Photo to null clears it.
            if ((exist.Photo != null && exist.Photo.Length == 0) ||
                 (patchCardholder.GetChangedPropertyNames().Any(d => d == "Photo")
                 && patchCardholder.GetInstance().Photo == null
                 ) )
            { // delete the photo
                exist.Photo = null;
            }

            // The security group key is resolved on the patched row, so a key stored earlier is
            // also turned into its UID here; an unknown key leaves SecurityGroupUID null.
            if (!string.IsNullOrEmpty(exist.SecurityGroupApiKey))
                exist.SecurityGroupUID =
                    _context.API_SecurityGroup.FirstOrDefault(p => p.ApiKey == exist.SecurityGroupApiKey)?.UID;

            // The navigation is cleared and the date flags are recomputed from the patched dates,
            // as in the create paths.
            exist.SecurityGroup = null;
            exist.IsToDateActive = exist.ToDateValid != null;

            exist.IsFromDateActive = exist.FromDateValid != null;

            // Customized values from the request are copied onto the tracked row and applied to
            // its stored CardholderCustomizedField, which is looked up by the row's UID.
            if ((Dictionary<string, object>)cardholder.CustomizedFields != null && ((Dictionary<string, object>)cardholder.CustomizedFields).Any())
            {
                exist.CustomizedFields = cardholder.CustomizedFields;
                var customizedFieldError = ValidateAndUpdateCustomizedFields(exist);
                if (customizedFieldError != null)
                {
                    return customizedFieldError;
                }
            }

            var dontsendToServer = false;
            // TryParse leaves the flag false when the key is missing or is not "true"/"false".
            bool.TryParse(_configuration["tech:dontsendToServer"], out dontsendToServer);

            if (dontsendToServer)
            {
                // When no security group is set, a fixed UID is put in its place so that the
                // following FindAsync has a value to look up.
                if (!exist.SecurityGroupUID.HasValue || exist.SecurityGroupUID == Guid.Empty)
                    exist.SecurityGroupUID = Guid.Parse("22222222-2222-2222-2222-222222222222");
                exist.SecurityGroup = await _context.API_SecurityGroup.FindAsync(exist.SecurityGroupUID);
                // This branch saves the tracked row directly through EF and bypasses the
                // repository. It returns 204 even when non-editable properties were tolerated.
                _context.Update(exist);

                await _context.SaveChangesAsync();
                return StatusCode(StatusCodes.Status204NoContent);
            }

            // The repository receives the tracked, patched row in full, not just the changed
            // properties.
            ResponseObject res = await _cardholdersRepository.PatchCardholder(key, exist, true);
            if (res.Success)
            {
                if (exist.CardholderCustomizedField != null && exist.CardholderCustomizedField.Cardholder != null)
                    exist.CardholderCustomizedField.Cardholder = null;

                WriteToLog("Patch Cardholder Success", exist);

                return notAllowedProperties == null
                    ? StatusCode(StatusCodes.Status204NoContent)
                    : StatusCode(StatusCodes.Status207MultiStatus, notAllowedProperties);
            }

            // Any repository failure on patch returns 500 with the ResponseObject as the body.
            _logger.LogWarning("Patch Cardholder Failed", res);
            return StatusCode(StatusCodes.Status500InternalServerError, res);
        }

        #region Customized Fields

        /// <summary>
        /// The assignment goes to a static property, so concurrent requests share one list and the
        /// last load wins.
        /// </summary>
        private void FillCustomizedFields()
        {
            CardholderEnableQueryAttribute.ApiCustomizedFields = _context.API_CustomizedFields.ToList();
        }

        /// <summary>
        /// For each defined customized field, picks the default that matches its type and writes it
        /// by reflection to the property named by CardholderCFName. For example, a Bool field whose
        /// CardholderCFName names a property on CardholderCustomizedField gets BooleanDefaultValue
        /// written to that property.
        /// </summary>
        private void UpdateCustomizedFieldsWithDefaultValues(API_Cardholder cardholderDTO)
        {
            _context.API_CustomizedFields.ToList().ForEach(c =>
            {
                var t = c.GetTypeByDiscriminator();
                object dv = null;
                switch (t)
                {
                    case API_CustomizedFieldType.String:
                        dv = c.StringDefaultValue;
                        break;
                    case API_CustomizedFieldType.DateTime:
                        dv = c.DateTimeDefaultValue;
                        break;
                    case API_CustomizedFieldType.Bool:
                        dv = c.BooleanDefaultValue;
                        break;
                    case API_CustomizedFieldType.Number:
                        dv = c.NumberDefaultValue;
                        break;
                    // A discriminator outside the four known types throws and aborts the whole
                    // request.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Definitions with no mapped column are skipped. A name that matches no property
                // makes GetProperty return null, and the next SetValue throws.
                if (c.CardholderCFName != null)
                {
                    PropertyInfo prop = cardholderDTO.CardholderCustomizedField.GetType().GetProperty(c.CardholderCFName);
                    prop.SetValue(cardholderDTO.CardholderCustomizedField, dv);
                }
            }
            );
        }
        /// <summary>
        /// Applies each entry of the request's CustomizedFields dictionary to its mapped column and
        /// returns the first validation error as a 400 result, or null. Names are matched
        /// case-insensitively, and names with no definition are skipped without an error.
        /// </summary>
        private IActionResult ValidateAndUpdateCustomizedFields(API_Cardholder instance)
        {
            if ((Dictionary<string, object>)instance.CustomizedFields == null ||
                !((Dictionary<string, object>)instance.CustomizedFields).Any()) return null;

            var customizedFields = _context.API_CustomizedFields.ToList();
            foreach (var instanceCustomizedField in (Dictionary<string, object>)instance.CustomizedFields)
            {
                //Check that the custom field exists
                var field = customizedFields.FirstOrDefault(f =>
                    string.Equals(f.Name, instanceCustomizedField.Key, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    continue;
                }

                // The stored row for instance.UID replaces the in-memory object when one exists,
                // so values are written into the tracked row. On create, no row normally matches
                // and the request's object is kept.
                instance.CardholderCustomizedField =
                    _context.API_CardholderCustomizedField.FirstOrDefault(c => c.UID == instance.UID) ??
                    instance.CardholderCustomizedField;
                // field.CardholderCFName picks the target column; a definition whose column name
                // matches no property gives null here, and SetValue then throws.
                var prop = instance.CardholderCustomizedField.GetType().GetProperty(field.CardholderCFName);
                var res = ValidateCFByTypeAndSetVal(instance, field, instanceCustomizedField, prop);
                if (res != null)
                    return res;
            }

            return null;
        }

        /// <summary>
        /// Parses the raw value according to the field's type and writes it through prop; a null
        /// value writes that type's default. Bool uses bool.TryParse ("True" passes, "1" fails),
        /// Number uses int.TryParse ("42" passes, "3.5" fails), and DateTime uses DateTime.TryParse
        /// under the current culture.
        /// </summary>
        private IActionResult ValidateCFByTypeAndSetVal(API_Cardholder instance, API_CustomizedField field,
            KeyValuePair<string, object> instanceCustomizedField, PropertyInfo prop)
        {
            var t = field.GetTypeByDiscriminator();
            if (t == API_CustomizedFieldType.Bool)
            {
                var tmp = false;

                if (instanceCustomizedField.Value != null &&
                    !bool.TryParse(instanceCustomizedField.Value.ToString(), out tmp))
                {
                    return
                        BadRequest(new ErrorMessage(ErrorMessageCodes.InvalidCustomizedFieldBooleanFormat,
                            instanceCustomizedField.Key));
                }

                if (instanceCustomizedField.Value == null)
                    prop.SetValue(instance.CardholderCustomizedField, field.BooleanDefaultValue);
                else
                    prop.SetValue(instance.CardholderCustomizedField, tmp);
            }
            else if (t == API_CustomizedFieldType.DateTime)
            {
                var tmp = DateTime.MinValue;

                if (instanceCustomizedField.Value != null &&
                    !DateTime.TryParse(instanceCustomizedField.Value.ToString(), out tmp))
                {
                    return
                        BadRequest(new ErrorMessage(ErrorMessageCodes.InvalidCustomizedFieldDateFormat,
                            instanceCustomizedField.Key));
                }

                if (instanceCustomizedField.Value == null)
                    prop.SetValue(instance.CardholderCustomizedField, field.DateTimeDefaultValue);
                else
                    prop.SetValue(instance.CardholderCustomizedField, tmp);
            }
            else if (t == API_CustomizedFieldType.Number)
            {
                // Number fields are parsed as int, so values outside Int32 range or with a
                // fractional part give InvalidCustomizedFieldNumberFormat.
                var tmp = 0;
                if (instanceCustomizedField.Value != null &&
                    !int.TryParse(instanceCustomizedField.Value.ToString(), out tmp))
                {
                    return
                        BadRequest(new ErrorMessage(ErrorMessageCodes.InvalidCustomizedFieldNumberFormat,
                            instanceCustomizedField.Key));
                }

                if (instanceCustomizedField.Value == null)
                    prop.SetValue(instance.CardholderCustomizedField, field.NumberDefaultValue);
                else
                    prop.SetValue(instance.CardholderCustomizedField, tmp);
            }
            else
                //String Type
            {
                //set default value
                if (instanceCustomizedField.Value == null)
                {
                    prop.SetValue(instance.CardholderCustomizedField, field.StringDefaultValue);
                }
                else
                {
                    // Regex.Unescape turns escape sequences such as "\n" into the real characters.
                    // It throws on an invalid escape, for example a trailing backslash, which
                    // becomes InvalidCustomizedFieldString.
                    try
                    {
                        prop.SetValue(instance.CardholderCustomizedField,
                            Regex.Unescape(instanceCustomizedField.Value.ToString()));
                    }
                    catch
                    {
                        return BadRequest(new ErrorMessage(ErrorMessageCodes.InvalidCustomizedFieldString,
                            instanceCustomizedField.Key));
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Treats each char as one byte, keeping only its low 8 bits, then decodes the bytes as
        /// UTF-8. For example, the two chars U+00C3 U+00A9 become the bytes C3 A9 and decode to
        /// "é". Chars above U+00FF lose their high byte.
        /// </summary>
        public static string DecodeFromUtf8(string utf8String)
        {
            // copy the string as UTF-8 bytes.
            byte[] utf8Bytes = new byte[utf8String.Length];
            for (int i = 0; i < utf8String.Length; ++i)
            {
                utf8Bytes[i] = (byte)utf8String[i];
            }

            return Encoding.UTF8.GetString(utf8Bytes, 0, utf8Bytes.Length);
        }

        #endregion

        /// <summary>
        /// Runs the checks in a fixed order and returns the first error. Site validation goes first
        /// because on insert it may rewrite OwnerSiteUID, and the security group and access group
        /// checks compare against that value. Some checks also write resolved UIDs back into the
        /// DTO.
        /// </summary>
        private ErrorMessage ValidateData(API_Cardholder cardholderDTO, bool insert = false)
        {
            var err = ValidateSiteUIDAndKey(cardholderDTO, insert);
            if (err != null)
                return err;

            err = ValidateSecurityGroup(cardholderDTO);
            if (err != null)
                return err;

            err = ValidateDoorAccessGroups(cardholderDTO);
            if (err != null)
                return err;

            err = ValidateLiftAccessGroups(cardholderDTO);
            if (err != null)
                return err;

            err = ValidateDates(cardholderDTO);
            if (err != null)
                return err;

            err = ValidateDepartment(cardholderDTO);
            if (err != null)
                return err;

            err = ValidateCardholderType(cardholderDTO);
            if (err != null)
                return err;

            err = ValidatePersonalWeeklyProgram(cardholderDTO);
            if (err != null)
                return err;

            err = ValidatePineCode(cardholderDTO);
            if (err != null)
                return err;

            return null;
        }

        /// <summary>
        /// A PIN, when present, must be exactly 4 characters and not "0000". The characters
        /// themselves are not checked, so "12a4" passes.
        /// </summary>
        private ErrorMessage ValidatePineCode(API_Cardholder cardholderDto)
        {
            if (!string.IsNullOrEmpty(cardholderDto.PinCode))
            {
                if (cardholderDto.PinCode.Length != 4)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidPinCode, "PinCode");
                }

                if (cardholderDto.PinCode.All(y => y == '0'))
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidPinCodeNotAllZeros, "PinCode");
                }
            }

            return null;
        }

        /// <summary>
        /// Three independent checks. First, when both OwnerSiteUID and OwnerSiteApiKey are given
        /// they must name the same site. Second, a non-empty OwnerSiteUID must exist, and on update
        /// it must fit the stored security group. Third, SharedStatus must be one of the three
        /// allowed values.
        /// </summary>
        private ErrorMessage ValidateSiteUIDAndKey(API_Cardholder cardholderDTO, bool insert)
        {
            if (cardholderDTO.OwnerSiteUID != Guid.Empty && !string.IsNullOrEmpty(cardholderDTO.OwnerSiteApiKey))
            {
                var site = _context.API_Sites.FirstOrDefault(p => p.ApiKey == cardholderDTO.OwnerSiteApiKey);

                if (site == null)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidApiKeyInSpecifiedFields,
                        nameof(cardholderDTO.OwnerSiteApiKey));
                }

                // Example: the key resolves to site S2 but the body says S1. On insert,
                // OwnerSiteUID becomes S2; on update, the OwnerSiteUIDAndApiKeyDoesNotMatch error
                // is returned.
                if (site.UID != cardholderDTO.OwnerSiteUID)
                {
                    if (insert)
                    {
                        //Ignore the different uids
                        cardholderDTO.OwnerSiteUID = site.UID;
                    }
                    else
                    {
                        return new ErrorMessage(ErrorMessageCodes.OwnerSiteUIDAndApiKeyDoesNotMatch,
                            nameof(cardholderDTO.OwnerSiteApiKey));
                    }
                }
            }

            if (cardholderDTO.OwnerSiteUID != Guid.Empty)
            {
                //Validate that site exists. If it doesn't exist - return error
                var site = _context.API_Sites.FirstOrDefault(p => p.UID == cardholderDTO.OwnerSiteUID);
                if (site == null)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidFormatInSpecifiedFields,
                        nameof(cardholderDTO.OwnerSiteUID));
                }

                // Applies only when the request names no security group and carries a UID, as in
                // updates and patches. The stored group must then belong to the new owner site
                // unless it is NoAccess.
                if (!cardholderDTO.SecurityGroupUID.HasValue && cardholderDTO.SecurityGroupApiKey == null &&
                    cardholderDTO.UID != Guid.Empty)
                {
                    var existing = _context.API_Cardholder.Include(r => r.SecurityGroup).FirstOrDefault(c =>
                        c.UID == cardholderDTO.UID);
                    var sg = existing.SecurityGroupUID;

                    if (sg != API_SecurityGroup.NoAccess && existing.SecurityGroup != null &&
                        existing.SecurityGroup.OwnerSiteUID != cardholderDTO.OwnerSiteUID)
                    {
                        return new ErrorMessage(
                            ErrorMessageCodes.OwnerSiteUIDAndSecurityGroupDoesNotMatch,
                            nameof(cardholderDTO.OwnerSiteUID));
                    }
                }
            }
            
            // The comparison is exact and case-sensitive, so "local" is rejected.
            if (cardholderDTO.SharedStatus != null)
            {
                switch (cardholderDTO.SharedStatus)
                {
                    case "Global":
                    case "Local":
                    case "Shared":
                        break;
                    default:
                        return new ErrorMessage(ErrorMessageCodes.CardholderSharedStatusUndefined,
                            nameof(cardholderDTO.SharedStatus));
                }
            }

            return null;
        }

        /// <summary>
        /// A security group may be given by UID or by API key, not both. A key is resolved and its
        /// UID written back into the DTO. Either form must belong to the owner site unless it is
        /// the NoAccess group.
        /// </summary>
        private ErrorMessage ValidateSecurityGroup(API_Cardholder cardholderDTO)
        {
            if (cardholderDTO.SecurityGroupUID != null && !string.IsNullOrEmpty(cardholderDTO.SecurityGroupApiKey))
            {
                return new ErrorMessage(ErrorMessageCodes.SecurityGroupIDAndApiKeyCanNotBeProvidedTogether,
                    string.Empty);
            }

            if (!string.IsNullOrEmpty(cardholderDTO.SecurityGroupApiKey))
            {
                var sg =
                    _context.API_SecurityGroup.FirstOrDefault(p => p.ApiKey == cardholderDTO.SecurityGroupApiKey);

                if (sg == null)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidApiKeyInSpecifiedFields,
                        "securityGroupApiKey");
                }

                if (sg.UID != API_SecurityGroup.NoAccess && sg.OwnerSiteUID != cardholderDTO.OwnerSiteUID)
                {
                    return new ErrorMessage(ErrorMessageCodes.OwnerSiteUIDAndSecurityGroupDoesNotMatch,
                        "securityGroupApiKey");
                }

                cardholderDTO.SecurityGroupUID = sg.UID;
            }
            else if (cardholderDTO.SecurityGroupUID != null)
            {
                var sg = _context.API_SecurityGroup.FirstOrDefault(p => p.UID == cardholderDTO.SecurityGroupUID);

                if (sg == null)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidFormatInSpecifiedFields,
                        nameof(cardholderDTO.SecurityGroupUID));
                }

                if (sg.UID != API_SecurityGroup.NoAccess && sg.OwnerSiteUID != cardholderDTO.OwnerSiteUID)
                {
                    return new ErrorMessage(ErrorMessageCodes.OwnerSiteUIDAndSecurityGroupDoesNotMatch,
                        nameof(cardholderDTO.SecurityGroupUID));
                }
            }

            return null;
        }

        /// <summary>
        /// Door groups may be given as a ';' list of UIDs or of API keys, not both. The key path
        /// also fills AccessGroupUIDs with the resolved UIDs.
        /// </summary>
        private ErrorMessage ValidateDoorAccessGroups(API_Cardholder cardholderDTO)
        {
            if (IsAgKeyAndUIDDefined(cardholderDTO.AccessGroupUIDs, cardholderDTO.AccessGroupApiKeys,
                out var error))
            {
                return error;
            }

            if (!string.IsNullOrEmpty(cardholderDTO.AccessGroupApiKeys))
            {
                if (!IsDagApiKeysValid(cardholderDTO, out var isDAGValidError))
                {
                    return isDAGValidError;
                }
            }
            else
            {
                if (!IsDagUIDsValid(cardholderDTO, out var isDagUIDsValidError))
                {
                    return isDagUIDsValidError;
                }
            }

            return null;
        }

        /// <summary>
        /// The same rules for the lift access group, which accepts at most one entry in either
        /// form.
        /// </summary>
        private ErrorMessage ValidateLiftAccessGroups(API_Cardholder cardholderDTO)
        {
            if (IsAgKeyAndUIDDefined(cardholderDTO.LiftAccessGroupUIDs, cardholderDTO.LiftAccessGroupApiKeys,
                out var error))
            {
                return error;
            }

            if (!string.IsNullOrEmpty(cardholderDTO.LiftAccessGroupApiKeys))
            {
                if (!IsLagApiKeysValid(cardholderDTO, out var isLAGValidError))
                {
                    return isLAGValidError;
                }
            }
            else
            {
                if (!IsLagUIDsValid(cardholderDTO, out var isLagUIDsValidError))
                {
                    return isLagUIDsValidError;
                }
            }

            return null;
        }

        /// <summary>
        /// An empty or null list passes. Example: "a;b" becomes ["a","b"]. The NoAccess UID is
        /// rejected even on its own. At least one Door-type group must match, and every UID must
        /// match one; any missing ones are listed in the error. A 'Local' cardholder needs every
        /// group on its own site. Finally ';' is appended, giving "a;b;".
        /// </summary>
        private bool IsDagUIDsValid(API_Cardholder cardholderDTO, out ErrorMessage errorMessage)
        {
            if (!string.IsNullOrEmpty(cardholderDTO.AccessGroupUIDs))
            {
                var uids = (from p in cardholderDTO.AccessGroupUIDs.Trim().Split(';')
                    where !string.IsNullOrEmpty(p)
                    select p).ToList();

                if (uids.Any(p => p == API_AccessGroup.NoAccess.ToString()))
                {
                    errorMessage = new ErrorMessage(ErrorMessageCodes.AgNoAccessCantConbineWitOthers, API_AccessGroup.NoAccess.ToString());
                    return false;
                }


                var ags =
                    _context.API_AccessGroups.Where(
                        p => uids.Contains(p.UID.ToString()) && p.AccessGroupType == API_AccessGroupType.Door);

                if (!ags.Any())
                {
                    errorMessage = new ErrorMessage(ErrorMessageCodes.InvalidDoorAccessGroupTypeString,
                        cardholderDTO.AccessGroupUIDs);
                    return false;
                }

                // ags.Count() runs a fresh query. Example: "a;a" gives two entries but only one
                // matching group, and since nothing is missing the result is
                // DuplicateDoorAccessGroupUIDs.
                if (uids.Count != ags.Count())
                {
                    //Send the uids in the ags
                    var nonExistingAgs = uids.Where(uid => !ags.Select(q => q.UID.ToString()).Contains(uid))
                        .ToList();

                    if (nonExistingAgs.Any())
                    {
                        var result = nonExistingAgs.Aggregate((a, b) => a + ";" + b);
                        errorMessage = new ErrorMessage(ErrorMessageCodes.InvalidDoorAccessGroupString, result);
                        return false;
                    }
                    else
                    {
                        errorMessage = new ErrorMessage(ErrorMessageCodes.DuplicateDoorAccessGroupUIDs, "");
                        return false;
                    }
                }

                if (cardholderDTO.SharedStatus == "Local")
                {
                    var invalidAgs = ags.Where(p => p.OwnerSiteUID != cardholderDTO.OwnerSiteUID);
                    if (invalidAgs.Any())
                    {
                        var result = invalidAgs.Select(p => p.UID.ToString()).ToList()
                            .Aggregate((a, b) => a + ";" + b);
                        errorMessage = new ErrorMessage(ErrorMessageCodes.AgAndCardholderSiteDoesntMatch, result);
                        return false;
                    }
                }



                if (!cardholderDTO.AccessGroupUIDs.EndsWith(';'))
                {
                    cardholderDTO.AccessGroupUIDs += ";";
                }
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Splits the key list on ';', resolves the keys to Door-type groups and appends their UIDs
        /// to AccessGroupUIDs. The database lookup lower-cases the stored ApiKey but not the
        /// requested key.
        /// </summary>
        private bool IsDagApiKeysValid(API_Cardholder cardholderDTO, out ErrorMessage errorMessage)
        {
            var keys = (from p in cardholderDTO.AccessGroupApiKeys.Trim().Split(';')
                where !string.IsNullOrEmpty(p)
                select p).ToList();

            var ags =
                _context.API_AccessGroups.Where(
                    p => keys.Contains(p.ApiKey.ToLower()) && p.AccessGroupType == API_AccessGroupType.Door);

            if (!ags.Any())
            {
                errorMessage = new ErrorMessage(ErrorMessageCodes.InvalidDoorAccessGroupApiKeyString, cardholderDTO.AccessGroupApiKeys);
                return false;
            }

            // A key that resolves to the NoAccess group is rejected; the error reports it as
            // "Never".
            if (ags.Any(p => p.UID == API_AccessGroup.NoAccess))
            {
                errorMessage = new ErrorMessage(ErrorMessageCodes.AgNoAccessCantConbineWitOthers, "Never");
                return false;
            }

            // The missing-key comparison lower-cases both sides. If every key is found but the
            // counts still differ, the list held a duplicate.
            if (keys.Count != ags.Count())
            {
                //Send the apikeys in the ags
                var nonExistingAgs = keys.Where(key => !ags.Select(q => q.ApiKey.ToLower()).Contains(key.ToLower()))
                    .ToList();


                if (nonExistingAgs.Any())
                {
                    var result = nonExistingAgs.Aggregate((a, b) => a + ";" + b);
                    errorMessage = new ErrorMessage(ErrorMessageCodes.ApiKeyDoorAccessGroupNotExists, result);
                    return false;
                }
                else
                {
                    errorMessage = new ErrorMessage(ErrorMessageCodes.DuplicateDoorAccessGroupApiKeys, "");
                    return false;
                }
            }
            else
            {
                if (cardholderDTO.SharedStatus == "Local")
                {
                    var invalidAgs = ags.Where(p => p.OwnerSiteUID != cardholderDTO.OwnerSiteUID);

                    if (invalidAgs.Any())
                    {
                        var result = invalidAgs.Select(p => p.ApiKey).ToList().Aggregate((a, b) => a + ";" + b);
                        errorMessage = new ErrorMessage(ErrorMessageCodes.AgAndCardholderSiteDoesntMatch, result);
                        return false;
                    }
                }

                // IsAgKeyAndUIDDefined has already required AccessGroupUIDs to be empty. Keys [x,
                // y] therefore produce "uidX;uidY;". The lookup compares ApiKey exactly as typed,
                // and First throws if no group matches.
                foreach (string apiKey in keys)
                    cardholderDTO.AccessGroupUIDs += ags.First(ag => ag.ApiKey == apiKey).UID.ToString() + ";";

                errorMessage = null;
                return true;
            }
        }

        /// <summary>
        /// A null or empty value passes. Exactly one UID of a Lift or Elevator group is allowed,
        /// for example "u1;" or "u1". A 'Local' cardholder needs it on its own site, and a missing
        /// trailing ';' is appended.
        /// </summary>
        private bool IsLagUIDsValid(API_Cardholder cardholderDTO, out ErrorMessage errorMessage)
        {
            if (!string.IsNullOrEmpty(cardholderDTO.LiftAccessGroupUIDs))
            {
                var uids = from p in cardholderDTO.LiftAccessGroupUIDs.Trim().Split(';')
                    where !string.IsNullOrEmpty(p)
                    select p;

                // uids is a deferred query over the split array, so Count() and First() each
                // enumerate it again; "u1;u2" fails here.
                if (uids.Count() > 1)
                {
                    errorMessage =
                        new ErrorMessage(ErrorMessageCodes.InvalidLiftAccessGroupString, cardholderDTO.LiftAccessGroupUIDs);
                    return false;
                }

                var uid = uids.First();
                var lag = _context.API_AccessGroups.FirstOrDefault(p =>
                    p.UID.ToString() == uid && (p.AccessGroupType == API_AccessGroupType.Lift ||
                                                p.AccessGroupType == API_AccessGroupType.Elevator));

                if (lag == null)
                {
                    errorMessage =
                        new ErrorMessage(ErrorMessageCodes.InvalidLiftAccessGroupTypeString,
                            cardholderDTO.LiftAccessGroupUIDs);
                    return false;
                }

                if (cardholderDTO.SharedStatus == "Local" && lag.OwnerSiteUID != cardholderDTO.OwnerSiteUID)
                {
                    errorMessage = new ErrorMessage(ErrorMessageCodes.AgAndCardholderSiteDoesntMatch, uid);
                    return false;
                }

                if (!cardholderDTO.LiftAccessGroupUIDs.EndsWith(';'))
                {
                    cardholderDTO.LiftAccessGroupUIDs += ";";
                }
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Accepts exactly one Lift or Elevator key. Both sides are lower-cased for matching, and
        /// LiftAccessGroupUIDs is overwritten with the group's UID followed by ';'.
        /// </summary>
        private bool IsLagApiKeysValid(API_Cardholder cardholderDTO, out ErrorMessage errorMessage)
        {
            var keys = (from p in cardholderDTO.LiftAccessGroupApiKeys.Trim().Split(';')
                where !string.IsNullOrEmpty(p)
                select p).ToArray();

            if (keys.Length > 1)
            {
                errorMessage = new ErrorMessage(ErrorMessageCodes.InvalidLiftAccessGroupApiKeyString,
                    cardholderDTO.LiftAccessGroupApiKeys);
                return false;
            }

            var key = keys.First().ToLower();

            var ag = _context.API_AccessGroups.FirstOrDefault(p =>
                p.ApiKey.ToLower() == key &&
                (p.AccessGroupType == API_AccessGroupType.Lift || p.AccessGroupType == API_AccessGroupType.Elevator));
            if (ag == null)
            {
                errorMessage =
                    new ErrorMessage(ErrorMessageCodes.InvalidElevatorAccessGroupApiKeyString,
                        cardholderDTO.LiftAccessGroupApiKeys);
                return false;
            }

            if (cardholderDTO.SharedStatus == "Local" && ag.OwnerSiteUID != cardholderDTO.OwnerSiteUID)
            {
                errorMessage = new ErrorMessage(ErrorMessageCodes.AgAndCardholderSiteDoesntMatch, key);
                return false;
            }

            cardholderDTO.LiftAccessGroupUIDs = ag.UID.ToString() + ";";

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Returns true when both lists are non-empty, which is an error. The caller then returns
        /// errorMessage without further checks.
        /// </summary>
        private bool IsAgKeyAndUIDDefined(string uids, string keys, out ErrorMessage errorMessage)
        {
            if (!string.IsNullOrEmpty(uids) && !string.IsNullOrEmpty(keys))
            {
                errorMessage = new ErrorMessage(ErrorMessageCodes.InvalidAgSiteUIDAndKey);
                return true;
            }

            errorMessage = null;
            return false;
        }


        /// <summary>
        /// Every call requires CardholderTypeUID to name an existing cardholder type, patches
        /// included.
        /// </summary>
        private ErrorMessage ValidateCardholderType(API_Cardholder cardholderDTO)
        {
            var res =
                _context.API_CardholderTypes.Any(t => t.UID == cardholderDTO.CardholderTypeUID);

            if (!res)
            {
                return new ErrorMessage(ErrorMessageCodes.InvalidFormatInSpecifiedFields, "CardholderTypeUID");
            }

            return null;
        }

        /// <summary>
        /// A supplied PersonalWeeklyProgramUID is rejected when IsWeeklyProgramPersonal returns
        /// true for it, and otherwise must exist among the weekly programs.
        /// </summary>
        private ErrorMessage ValidatePersonalWeeklyProgram(API_Cardholder cardholderDTO)
        {
            if (cardholderDTO.PersonalWeeklyProgramUID.HasValue)
            {
                if (API_WeeklyProgram.IsWeeklyProgramPersonal(cardholderDTO.PersonalWeeklyProgramUID.Value))
                {
                    return new ErrorMessage(ErrorMessageCodes.NotAllowedUIDInSpecifiedFields,
                        nameof(cardholderDTO.PersonalWeeklyProgramUID));
                }

                var res =
                    _context.API_WeeklyPrograms.Any(t => t.UID == cardholderDTO.PersonalWeeklyProgramUID);

                if (!res)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidFormatInSpecifiedFields,
                        nameof(cardholderDTO.PersonalWeeklyProgramUID));
                }
            }

            return null;
        }

        /// <summary>
        /// A supplied DepartmentUID must pass API_Department.IsUIDAllowed and exist; null skips
        /// both checks.
        /// </summary>
        private ErrorMessage ValidateDepartment(API_Cardholder cardholderDTO)
        {
            if (cardholderDTO.DepartmentUID.HasValue)
            {
                if (!API_Department.IsUIDAllowed(cardholderDTO.DepartmentUID.Value))
                {
                    return new ErrorMessage(ErrorMessageCodes.NotAllowedUIDInSpecifiedFields,
                        nameof(cardholderDTO.DepartmentUID));
                }

                var res =
                    _context.API_Department.Any(t => t.UID == cardholderDTO.DepartmentUID);

                if (!res)
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidFormatInSpecifiedFields,
                        nameof(cardholderDTO.DepartmentUID));
                }
            }

            return null;
        }

        /// <summary>
        /// Future or Expired status may not be combined with either date. When both dates are set,
        /// ToDateValid must not be earlier than FromDateValid; equal dates pass.
        /// </summary>
        private ErrorMessage ValidateDates(API_Cardholder cardholderDto)
        {
            //Check if the status is future or expired - Valid To or Valid From cannot be passed
            if ((cardholderDto.Status == API_CardholderStatus.Future ||
                 cardholderDto.Status == API_CardholderStatus.Expired) &&
                (cardholderDto.ToDateValid.HasValue || cardholderDto.FromDateValid.HasValue))
            {
                return new ErrorMessage(ErrorMessageCodes.InvalidDatesFormatByStatus);
            }

            if (cardholderDto.ToDateValid != null && cardholderDto.FromDateValid != null)
            {
                if (cardholderDto.ToDateValid.Value < cardholderDto.FromDateValid.Value)
                {
                    return new ErrorMessage(ErrorMessageCodes.FromDateMustBeEarlierThenToDate);
                }
            }


            return null;
        }

        /// <summary>
        /// Returns false at the first conflict; cards earlier in the list may already have been
        /// given a UID and Enabled status. A card with a UID conflicts only if it exists and
        /// already has a cardholder; an unknown UID passes unchanged.
        /// </summary>
        private async Task<bool> TryCreateOrAttachCards(API_Cardholder cardholderDto)
        {
            foreach (var card in cardholderDto.Cards)
            {
                if (card.UID != Guid.Empty)
                {
                    var exitingCard = await _context.API_Cards.FindAsync(card.UID);
                    if (exitingCard != null && exitingCard.CardholderUID != null)
                        return false;
                }
                else
                {
                    // Leading zeros are ignored when comparing codes. The SQL prefilter keeps
                    // codes that end with the trimmed value, and the exact check follows. Example:
                    // "00123" becomes "123"; a stored "0123" conflicts, while a stored "4123"
                    // passes the prefilter but not the exact check.
                    string cardCode = card.CardCode.TrimStart('0').ToLower();
                    var existingCardCodes = await (from s in _context.API_Cards where s.CardCode.ToLower().EndsWith(cardCode) select s).ToListAsync();
                    if (existingCardCodes != null)
                    {
                        if (existingCardCodes.Any(s => s.CardCode.TrimStart('0').ToLower() == cardCode)) return false;
                    }
                    card.UID = Guid.NewGuid();
                    card.Status = API_CardStatusType.Enabled;
                }
            }

            return true;
        }

        private void WriteToLog(string operation, API_Cardholder cardholder)
        {
            // Only the operation text is logged, at Debug level.
            _logger.LogDebug("{operation}", operation);
        }

        [ODataRoute("GetCardholdersCount")]
        [HttpGet]
        public IActionResult GetCardholdersCount()
        {
            // Loads every cardholder into memory and then applies IsUIDAllowed to each one; the
            // count of permitted rows is returned in TotalItems.
            var cardholders = _context.API_Cardholder.ToList();
            var res = cardholders.Where(p => API_Cardholder.IsUIDAllowed(p.UID)).ToList();

            var r = new DeserializeableResponse() {TotalItems = res.Count};
            return Ok(r);
        }
    }
}
