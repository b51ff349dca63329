/*
 * Serves cardholder customized-field records over OData through a filtered, paged collection read,
 * a single read by cardholder key, and a PATCH. Both keyed actions first ask
 * API_Cardholder.IsUIDAllowed whether the key may be used, and answer BadRequest with
 * NoAccessRights when it may not. A PATCH passes model validation, the access check and the
 * non-editable property check, then loads the stored row. It then runs
 * ValidateCustomizedFieldsValues, which compares each sent value with the type and range defined
 * in API_CustomizedFields. Only after all of this is the delta applied to the tracked entity and
 * handed to the repository to persist.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Services;
using RALNONO.Web.Wasm.Shared;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    [Produces("application/json")]
    public class API_CardholderCustomizedFieldsController : API_BaseController<Interface.Dto.API_CardholderCustomizedField>
    {
        /// <summary>
        /// The controller reads through _context directly and writes only through this repository.
        /// </summary>
        private readonly ICardholderCustomizedFieldRepository _cardholdersCfRepository;

        public API_CardholderCustomizedFieldsController(Am8ApiDbContext context, 
            ILoggerFactory loggerFactory, 
            ICardholderCustomizedFieldRepository cardholdersCfRepository)
            : base(context, loggerFactory)
        {
            _cardholdersCfRepository = cardholdersCfRepository;
        }

        /// It is expected that every Requests starting with OData does not
        /// match Requests with "api/[controller]"
        /// https://stackoverflow.com/questions/59200707/new-asp-net-core-3-1-authorization-default-policy
        [EnableQuery(PageSize = 50, MaxTop = 50)]
        [ODataRoute("API_CardholderCustomizedFields")]
        public IActionResult GetCardholderCustomizedFields()
        {
            // The filter expression becomes part of the database query, so EnableQuery paging and
            // $filter/$top act only on permitted rows. PageSize 50 caps each page, and MaxTop 50
            // rejects a larger $top.
            var res = _context.API_CardholderCustomizedField
                .Where(Interface.Dto.API_CardholderCustomizedField.IsUIDAllowedForCfExpression)
                .AsQueryable();
            return Ok(res);
        }

        [ODataRoute("API_CardholderCustomizedFields({key})")]
        [EnableQuery]
        public IActionResult GetCardholderCustomizedFields([FromODataUri] Guid key)
        {
            // Access is checked before any query, so a disallowed key gets BadRequest even when no
            // row exists, not NotFound.
            if (!Interface.Dto.API_Cardholder.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.NoAccessRights, ""));
            }

            var dbVals = _context.API_CardholderCustomizedField
                .Where(p => p.UID == key)
                .AsQueryable();

            // Any() issues its own existence query. The queryable itself stays unevaluated, so
            // EnableQuery can still apply options such as $select to it.
            if (!dbVals.Any())
            {
                return NotFound();
            }
            return Ok(dbVals);
        }

        [ODataRoute("API_CardholderCustomizedFields({key})")]
        [HttpPatch]
        public async Task<IActionResult> PatchCardholderCustomizedFields([FromODataUri] Guid key, 
            [FromBody] Delta<Interface.Dto.API_CardholderCustomizedField> patchCustomizedFields)
        {
            // The checks run in a set order: request checks come first, the stored row is loaded
            // only once they pass, and the delta is applied only after value validation. A
            // rejected request therefore never changes the tracked entity.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            if (!Interface.Dto.API_Cardholder.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.NoAccessRights, ""));
            }

            // Check if there are 'NonEditable' fields that needs to be updates
            var err = patchCustomizedFields.InvalidSetNotEditableProperties();
            // A non-null result is the error object, and it is sent as the BadRequest body.
            if (err != null)
            {
                return BadRequest(err);
            }

            // FindAsync resolves the row by its primary key value. A missing row yields 404, but
            // only after the access and non-editable checks have passed.
            var original = await _context.API_CardholderCustomizedField.FindAsync(key);
            if (original == null)
            {
                return NotFound();
            }

            // Validate Customized Fields Values
            var instance = patchCustomizedFields.GetInstance();
            // A non-null result is already a complete BadRequest response and is returned
            // unchanged. Null means every value passed.
            var validError = ValidateCustomizedFieldsValues(instance);
            if (validError != null)
            {
                return validError;
            }

            // Patch copies only the properties present in the request onto the tracked entity and
            // leaves the others as stored.
            patchCustomizedFields.Patch(original);

            // Success maps to 204 with no body. On failure the ResponseObject is sent back as the
            // 500 body. Both paths log the patched entity serialized as JSON.
            ResponseObject res = await _cardholdersCfRepository.PatchCardholderCustomizedFields(key, original, false);
            if (res.Success)
            {
                _logger.LogDebug("Patch CardholderCustomizedFields Success: " + JsonConvert.SerializeObject(original));
                return StatusCode(StatusCodes.Status204NoContent);
            }
            else
            {
                _logger.LogWarning("Patch CardholderCustomizedFields Failed: " + JsonConvert.SerializeObject(original));
                return StatusCode(StatusCodes.Status500InternalServerError, res);
            }
        }
        /// <summary>
        /// Validates 'CustomizedFields' values. So if user trying to add a 'string' value to an 'int' customized field,
        /// it will be blocked at <see cref="PatchCardholderCustomizedFields(Guid, Delta{Interface.Dto.API_CardholderCustomizedField})"/>
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        private IActionResult ValidateCustomizedFieldsValues(Interface.Dto.API_CardholderCustomizedField instance)
        {
            // This is the set of field definitions. Each loop pass below queries it by name, so
            // every non-null property costs one lookup.
            var customFields = _context.API_CustomizedFields;

            // The DTO's properties are read by reflection, and each property name is matched
            // against CardholderCFName to find its definition.
            PropertyInfo[] props = instance.GetType().GetProperties();
            foreach (PropertyInfo propertyInfo in props)
            {
                // This is handled at upper level
                if (propertyInfo.Name == nameof(Interface.Dto.API_CardholderCustomizedField.UID) ||
                    propertyInfo.Name == nameof(Interface.Dto.API_CardholderCustomizedField.Cardholder))
                {
                    continue;
                }

                object value = propertyInfo.GetValue(instance);
                // A null value passes without any check, so clearing a field is always accepted
                // here.
                if (value == null)
                {
                    continue;
                }

                // A property with no matching definition falls to the else branch and is left
                // unchecked.
                var customField = customFields.FirstOrDefault(p => p.CardholderCFName == propertyInfo.Name);
                if (customField != null)
                {
                    // The discriminator picks the check. Any discriminator other than the three
                    // cases below leaves the value unchecked.
                    switch (customField.Discriminator)
                    {
                        case "NumberCustomizedField":

                            // The value is checked through its string form. For example, with
                            // MinValue 1 and MaxValue 10, "12" parses to 12 and fails the max
                            // test. "abc" fails parsing and yields IncorrectNumberValue, naming
                            // the property and, in brackets, the field's Name.
                            if (!int.TryParse(value.ToString(), out var numVal))
                            {
                                return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldIncorrectNumberValue,
                                    $"{propertyInfo.Name} [{customField.Name}]"));
                            }
                            else
                            {
                                // Check min-max value
                                if (customField.MinValue != null && numVal < customField.MinValue)
                                {
                                    return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldInvalidSetMinMax,
                                        $"{propertyInfo.Name} [{customField.Name}] cannot be less than {customField.MinValue}"));
                                }
                                // Each bound is optional: a null MinValue or MaxValue disables
                                // that side. A value equal to a bound is accepted.
                                if (customField.MaxValue != null && numVal > customField.MaxValue)
                                {
                                    return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldInvalidSetMinMax,
                                        $"{propertyInfo.Name} [{customField.Name}] cannot be greater than {customField.MaxValue}"));
                                }
                            }
                            break;

                        case "DateTimeCustomizedField":

                            // DateTime.TryParse without a format uses the current culture, so
                            // which date strings are accepted depends on the server's culture
                            // settings.
                            if (!DateTime.TryParse(value.ToString(), out var dtVal))
                            {
                                return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldIncorrectDateTimeValue,
                                    $"{propertyInfo.Name} [{customField.Name}]"));
                            }
                            else
                            {
                                // Check min-max value
                                if (customField.FromValue != null && dtVal < customField.FromValue)
                                {
                                    return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldInvalidSetMinMax,
                                        $"{propertyInfo.Name} [{customField.Name}] cannot be before {customField.FromValue}"));
                                }
                                // Date bounds are inclusive, and a null FromValue or ToValue is
                                // ignored.
                                if (customField.ToValue != null && dtVal > customField.ToValue)
                                {
                                    return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldInvalidSetMinMax,
                                        $"{propertyInfo.Name} [{customField.Name}] cannot be after {customField.ToValue}"));
                                }
                            }
                            break;

                        case "BooleanCustomizedField":

                            bool bVal = false;
                            // bool.TryParse accepts only "true" or "false" in any letter case, so
                            // values such as "1" or "yes" are rejected with IncorrectBooleanValue.
                            if (!bool.TryParse(value.ToString(), out bVal))
                            {
                                return BadRequest(new ErrorMessage(ErrorMessageCodes.CustomizedFieldIncorrectBooleanValue,
                                    $"{propertyInfo.Name} [{customField.Name}]"));
                            }
                            break;
                    }
                }
                else
                {
                    continue;
                }
            }

            // This is reached only when no property failed, and the caller treats null as success.
            return null;
        }
    }
}
