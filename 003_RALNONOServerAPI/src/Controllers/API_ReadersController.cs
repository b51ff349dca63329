/*
 * Serves readers over OData: a paged list, a lookup by UID, and two endpoints that report the most
 * recent cardholder pass at one reader. Both last-pass endpoints go through GetPassDetails. One
 * finds the reader by UID in the route, the other by an API key in a POST body. GetPassDetails
 * scans cardholder records and returns the entry with the newest timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.DAL;
using Microsoft.AspNetCore.Mvc;
using RALNONO.Server.API.Interface.Entities;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Authorization;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Server.API.Interface.Data;

namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Route("API_Readers")]
    [Authorize(Roles = "APIUser")]
    public class API_ReadersController : API_BaseController<API_Reader>
    {
        private readonly ICardholdersRepository _cardholdersRepository;

        public API_ReadersController(Am8ApiDbContext context, ILoggerFactory loggerFactory, ICardholdersRepository chRepository) : base(context, loggerFactory)
        {
            _cardholdersRepository = chRepository;
        }

        // GET: API_Readers
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_Readers")]
        public IActionResult GetReaders()
        {
            // Returned as an unexecuted query so EnableQuery can apply the client's $filter and
            // $orderby, with each page and $top capped at 50 rows.
            var readers = _context.API_Readers.AsQueryable();

            return Ok(readers);
        }

        [ODataRoute("API_Readers({key})")]
        [EnableQuery]
        public IActionResult GetReaderByUID(Guid key)
        {
            // Guid.Empty is rejected with 400 before any database query; a well-formed but unknown
            // UID gets a 404 below instead.
            if (key == Guid.Empty)
            {
                string msg = $"Reader uid:[{key}] is empty";

                return BadRequest(msg);
            }

            var reader = _context.API_Readers.Where(r => r.UID == key);

            if (!reader.Any())
            {
                return NotFound();
            }

            // The filtered query is returned rather than a single entity so EnableQuery can still
            // apply $select or $expand to the result.
            return Ok(reader.AsQueryable());
        }


        /// <summary>
        /// returns last details of cardholder who use the reader
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [HttpGet]
        [ODataRoute("API_Readers({key})/RALNONO.API.GetReaderLastDetails()")]
        [EnableQuery]
        public IActionResult GetReaderLastDetails(Guid key)
        {
            IActionResult res = GetPassDetails(key);

            return res;
        }




        /// <summary>
        /// Builds up to three candidate entries per cardholder, one for each of the in/out, area
        /// and pass reader fields that equal readerUID, each with that field's own date, then
        /// returns the newest. Example: cardholder A has LastInOutReaderUID equal to readerUID at
        /// 09:00 and B has LastReaderPassUID equal to it at 11:00; both entries are collected and
        /// B's is returned.
        /// </summary>
        private IActionResult GetPassDetails(Guid readerUID)
        {
            List<API_ReaderLastDetails> detailsList = new List<API_ReaderLastDetails>();

            var cardholders = _context.API_Cardholder.ToList();

            foreach (var cardholder in cardholders)
            {
                if (cardholder.LastInOutReaderUID == readerUID)
                {
                    detailsList.Add(new API_ReaderLastDetails()
                    {
                        PassedDateTime = cardholder.LastInOutDate,
                        CardholderFirstName = cardholder.FirstName,
                        CardholderLastName = cardholder.LastName
                    });
                }

                if (cardholder.LastAreaReaderUID == readerUID)
                {
                    detailsList.Add(new API_ReaderLastDetails()
                    {
                        PassedDateTime = cardholder.LastAreaReaderDate,
                        CardholderFirstName = cardholder.FirstName,
                        CardholderLastName = cardholder.LastName
                    });
                }

                if (cardholder.LastReaderPassUID == readerUID)
                {
                    detailsList.Add(new API_ReaderLastDetails()
                    {
                        PassedDateTime = cardholder.LastPassDate,
                        CardholderFirstName = cardholder.FirstName,
                        CardholderLastName = cardholder.LastName
                    });
                }
            }

            if (detailsList.Any())
            {
                // OrderByDescending is stable, so on equal dates the entry added first wins: the
                // earlier cardholder in the list, and for one cardholder in/out before area before
                // pass.
                var orderByMaxDate = detailsList.OrderByDescending(p => p.PassedDateTime);

                var firstByMaxDAte = orderByMaxDate.First();

                var reader = _context.API_Readers.FirstOrDefault(p => p.UID == readerUID);

                // If the reader row is missing, the details are still returned, only without
                // ReaderName and ReaderUID.
                if (reader != null)
                {
                    firstByMaxDAte.ReaderName = reader.Name;
                    firstByMaxDAte.ReaderUID = readerUID;
                }

                return Ok(firstByMaxDAte);
            }
            else
            {
                // Reached when no cardholder's last-reader fields point at this reader, which
                // includes a readerUID that does not exist at all.
                return NotFound(new ErrorMessage(ErrorMessageCodes.ResourceNotFound, ""));
            }
        }


        /// <summary>
        /// return last details by api key as string
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        [HttpPost]
        public IActionResult GetReaderLastDetailsByApiKey(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // A missing parameter, a null or empty value and an unknown key all end in the same
            // ReaderNotFoundMainPlanned 400, so callers cannot tell these cases apart.
            if (parameters.ContainsKey("apiKey"))
            {
                var apiKey = parameters["apiKey"];

                if (!String.IsNullOrEmpty(apiKey?.ToString()))
                {
                    // The parameter is compared through its string form against the stored ApiKey,
                    // and the first matching reader is used.
                    var reader = _context.API_Readers.FirstOrDefault(p => p.ApiKey == apiKey.ToString());

                    if (reader == null)
                    {
                        return BadRequest(new ErrorMessage(ErrorMessageCodes.ReaderNotFoundMainPlanned, ""));
                    }


                    IActionResult res = GetPassDetails(reader.UID);

                    return res;
                }
            }

            return BadRequest(new ErrorMessage(ErrorMessageCodes.ReaderNotFoundMainPlanned, ""));
        }
    }
}
