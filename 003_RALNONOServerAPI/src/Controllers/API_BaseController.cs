/*
 * Shared base for the OData API controllers: it requires the APIUser role, holds the injected
 * database context and a logger whose category is the DTO type T, and reports which properties of
 * T may not be patched.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNet.OData;
using Microsoft.AspNetCore.Authorization;
using RALNONO.Server.API.DAL;
using Microsoft.AspNet.OData.Routing;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Mvc;
using RALNONO.Server.API.Helpers;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public abstract class API_BaseController<T> : ODataController, IDisposable where T : class
    {
        protected readonly ILogger<T> _logger;
        protected readonly Am8ApiDbContext _context;

        public API_BaseController(Am8ApiDbContext context, ILoggerFactory loggerFactory)
        {
            _context = context;
            _logger = loggerFactory.CreateLogger<T>();
        }

        public virtual void Dispose()
        {
            _context?.Dispose();
        }

        [HttpGet]
        public IEnumerable<string> GetNonEditableProperties()
        {
            // The names come from T itself, so each derived controller reports the list for its
            // own DTO.
            return PatchExtensions.NonEditableProperties(typeof(T));
        }
    }
}
