/*
 * Lets APIUser callers read alarm zones over OData and run zone commands as POST actions:
 * acknowledge, arm, disarm and return to weekly program. Each command finds the zone from the uid
 * action parameter and checks the zone's state and the command's extra parameters. It then calls
 * the alarm zones repository, passing the caller's uid claim for every command except acknowledge.
 * The private helpers return true when the request must stop and give back the error result
 * through an out parameter, which the caller returns as is.
 */
#nullable enable
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers {
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_AlarmZonesController : API_BaseController<API_AlarmZone> {
        private readonly IAlarmZonesRepository _alarmZonesRepository;


        public API_AlarmZonesController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IAlarmZonesRepository alarmZonesRepository)
            : base(context, loggerFactory)
            => _alarmZonesRepository = alarmZonesRepository;

        [HttpPost]
        public async Task<IActionResult> AcknowledgeAlarmZone(ODataActionParameters parameters) {
            // With the null-conditional index, a null parameters dictionary also ends here as a
            // 400 with a plain-text message.
            if (parameters?["uid"] == null) {
                return BadRequest("uid cannot be null");
            }

            var alarmZoneUID = (Guid)parameters["uid"];
            var alarmZone = _context.API_AlarmZones.FirstOrDefault(p => p.UID == alarmZoneUID);
            if (alarmZone == null) {
                return BadRequest("Wrong Alarm Zone UID parameter");
            }

            // Status ladder: no AlarmStatus means the zone is not under alarm (400), ACK returns
            // 200 so a repeated call does no harm, AR or CO means already confirmed (400), and any
            // other status is acknowledged through the repository.
            var alarmStatus = alarmZone.AlarmStatus;
            if (!alarmStatus.HasValue) {
                return BadRequest("The Alarm Zone " + alarmZone.Name + " is not under alarm.");
            }

            if (alarmStatus == API_AlarmStatus.ACK) {
                return Ok("The Alarm Zone " + alarmZone.Name + " is already acknowledged.");
            }

            if (alarmStatus == API_AlarmStatus.AR || alarmStatus == API_AlarmStatus.CO) {
                return BadRequest("The Alarm Zone " + alarmZone.Name + " is already confirmed.");
            }

            // Unlike the other commands, acknowledgement passes no user UID to the repository.
            var response = await _alarmZonesRepository.AcknowledgeZoneAsync(alarmZone);
            return response.Success ? Ok(response) : StatusCode(500, response);
        }

        [HttpPost]
        public async Task<IActionResult> ArmAlarmZone(ODataActionParameters parameters) {
            if (CheckValidity(parameters, out var alarmZone, out var actionResult)) {
                return actionResult;
            }

            // armType is unboxed straight to the enum; AL needs a period, WP needs a weekly
            // program, and any other type goes on with both periods at 0.
            var type = (API_AlarmZoneArmType)parameters["armType"];
            short periodInMinutes = 0;
            short periodInSeconds = 0;

            if (type == API_AlarmZoneArmType.AL) {
                // Example: period 15 with isMinute true gives periodInMinutes 15 and
                // periodInSeconds 0.
                if (CheckPeriodParameters(parameters, ref periodInMinutes, ref periodInSeconds, out var badRequest)) {
                    return badRequest;
                }
            }

            if (type == API_AlarmZoneArmType.WP) {
                if (CheckExistsWP(alarmZone, out var badRequest)) {
                    return badRequest;
                }
            }

            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid").Value));
            var response = await _alarmZonesRepository.ArmAlarmZoneAsync(userUID, alarmZone, type, periodInSeconds, periodInMinutes);
            return response.Success ? Ok(response) : StatusCode(500, response);
        }

        /// <summary>
        /// Returns true, with a 400 in badRequest, when the zone has no WeeklyProgramUID; false
        /// lets the caller continue, and badRequest stays null.
        /// </summary>
        private bool CheckExistsWP(API_AlarmZone alarmZone, out IActionResult? badRequest) {
            badRequest = null;
            if (!alarmZone.WeeklyProgramUID.HasValue) {
                badRequest = BadRequest("No Weekly Program define for Alarm Zone <" + alarmZone.Name + ">");
                return true;
            }

            return false;
        }

        [HttpPost]
        public async Task<IActionResult> DisarmAlarmZone(ODataActionParameters parameters) {
            if (CheckValidity(parameters, out var alarmZone, out var actionResult)) {
                return actionResult;
            }

            // Follows the same steps as ArmAlarmZone: DT needs a period and WP needs a weekly
            // program before the repository is called.
            var type = (API_AlarmZoneDisarmType)parameters["disarmType"];
            short periodInMinutes = 0;
            short periodInSeconds = 0;

            if (type == API_AlarmZoneDisarmType.DT) {
                if (CheckPeriodParameters(parameters, ref periodInMinutes, ref periodInSeconds, out var badRequest)) {
                    return badRequest;
                }
            }

            if (type == API_AlarmZoneDisarmType.WP) {
                if (CheckExistsWP(alarmZone, out var badRequest)) {
                    return badRequest;
                }
            }

            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid").Value));
            var response = await _alarmZonesRepository.DisarmAlarmZoneAsync(userUID, alarmZone, type, periodInSeconds, periodInMinutes);
            return response.Success ? Ok(response) : StatusCode(500, response);
        }

        [ODataRoute("API_AlarmZones({key})")]
        [EnableQuery]
        public IActionResult GetAlarmZone([FromODataUri] Guid key) {
            // The filtered query is returned rather than one entity, so EnableQuery can apply
            // options such as $select; Any runs a separate query first so that an unknown key
            // gives 404.
            var q = _context.API_AlarmZones.Where(t => t.UID == key);
            return !q.Any() ? (IActionResult)NotFound() : Ok(q);
        }

        /// <summary>
        /// Unlike the alarm states list, no page size or $top limit is set here.
        /// </summary>
        [EnableQuery]
        [ODataRoute("API_AlarmZones")]
        public IActionResult GetAlarmZones() => Ok(_context.API_AlarmZones.AsQueryable());

        [HttpPost]
        public async Task<IActionResult> ReturnAlarmZoneToWeeklyProgram(ODataActionParameters parameters) {
            //uid de la zone
            if (CheckValidity(parameters, out var alarmZone, out var actionResult)) {
                return actionResult;
            }

            // Only a zone that has a weekly program can return to it; otherwise the reply is 400
            // naming the zone.
            if (alarmZone.WeeklyProgramUID == null) {
                return BadRequest("No Weekly Program define for Alarm Zone <" + alarmZone.Name + ">");
            }

            var userUID = Guid.Parse((User.Claims.First(t => t.Type == "uid").Value));
            var response = await _alarmZonesRepository.ReturnToWeeklyProgramAsync(userUID, alarmZone);
            return response.Success ? Ok(response) : StatusCode(500, response);
        }

        #region private

        /// <summary>
        /// Returns true to stop the request: period and isMinute must both be present and period
        /// must be positive. period is parsed from its string form, and on failure the ref outputs
        /// keep the values the caller passed in.
        /// </summary>
        private bool CheckPeriodParameters(ODataActionParameters parameters, ref short periodInMinutes, ref short periodInSeconds,
                                           out IActionResult? badRequest) {
            badRequest = null;
            if (!parameters.ContainsKey("period") || !parameters.ContainsKey("isMinute")) {
                badRequest = BadRequest("Missing period information");
                return true;
            }

            var period = short.Parse(parameters["period"].ToString());
            var isMinute = (bool)parameters["isMinute"];

            if (period <= 0) {
                badRequest = BadRequest("Period cannot be 0 or negative");
                return true;
            }

            if (isMinute) {
                periodInMinutes = period;
            } else {
                periodInSeconds = period;
            }

            return false;
        }

        /// <summary>
        /// Returns true, with a 400 in actionResult, when uid is null or matches no zone. On false,
        /// alarmZone is set and every caller ignores the initial Ok result left in actionResult.
        /// </summary>
        private bool CheckValidity(ODataActionParameters parameters, out API_AlarmZone? alarmZone, out IActionResult? actionResult) {
            alarmZone = null;
            actionResult = Ok("---");
            if (parameters?["uid"] == null) {
                actionResult = BadRequest(new ErrorMessage(ErrorMessageCodes.NullUIDParam, ""));
                return true;
            }

            var alarmZoneUID = (Guid)parameters["uid"];
            alarmZone = _context.API_AlarmZones.FirstOrDefault(p => p.UID == alarmZoneUID);
            if (alarmZone == null) {
                actionResult = BadRequest("Wrong Alarm Zone UID parameter (not found)");
                return true;
            }

            return false;
        }

        #endregion
    }
}
