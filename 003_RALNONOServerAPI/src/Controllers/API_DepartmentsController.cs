/*
 * Serves department records over OData: a full query, and a lookup of one department by the uid
 * key in the URL. The key lookup returns 400 for an empty Guid and 404 when no row matches.
 * Otherwise it returns the matching query, so OData options still apply.
 */
using System.Linq;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using RALNONO.Server.API.Interface.Entities;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_DepartmentsController : API_BaseController<API_Department>
    {

        public API_DepartmentsController(Am8ApiDbContext context, ILoggerFactory loggerFactory) : base(context, loggerFactory)
        {
        }


        //GET: api/API_Departments
        [EnableQuery()]
        [ODataRoute("API_Departments")]
        public IActionResult GetDepartments()
        {
            // This EnableQuery sets no PageSize or MaxTop, unlike the controller and customized
            // field lists. A request without $top therefore gets the whole table.
            var departments = _context.API_Department.AsQueryable();

            return Ok(departments);
        }

        /// <summary>
        /// Get department by Uid
        /// </summary>
        /// <param name="key">Department uid</param>
        /// <returns></returns>
        [ODataRoute("API_Departments({key})")]
        [EnableQuery()]
        public IActionResult GetDepartment([FromODataUri()]Guid key)
        {
            if (key == Guid.Empty)
            {
                return BadRequest($"Department uid:[{key}] is empty");
            }
            var department = _context.API_Department.Where(s => s.UID == key);

            // Any() issues a separate existence query before the filtered query is returned.
            if (!department.Any())
            {
                return NotFound();
            }

            return Ok(department.AsQueryable());
        }

    }
}
