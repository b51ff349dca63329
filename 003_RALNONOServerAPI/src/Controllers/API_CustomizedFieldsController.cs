/*
 * Returns every customized field, after filling each one's CustomizedFieldType from
 * GetTypeByDiscriminator. Because the rows are loaded into a list first, OData options work on
 * that in-memory list, and pages and $top are capped at 50.
 */
using System.Collections.Generic;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Linq;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    [Route("API_CustomizedFields")]
    public class API_CustomizedFieldsController : API_BaseController<API_CustomizedField>
    {
        public API_CustomizedFieldsController(Am8ApiDbContext context,
            ILoggerFactory loggerFactory) : base(context, loggerFactory)
        {
        }

        // GET: api/API_CustomizedFields
        [EnableQuery(PageSize =50, MaxTop =50)]
        [ODataRoute("API_CustomizedFields")]
        public IActionResult GetCustomizedFields()
        {
            // ToList reads the whole table, so the type can be set on each item before EnableQuery
            // filters or pages the results.
            List<API_CustomizedField> customizedFields = _context.API_CustomizedFields.ToList();
            customizedFields.ForEach(t => t.CustomizedFieldType = t.GetTypeByDiscriminator());

            return Ok(customizedFields);
        }
    }
}
