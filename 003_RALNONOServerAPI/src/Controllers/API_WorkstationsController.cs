/*
 * Drives workstation GUIs through OData actions for APIUser callers: listing workstations and
 * sounds, writing to the events log, and sending operations such as login, logout, close, sound,
 * message and window opening. Each operation action checks ModelState and packs its own parameters
 * into an API_GuiOperationData. It then funnels through ActivateGuiOperation, which reads the
 * workstation list and calls the software repository. GetStatusCodeByResponse turns the
 * repository's ResponseObject into an HTTP status. Before dispatching, OpenWindow also looks up
 * the window's static data, validates the parameters, checks the profile's screen authorization
 * and adjusts special screens.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using System;
using RALNONO.Server.API.Interface.Data;
using System.Security.Claims;
using Microsoft.EntityFrameworkCore;
using RALNONO.Server.API.Helpers;
using Newtonsoft.Json;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_WorkstationsController : API_BaseController<API_Workstation>
    {
        /// <summary>
        /// Backs every action here. The db context goes to the base constructor, and the OpenWindow
        /// checks below read it through the inherited _context.
        /// </summary>
        private ISoftwareRepository _softwareRepository;

        public API_WorkstationsController(ILoggerFactory loggerFactory, Am8ApiDbContext context, ISoftwareRepository systemRepository) :
            base(context, loggerFactory)
        {
            _softwareRepository = systemRepository;
        }

        /// <summary>
        /// Pages results at 50 items and rejects any $top above 50, applied to the OtherInfo
        /// payload returned below.
        /// </summary>
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_Workstations")]
        public IActionResult GetWorkstations()
        {
            Task<ResponseObject> response = _softwareRepository.GetWorkstations();
            // Reading Result blocks the request thread until the repository task finishes. On
            // failure, the task's error messages are returned with status 500.
            if (!(response).Result.Success)
            {
                return StatusCode(500, response.Result.ErrorMessages);
            }

            return Ok(response.Result.OtherInfo);
        }

        [EnableQuery()]
        [HttpGet]
        public IActionResult GetAvailableSounds()
        {
            // Same pattern as GetWorkstations: it blocks on the task, returns 500 with the errors
            // on failure, and otherwise returns OtherInfo as the body.
            Task<ResponseObject> response = _softwareRepository.GetAvailableSounds();
            if (!(response).Result.Success)
            {
                return StatusCode(500, response.Result.ErrorMessages);
            }
            return Ok(response.Result.OtherInfo);
        }

        [HttpPost]
        public async Task<IActionResult> LogIntoEventsLog(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Both casts unbox directly, so logData must arrive as a string and logType as the
            // enum, otherwise InvalidCastException is thrown. A missing key throws
            // KeyNotFoundException. The enum reaches the repository as its underlying int.
            string data = (string)parameters["logData"];
            API_LogEventType type = (API_LogEventType)parameters["logType"];
            ResponseObject res = await _softwareRepository.AddGeneralEvent(data, (int)type);

            return GetStatusCodeByResponse(res);
        }

        [HttpPost]
        public async Task<IActionResult> Logout(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Logout carries no operation data, so only the workstations parameter matters.
            return await ActivateGuiOperation(parameters, API_GuiOperation.Logout);
        }

        [HttpPost]
        public async Task<IActionResult> Login(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The as casts yield null instead of throwing, so a credential that is not a string
            // reaches the repository as null.
            string userName = parameters["username"] as string;
            string password = parameters["password"] as string;

            API_GuiOperationData data = new API_GuiOperationData
            {
                UserName = userName,
                Password = password,

            };
            return await ActivateGuiOperation(parameters, API_GuiOperation.Login, data);
        }

        [HttpPost]
        public async Task<IActionResult> PlaySound(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Unboxing requires the boxed value to be exactly a byte. Any other boxed numeric type
            // throws InvalidCastException.
            byte soundCode = (byte)parameters["soundCode"];
            API_GuiOperationData data = new API_GuiOperationData
            {
                SoundCode = soundCode,

            };
            return await ActivateGuiOperation(parameters, API_GuiOperation.PlaySound, data);
        }

        [HttpPost]
        public async Task<IActionResult> Close(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            int period = (int)parameters["period"];
            API_PeriodType periodType = (API_PeriodType)parameters["periodType"];
            return await ActivateGuiOperation(parameters, API_GuiOperation.Close, 
                new API_GuiOperationData() { PeriodBeforeClose = period, PeriodType = periodType } );
        }

        [HttpPost]
        public async Task<IActionResult> OpenWindow(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A missing or wrongly typed windowData ends in 404, not 400.
            var window = parameters["windowData"] as API_OpenWindowData;
            if (window == null)
            {
                return NotFound();
            }
            // The static per-window data supplies the read-only default, the screen name used for
            // authorization, and the UID lookup and validation delegates.
            var windowInternalData = OpenWindowsHelpers.GetWindowInternalDataByWindow(window.Window);
            if (windowInternalData != null)
            {
                // This default is set before authorization, so a Readonly profile entry can only
                // tighten it, never clear it.
                window.Readonly = windowInternalData.IsReadOnly;
            }

            // A null result means the parameters passed; otherwise the result is the error
            // response, returned as is. An unknown window therefore gets 404 before the user's
            // profile is consulted.
            var res = ValidateOpenWindowParameters(window, windowInternalData);
          
            if (res != null)
            {
                return res;
            }                     
            // This check may also set window.Readonly, so it must run before the window is packed
            // into the operation data.
            bool isScreenAuthorized = IsScreenAuthorized(window, windowInternalData);
            if (!isScreenAuthorized)
            {
                return Unauthorized();
            }
            FitSpecialScreens(window);
            API_GuiOperationData data = new API_GuiOperationData { OpenWindowData = window };
            return await ActivateGuiOperation(parameters, API_GuiOperation.OpenWindow, data);
        }

        /// <summary>
        /// The card reader window is forced to non-floating whatever the caller asked for.
        /// </summary>
        private static void FitSpecialScreens(API_OpenWindowData window)
        {
            if (window.Window == API_Windows.CardReader)
            {
                window.IsFloating = false;
            }
        }

        /// <summary>
        /// Denies access only when the caller's profile has an explicit None entry for this screen.
        /// With no matching entry the screen is allowed and Readonly keeps its current value.
        /// </summary>
        private bool IsScreenAuthorized(API_OpenWindowData window, API_WindowStaticData windowInternalData)
        {
            // The uid claim must exist and parse as a Guid, and the user must exist in Api_Users.
            // Otherwise First, Parse or the ProfileUID access throws.
            var uid = Guid.Parse(this.User.Claims.First(t => t.Type == "uid").Value);
            var profileUid = _context.Api_Users.Find(uid).ProfileUID;
            var screenAuthorization = _context.API_Profiles_ScreensAuthorizations.FirstOrDefault(p => p.ProfileUID == profileUid
                                                                                                          && p.ScreenName == windowInternalData.ScreenName);
            if (screenAuthorization?.ScreenAuthorization == API_UserAccess.None)
            {
                return false;
            }
            if (screenAuthorization?.ScreenAuthorization == API_UserAccess.Readonly)
            {
                window.Readonly = true;
            }

            return true;
        }

        /// <summary>
        /// Checks run in this order: the window must be known (else 404); UID and API key must not
        /// both be given; an API key must resolve to a UID, which is then written into window.UID;
        /// and a window with a validity delegate needs a UID that exists. A window without
        /// IsUidValidFunc needs no UID at all.
        /// </summary>
        private IActionResult ValidateOpenWindowParameters(API_OpenWindowData window, API_WindowStaticData windowInternalData)
        {
            if (windowInternalData == null)
            {
                return NotFound();
            }
            if (window.UID != null && !string.IsNullOrEmpty(window.ApiKey))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.APIKeyAndUIDProvided));
            }

            if (!string.IsNullOrEmpty(window.ApiKey))
            {
                var uid = windowInternalData.GetUIDByApiKeyFunc(_context, window.ApiKey);
                if (uid == null)
                {
                    return BadRequest(new ErrorMessage(ErrorMessageCodes.APIKeyNotFound));
                }
                window.UID = uid;
            }

            // This step runs after the API key step, so a UID resolved from a key is validated
            // exactly like a UID the caller supplied.
            if (windowInternalData.IsUidValidFunc != null)
            {
                if (window.UID == null)
                {
                    return BadRequest(new ErrorMessage(ErrorMessageCodes.UidMissing));
                }
                if (!windowInternalData.IsUidValidFunc(_context, (Guid)window.UID))
                {
                    return BadRequest(new ErrorMessage(ErrorMessageCodes.ObjectUidNotFound));
                }
            }

            return null;
        }

        [HttpPost]
        public async Task<IActionResult> BringToFront(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            return await ActivateGuiOperation(parameters, API_GuiOperation.BringToFront);
        }

        [HttpPost]
        public async Task<IActionResult> DisplayMessage(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string message = parameters["message"] as string;
            string title = parameters["title"] as string;

            API_GuiOperationData data = new API_GuiOperationData
            {
                Message = message,
                Title = title,

            };
            return await ActivateGuiOperation(parameters, API_GuiOperation.DisplayMessage, data);
        }

        /// <summary>
        /// Shared dispatch for every GUI operation. A missing or empty workstations list gives 400
        /// before the repository is called. data stays null for operations without a payload.
        /// </summary>
        private async Task<IActionResult> ActivateGuiOperation(ODataActionParameters parameters, API_GuiOperation type, API_GuiOperationData data = null)
        {
            var workstations = GetWorkstationsFromParameters(parameters);
            if (workstations == null)
            {
                return BadRequest("No workstations were send");
            }
            ResponseObject res = await _softwareRepository.ExecuteGuiOperation(type, workstations.ToList(), data);

            return GetStatusCodeByResponse(res);
        }

        private IEnumerable<string> GetWorkstationsFromParameters(ODataActionParameters parameters)
        {
            // A value that is not an IEnumerable<string>, or an empty one, yields null. A missing
            // key makes the indexer throw.
            if (!(parameters["workstations"] is IEnumerable<string> workstations) || !workstations.Any())
            {
                return null;
            }

            return workstations;
        }

        /// <summary>
        /// Maps a repository result to a status: success gives 200 with no body, several errors
        /// give 207 with all of them, and a single error gives 404, 503 or 500 by its code. For
        /// example, two failed workstations give 207 with both messages, while one
        /// NoWorkstationsConnected error alone gives 404.
        /// </summary>
        private IActionResult GetStatusCodeByResponse(ResponseObject res)
        {
            if (res.Success)
            {
                return Ok();
            }
            else if (res.ErrorMessages.Count > 1)
            {
                return StatusCode(207, res.ErrorMessages);
            }

            var msg = res.ErrorMessages.First();
            if (msg.ErrorCode == (int)ErrorMessageCodes.NoWorkstationsConnected)
            {
                return StatusCode(404, msg);
            }
            if (msg.ErrorCode == (int)ErrorMessageCodes.ServerAtUnavailableState)
            {
                return StatusCode(503, msg);
            }
            return StatusCode(500, msg);
        }
    }
}
