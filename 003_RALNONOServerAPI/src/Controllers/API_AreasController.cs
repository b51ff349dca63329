/*
 * Exposes the areas table read-only over OData to APIUser callers, 50 rows per page, with $top
 * capped at 50.
 */
using System;
using System.Linq;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers {
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_AreasController : API_BaseController<API_Area> {
        public API_AreasController(Am8ApiDbContext context, ILoggerFactory loggerFactory)
            : base(context, loggerFactory) {
        }

        [EnableQuery(PageSize = 50, MaxTop = (50))]
        [ODataRoute("API_Areas")]
        public IActionResult GetAreas() {
            // Rows whose UID equals Guid.Empty are filtered out before any client query options
            // are applied.
            var queryable = _context.API_Areas.Where(t => t.UID != Guid.Empty).AsQueryable();
            return Ok(queryable);
        }
    }
}
