/*
 * Exposes the alarm event log table as a read-only OData endpoint for callers in the APIUser role.
 * The single GET action passes the DbSet to Ok without running a query first. EnableQuery then
 * applies the client's filter, ordering and paging to it, and caps $top at 100.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_AlarmEventLogsController : ODataController, IDisposable
    {
        private readonly Am8JournalApiDbContext _context;
        private readonly ILogger<API_AlarmEventLogsController> _logger;

        public API_AlarmEventLogsController(Am8JournalApiDbContext context, ILoggerFactory loggerFactory)
        {
            _context = context;
            _logger = loggerFactory.CreateLogger<API_AlarmEventLogsController>();
        }

        /// <summary>
        /// Disposes the injected journal context. The null-conditional call tolerates a context
        /// that was never supplied.
        /// </summary>
        public new void Dispose()
        {
            _context?.Dispose();
        }

        [EnableQuery(MaxTop = 100)]
        [ODataRoute("API_AlarmEventLogs")]
        public IActionResult GetAlarmEventsLog()
        {
            return Ok(_context.AlarmEventsLogs);
        }
    }
}
