/*
 * Serves an OData API, limited to the APIUser role, that returns option data and generic
 * information records. Option requests go to the options or software repository, and the result is
 * turned into a JSON string with ToJson. Generic information is read straight from the database
 * context held by the base controller.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Control;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Web.Wasm.Shared;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.OData;
using Microsoft.OData.Edm;
using Microsoft.OData.UriParser;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_OptionsController : API_BaseController<API_GenericInformation>
    {
        IOptionsRepository _optionsRepository;
        ISoftwareRepository _softwareRepository;

        public API_OptionsController(
           Am8ApiDbContext context,
           IOptionsRepository optionsRepository,
           ISoftwareRepository softwareRepository,
           ILoggerFactory loggerFactory) : base(context, loggerFactory)
        {
            _softwareRepository = softwareRepository;
            _optionsRepository = optionsRepository;
        }


        /// <summary>
        /// Returns every option the options repository yields, as a JSON string in the 200
        /// response.
        /// </summary>
        [ODataRouteAttribute("GetLiteOptions")]
        public async Task<IActionResult> GetOptions()
        {

            var options = await _optionsRepository.GetOptions();


            return Ok(options.ToJson());


        }

        [ODataRouteAttribute("GetOptionsByKeys")]
        [HttpPost]
        public IActionResult GetOptionsByKeys(ODataActionParameters parameters)
        {
            // All is true when no entry has the key "keys", including when the parameter set is
            // empty, so the request is rejected before the indexer below reads that key.
            if (parameters.All(p => p.Key != "keys"))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.BadRequest));
            }


            // The cast throws if the posted value is not a sequence of strings.
            var keys = (IEnumerable<string>)parameters["keys"];


            var soft = _softwareRepository.GetOptionsByKeys(keys.ToArray());

            // A result flagged unsuccessful becomes a 500 whose body is its error messages;
            // otherwise only OtherInfo is returned.
            if (!soft.Result.Success)
            {
                return StatusCode(500, soft.Result.ErrorMessages);
            }



            return Ok(soft.Result.OtherInfo.ToJson());
        }



        /// <summary>
        /// send all the api generic informations
        /// </summary>
        /// <returns></returns>
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRouteAttribute("API_GenericInformations")]
        public IActionResult GetGenericInformations()
        {
            // Rows whose UID is the empty Guid are left out; EnableQuery then applies the caller's
            // OData options, with pages of 50 and $top capped at 50.
            var objects = _context.API_GenericInformations.Where(t => t.UID != Guid.Empty)
                .AsQueryable();
            return Ok(objects);
        }



        /// <summary>
        /// Gets an API_GenericInformation by id
        /// </summary>
        /// <returns></returns>
        [EnableQuery()]
        [ODataRouteAttribute("API_GenericInformations({key})")]
        public async Task<IActionResult> GetGenericInformations(Guid key)
        {

            // FirstOrDefault yields null when no UID matches, which leads to the ItemNotFound
            // response below.
            var obj = _context.API_GenericInformations.FirstOrDefault(t => t.UID == key);


            if (obj != null)
            {
                return Ok(obj);
            }

            return BadRequest(new ErrorMessage(ErrorMessageCodes.ItemNotFound));
        }





    }
}
