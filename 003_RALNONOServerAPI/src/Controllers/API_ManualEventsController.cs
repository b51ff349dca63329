/*
 * Lists manual events and fires one on request, resolving the event from either a uid or an apiKey
 * parameter. GetKeyFromParameters turns the parameters into a Guid or an ErrorMessage.
 * ActivateManualEvent rejects a request that has an error and otherwise passes the Guid to the
 * repository's FireManualEvent. A repository failure is returned as 500.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_ManualEventsController : API_BaseController<API_ManualEvent>
    {
        #region Private fields

        /// <summary>
        /// Carries out the firing of a manual event.
        /// </summary>
        private IManualEventRepository _repository;

        #endregion Private fields

        #region Public constructors

        public API_ManualEventsController(Am8ApiDbContext context,
            IManualEventRepository repository, ILoggerFactory loggerFactory)
            : base(context, loggerFactory)
        {
            _repository = repository;
        }

        #endregion Public constructors

        #region Entity specific API call methods

        /// <summary>
        /// Gets the visible manual events list.
        /// </summary>
        /// <returns>Http Status Code: 200 (Ok).</returns>
        [EnableQuery]
        [ODataRoute("API_ManualEvents")]
        public IActionResult GetManualEvents()
        {
            // The whole set is returned as a queryable, so EnableQuery applies any $filter,
            // $orderby or paging from the request.
            return Ok(_context.API_ManualEvents.AsQueryable());
        }

        /// <summary>
        /// Activates a Manual event.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns>Http Status Code: 200 (Ok).</returns>
        [HttpPost]
        public async Task<IActionResult> ActivateManualEvent(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            ErrorMessage err = null;
            var key = GetKeyFromParameters(parameters, out err);
            if (err != null)
            {
                return BadRequest(err);
            }
            // key.Value is safe here because GetKeyFromParameters returns null only when it also
            // sets an error.
            var result = await _repository.FireManualEvent(key.Value);

            if (result.Success)
                return Ok(result);

            return StatusCode(500, result);
        }

        #endregion Entity specific API call methods

        #region Helpers

        /// <summary>
        /// Gets the manual event Guid from the parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        /// <returns></returns>
        private Guid? GetKeyFromParameters(ODataActionParameters parameters, out ErrorMessage error)
        {
            error = null;

            // The uid and apiKey parameters are exclusive, as in the inputs controller.
            if (parameters.ContainsKey("uid") && parameters.ContainsKey("apiKey"))
            {
                error = new ErrorMessage(ErrorMessageCodes.PARAMETER_ARE_MUTUALLY_EXCLUSIVE, "");
                return null;
            }
            else if (parameters.ContainsKey("apiKey"))
            {
                var apiKey = parameters["apiKey"] as string;
                // An unknown apiKey is reported with the INPUT_NOT_EXIST code, which is shared
                // with the inputs controller.
                var evt = _context.API_ManualEvents.FirstOrDefault(o => o.ApiKey == apiKey);
                if (evt == null)
                {
                    error = new ErrorMessage(ErrorMessageCodes.INPUT_NOT_EXIST, "");
                    return null;
                }
                return evt.UID;
            }
            else if (parameters.ContainsKey("uid"))
            {
                // The value must already be a boxed Guid; any other type, including a GUID string,
                // yields null and the invalid-uid error. The uid is not checked against the
                // database here, so an unknown uid reaches FireManualEvent.
                var key = parameters["uid"] as Guid?;
                if (key == null)
                {
                    error = new ErrorMessage(ErrorMessageCodes.UID_INVALID_OR_NOT_PROVIDED, "");
                    return null;
                }
                return key;
            }
            else
            {
                error = new ErrorMessage(ErrorMessageCodes.UID_INVALID_OR_NOT_PROVIDED, "");
                return null;
            }
        }

        #endregion Helpers

    }
}
