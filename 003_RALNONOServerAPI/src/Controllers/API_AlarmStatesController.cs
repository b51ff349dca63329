/*
 * Exposes alarm states over OData to callers in the APIUser role: two read endpoints return the
 * API_AlarmStates set or one row by UID, and four POST actions acknowledge or confirm one input's
 * alarm or all alarms at once. The single-item actions load the alarm state with its Input and
 * check the input's LastEventType so that acknowledging must come before confirming. They then
 * pass the change to the alarm state repository with the caller's uid claim and the current time.
 * A repository response with Success false becomes HTTP 500 with that response as the body.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums.LogEvents;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers {
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_AlarmStatesController : API_BaseController<API_AlarmState> {
        private readonly IAlarmStateRepository _alarmStateRepository;

        public API_AlarmStatesController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IAlarmStateRepository alarmStateRepository)
            : base(context, loggerFactory) {
            _alarmStateRepository = alarmStateRepository;
        }

        /// <summary>
        /// Queries run through OData: each page holds at most 50 rows and a $top above 50 is
        /// rejected, so a client needing more follows the next-page link.
        /// </summary>
        [EnableQuery(PageSize = 50, MaxTop = (50))]
        [ODataRoute("API_AlarmStates")]
        public IActionResult GetAlarms() {
            var res = _context.API_AlarmStates;
            return Ok(res);
        }

        [ODataRoute("API_AlarmStates({uid})")]
        public async Task<IActionResult> GetAlarm([FromODataUri] Guid uid) {
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            var res = await _context.API_AlarmStates.FirstOrDefaultAsync(s => (s).UID == uid);
            if (res == null) return NotFound();

            return Ok(res);
        }

        [HttpPost]
        public async Task<IActionResult> AcknowledgeAlarm(ODataActionParameters parameters) {
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            var uid = (Guid)parameters["uid"];
            // Include loads the related Input, because every status check below reads
            // Input.LastEventType and Input.Name; a state without an Input gets the same 404 as a
            // missing state.
            var alarmState = await _context.API_AlarmStates.Include(s => s.Input).Where(s => (s).UID == uid).FirstOrDefaultAsync();
            if (alarmState == null || alarmState.Input == null) {
                return NotFound();
            }

            // Get current input statues
            var utcDate = DateTime.Now;
            // Status ladder for acknowledging: no event yet gives 409, IA (already acknowledged)
            // gives 200 with an informational message so a repeated call does no harm, AR or CO
            // (confirmed) gives 409, and any other status goes on to acknowledgement.
            var alarmStatus = alarmState.Input.LastEventType;

            if (!alarmStatus.HasValue) {
                return Conflict(new ErrorMessage(ErrorMessageCodes.InputDoesntHaveEvents, alarmState.Input.Name));
            }

            if (alarmStatus == API_LogEventTypeAlarm.IA) {
                return Ok(new ErrorMessage(ErrorMessageCodes.InputIsAlreadyAcknowledged, alarmState.Input.Name));
            }

            if (alarmStatus == API_LogEventTypeAlarm.AR || alarmStatus == API_LogEventTypeAlarm.CO) {
                return Conflict(new ErrorMessage(ErrorMessageCodes.InputIsAlreadyConfirmed, alarmState.Input.Name));
            }

            // The user comes from the token's uid claim; First throws if the claim is absent, so
            // these actions need tokens that carry it.
            var userUID = Guid.Parse(User.Claims.First(t => t.Type == "uid").Value);
            var response = await _alarmStateRepository.AcknowledgeInputAsync(alarmState.Input, userUID, utcDate);
            if (!response.Success) {
                return StatusCode(500, response);
            }

            return Ok(response);
        }


        [HttpPost]
        public async Task<IActionResult> ConfirmAll() {
            var userUID = Guid.Parse(User.Claims.First(t => t.Type == "uid").Value);

            // Confirmation runs only when at least one alarm state row exists; with none, the call
            // still succeeds and reports InputIsNotUnderAlarm in OtherInfo.
            if (_context.API_AlarmStates.Any()) {
                var response = await _alarmStateRepository.ConfirmAllAsync(userUID, DateTime.Now);
                if (!response.Success) {
                    return StatusCode(500, response);
                }
                return Ok(response);
            } else
                return Ok(new ResponseObject { Success = true, OtherInfo = ErrorMessageCodes.InputIsNotUnderAlarm });
        }

        [HttpPost]
        public async Task<IActionResult> AcknowledgeAll() {
            var userUID = Guid.Parse(User.Claims.First(t => t.Type == "uid").Value);

            // Only unacknowledged states count here; if every row is acknowledged, or there are
            // none, the reply is 200 with InputIsNotUnderAlarm and the repository is not called.
            if (_context.API_AlarmStates.Any(a => !a.IsAcknowledged)) {
                var response = await _alarmStateRepository.AcknowledgeAllAsync(userUID, DateTime.Now);
                if (!response.Success) {
                    return StatusCode(500, response);
                }
                return Ok(response);
            } else
                return Ok(new ErrorMessage(ErrorMessageCodes.InputIsNotUnderAlarm, ""));
        }

        [HttpPost]
        public async Task<IActionResult> ConfirmAlarm(ODataActionParameters parameters) {
            if (!ModelState.IsValid) {
                return BadRequest(ModelState);
            }

            var uid = (Guid)parameters["uid"];
            var alarmState = await _context.API_AlarmStates.Include(s => s.Input)
                .Where(s => (s).UID == uid).FirstOrDefaultAsync();
            if (alarmState == null || alarmState.Input == null) {
                return NotFound();
            }

            var input = alarmState.Input;
            // The description is optional; when it is absent, an empty string is sent to the
            // repository.
            var description = parameters.ContainsKey("description") ? parameters["description"].ToString() : string.Empty;

            // Get current input statues
            var utcDate = DateTime.Now;
            var alarmStatus = input.LastEventType;

            if (!alarmStatus.HasValue) {
                return Conflict(new ErrorMessage(ErrorMessageCodes.InputDoesntHaveEvents, input.Name));
            }

            // Retrieved value "AR" means alarm confirmed !
            if (alarmStatus == API_LogEventTypeAlarm.AR || alarmStatus == API_LogEventTypeAlarm.CO) {
                return Conflict(new ErrorMessage(ErrorMessageCodes.InputIsAlreadyConfirmed, input.Name));
            }

            // This test comes after the AR/CO test so that a confirmed input reports already
            // confirmed rather than not acknowledged. Confirming requires exactly IA, so an input
            // whose last event is any other status gets 409 InputIsNotAcknowledged.
            if (alarmStatus != API_LogEventTypeAlarm.IA) {
                return Conflict(new ErrorMessage(ErrorMessageCodes.InputIsNotAcknowledged, input.Name));
            }

            var userUID = Guid.Parse(User.Claims.First(t => t.Type == "uid").Value);
            var response = await _alarmStateRepository.ConfirmInputAsync(input, userUID, description, utcDate);
            if (!response.Success) {
                return StatusCode(500, response);
            }

            return Ok(response);
        }

    }
}
