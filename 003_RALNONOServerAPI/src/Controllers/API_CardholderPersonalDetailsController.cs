/*
 * Serves cardholder personal-detail records over OData with the same read and PATCH flow as the
 * customized-field controller, but without per-value type checks. It also offers a GetAllCompanies
 * function that lists distinct company names. Reads go straight to the database context through
 * filters from API_CardholderPersonalDetail or API_Cardholder, while writes go through the
 * personal-details repository. A PATCH is checked for model validity, access to the key and
 * non-editable properties before the stored row is loaded, patched and saved.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_CardholderPersonalDetailsController : API_BaseController<Interface.Dto.API_CardholderPersonalDetail>
    {
        private readonly ICardholderPersonalDetailsRepository _cardholdersRepository;

        public API_CardholderPersonalDetailsController(Am8ApiDbContext context, 
            ILoggerFactory loggerFactory,
            ICardholderPersonalDetailsRepository cardholdersRepository)
            : base(context, loggerFactory)
        {
            _cardholdersRepository = cardholdersRepository;
        }

        /// It is expected that every Requests starting with OData does not
        /// match Requests with "api/[controller]"
        /// https://stackoverflow.com/questions/59200707/new-asp-net-core-3-1-authorization-default-policy
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_CardholderPersonalDetails")]
        public IActionResult GetCardholderPersonalDetails()
        {
            // The access filter is part of the query, so EnableQuery paging (50 per page, $top at
            // most 50) counts only permitted rows.
            var res = _context.API_CardholderPersonalDetail
                .Where(Interface.Dto.API_CardholderPersonalDetail.IsUIDAllowedExpression)
                .AsQueryable();
            return Ok(res);
        }

        [ODataRoute("API_CardholderPersonalDetails({key})")]
        [EnableQuery]
        public IActionResult GetCardholderPersonalDetails([FromODataUri] Guid key)
        {
            // The access check comes before the lookup, so a disallowed key returns BadRequest
            // with NoAccessRights even when no row exists.
            if (!Interface.Dto.API_Cardholder.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.NoAccessRights, ""));
            }

            var dbVals = _context.API_CardholderPersonalDetail
                .Where(p => p.UID == key)
                .AsQueryable();

            // Any() costs its own query. The unevaluated queryable is then returned so EnableQuery
            // can apply options such as $select.
            if (!dbVals.Any())
            {
                return NotFound();
            }
            return Ok(dbVals);
        }

        [ODataRoute("API_CardholderPersonalDetails({key})")]
        [HttpPatch]
        public async Task<IActionResult> PatchCardholderPersonalDetails([FromODataUri] Guid key,
            [FromBody] Delta<Interface.Dto.API_CardholderPersonalDetail> patchPersonalDetails)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            if (!Interface.Dto.API_Cardholder.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.NoAccessRights, ""));
            }

            // Check if there are 'NonEditable' fields that needs to be updates
            var err = patchPersonalDetails.InvalidSetNotEditableProperties();
            if (err != null)
            {
                return BadRequest(err);
            }

            // The row is loaded only after all request checks pass. Unlike the customized-field
            // PATCH, no value checks run between loading and patching.
            var original = await _context.API_CardholderPersonalDetail.FindAsync(key);
            if (original == null)
            {
                return NotFound();
            }
            // Only the properties present in the request body are copied onto the tracked entity.
            patchPersonalDetails.Patch(original);

            // Success answers 204 with no body. Failure returns the repository's ResponseObject as
            // a 500 body. Both outcomes log the patched entity as JSON.
            ResponseObject res = await _cardholdersRepository.PatchCardholderPersonalDetails(key, original, false);
            if (res.Success)
            {
                _logger.LogDebug("Patch CardholderPersonalDetails Success: " + JsonConvert.SerializeObject(original));
                return StatusCode(StatusCodes.Status204NoContent);
            }
            else
            {
                _logger.LogWarning("Patch CardholderPersonalDetails Failed: " + JsonConvert.SerializeObject(original));
                return StatusCode(StatusCodes.Status500InternalServerError, res);
            }
        }

        /// <summary>
        /// Get all distinct Companies
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [ODataRoute("GetAllCompanies")]
        public IActionResult GetAllCompanies()
        {
            // Like the other reads, this one applies the access filter, so only companies of
            // permitted cardholders are listed.
            var res = _context.API_CardholderPersonalDetail
                .Where(Interface.Dto.API_CardholderPersonalDetail.IsUIDAllowedExpression)
                .Select(p => p.Company)
                .Distinct();
            // Distinct runs in the database, and nulls are removed afterwards in memory. For
            // example, stored companies "A", "A", null, "B" give the list A, null, B, which
            // becomes StringValues A and B with TotalItems 2.
            var companies = res.ToList();
            var distList = companies.Where(p => p != null);

            // distList is a lazy filter over the list, so Count() and the later serialization each
            // enumerate it again. This result is not paged.
            var deserialRes = new DeserializeableResponse()
            {
                StringValues = distList,
                TotalItems = distList.Count()
            };

            return Ok(deserialRes);
        }
    }
}
