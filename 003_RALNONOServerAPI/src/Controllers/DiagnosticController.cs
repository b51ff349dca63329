/*
 * Sends a free-form command to a set of controller records for any authenticated caller. The
 * requested UIDs are matched against the API_Controllers table, and only the controllers found
 * there go to the diagnostic repository. The outcome then decides between 200 and 500.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [ApiController]
    [Route("api/[Controller]")]
    [Authorize]
    public class DiagnosticController : ControllerBase
    {
        private IDiagnosticRepository _diagnosticRepository;
        protected readonly Am8ApiDbContext _context;

        public DiagnosticController(IDiagnosticRepository diagnosticRepository, Am8ApiDbContext context)
        {
            _diagnosticRepository = diagnosticRepository;
            _context = context;
        }


        [HttpPost]
        public async Task<IActionResult> SendFreeCommand([FromBody] SendFreeCommandData sendFreeCommandData)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            
            var controllers = _context.API_Controllers.Where(controller => sendFreeCommandData.ControllersUIDs.Contains(controller.UID)).ToArray();  
            // This is a deferred query over the already materialized array. UIDs with no matching
            // row are the unknown controllers.
            var missingControllers = sendFreeCommandData.ControllersUIDs.Where((uid) => !controllers.Any(c => c.UID == uid));

            var res = await _diagnosticRepository.SendFreeCommandAsync(controllers, sendFreeCommandData.Command); 
            
            // A successful send still becomes 500 if any UID was unknown, with the missing UIDs
            // placed in OtherInfo. For example, with UIDs A and B where only A is in the table,
            // the command goes to A and B is reported. A failed send also returns 500 with the
            // repository result.
            if (res.Success)
            {
                // Unknown controllers
                if (missingControllers.Any())
                {
                    res.OtherInfo = missingControllers;
                }
                else
                {
                    return Ok(res);
                }
            }
            return StatusCode(500, res);
        }
    }
}
