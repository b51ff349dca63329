/*
 * Serves read-only OData queries over the access groups in the database context, to callers in the
 * APIUser role. The list action hands the whole set to the OData query layer, which applies paging
 * and caps results at 50. The single-item action returns 400 for an empty key and 404 when no row
 * matches.
 */
using System;
using System.Linq;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Extensions;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.JsonPatch;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_AccessGroupController : API_BaseController<API_AccessGroup>
    {
        public API_AccessGroupController(Am8ApiDbContext context,
             ILoggerFactory loggerFactory)
            : base(context, loggerFactory)
        {
        }

        /// <summary>
        /// Each page returns at most 50 rows, and a client $top above 50 is rejected.
        /// </summary>
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_AccessGroups")]
        public IActionResult GetAccessGroups()
        {
            var result = _context.API_AccessGroups;

            return Ok(result.AsQueryable());
        }

        [ODataRoute("API_AccessGroups({key})")]
        [EnableQuery]
        public IActionResult GetAccessGroup([FromODataUri] Guid key)
        {
            // Guid.Empty is turned away before any database query is made.
            if (key == Guid.Empty)
            {
                return BadRequest($"Access Group uid:[{key}] is empty");
            }

            var item = _context.API_AccessGroups.Where(s => s.UID == key);
            // Any() runs its own existence query, so an unknown key yields 404 instead of an empty
            // 200 result.
            if (!item.Any())
            {
                return NotFound();
            }

            // The filtered query is returned unexecuted, so [EnableQuery] can still apply $select
            // or $expand to the single match.
            return Ok(item.AsQueryable());
        }
    }
}
