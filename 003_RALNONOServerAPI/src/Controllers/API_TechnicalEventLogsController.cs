/*
 * Exposes the technical event log table of the journal database as a read-only OData collection
 * for callers in the APIUser role. The injected journal context supplies the entity set, and OData
 * applies the client's query options to it before the JSON response is written.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.DAL;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{   

    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_TechnicalEventLogsController : ODataController ,IDisposable
    {
        private readonly Am8JournalApiDbContext _context;
        private readonly ILogger<API_TechnicalEventLogsController> _logger;

        public API_TechnicalEventLogsController(Am8JournalApiDbContext context, ILoggerFactory loggerFactory)
        {
            _context = context;
            _logger = loggerFactory.CreateLogger<API_TechnicalEventLogsController>();
        }

        public void Dispose()
        {
            _context?.Dispose();
        }

        /// <summary>
        /// A client may ask for at most 100 rows through $top; a larger value fails OData query
        /// validation.
        /// </summary>
        [EnableQuery(MaxTop = 100)]
        [ODataRoute("API_TechnicalEventLogs")]
        public IActionResult GetAlarmEventsLog()
        {
            // Returns the entity set itself rather than a list, so filtering, ordering and paging
            // run inside the database query.
            return Ok(_context.TechnicalEventsLogs);
        }
    }
}
