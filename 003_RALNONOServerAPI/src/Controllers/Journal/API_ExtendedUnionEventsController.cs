using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Journal;
using RALNONO.Server.API.DAL;
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.EntityFrameworkCore;

namespace RALNONO.Server.API.Controllers.Journal
{   

    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_ExtendedUnionEventsController : ODataController ,IDisposable
    {
        private readonly Am8JournalApiDbContext _context;
        private readonly ILogger<API_ExtendedUnionEventsController> _logger;

        public API_ExtendedUnionEventsController(Am8JournalApiDbContext context, ILoggerFactory loggerFactory)
        {
            _context = context;
            _logger = loggerFactory.CreateLogger<API_ExtendedUnionEventsController>();
        }

        public void Dispose()
        {
            _context?.Dispose();
        }


/// <summary>
    ///  <div>
    ///API entry for the query of events from journal send user manual data log, access events data log, 
    /// alarm events data log and technical event data log in Union event log API entry.
    ///</div> 
    /// <br/>
    /// <div>
    /// Note : 
    /// </div> 
    /// <div>
    ///   - The default $top value 50 records returned over the API
    ///</div> 
    /// </summary>
    [EnableQuery(PageSize = 50,MaxTop = 50)]
    [ODataRoute("API_ExtendedUnionEvents")]
    public IActionResult GetExtendedUnionEvents()
    {
        // PageSize 50 limits each response to 50 rows and adds a next link for the rest. MaxTop 50
        // rejects a larger $top, so one call never returns more than 50 rows.
        System.Linq.IQueryable<API_ExtendedUnionEvent> queryable = _context.ExtendedUnionEvents;
        // Kept as an IQueryable so EnableQuery can push the query options down into the database
        // query.
        return Ok(queryable.AsQueryable());
    }
    }
}
