/*
 * Serves the Inputs OData endpoints: lists inputs with their live physical state, and lets the
 * caller acknowledge, confirm or bypass one input or all of them. The single-input actions first
 * resolve the target with GetInputFromParameters, by apiKey or by a uid that may name either the
 * input or one of its alarm states. They then check the input's LastEventType before calling the
 * alarm-state or input repository. The list and by-key reads ask the diagnostic repository for
 * physical states and set InputPhysicalState, LogicalStatus and IsUnderAlarm on each entity before
 * returning.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Server.API.Bridge;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace RALNONO.Server.API.Controllers
{
    [Route("API_Inputs")]
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_InputsController : API_BaseController<API_Input>
    {

        #region Private fields

        /// <summary>
        /// Records acknowledgements and confirmations, singly or in bulk, each tagged with the
        /// acting user's id and a timestamp.
        /// </summary>
        private readonly IAlarmStateRepository _alarmStateRepository;
        /// <summary>
        /// Sets or clears the bypass flag of an input.
        /// </summary>
        private readonly IInputRepository _inputRepository;
        /// <summary>
        /// Supplies physical input states as a dictionary keyed by input UID, returned in the
        /// response's OtherInfo.
        /// </summary>
        private readonly IDiagnosticScreenRepository _diagnosticRepository;

        #endregion Private fields

        #region Public constructors

        public API_InputsController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IAlarmStateRepository alarmStateRepository, IDiagnosticScreenRepository diagnosticRepository, IInputRepository inputRepository) : base(context, loggerFactory)
        {
            _alarmStateRepository = alarmStateRepository;
            _diagnosticRepository = diagnosticRepository;
            _inputRepository = inputRepository;
        }

        #endregion Public constructors

        #region Entity specific API call methods

        /// <summary>
        /// Acknowledges the input under alarm.
        /// </summary>
        /// <param name="parameters">The OData parameters container.</param>
        /// <returns>Returns Http Status 200 (OK) if Input has been alerady acknowledged, Http Status 201 (Created) if Input has been acknowledged.</returns>
        [HttpPost]
        public async Task<IActionResult> AcknowledgeInput(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);
            ErrorMessage err;
            var input = GetInputFromParameters(parameters, out err);
            if (err != null) return BadRequest(err);

            // Local time is taken once here and passed to the repository as the acknowledgement
            // timestamp.
            var now = DateTime.Now;
            var alarmStatus = input.LastEventType;

            // A null last event means the input has no alarm to act on, which is reported as 409.
            if (alarmStatus == null)
            {
                return Conflict(new ErrorMessage(ErrorMessageCodes.INPUT_NOT_ACTIVE, input.Name));
            }

            // An alarm that is already acknowledged answers 200 with an informational message
            // rather than an error status, so repeated calls are harmless.
            if (alarmStatus == API_LogEventTypeAlarm.ALARM_ACKED)
            {
                return Ok(new ErrorMessage(ErrorMessageCodes.INPUT_IN_ERROR_ALREADY_NOTIFIED, input.Name));
            }

            // Error events that are already acknowledged or confirmed cannot be acknowledged
            // again.
            if ((alarmStatus == API_LogEventTypeAlarm.ERROR_ACKED) || (alarmStatus == API_LogEventTypeAlarm.ERROR_CONFIRMED)){
                return Conflict(new ErrorMessage(ErrorMessageCodes.INPUT_IN_ERROR_ALREADY_PROCESSED, input.Name));
            }

            // The caller's token must carry a "uid" claim holding a GUID; First throws when the
            // claim is absent, and Guid.Parse throws when the value is malformed.
            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid")).Value);
            var response = await _alarmStateRepository.AcknowledgeInputAsync(input, userUID, now);
            if (!response.Success)
                return StatusCode(500, response);

            return Ok(response);
        }

        /// <summary>
        /// Confirms all inputs under alarm.
        /// </summary>
        /// <returns>Returns Http Status 200 (OK).</returns>
        [HttpPost]
        public async Task<IActionResult> ConfirmAll()
        {
            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid")).Value);

            // Confirmation runs when any alarm state exists at all, acknowledged or not; with
            // none, the call still returns 200, carrying INPUT_NOT_UNDER_ALARM.
            if (_context.API_AlarmStates.Any())
            {
                var response = await _alarmStateRepository.ConfirmAllAsync(userUID, DateTime.Now);

                if (!response.Success)
                    return StatusCode(500, response);

                return Ok(response);
            }
            return Ok(new ErrorMessage(ErrorMessageCodes.INPUT_NOT_UNDER_ALARM, ""));
        }

        /// <summary>
        /// Acknowledges all inputs under alarm.
        /// </summary>
        /// <returns>Returns Http Status 200 (OK).</returns>
        [HttpPost]
        public async Task<IActionResult> AcknowledgeAll()
        {
            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid")).Value);
            // Unlike ConfirmAll, this checks only for alarm states that are not yet acknowledged;
            // when every state is acknowledged, it returns 200 with INPUT_NOT_UNDER_ALARM.
            if (_context.API_AlarmStates.Any(a => !a.IsAcknowledged))
            {

                var response = await _alarmStateRepository.AcknowledgeAllAsync(userUID, DateTime.Now);

                if (!response.Success)
                    return StatusCode(500, response);

                return Ok(response);
            }
            return Ok(new ErrorMessage(ErrorMessageCodes.INPUT_NOT_UNDER_ALARM, ""));
        }

        /// <summary>
        /// Confirms the input under alarm.
        /// </summary>
        /// <param name="parameters">The OData parameters container.</param>
        /// <returns>Returns Http Status 200 (OK).</returns>
        [HttpPost]
        public async Task<IActionResult> ConfirmInput(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);
            ErrorMessage err;
            var input = GetInputFromParameters(parameters, out err);
            if (err != null) return BadRequest(err);
            // The description is optional; when it is absent, an empty string is stored with the
            // confirmation.
            string description = parameters.ContainsKey("description") ? parameters["description"].ToString() : string.Empty;

            var now = DateTime.Now;
            var alarmStatus = input.LastEventType;

            if (alarmStatus == null)
            {
                return Conflict(new ErrorMessage(ErrorMessageCodes.INPUT_NOT_ACTIVE, input.Name));
            }

            if ((alarmStatus == API_LogEventTypeAlarm.ERROR_ACKED) || (alarmStatus == API_LogEventTypeAlarm.ERROR_CONFIRMED))
            {
                return Conflict(new ErrorMessage(ErrorMessageCodes.INPUT_IN_ERROR_ALREADY_PROCESSED, input.Name));
            }
            // Confirmation requires a prior acknowledgement: only ALARM_ACKED passes this point,
            // and any other non-null state gives INPUT_NOT_ACKED.
            if (alarmStatus != API_LogEventTypeAlarm.ALARM_ACKED)
            {
                return Conflict(new ErrorMessage(ErrorMessageCodes.INPUT_NOT_ACKED, input.Name));
            }

            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid")).Value);
            var response = await _alarmStateRepository.ConfirmInputAsync(input, userUID, description, now);
            if (!response.Success)
                return StatusCode(500, response);

            return Ok(response);
        }

        /// <summary>
        /// Bypasses an Input.
        /// </summary>
        /// <param name="parameters">The OData parameters container.</param>
        /// <returns>Returns Http Status 200 (OK).</returns>
        [HttpPost]
        public async Task<IActionResult> BypassInput(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid) return BadRequest(ModelState);

            // The bypass flag is checked before the input is looked up, so a missing flag never
            // costs a database query.
            if (!parameters.ContainsKey("bypass"))
            {
                _logger.LogError("<bypass> Parameter is required");
                return BadRequest(new ErrorMessage(ErrorMessageCodes.INVALID_BYPASS_PARAMETER, ""));
            }

            ErrorMessage err;
            var input = GetInputFromParameters(parameters, out err);
            if (err != null) return BadRequest(err);
            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid")).Value);
            // The boxed value is cast straight to bool, so the OData action must declare the
            // bypass parameter as a boolean.
            var bypassed = (bool)parameters["bypass"];


            ResponseObject response = await _inputRepository.BypassInputAsync(input.UID, bypassed, userUID);

            if (!response.Success)
                return StatusCode(500, response);

            return Ok(response);
        }

        #endregion Entity specific API call methods

        #region Private methods

        /// <summary>
        /// Adds default order if needed, since as workaround we must provide an order to apply Paging in OData.
        /// </summary>
        /// <typeparam name="T">The query options generic type</typeparam>
        /// <param name="queryOptions">The current query options to verify an to add <see cref="ODataQueryOptions.OrderBy"/> relative OData uri, if not present.</param>
        /// <returns>The updated query options.</returns>
        public static ODataQueryOptions<T> AddOrderIfNeeded<T>(ODataQueryOptions<T> queryOptions)
        {

            // Gives the request a query-string value when it has none, so the Add below has
            // something to extend.
            if (!queryOptions.Request.QueryString.HasValue)
            {
                queryOptions.Request.QueryString = Microsoft.AspNetCore.Http.QueryString.Create("", "");
            }

            // With no $orderby, the default order is appended. For example, "?$top=10" becomes
            // "?$top=10&$orderby=controlleruid,Name".
            if (queryOptions.OrderBy == null) queryOptions.Request.QueryString = queryOptions.Request.QueryString.Add("$orderby", "controlleruid,Name");


            // The options are rebuilt from the modified request, so the new $orderby is parsed and
            // OrderBy is no longer null.
            var newoptions = new ODataQueryOptions<T>(queryOptions.Context, queryOptions.Request);

            return newoptions;
        }

        #endregion Private methods

        #region OData API calls

        /// <summary>
        /// Returns the list of visible inputs
        /// </summary>
        /// <param name="queryOptions">The OData query options.</param>
        /// <returns>Returns Status Code : 200 (OK)</returns>
        [EnableQuery(PageSize = 50)]
        [ODataRoute("API_Inputs")]
        public async Task<IActionResult> GetInputs(ODataQueryOptions<API_Input> queryOptions)
        {

            // Alarm states are loaded eagerly because IsUnderAlarm is computed from them below.
            IQueryable<API_Input> query = _context.API_Inputs.Include(x => x.AlarmStates);
            queryOptions = AddOrderIfNeeded(queryOptions);

            // Ordering is applied before filtering and paging, so Skip and Take work on a stable
            // sequence.
            query = queryOptions.OrderBy.ApplyTo(query, new ODataQuerySettings()) as IQueryable<API_Input>;

            IQueryable<API_Input> paged;
            if (queryOptions.Filter != null)
                paged = queryOptions.Filter.ApplyTo(query, new ODataQuerySettings { EnsureStableOrdering = true }) as IQueryable<API_Input>;
            else
                paged = query;

            // Paging defaults to skip 0 and take 50. For example, "$skip=100" with no $top yields
            // items 101 to 150 of the ordered, filtered set.
            var skip = queryOptions.Skip?.Value ?? 0;
            paged = paged.Skip(skip);

            var take = queryOptions.Top?.Value ?? 50;
            paged = paged.Take(take);

            // With a SkipState request header, the diagnostic call is skipped and every physical
            // state is reported as Undefined.
            if (this.Request.Headers.ContainsKey("SkipState"))
            {
                foreach (var i in paged)
                {
                    i.InputPhysicalState = API_DigitalInputStatus.Undefined;
                    i.LogicalStatus = i.GetLogicalStatus();
                    i.IsUnderAlarm = i.AlarmStates.Any(f => !f.IsAcknowledged);
                }
                return Ok(query);
            }

            // Physical states are requested only for the current page, not for the whole input
            // table.
            var response = await _diagnosticRepository.GetInputStatus(paged);

            if (!response.Success)
                return StatusCode(500, response);

            var res = response.OtherInfo as Dictionary<Guid, API_DigitalInputStatus>;

            foreach (var i in paged)
            {
                // Inputs missing from the diagnostic dictionary get Undefined instead of failing.
                i.InputPhysicalState = res.ContainsKey(i.UID) ? res[i.UID] : API_DigitalInputStatus.Undefined;
                i.LogicalStatus = i.GetLogicalStatus();
                // An input counts as under alarm while at least one of its alarm states is
                // unacknowledged.
                i.IsUnderAlarm = i.AlarmStates.Any(f => !f.IsAcknowledged);
            }

            return Ok(query);
        }

        /// <summary>
        /// Gets the Inputs by uid
        /// </summary>
        /// <param name="key">The Guid key or uid or Input record uid </param>
        /// <returns>The Input corresponding to the key</returns>
        [EnableQuery]
        [ODataRoute("API_Inputs({key})")]
        public async Task<IActionResult> GetInputs(Guid key)
        {
            // The same enrichment as the list endpoint is applied to the at-most-one input whose
            // UID matches the key.
            var fromRepo = _context.API_Inputs.Where(t => t.UID == key).Include(c => c.AlarmStates);

            var response = await _diagnosticRepository.GetInputStatus(fromRepo);

            if (!response.Success)
                return StatusCode(500, response);

            var res = response.OtherInfo as Dictionary<Guid, API_DigitalInputStatus>;
            foreach (var i in fromRepo)
            {
                i.InputPhysicalState = res.ContainsKey(i.UID) ? res[i.UID] : API_DigitalInputStatus.Undefined;
                i.LogicalStatus = i.GetLogicalStatus();
                i.IsUnderAlarm = i.AlarmStates.Any(f => !f.IsAcknowledged);
            }

            // The result is returned as a queryable so EnableQuery can still apply $select or
            // $expand from the request.
            return Ok(fromRepo.AsQueryable());
        }

        #endregion OData API calls

        #region Helpers

        /// <summary>
        /// Gets the input from parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="error">The error.</param>
        /// <returns></returns>
        private API_Input GetInputFromParameters(ODataActionParameters parameters, out ErrorMessage error)
        {
            // The error is cleared first; callers treat a non-null error as failure and otherwise
            // use the returned input.
            error = null;

            // The uid and apiKey parameters are exclusive: supplying both is rejected before any
            // lookup.
            if (parameters.ContainsKey("uid") && parameters.ContainsKey("apiKey"))
            {
                error = new ErrorMessage(ErrorMessageCodes.PARAMETER_ARE_MUTUALLY_EXCLUSIVE, "");
                return null;
            }
            else if (parameters.ContainsKey("apiKey"))
            {
                var apiKey = parameters["apiKey"] as string;
                var input = _context.API_Inputs.FirstOrDefault(o => apiKey == o.ApiKey);
                if (input == null)
                {
                    error = new ErrorMessage(ErrorMessageCodes.INPUT_NOT_EXIST, "");
                    return null;
                }
                return input;
            }
            else if (parameters.ContainsKey("uid") && parameters["uid"] != null)
            {
                // Guid.Parse throws on a malformed uid instead of setting an error message.
                var key = Guid.Parse(parameters["uid"].ToString());

                if (key == Guid.Empty)
                {
                    error = new ErrorMessage(ErrorMessageCodes.UID_INVALID_OR_NOT_PROVIDED, "");
                    return null;
                }
                // The uid is matched against input UIDs first.
                var input = _context.API_Inputs.FirstOrDefault(o => key == o.UID);
                if (input == null)
                {
                    // If no input matches, the uid is tried as an alarm-state UID and that state's
                    // input is used, so a caller may pass either id.
                    var alarmstate = _context.API_AlarmStates.Include(s => s.Input).Where(s => s.UID == key).FirstOrDefault();
                    input = alarmstate != null ? alarmstate.Input : null;
                }
                if (input == null)
                {
                    error = new ErrorMessage(ErrorMessageCodes.INPUT_NOT_EXIST, "");
                    return null;
                }
                return input;
            }
            else
            {
                // Reached when neither parameter is present, or when uid is present but null.
                error = new ErrorMessage(ErrorMessageCodes.UID_INVALID_OR_NOT_PROVIDED, "");
                return null;
            }
        }

        #endregion Helpers

    }
}
