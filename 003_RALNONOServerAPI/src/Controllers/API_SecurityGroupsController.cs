/*
 * Serves security groups read-only over OData to APIUser callers. The list query is paged at 50
 * rows. The single-item query rejects an empty Guid with 400 and answers 404 for an unknown key.
 * Otherwise it returns a one-row queryable so that EnableQuery can still apply $select and
 * $expand.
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
  public class API_SecurityGroupsController : API_BaseController<API_SecurityGroup>
  {
    public API_SecurityGroupsController(Am8ApiDbContext context, ILoggerFactory loggerFactory)
      : base(context, loggerFactory)
    {
    }

    [EnableQuery(PageSize = 50, MaxTop = 50)]
    [ODataRoute("API_SecurityGroups")]
    public IActionResult GetSecurityGroups()
    {
      var query = _context.API_SecurityGroup;
      return Ok(query.AsQueryable());
    }

    [ODataRoute("API_SecurityGroups({key})")]
    [EnableQuery]
    public IActionResult GetSecurityGroup([FromODataUri] Guid key)
    {
      // An empty Guid is refused before any database query runs.
      if (key == Guid.Empty)
      {
        return BadRequest($"Security Group uid:[{key}] is empty");
      }
      var queryable = _context.API_SecurityGroup.Where(s => s.UID == key);

      // Any() runs a separate existence query, so an unknown key answers 404 instead of an empty
      // result.
      if (!queryable.Any())
      {
        return NotFound();
      }

      return Ok(queryable.AsQueryable());
    }


  }
}
