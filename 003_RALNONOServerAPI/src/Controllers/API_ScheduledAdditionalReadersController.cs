/*
 * Provides OData create, read, patch and delete for scheduled additional-reader entries, each
 * linking a cardholder to a reader with an optional weekly program and validity dates. Create and
 * patch run ValidateData (reader, then cardholder, then dates) and then ValidateWP; these resolve
 * API keys into UIDs on the entity being checked before it goes to the scheduled-readers
 * repository. Writes go through the repository, and the controller sets Status to mark the change:
 * NewScheduled on create, ManuallyUpdate on patch, ManuallyChange before delete. Setting
 * non-editable properties is rejected, unless the IgnoreNonEditable header is present; then they
 * are dropped and reported with a 207.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Helpers;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace RALNONO.Server.API.Controllers
{
    [Produces("application/json")]
    [Authorize(Roles = "APIUser")]
    public class API_ScheduledAdditionalReadersController : API_BaseController<API_ScheduledAdditionalReader>
    {
        private IScheduledAdditionalReadersRepository _repository;
        public API_ScheduledAdditionalReadersController(Am8ApiDbContext context, ILoggerFactory loggerFactory,
            IScheduledAdditionalReadersRepository repository) : base(context, loggerFactory)
        {
            _repository = repository;
        }

        [ODataRoute("API_ScheduledAdditionalReaders({key})")]
        [EnableQuery]
        public IActionResult GetScheduledAdditionalReader([FromODataUri] Guid key)
        {
            // Returned as a query so EnableQuery can apply $select or $expand; an unknown key
            // gives 404.
            var exist = _context.API_ScheduledAdditionalReaders.Where(p => p.UID == key).AsQueryable();
            if (!exist.Any())
            {
                return NotFound();
            }

            return Ok(exist);
        }


        /// <summary>
        /// Returns a list of entities that exist on the database
        /// </summary>
        /// <returns>
        ///    List of entities
        /// </returns>
        /// <response code="200">Success</response>
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_ScheduledAdditionalReaders")]
        public IActionResult GetScheduledAdditionalReaders()
        {
            var readers = _context.API_ScheduledAdditionalReaders.AsQueryable();
            return Ok(readers);
        }

        [ODataRoute("API_ScheduledAdditionalReaders({Key})")]
        [HttpDelete]
        public async Task<IActionResult> DeleteScheduledAdditionalReader([FromODataUri] Guid key)
        {
            var exist = await _context.API_ScheduledAdditionalReaders.FindAsync(key);
            if (exist == null)
            {
                return NotFound();
            }

            // Status is set on the tracked entity before the repository call, so the delete
            // receives the entity already marked ManuallyChange.
            exist.Status = API_ScheduledEntityStatus.ManuallyChange;

            try
            {
                var res = _repository.DeleteScheduledReaders(exist);

                // Success returns 204 with no body; a failed repository result becomes the 400
                // body.
                if (res.Result.Success)
                {
                    return StatusCode(204);
                }
                else
                {
                    return BadRequest(res.Result);
                }
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        [ODataRoute("API_ScheduledAdditionalReaders({key})")]
        [HttpPatch]
        public async Task<IActionResult> PatchScheduledAdditionalReader([FromODataUri] Guid key, [FromBody] Delta<API_ScheduledAdditionalReader> patchAdditionalReader)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var exist = await _context.API_ScheduledAdditionalReaders.Where(t => t.UID == key)
                .Include(t => t.Reader).FirstOrDefaultAsync();

            if (exist == null)
            {
                return NotFound();
            }

            // Without the IgnoreNonEditable header, any attempt to set a non-editable property
            // fails the whole patch. With the header, whatever its value, the patch goes on and
            // the offending properties are reported in a 207 response.
            var notAllowedProperties = AttributeExtensions.InvalidSetNotEditableProperties(patchAdditionalReader);
            var ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");

            if (notAllowedProperties != null && !ignore)
            {
                return BadRequest(notAllowedProperties);
            }

            // Validation runs on the patch's own instance with update set to true, so the fields
            // the client sent are compared against the stored row; a reader or cardholder UID left
            // at Guid.Empty counts as not sent.
            var err = await ValidateData(patchAdditionalReader.GetInstance(), exist, true);
            if (err != null)
            {
                return BadRequest(err);
            }

            // ValidateWP may fill WPUID on the patch instance from WP_APIKey; the value it returns
            // is copied onto exist further down, after Patch has run.
            var wpRes = await this.ValidateWP(patchAdditionalReader.GetInstance());
            if (wpRes.Item1 != null)
            {
                return BadRequest(wpRes.Item1);
            }

            // Dates are checked again after merging because the first check saw only the fields
            // that were sent. Example: the stored FromDateValid is the 10th and the patch sends
            // only ToDateValid as the 5th; the first check passes with FromDateValid null, and
            // this one fails with WPToDateEarlierThanFromDate.
            patchAdditionalReader.ExcludeNonEditable().Patch(exist);
            err = this.ValidateDates(exist);
            if (err != null)
            {
                return BadRequest(err);
            }

            // WPUID is set explicitly so that a weekly program given only by API key is stored as
            // its resolved UID.
            exist.WPUID = wpRes.Item2;
            exist.Status = API_ScheduledEntityStatus.ManuallyUpdate;
            try
            {
                var res = _repository.UpdateScheduledReaders(exist);

                if (res.Result.Success)
                {
                    if (notAllowedProperties == null)
                    {
                        if (res.Result.ErrorMessages != null && res.Result.OtherInfo is Guid)
                        {
                            return StatusCode(StatusCodes.Status201Created, new Guid[] { (Guid)res.Result.OtherInfo });
                        }
                        else
                        {
                            return BadRequest(res.Result);
                        }
                    }
                    else
                    {
                        // Reached only when the header allowed non-editable properties to be
                        // ignored; their names are returned with 207 although the update
                        // succeeded.
                        return StatusCode(StatusCodes.Status207MultiStatus, notAllowedProperties);
                    }
                }
                else
                {
                    return BadRequest(res.Result);
                }
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        [ODataRoute("API_ScheduledAdditionalReaders")]
        [HttpPost]
        public async Task<IActionResult> CreateScheduledAdditionalReader([FromBody] API_ScheduledAdditionalReader scheduledAdditionalReaderDTO)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // oldEnt is null and update is false here, so the create rules apply, and
            // ValidateReader writes the ReaderUID resolved from Reader_APIKey onto the DTO itself.
            var err = await this.ValidateData(scheduledAdditionalReaderDTO, null);
            if (err != null)
            {
                return BadRequest(err);
            }

            var wpRes = await this.ValidateWP(scheduledAdditionalReaderDTO);
            if (wpRes.Item1 != null)
            {
                return BadRequest(wpRes.Item1);
            }

            var notAllowedProperties = AttributeExtensions.InvalidSetNotEditableProperties(scheduledAdditionalReaderDTO);
            var ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");

            if (notAllowedProperties != null && !ignore)
            {
                return BadRequest(notAllowedProperties);
            }

            // UID, OwnerSiteUID and Status are assigned after ExcludeNonEditable, so the server's
            // values win over anything the request held for them.
            var cleanEnt = scheduledAdditionalReaderDTO.ExcludeNonEditable();
            cleanEnt.UID = Guid.NewGuid();
            cleanEnt.OwnerSiteUID = Constants.Guids.MultiSiteRootSiteUID; //Created by this server - root site ownership

            cleanEnt.Status = API_ScheduledEntityStatus.NewScheduled;
            cleanEnt.WPUID = wpRes.Item2;

            try
            {
                var res = _repository.InsertScheduledReaders(cleanEnt);

                if (res.Result.Success)
                {
                    // The row is read back by its new UID so the 201 body shows what the
                    // repository stored.
                    var newEnt = await _context.API_ScheduledAdditionalReaders.Where(t => t.UID == cleanEnt.UID).FirstOrDefaultAsync();

                    if (notAllowedProperties == null)
                        return StatusCode(StatusCodes.Status201Created, newEnt);
                    else
                        return StatusCode(StatusCodes.Status207MultiStatus, notAllowedProperties);
                }
                else
                {
                    return BadRequest(res.Result);
                }
            }
            catch (Exception e)
            {
                return BadRequest(e);
            }
        }

        #region Validate

        /// <summary>
        /// Returns the first error found, checking reader, then cardholder, then dates; null means
        /// every check passed.
        /// </summary>
        private async Task<ErrorMessage> ValidateData(API_ScheduledAdditionalReader NewEnt, API_ScheduledAdditionalReader oldEnt, bool update = false)
        {
            var err = await this.ValidateReader(NewEnt, oldEnt, update);
            if (err != null)
            {
                return err;
            }

            err = await this.ValidateCardholder(NewEnt, oldEnt, update);
            if (err != null)
            {
                return err;
            }

            err = this.ValidateDates(NewEnt);
            return err;
        }

        private ErrorMessage ValidateDates(API_ScheduledAdditionalReader additionalReaderDTO)
        {
            if (additionalReaderDTO.ToDateValid != null && additionalReaderDTO.FromDateValid != null)
            {
                if (additionalReaderDTO.ToDateValid.Value < additionalReaderDTO.FromDateValid.Value)
                {
                    return new ErrorMessage(ErrorMessageCodes.WPToDateEarlierThanFromDate, "");
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the error, or null, together with the weekly program UID to store. Sending both
        /// WPUID and WP_APIKey is a conflict. A key is resolved to its program's UID and written
        /// back onto the DTO, and a bare WPUID must exist. With neither, WPUID stays null, which is
        /// accepted.
        /// </summary>
        private async Task<Tuple<ErrorMessage, Guid?>> ValidateWP(API_ScheduledAdditionalReader additionalReaderDTO)
        {
            if (additionalReaderDTO.WPUID != null && !string.IsNullOrEmpty(additionalReaderDTO.WP_APIKey))
            {
                var err = new ErrorMessage(ErrorMessageCodes.WP_ConflictGuid, "");
                return new Tuple<ErrorMessage, Guid?>(err, additionalReaderDTO.WPUID);
            }

            if (!string.IsNullOrEmpty(additionalReaderDTO.WP_APIKey))
            {
                var wp = await _context.API_WeeklyPrograms.FirstOrDefaultAsync(p => p.ApiKey == additionalReaderDTO.WP_APIKey);
                if (wp == null)
                {
                    var err = new ErrorMessage(ErrorMessageCodes.WP_NotFount, "WP_APIKey");
                    return new Tuple<ErrorMessage, Guid?>(err, additionalReaderDTO.WPUID);
                }

                additionalReaderDTO.WPUID = wp.UID;
            }
            else
            {
                if (additionalReaderDTO.WPUID != null)
                {
                    var wp = _context.API_WeeklyPrograms.FirstOrDefault(p => p.UID == additionalReaderDTO.WPUID);
                    if (wp == null)
                    {
                        var err = new ErrorMessage(ErrorMessageCodes.WP_BadGuidNotExist, "WPUID");
                        return new Tuple<ErrorMessage, Guid?>(err, additionalReaderDTO.WPUID);
                    }
                }
            }

            return new Tuple<ErrorMessage, Guid?>(null, additionalReaderDTO.WPUID);
        }

        private async Task<ErrorMessage> ValidateCardholder(API_ScheduledAdditionalReader additionalReaderDTO, API_ScheduledAdditionalReader oldEnt, bool update = false)
        {
            // On update the cardholder cannot change: a non-empty CardholderUID must equal the
            // stored one, and Guid.Empty is treated as the field not being sent.
            if (update)
            {
                if (additionalReaderDTO.CardholderUID != Guid.Empty)
                {
                    if (oldEnt.CardholderUID == additionalReaderDTO.CardholderUID) return null;

                    return new ErrorMessage(ErrorMessageCodes.ConflictInDataGuidApiKey, "Cardholder");
                }

                return null;
            }

            // On create a cardholder UID is required and must exist in API_Cardholder.
            if (additionalReaderDTO.CardholderUID == Guid.Empty)
            {
                return new ErrorMessage(ErrorMessageCodes.NoCardholderSelected, "");
            }

            var cardholder = await _context.API_Cardholder.FirstOrDefaultAsync(c => c.UID == additionalReaderDTO.CardholderUID);
            if (cardholder == null)
            {
                return new ErrorMessage(ErrorMessageCodes.WP_BadGuidNotExist, "CardholderUID");
            }
            return null;
        }

        private async Task<ErrorMessage> ValidateReader(API_ScheduledAdditionalReader additionalReaderDTO, API_ScheduledAdditionalReader oldEnt, bool update = false)
        {
            // On update the reader is fixed: if ReaderUID or Reader_APIKey is sent, ReaderUID must
            // equal the stored one. Sending only Reader_APIKey leaves ReaderUID at Guid.Empty,
            // which differs from any non-empty stored UID and so is rejected.
            if (update)
            {
                if (additionalReaderDTO.ReaderUID != Guid.Empty || !string.IsNullOrEmpty(additionalReaderDTO.Reader_APIKey))
                {
                    if (oldEnt.ReaderUID != additionalReaderDTO.ReaderUID)
                    {
                        return new ErrorMessage(ErrorMessageCodes.ConflictInDataGuidApiKey, "ReaderUID");
                    }

                    // When Reader_APIKey is sent, it must belong to the reader with the stored UID.
                    if (!string.IsNullOrEmpty(additionalReaderDTO.Reader_APIKey))
                    {
                        var reader = await _context.API_Readers.FirstOrDefaultAsync(t => t.ApiKey == additionalReaderDTO.Reader_APIKey);
                        if (reader == null || reader.UID != additionalReaderDTO.ReaderUID)
                        {
                            return new ErrorMessage(ErrorMessageCodes.ConflictInDataGuidApiKey, "Reader_APIKey");
                        }
                    }

                    return null;
                }

                return null;
            }

            // On create exactly one of ReaderUID and Reader_APIKey must be given: both gives
            // MisConfigDataBadKeyParam, neither gives NoKeyFound.
            if (additionalReaderDTO.ReaderUID != Guid.Empty && !string.IsNullOrEmpty(additionalReaderDTO.Reader_APIKey))
            {
                return new ErrorMessage(ErrorMessageCodes.MisConfigDataBadKeyParam, "");
            }

            if (additionalReaderDTO.ReaderUID == Guid.Empty && string.IsNullOrEmpty(additionalReaderDTO.Reader_APIKey))
            {
                return new ErrorMessage(ErrorMessageCodes.NoKeyFound, "");
            }

            if (!string.IsNullOrEmpty(additionalReaderDTO.Reader_APIKey))
            {
                var reader = await _context.API_Readers.FirstOrDefaultAsync(p => p.ApiKey == additionalReaderDTO.Reader_APIKey);
                if (reader == null)
                {
                    return new ErrorMessage(ErrorMessageCodes.WP_NotFount, "Reader_APIKey");
                }

                // The key is resolved onto the DTO, so ReaderUID is filled in for the rest of the
                // create flow.
                additionalReaderDTO.ReaderUID = reader.UID;
            }
            else
            {
                if (additionalReaderDTO.ReaderUID != Guid.Empty)
                {
                    var reader = _context.API_Readers.FirstOrDefault(p => p.UID == additionalReaderDTO.ReaderUID);
                    if (reader == null)
                    {
                        return new ErrorMessage(ErrorMessageCodes.WP_BadGuidNotExist, "ReaderUID");
                    }
                }
            }

            return null;
        }

        #endregion
    }
}
