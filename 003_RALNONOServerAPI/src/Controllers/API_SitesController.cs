/*
 * Serves sites over OData to APIUser callers: a list paged at 50 rows, a lookup by UID, and two
 * POST actions that start or stop all polling for one site. Each action reads a "uid" parameter,
 * checks that the site exists in the database context, and then hands the work to the site
 * repository. The repository's response object is returned as 200 on success and as 500 on
 * failure. The two actions report bad input differently: StartAllPolling returns coded
 * ErrorMessage objects and also checks model state, while StopAllPolling returns plain text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{
  [Produces("application/json")]
  [Route("API_Sites")]
  [Authorize(Roles = "APIUser")]
  public class API_SitesController : API_BaseController<API_Site>
  {
    private readonly ISiteRepository _siteRepository;

    public API_SitesController(Am8ApiDbContext context, ILoggerFactory loggerFactory, ISiteRepository siteRepository)
      : base(context, loggerFactory)
    {
      _siteRepository = siteRepository;
    }

    [EnableQuery(PageSize = 50, MaxTop = 50)]
    [ODataRoute("API_Sites")]
    public IActionResult GetSites()
    {
      var query = _context.API_Sites.AsQueryable();
      return Ok(query);
    }
    [ODataRoute("API_Sites({key})")]
    [EnableQuery]
    public IActionResult GetSiteByUID(Guid key)
    {
      // An empty Guid gets 400 before the database is queried, and an unknown UID gets 404.
      if (key == Guid.Empty)
      {
        return BadRequest($"Site uid:[{key}] is empty");
      }
      var queryable = _context.API_Sites.Where(s => s.UID == key);

      if (!queryable.Any())
      {
        return NotFound();
      }

      return Ok(queryable.AsQueryable());
    }

    [HttpPost]
    public async Task<IActionResult> StartAllPolling(ODataActionParameters parameters)
    {
      if (!ModelState.IsValid)
      {
        return BadRequest(ModelState);
      }

      // A null parameter set and a null "uid" value both lead to WebArgumentsWrong.
      if (parameters?["uid"] == null)
      {
        return BadRequest(new ErrorMessage(ErrorMessageCodes.WebArgumentsWrong));
      }

      // The value is cast to Guid directly, so the action expects the OData binder to have already
      // produced a Guid.
      var siteUID = (Guid)parameters["uid"];

      var site = _context.API_Sites.FirstOrDefault(p => p.UID == siteUID);
      if (site == null)
      {
        return NotFound(new ErrorMessage(ErrorMessageCodes.SiteOperationCannotBeInvokedOnNonExistenSite));
      }

      // The site check only chooses between 404 and calling the repository; the repository
      // receives just the UID.
      ResponseObject res = await _siteRepository.StartAllPolling(siteUID);
      if (res.Success)
      {
        return Ok(res);
      }
      return StatusCode(500, res);
    }

    [HttpPost]
    public async Task<IActionResult> StopAllPolling(ODataActionParameters parameters)
    {
      // Same checks as StartAllPolling, without the model-state check and with plain-text error
      // bodies.
      if (parameters?["uid"] == null)
      {
        return BadRequest("Wrong site UID parameter");
      }

      var siteUID = (Guid)parameters["uid"];

      var site = _context.API_Sites.FirstOrDefault(p => p.UID == siteUID);
      if (site == null)
      {
        return NotFound($"Cannot find site <{siteUID}>");
      }

      ResponseObject res = await _siteRepository.StopAllPolling(siteUID);
      if (res.Success)
      {
        return Ok(res);
      }
      return StatusCode(500, res);
    }
  }
}
