/*
 * Exposes the cardholder type table as a read-only OData collection for callers in the APIUser
 * role; its single GET action returns the table as a query for the OData layer to run.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Linq;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_CardholderTypeController : API_BaseController<API_CardholderType>
    {
        public API_CardholderTypeController(Am8ApiDbContext context, ILoggerFactory loggerFactory) : base(context, loggerFactory)
        {
        }

        //================================================ HTTP GET ======================================================//

        [EnableQuery(MaxTop = 50, PageSize = 50)]
        [ODataRoute("API_CardholderTypes")]
        public IActionResult GetCardholderTypes()

        {
            // The query is returned unexecuted so [EnableQuery] can apply the client's query
            // options to it, with $top and page size capped at 50 rows.
            IQueryable<API_CardholderType> allCardholderTypes = _context.API_CardholderTypes.AsQueryable();

            return Ok(allCardholderTypes);
        }

    }
}
