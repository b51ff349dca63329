/*
 * Serves relay outputs over OData: it lists or fetches outputs with their live relay status from
 * the diagnostic-screen repository, lists the readers wired to an output, and offers POST actions
 * that change the state of chosen outputs, of all reader outputs or of all door relays. For
 * per-output actions, GetKeysFromParameters turns either "uids" or "apiKeys" into output UIDs.
 * SendRelaysActionsAndReturnStatus then validates each UID through ValidateOutputs, which removes
 * failing UIDs from the caller's list in place. It sends the action for the UIDs that remain and
 * folds the per-UID outcomes into one HTTP status with GetStatusCodeByResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using RALNONO.Server.API.Interface.Entities.Enums;
using System.ServiceModel;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_OutputsController : API_BaseController<API_Output>
    {
        /// <summary>
        /// Used only to read current relay status, for GetOutputs and GetOutput.
        /// </summary>
        private readonly RALNONO.Server.API.Interface.Services.IDiagnosticScreenRepository _repository;
        /// <summary>
        /// Used to send relay actions to individual outputs and open or close all door relays.
        /// </summary>
        private readonly RALNONO.Server.API.Interface.Services.IDiagnosticRepository _diagnosticRepository;

        public API_OutputsController(Am8ApiDbContext context, RALNONO.Server.API.Interface.Services.IDiagnosticScreenRepository repository, RALNONO.Server.API.Interface.Services.IDiagnosticRepository diagnosticRepository, ILoggerFactory loggerFactory
            ) : base(context, loggerFactory )
        {
            _repository = repository;
            _diagnosticRepository = diagnosticRepository;
        }
        /// <summary>
        /// Guarantees a non-null OrderBy for GetOutputs by appending "$orderby=controlleruid,Name"
        /// to the request when the client gave none. The options are then rebuilt from the changed
        /// request, because the incoming options were parsed from the original query string.
        /// </summary>
        public static ODataQueryOptions<T> AddOrderIfNeeded<T>(ODataQueryOptions<T> queryOptions)
        {
            if(!queryOptions.Request.QueryString.HasValue)
            {
                // Gives the request a query string to append to when it had none.
                queryOptions.Request.QueryString = QueryString.Create("", "");
            }
            if (queryOptions.OrderBy == null)
                queryOptions.Request.QueryString = queryOptions.Request.QueryString.Add("$orderby", "controlleruid,Name");

            // A fresh instance is needed so that OrderBy reflects the appended parameter; the old
            // instance would still report null.
            var newOne = new ODataQueryOptions<T>(queryOptions.Context, queryOptions.Request);
            return newOne;
        }

        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_Outputs")]
        public async Task<IActionResult> GetOutputs(ODataQueryOptions<API_Output> queryOptions)
        {
            // Order of steps is sort, then filter, then skip/take. For example "$skip=100" with no
            // "$top" becomes Skip(100).Take(50) over the sorted, filtered rows, which yields rows
            // 101–150.
            var query = _context.Api_Outputs as IQueryable<API_Output>;
            queryOptions = AddOrderIfNeeded(queryOptions);
            query = queryOptions.OrderBy.ApplyTo(query, new ODataQuerySettings()); // here I got a sorting based on the request url
            IQueryable<API_Output> paged;
            if (queryOptions.Filter != null)
            {
                // filter object is for odata not for DBcontext, so I needed to set the query back to query odata object
                paged = queryOptions.Filter.ApplyTo(query, new ODataQuerySettings()) as IQueryable<API_Output>;
            }
            else
            {
                paged = query;
            }

            var skip = queryOptions.Skip?.Value ?? 0; // this is used for query odata object

            paged = paged.Skip(skip);

            // The default of 50 matches the PageSize and MaxTop of the EnableQuery attribute.
            var take = queryOptions.Top?.Value ?? 50; // this is used for query odata object
            paged = paged.Take(take);


            // A "SkipState" header bypasses the relay status service entirely, and every output on
            // the page gets the default status.
            if (Request.Headers.ContainsKey("SkipState"))
            {
                foreach (API_Output apiOutput in paged)
                {
                    apiOutput.DigitalOutputStatus = API_DigitalOutputStatus.ActivationDuringSpecificTimeInEffect;
                }
                return Ok(query); // Here I need the query Q not the
            }

            // ToList runs the database query for the current page, so status is requested only for
            // those UIDs.
            var response = await _repository.GetRelayStatus(paged.ToList().Select(t => t.UID).ToArray());
            if (!response.Success)
            {
                // A service endpoint that cannot be reached maps to 503 and any other failure to
                // 500. In both cases the repository result is the response body.
                if (response.OtherInfo is EndpointNotFoundException)
                {
                    return StatusCode(503, response);
                }
                else
                {
                    return StatusCode(500, response);
                }
            }
            // Maps UID to status; outputs absent from the map fall back to
            // ActivationDuringSpecificTimeInEffect.
            var res = response.OtherInfo as Dictionary<Guid, API_DigitalOutputStatus>;
            
            // Enumerating paged again executes the database query a second time.
            foreach(API_Output apiOutput in paged)
            {
                apiOutput.DigitalOutputStatus = res.ContainsKey(apiOutput.UID)? res[apiOutput.UID] : API_DigitalOutputStatus.ActivationDuringSpecificTimeInEffect;
            }

            return Ok(query); // return the pages as expended requierd
        }
     
        [ODataRoute("API_Outputs({key})")]
        [EnableQuery]
        public async Task<IActionResult> GetOutput(Guid key)
        {
            // Loads matches eagerly so that an unknown key can be answered with 404 before the
            // status service is called.
            var outputs = _context.Api_Outputs.Where(o => o.UID == key).ToList();
            if (!outputs.Any())
            {
                return NotFound();
            }

            var response = await _repository.GetRelayStatus(outputs.Select(o => o.UID).ToArray());
            if (!response.Success)
            {
                if (response.OtherInfo is EndpointNotFoundException)
                {
                    return StatusCode(503, response);
                }
                else
                {
                    return StatusCode(500, response);
                }
            }
            var res = response.OtherInfo as Dictionary<Guid, API_DigitalOutputStatus>;
            
            foreach(API_Output output in outputs)
            {
                output.DigitalOutputStatus = res.ContainsKey(output.UID)? res[output.UID] : API_DigitalOutputStatus.ActivationDuringSpecificTimeInEffect;
            }
            // Returned as IQueryable so EnableQuery can still apply options such as $select to the
            // result.
            return Ok(outputs.AsQueryable());
        }

        [HttpGet]
        [EnableQuery]
        public IActionResult Readers([FromODataUri] Guid key)
        {
            // The output must exist; otherwise the response is 404 rather than an empty reader
            // list.
            var outputs = _context.Api_Outputs.Where(o => o.UID == key).ToList();
            if (!outputs.Any())
            {
                return NotFound();
            }

            // Matches readers that use this output in either of their two output slots.
            var readers = _context.API_Readers.Where(t => t.FirstOutputUID == key || t.SecondOutputUID == key);

            return Ok(readers.AsQueryable());
        }

        [HttpPost]
        public async Task<IActionResult> Activate(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            ErrorMessage err = null;
            var keys = GetKeysFromParameters(parameters, out err);
            if (err != null)
            {
                return BadRequest(err);
            }

            // A period of 0 means permanent activation. Any other value, e.g. 30, sends
            // "ActivateDuringSpecificTime" with period 30.
            var period = (int)parameters["period"];
            var str = period == 0?"AlwaysActivated" : "ActivateDuringSpecificTime";
            var result = await SendRelaysActionsAndReturnStatus(keys, str, period);

            return result;
        }

        [HttpPost]
        public async Task<IActionResult> Deactivate(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            ErrorMessage err = null;
            var keys = GetKeysFromParameters(parameters, out err);
            if(err != null)
            {
                return BadRequest(err);
            }

            // The period is left at its default of 0 for this action.
            var result = await SendRelaysActionsAndReturnStatus(keys, "AlwaysDeactivated");
            return result;
        }
        [HttpPost]
        public async Task<IActionResult> ReturnToNormal(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            ErrorMessage err = null;
            var keys = GetKeysFromParameters(parameters, out err);
            if (err != null)
            {
                return BadRequest(err);
            }

            var result = await SendRelaysActionsAndReturnStatus(keys, "Normal");
            return result;
        }

        
        [HttpPost]
        public async Task<IActionResult> ActivateAllReaders()
        {
            List<Guid> uids = new List<Guid>();
            // Streams every reader and collects its non-null first and second output UIDs.
            // Distinct then removes outputs shared by readers: reader A (X, Y) and reader B (Y,
            // null) give [X, Y].
            await _context.API_Readers.ForEachAsync(t =>
            {
                if (t.FirstOutputUID != null)
                    uids.Add(t.FirstOutputUID.Value);
                if (t.SecondOutputUID != null)
                    uids.Add(t.SecondOutputUID.Value);
            });
            var result = await SendRelaysActionsAndReturnStatus(uids.Distinct().ToList(), "AlwaysActivated");
            return result;
        }
        [HttpPost]
        public async Task<IActionResult> DeactivateAllReaders()
        {
            // Same collection of reader output UIDs as ActivateAllReaders.
            List<Guid> uids = new List<Guid>();
            await _context.API_Readers.ForEachAsync(t =>
            {
                if (t.FirstOutputUID != null)
                    uids.Add(t.FirstOutputUID.Value);
                if (t.SecondOutputUID != null)
                    uids.Add(t.SecondOutputUID.Value);
            });
            var result = await SendRelaysActionsAndReturnStatus(uids.Distinct().ToList(), "AlwaysDeactivated");
            return result;
        }
        [HttpPost]
        public async Task<IActionResult> ReturnToNormalAllReaders()
        {
            // Same collection of reader output UIDs as ActivateAllReaders.
            List<Guid> uids = new List<Guid>();
            await _context.API_Readers.ForEachAsync(t =>
            {
                if (t.FirstOutputUID != null)
                    uids.Add(t.FirstOutputUID.Value);
                if (t.SecondOutputUID != null)
                    uids.Add(t.SecondOutputUID.Value);
            });
            var result = await SendRelaysActionsAndReturnStatus(uids.Distinct().ToList(), "Normal");
            return result;
        }

        [HttpPost]
        public async Task<IActionResult> OpenAllDoorRelays()
        {
            // Acts on door relays as a whole through the diagnostic repository, with no per-output
            // validation. A failed result is returned as 400 with the result wrapped in
            // ResultObject.
            var result = await _diagnosticRepository.OpenOrCloseAllDoorRelays(API_RelayControlType.OpenRelay);

            if (!result.Success)
            {
                return BadRequest(new {ResultObject = result});
            }
            
            return Ok(result);
        }

        [HttpPost]
        public async Task<IActionResult> ReturnToNormalAllDoorRelays()
        {
            // CloseRelay is the command used to return door relays to normal.
            var result = await _diagnosticRepository.OpenOrCloseAllDoorRelays(API_RelayControlType.CloseRelay);
            if (!result.Success)
            {
                return BadRequest(new {ResultObject = result});
            }
            return Ok(result);

        }

        [HttpPost]
        public async Task<IActionResult> OpenAllDoorRelaysWithPeriod(ODataActionParameters parameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The period is passed to the repository together with OpenRelayFor; no check is made
            // here that it is non-zero.
            var period = (int)parameters["period"];
            var result = await _diagnosticRepository.OpenOrCloseAllDoorRelays(API_RelayControlType.OpenRelayFor, period);

            if (!result.Success)
            {
                return BadRequest(new { ResultObject = result });
            }

            return Ok(result);
        }

        /// <summary>
        /// Exactly one of "uids" or "apiKeys" must be present: both give TooMuchParameters and
        /// neither gives BadUIDsParameter. Errors come back through the out parameter with a null
        /// list.
        /// </summary>
        private List<Guid> GetKeysFromParameters(ODataActionParameters parameters, out ErrorMessage error)
        {
            error = null;
            if (parameters.ContainsKey("uids") && parameters.ContainsKey("apiKeys"))
            {
                error = new ErrorMessage(ErrorMessageCodes.TooMuchParameters);
                return null;
            }
            if (parameters.ContainsKey("apiKeys"))
            {
                var apiKeys = new List<string>(parameters["apiKeys"] as IEnumerable<string>);
                // Returns outputs whose ApiKey matches any given key. Keys that match nothing are
                // dropped silently, as long as at least one key matches.
                var outs = _context.Api_Outputs.Where(o => apiKeys.Any(a => a == o.ApiKey)).ToList();
                if (!outs.Any())
                {
                    error = new ErrorMessage(ErrorMessageCodes.WrongAPIKey);
                    return null;
                }

                return outs.Select(o => o.UID).ToList();                

            }
            if (parameters.ContainsKey("uids"))
            {
                var guids = new List<Guid?>(parameters["uids"] as IEnumerable<Guid?>);
                // An empty list, or a list with any null entry, is rejected as a whole instead of
                // being partly processed.
                if (!guids.Any()  || guids.Any(t => t == null))
                {
                    error = new ErrorMessage(ErrorMessageCodes.BadUIDsParameter);
                    return null;                    
                }

                return guids.Where(t => t != null).Select(t => t.Value).ToList();
            }

            error = new ErrorMessage(ErrorMessageCodes.BadUIDsParameter);
            return null;
        }

        /// <summary>
        /// The keys list must be mutable, because ValidateOutputs removes invalid UIDs from it
        /// before the emptiness check and before sending, so only valid outputs are sent the
        /// action.
        /// </summary>
        private async Task<IActionResult> SendRelaysActionsAndReturnStatus(IList<Guid> keys, string str, int period = 0)
        {
           var fullRes = await ValidateOutputs(keys);
            
            // Every UID failed validation, or none were given. If all failures share a status
            // (e.g. all 404), that status is returned. Mixed failures give -1 and no UIDs give 0,
            // and both fall to 400.
            if (!keys.Any() )
            {
                int status = GetStatusCodeByResults(fullRes.Values.Select(v => v.Item2));
                return status > 0 ? StatusCode(status, fullRes) : (IActionResult)BadRequest(fullRes);
            }
            var result = await _diagnosticRepository.SendRelaysActionsFromUIDs(keys, str, period);

            if (!result.Success)
            {
                // When the send fails, the validation results collected so far are returned
                // alongside the repository result.
                return BadRequest(new { ResultObject = result, FullResults = fullRes });
            }

            // Sent UIDs are recorded as OK next to the validation failures so the response covers
            // every requested UID.
            foreach (var key in keys)
            {
                fullRes[key] = new Tuple<ErrorMessage, HttpStatusCode>(null,HttpStatusCode.OK);
            }
           
            // Uniform results give that status, e.g. all OK gives 200. A mix such as two OK and
            // one NotFound gives -1 and becomes 207 Multi-Status with the per-UID map.
            int statusCode = GetStatusCodeByResults(fullRes.Values.Select(v => v.Item2));

            return statusCode > 0 ? StatusCode(statusCode, fullRes) : StatusCode(207, fullRes);
        }

        /// <summary>
        /// Returns only the failures, keyed by UID. Iterating over a ToArray copy allows keys to be
        /// removed from the live list inside the loop without breaking enumeration.
        /// </summary>
        private async Task<Dictionary<Guid, Tuple<ErrorMessage, HttpStatusCode>>> ValidateOutputs(IList<Guid> keys)
        {
            Dictionary<Guid, Tuple<ErrorMessage, HttpStatusCode>> fullRes = new Dictionary<Guid, Tuple<ErrorMessage, HttpStatusCode>>();
            foreach (Guid guid in keys.ToArray())
            {
                var errorMsg = await ValidateOutput(guid);
                if (errorMsg.Item1 != null)
                {
                    fullRes.Add(guid, errorMsg);
                    keys.Remove(guid);
                }
            }

            return fullRes;
        }


        /// <summary>
        /// Returns the shared status as an int when all entries are equal, otherwise -1. An empty
        /// sequence returns 0, because FirstOrDefault gives the enum default and All is true on an
        /// empty sequence.
        /// </summary>
        private int GetStatusCodeByResults(IEnumerable<HttpStatusCode> results)
        {
            var firstRes = results.FirstOrDefault();
            if (results.All(t => t == firstRes))
            {
                return (int)firstRes;
            }
            return -1;
        }



        /// <summary>
        /// A null ErrorMessage in the result means the output is valid; the BadRequest code paired
        /// with it is then ignored by ValidateOutputs. Checks run in order, and only the first
        /// failure is reported: an unknown UID gives 404, a disconnected controller 422 and a
        /// non-activated controller 405.
        /// </summary>
        private async Task<Tuple<ErrorMessage, HttpStatusCode>> ValidateOutput(Guid guid)
        {
            Tuple<ErrorMessage, HttpStatusCode> errorMsg = new Tuple<ErrorMessage, HttpStatusCode>(null, HttpStatusCode.BadRequest);
            // Include loads the controller so that its IsConnected, IsActivated and Name can be
            // read.
            var output = await _context.Api_Outputs.Include(i => i.Controller).FirstOrDefaultAsync(i => i.UID == guid);
            
            if (output == null)
            {
                errorMsg = new Tuple<ErrorMessage, HttpStatusCode>(new ErrorMessage(ErrorMessageCodes.WrongOutputUID), HttpStatusCode.NotFound);
            }
            else if (!output.Controller.IsConnected)
            {

                errorMsg = new Tuple<ErrorMessage, HttpStatusCode>(new ErrorMessage(ErrorMessageCodes.ControllerNotConnected, output.Controller.Name), HttpStatusCode.UnprocessableEntity);
            }
            else if (!output.Controller.IsActivated)
            {
                errorMsg = new Tuple<ErrorMessage, HttpStatusCode>(new ErrorMessage(ErrorMessageCodes.ControllerNotActivated, output.Controller.Name), HttpStatusCode.MethodNotAllowed);
            }

            return errorMsg;
        }
    }
}
