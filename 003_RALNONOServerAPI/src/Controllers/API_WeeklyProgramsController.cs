/*
 * Serves weekly programs read-only over OData to APIUser callers. The list query returns at most
 * 50 rows per page and refuses a larger $top. The single-item query rejects an empty Guid with 400
 * and answers 404 when no row matches. Otherwise it returns a one-row queryable so EnableQuery can
 * still shape the result.
 */
using System;
using System.Linq;
using System.Security.Claims;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.DAL;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{
  [Produces("application/json")]
  [Authorize(Roles = "APIUser")]
  public class API_WeeklyProgramsController : API_BaseController<API_WeeklyProgram>
  {
    public API_WeeklyProgramsController(Am8ApiDbContext context, ILoggerFactory loggerFactory)
      : base(context, loggerFactory)
    {
    }

    [EnableQuery(PageSize = 50, MaxTop = 50)]
    [ODataRoute("API_WeeklyPrograms")]
    public IActionResult GetWeeklyPrograms()
    {
      var query = _context.API_WeeklyPrograms.AsQueryable();
      return Ok(query);
    }

    [ODataRoute("API_WeeklyPrograms({key})")]
    [EnableQuery]
    public IActionResult GetWeeklyProgram([FromODataUri] Guid key)
    {
      // An empty key is refused before any database query is made.
      if (key == Guid.Empty)
      {
        return BadRequest($"Weekly Program uid:[{key}] is empty");
      }
      var queryable = _context.API_WeeklyPrograms.Where(s => s.UID == key);

      // Any() checks for the row with its own query; the queryable is then returned, not a loaded
      // entity.
      if (!queryable.Any())
      {
        return NotFound();
      }

      return Ok(queryable.AsQueryable());
    }


  }
}
