/*
 * Exposes controller records over OData and runs an initialization action on one controller. The
 * list and key reads hand back database queries, so the OData query options are applied to them.
 * InitializeController first sends its parameters to ValidateInitControllerParameters. That method
 * returns either an error result or the matching controller in a tuple. The controller must then
 * be connected, activated and in the Init update status before the repository does the
 * initialization. A successful response becomes 200; any other becomes 500 with the same body.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Route("API_Controllers")]
    [Authorize(Roles = "APIUser")]
    public class API_ControllersController : API_BaseController<API_Controller>
    {
        /// <summary>
        /// Used only by InitializeController, which hands the actual initialization to it.
        /// </summary>
        private readonly IControllerRepository _controllerRepository;
        public API_ControllersController(Am8ApiDbContext context, ILoggerFactory loggerFactory,
            IControllerRepository controllerRepository
       ) : base(context, loggerFactory)
        {
            _controllerRepository = controllerRepository;
        }


        // GET: api/API_Controllers
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_Controllers")]
        public IActionResult GetControllers()
        {
            // The query is returned without loading any rows, so EnableQuery can add $filter,
            // $orderby and paging to the database query. Each page holds at most 50 rows, and $top
            // may not exceed 50.
            var controllers = _context.API_Controllers.AsQueryable();

            return Ok(controllers);
        }

        /// <summary>
        /// Get controller by Uid
        /// </summary>
        /// <param name="key">Controller uid</param>
        /// <returns></returns>
        [ODataRoute("API_Controllers({key})")]
        [EnableQuery()]
        public IActionResult GetControllerByUID(Guid key)
        {
            // An empty Guid cannot match a stored controller, so it gets a 400 without reaching
            // the database.
            if (key == Guid.Empty)
            {
                return BadRequest($"Controller uid:[{key}] is empty");
            }

            var controller = _context.API_Controllers.Where(s => s.UID == key);
            // Any() runs its own existence query, giving a 404 when nothing matches. The query
            // itself is then returned, so $select and $expand still apply to the match.
            if (!controller.Any())
            {
                return NotFound();
            }

            return Ok(controller.AsQueryable());
        }

        /// <summary>
        /// Item1 holds an error result and Item2 the found controller, and only one of them is
        /// non-null. A non-empty apiKey is looked up first, but it is rejected when a non-null uid
        /// is also sent. For example, {apiKey:"k", uid:null} looks up by key. {apiKey:"", uid:g}
        /// falls through to the uid lookup. {apiKey:"k", uid:g} gives InputArgumentUIDIncorrect.
        /// </summary>
        private Tuple<IActionResult, API_Controller> ValidateInitControllerParameters(ODataActionParameters parameters)
        {

            if (parameters.ContainsKey("apiKey"))
            {
                object apiKeyObj = parameters["apiKey"];

                if (parameters.ContainsKey("uid") && parameters["uid"] != null && !string.IsNullOrEmpty(apiKeyObj?.ToString()))
                {
                    return new Tuple<IActionResult, API_Controller>(BadRequest(new ErrorMessage(ErrorMessageCodes.InputArgumentUIDIncorrect)), null);
                }

                if (!string.IsNullOrEmpty(apiKeyObj?.ToString()))
                {
                    API_Controller controller = _context.API_Controllers.FirstOrDefault(p => p.ApiKey == apiKeyObj.ToString());
                    if (controller == null)
                    {
                        return new Tuple<IActionResult, API_Controller>(BadRequest(new ErrorMessage(ErrorMessageCodes.InputArgumentApiKeyIncorrect)), null);
                    }
                    return new Tuple<IActionResult, API_Controller>(null, controller);
                }

            }

            // This is reached when apiKey is missing, null or empty.
            if (parameters.ContainsKey("uid") && parameters["uid"] != null)
            {
                Guid controllerUID = (Guid)parameters["uid"];
                API_Controller controller = _context.API_Controllers.FirstOrDefault(p => p.UID == controllerUID);
                if (controller == null)
                {
                    return new Tuple<IActionResult, API_Controller>(NotFound(new ErrorMessage(ErrorMessageCodes.InputArgumentUIDNotFound)), null);
                }
                return new Tuple<IActionResult, API_Controller>(null, controller);
            }

            // Neither a usable apiKey nor a uid was given.
            return new Tuple<IActionResult, API_Controller>(BadRequest(new ErrorMessage(ErrorMessageCodes.InputArgumentUIDEmpty)),
               null);

        }


        [HttpPost]
        public async Task<IActionResult> InitializeController(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            Tuple<IActionResult, API_Controller> result = ValidateInitControllerParameters(parameters);
            if (result.Item1 != null)
            {
                return result.Item1;
            }

            API_Controller controller = result.Item2;

            // These checks run in order, and the first one that fails decides the 422 message,
            // which carries the controller's name.
            if (!controller.IsConnected)
            {
                return UnprocessableEntity(new ErrorMessage(ErrorMessageCodes.InitControllerNotConnected, controller.Name));
            }

            if (!controller.IsActivated)
            {
                return UnprocessableEntity(new ErrorMessage(ErrorMessageCodes.InitControllerNotActive, controller.Name));
            }

            if (controller.UpdateStatus != RALNONO.Server.API.Interface.Entities.Am8ControllerFirmwareUpdateStatus.Init)
            {
                return UnprocessableEntity(new ErrorMessage(ErrorMessageCodes.InitControllerNotInitProgress, controller.Name));
            }

            // Only the UID is passed, so the repository works from its own copy of the controller
            // rather than the entity loaded here.
            ResponseObject res = await _controllerRepository.InitializeController(controller.UID);
            if (res.Success)
            {
                return Ok(res);
            }

            // return error
            return StatusCode(500, res);
        }

    }
}
