/*
 * Serves scheduled MAG records over OData to callers in the APIUser role. Reads query the database
 * context directly. Create, patch and delete first set the record's device status and then pass it
 * to the scheduled MAG repository, which does the writing. Before any write, ValidateData checks
 * the security group, then the cardholder, then the date range, and stops at the first error.
 * Setting a non-editable property is rejected unless the request carries an IgnoreNonEditable
 * header; in that case a successful write answers 207 with the list of properties that were
 * dropped.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Server.API.DAL;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using Microsoft.AspNet.OData.Formatter;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Entities.Enums;
using static RALNONO.Server.API.Helpers.PostExtensions;

namespace RALNONO.Server.API.Controllers
{
  [Produces("application/json")]
  [Authorize(Roles = "APIUser")]
  public class API_ScheduledMagsController : API_BaseController<API_ScheduledMAG>
  {
    /// <summary>
    /// Handles inserts, updates and deletes; the GET actions bypass it and read through the
    /// inherited _context.
    /// </summary>
    private readonly IScheduledMagRepository _scheduledMagRepository;

    public API_ScheduledMagsController(Am8ApiDbContext context, ILoggerFactory loggerFactory, IScheduledMagRepository scheduledMagRepository)
      : base(context, loggerFactory)
    {
      _scheduledMagRepository = scheduledMagRepository;
    }

    [EnableQuery]
    [ODataRoute("API_ScheduledMags({key})")]
    public IActionResult GetScheduledMag([FromODataUri] Guid key)
    {
      // A one-row queryable is returned instead of the entity, so EnableQuery can still apply
      // $select and $expand to the result.
      var queryable = _context.API_ScheduledMags.Where(p => p.UID == key).AsQueryable();

      // Any() runs its own existence query, so an unknown key answers 404 rather than an empty
      // result.
      if (!queryable.Any())
      {
        return NotFound();
      }

      return Ok(queryable);
    }

    /// <summary>
    /// Each response holds at most 50 rows, and a $top larger than 50 is refused by the query
    /// options.
    /// </summary>
    [EnableQuery(PageSize = 50, MaxTop = 50)]
    [ODataRoute("API_ScheduledMags")]
    public IActionResult GetScheduledMags()
    {
      var query = _context.API_ScheduledMags.AsQueryable();

      return Ok(query);
    }

    [HttpDelete]
    [ODataRoute("API_ScheduledMags({Key})")]
    public async Task<IActionResult> DeleteScheduledMag([FromODataUri] Guid key)
    {
      var exist = await _context.API_ScheduledMags.FindAsync(key);
      if (exist == null)
      {
        return NotFound();
      }
      // The status is changed on the tracked entity before the repository call, so the repository
      // receives the record already marked as pending removal from the device.
      exist.Status = API_ScheduledEntityStatus.DeletedPendingDeleteFromDevice;

      try
      {
        var res = _scheduledMagRepository.DeleteScheduledMagsAsync(exist);
        // Reading Result waits for the repository task; success answers 204 with no body, and
        // failure returns the repository's error messages as 400.
        if (res.Result.Success)
        {
          return StatusCode(204);
        }
        return BadRequest(res.Result.ErrorMessages);
      }
      catch (Exception e)
      {
        // Only exceptions raised from the repository call reach this handler, and they are
        // returned as 400.
        return BadRequest(e);
      }
    }

    [HttpPatch]
    [ODataRoute("API_ScheduledMags({key})")]
    public async Task<IActionResult> PatchScheduledMag([FromODataUri] Guid key, [FromBody] Delta<API_ScheduledMAG> patchAdditionalReader)
    {
      if (!ModelState.IsValid)
      {
        return BadRequest(ModelState);
      }

      var exist = await _context.API_ScheduledMags.FindAsync(key);

      if (exist == null)
      {
        return NotFound();
      }
      // The result is null when the patch sets no non-editable property; otherwise it is the list
      // of offending properties.
      var notAllowedProperties = patchAdditionalReader.InvalidSetNotEditableProperties();
      // Only the presence of the header is checked; its value is never read.
      bool ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");
      if (notAllowedProperties != null && !ignore)
      {
        return BadRequest(notAllowedProperties);
      }

      // In update mode the security group and cardholder sent in the patch must match the stored
      // record, while ones left unset (empty Guid or empty key) pass.
      var err = ValidateData(patchAdditionalReader.GetInstance(), exist, true);
      if (err != null)
      {
        return BadRequest(err);
      }

      // Dates are checked again on the merged values, because a patch may change only one end. For
      // example, a stored range of 1 March to 31 March patched with only ToDateValid = 15 February
      // merges to 1 March to 15 February and fails the order check.
      var mergedDates = new API_ScheduledMAG { FromDateValid = exist.FromDateValid, ToDateValid = exist.ToDateValid };
      patchAdditionalReader.CopyChangedValues(mergedDates);
      err = ValidateDates(mergedDates);
      if (err != null)
      {
        return BadRequest(err);
      }

      // Non-editable properties are removed from the delta before Patch copies the remaining
      // changes onto the tracked entity, so when the header is present those values are dropped
      // instead of applied.
      patchAdditionalReader.ExcludeNonEditable().Patch(exist);
      exist.Status = API_ScheduledEntityStatus.PendingUpdateOnDevice;
      try
      {
        var res = _scheduledMagRepository.UpdateScheduledMagsAsync(new List<API_ScheduledMAG>() { exist });
        if (res.Result.Success)
        {
          // 204 means every requested change was applied; 207 tells the caller which properties
          // were ignored.
          if (notAllowedProperties == null)
            return StatusCode(204);

          return StatusCode(207, notAllowedProperties);
        }
        return BadRequest(res.Result.ErrorMessages);
      }
      catch (Exception e)
      {
        return BadRequest(e);
      }
    }

    [HttpPost]
    [ODataRoute("API_ScheduledMags")]
    public async Task<IActionResult> CreateScheduledMag([FromBody] API_ScheduledMAG scheduledMagDTO)
    {
      if (!ModelState.IsValid)
      {
        return BadRequest(ModelState);
      }

      // Unlike patch, create validates before the non-editable check. In create mode the
      // validators also write resolved values into scheduledMagDTO: the security group UID taken
      // from an API key, and OriginSecurityGroupUID taken from the cardholder.
      var err = ValidateData(scheduledMagDTO, null, false);
      if (err != null)
      {
        return BadRequest(err);
      }

      var notAllowedProperties = scheduledMagDTO.InvalidSetNotEditableProperties();
      bool ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");
      if (notAllowedProperties != null && !ignore)
      {
        return BadRequest(notAllowedProperties);
      }

      API_ScheduledMAG cleanEnt = scheduledMagDTO.ExcludeNonEditable();

      // Server-assigned values come next. Any UID the caller sent is overwritten, every new record
      // is owned by the multi-site root site, and the record starts as pending update on the
      // device.
      cleanEnt.UID = Guid.NewGuid();
      cleanEnt.OwnerSiteUID = Interface.Helpers.Constants.Guids.MultiSiteRootSiteUID;
      cleanEnt.Status = API_ScheduledEntityStatus.PendingUpdateOnDevice;
      try
      {
        ResponseObject res = await _scheduledMagRepository.InsertScheduledMagsAsync(new List<API_ScheduledMAG>() { cleanEnt });
        if (res.Success)
        {
          // The record is read back by the generated UID so the 201 body carries the stored row.
          var newEnt = _context.API_ScheduledMags.FirstOrDefault(t => t.UID == cleanEnt.UID);

          if (notAllowedProperties == null)
            return StatusCode(201, newEnt);

          // On 207 the response body holds only the ignored properties, not the created record.
          return StatusCode(207, notAllowedProperties);
        }
        return BadRequest(res.ErrorMessages);
      }
      catch (Exception e)
      {
        return BadRequest(e);
      }
    }


    /// <summary>
    /// When update is true, oldEnt must be the stored record, because the validators compare
    /// against it; when it is false, they look up related rows and fill in fields instead.
    /// </summary>
    private ErrorMessage ValidateData(API_ScheduledMAG NewEnt, API_ScheduledMAG oldEnt, bool update = false)
    {
      ErrorMessage err;

      err = ValidateSecurityGroup(NewEnt, oldEnt, update);
      if (err != null)
        return err;

      err = ValidateCardholder(NewEnt, oldEnt, update);
      if (err != null)
        return err;

      err = ValidateDates(NewEnt);
      if (err != null)
        return err;

      return null;
    }

    /// <summary>
    /// Dates are compared only when both are set, and equal dates pass. For example, From = 10 May
    /// with To = 9 May returns ScheduleEntryDateOrder.
    /// </summary>
    private ErrorMessage ValidateDates(API_ScheduledMAG additionalReaderDTO)
    {
      if (additionalReaderDTO.ToDateValid != null && additionalReaderDTO.FromDateValid != null)
      {
        if (additionalReaderDTO.ToDateValid.Value < additionalReaderDTO.FromDateValid.Value)
        {
          return new ErrorMessage(ErrorMessageCodes.ScheduleEntryDateOrder);
        }
      }

      return null;
    }

    private ErrorMessage ValidateCardholder(API_ScheduledMAG additionalReaderDTO, API_ScheduledMAG oldEnt, bool update = false)
    {
      // On update the cardholder cannot change: a non-empty CardholderUID must equal the stored
      // one.
      if (update)
      {
        if (additionalReaderDTO.CardholderUID != Guid.Empty)
        {
          if (oldEnt.CardholderUID == additionalReaderDTO.CardholderUID)
            return null;
          else
            return new ErrorMessage(ErrorMessageCodes.InconsistentData, "Cardholder");
        }
        return null;
      }

      // On create the cardholder is required and must exist in API_Cardholder.
      if (additionalReaderDTO.CardholderUID == Guid.Empty)
      {
        return new ErrorMessage(ErrorMessageCodes.CardholderIsNull);
      }

      var exist = _context.API_Cardholder.FirstOrDefault(c => c.UID == additionalReaderDTO.CardholderUID);
      if (exist == null)
      {
        return new ErrorMessage(ErrorMessageCodes.OperationItemNotFound, "CardholderUID");
      }
      // The origin security group is copied from the cardholder's own SecurityGroupUID.
      additionalReaderDTO.OriginSecurityGroupUID = exist.SecurityGroupUID.Value;

      return null;
    }

    private ErrorMessage ValidateSecurityGroup(API_ScheduledMAG additionalReaderDTO, API_ScheduledMAG oldEnt, bool update = false)
    {
      if (update)
      {
        // If neither the UID nor the API key is sent, the patch leaves the group untouched and
        // passes.
        if ((additionalReaderDTO.ScheduledSecurityGroupUID != Guid.Empty) || (!String.IsNullOrEmpty(additionalReaderDTO.SecurityGroupAPIKey)))
        {
          if ((additionalReaderDTO.ScheduledSecurityGroupUID != Guid.Empty) && (oldEnt.ScheduledSecurityGroupUID != additionalReaderDTO.ScheduledSecurityGroupUID))
            return new ErrorMessage(ErrorMessageCodes.InconsistentData, "ScheduledSecurityGroupUID");

          // A sent API key must belong to the stored group.
          if (!String.IsNullOrEmpty(additionalReaderDTO.SecurityGroupAPIKey))
          {
            // An unknown key and a key that belongs to another group produce the same
            // InconsistentData error.
            var exist = _context.API_SecurityGroup.FirstOrDefault(t => t.ApiKey == additionalReaderDTO.SecurityGroupAPIKey);
            if ((exist == null) || (exist.UID != oldEnt.ScheduledSecurityGroupUID))
              return new ErrorMessage(ErrorMessageCodes.InconsistentData, "SecurityGroupAPIKey");
          }

          
          return null;

        }
        else
          return null;
      }

      // On create exactly one identifier is required: both sent gives
      // OnlyProvideSecurityGroupUIDorAPIKEY, and neither sent gives SecurityGroupIsNull.
      if ((additionalReaderDTO.ScheduledSecurityGroupUID != Guid.Empty) && (!String.IsNullOrEmpty(additionalReaderDTO.SecurityGroupAPIKey)))
      {
        return new ErrorMessage(ErrorMessageCodes.OnlyProvideSecurityGroupUIDorAPIKEY);
      }

      if ((additionalReaderDTO.ScheduledSecurityGroupUID == Guid.Empty) && (String.IsNullOrEmpty(additionalReaderDTO.SecurityGroupAPIKey)))
      {
        return new ErrorMessage(ErrorMessageCodes.SecurityGroupIsNull);
      }

      if (!string.IsNullOrEmpty(additionalReaderDTO.SecurityGroupAPIKey))
      {
        var liveSecGroupExists = _context.API_SecurityGroup.FirstOrDefault(p => p.ApiKey == additionalReaderDTO.SecurityGroupAPIKey);
        if (liveSecGroupExists == null)
        {
          return new ErrorMessage(ErrorMessageCodes.OperationItemNotFound, "SecurityGroupAPIKey");
        }
        // The key is resolved into ScheduledSecurityGroupUID, so after validation the entity
        // always carries a UID.
        additionalReaderDTO.ScheduledSecurityGroupUID = liveSecGroupExists.UID;
      }
      else
      {
        if (additionalReaderDTO.ScheduledSecurityGroupUID != Guid.Empty)
        {
          // A directly supplied UID is only checked for existence and left unchanged.
          var liveSecGroupExists = _context.API_SecurityGroup.FirstOrDefault(p => p.UID == additionalReaderDTO.ScheduledSecurityGroupUID);

          if (liveSecGroupExists == null)
          {
            return new ErrorMessage(ErrorMessageCodes.OperationItemNotFound, "ScheduledSecurityGroupUID");
          }
        }
      }

      return null;

    }
  }
}
