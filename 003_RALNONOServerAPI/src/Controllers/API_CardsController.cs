/*
 * Serves OData create, read, patch and delete for cards, limited to the APIUser role. Writes go
 * through the injected cards repository, while reads and lookups query the shared database context
 * directly. Create and patch run their checks in a fixed order and return the first failure found.
 * Duplicate card codes are compared after stripping leading zeros and ignoring case. On read,
 * CardType is derived from the reader function GUID; before saving, it is turned back into a
 * reader function and a technology type. A request header named IgnoreNonEditable lets writes go
 * past non-editable properties, answering 207 with that list instead of 201 or 204.
 */
using RALNONO.Server.API.DAL;
using RALNONO.Server.API.Helpers;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities;
using RALNONO.Server.API.Interface.Entities.Enums;
using RALNONO.Server.API.Interface.Services;
using Microsoft.AspNet.OData;
using Microsoft.AspNet.OData.Query;
using Microsoft.AspNet.OData.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    public class API_CardsController : API_BaseController<API_Card>
    {
        /// <summary>
        /// Performs the actual insert, patch and delete; the controller only validates and shapes
        /// the card before handing it over.
        /// </summary>
        private readonly ICardsRepository _cardsRepository;

        public API_CardsController(Am8ApiDbContext context, ILoggerFactory loggerFactory, ICardsRepository cardholdersRepository) : base(context, loggerFactory)
        {
            _cardsRepository = cardholdersRepository;
        }

        #region ========================== http post =================================
        [ODataRoute("API_Cards")]
        [HttpPost]
        public async Task<IActionResult> CreateCard([FromBody] API_Card cardDTO)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Non-null when the body sets properties clients may not edit; it is kept until the
            // end so that an ignored violation turns the 201 into a 207 carrying this list.
            ErrorMessage notAllowedProperties = cardDTO.InvalidSetNotEditableProperties();
            // Only the header's presence counts; its value is never read.
            bool ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");
            if (notAllowedProperties != null && !ignore)
            {
                return BadRequest(notAllowedProperties);
            }

            if (string.IsNullOrWhiteSpace(cardDTO.CardCode))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.ValueMustBeSet, nameof(cardDTO.CardCode)));
            }
            // Trimming comes after the blank check, so a code of only spaces is rejected as unset,
            // and before the hex and duplicate checks, so ' 0A1 ' is checked as '0A1'.
            cardDTO.CardCode = cardDTO.CardCode.Trim();

            var cardCodeValidation = ValidateCardCode(cardDTO.CardCode);
            if (cardCodeValidation != null)
            {
                return BadRequest(cardCodeValidation);
            }

            // A duplicate on create is answered with 422, while the same case on patch gets 400.
            bool existingCard = await IsCardCodeExist(cardDTO.CardCode);
            if (existingCard)
            {
                return UnprocessableEntity(new ErrorMessage(ErrorMessageCodes.DuplicateKey, "A card with the same Code [" + cardDTO.CardCode + "] already exists"));
            }

            ErrorMessage error;
            error = await ValidateCardholder(cardDTO);
            if (error != null)
            {
                return BadRequest(error);
            }

            // May change the DTO's Status as well as validate it, so it must run before the card
            // is filtered and inserted.
            error = ValidateStatusForCreate(cardDTO);
            if (error != null)
            {
                return BadRequest(error);
            }

            AdjustCardType(cardDTO);

            //clean non editable values
            API_Card filteredCardDTO = cardDTO.ExcludeNonEditable();

            //generate other values
            filteredCardDTO.UID = Guid.NewGuid();

            // On failure, an EndpointNotFoundException in OtherInfo maps to 503; any other failure
            // maps to 500.
            ResponseObject res = await _cardsRepository.InsertCardAsync(filteredCardDTO);
            if (!res.Success)
            {
                _logger.LogWarning("Create Card Failed", res);

                if (res.OtherInfo is EndpointNotFoundException)
                {
                    return StatusCode(StatusCodes.Status503ServiceUnavailable, res);
                }
                return StatusCode(StatusCodes.Status500InternalServerError, res);
            }

            WriteToLog("Create Card Success", filteredCardDTO);

            if (notAllowedProperties == null) return Created(filteredCardDTO);
            return StatusCode(207, notAllowedProperties);
        }

        /// <summary>
        /// Derives the reader function GUID from CardType and sets TechnologyType to 1 for LongCode
        /// and to 3 for every other card type.
        /// </summary>
        private static void AdjustCardType(API_Card cardDTO)
        {
            cardDTO.ReaderFunctionUID = API_CardReaderFunctionTypes.GetReaderFunctionGuidByReaderCardType(cardDTO.CardType);
            cardDTO.TechnologyType = (cardDTO.CardType == API_ReaderCardType.LongCode) ? (byte)1 : (byte)3;
        }

        /// <summary>
        /// With a cardholder, Free is silently promoted to Used and any status other than Used is
        /// rejected; without one, only Free is accepted. For example, a cardholder with Free
        /// becomes Used, while no cardholder with Used returns an error.
        /// </summary>
        private ErrorMessage ValidateStatusForCreate(API_Card cardDTO)
        {
            if (cardDTO.CardholderUID.HasValue)
            {
                if (cardDTO.Status == API_CardStatusType.Free)
                {
                    cardDTO.Status = API_CardStatusType.Used;
                }
                else if (cardDTO.Status != API_CardStatusType.Used)
                {
                    return new ErrorMessage(ErrorMessageCodes.ValueNotAllowed, "Status property must have value 'Used'");
                }
            }
            else
            {
                if (cardDTO.Status != API_CardStatusType.Free)
                {
                    return new ErrorMessage(ErrorMessageCodes.ValueNotAllowed, "Status property must have value 'Free'");
                }
            }

            // Every path that reaches here already has a status matching the cardholder, so this
            // assignment leaves the value unchanged.
            cardDTO.Status = cardDTO.CardholderUID != null ? API_CardStatusType.Used : API_CardStatusType.Free;
            return null;
        }

        /// <summary>
        /// A card with no cardholder passes. Otherwise the cardholder must exist, pass
        /// API_Cardholder.IsUIDAllowed and not be Deleted, checked in that order, so an unknown
        /// GUID reports ValueNotValid before any permission check.
        /// </summary>
        private async Task<ErrorMessage> ValidateCardholder(API_Card cardDTO)
        {
            if (!(cardDTO.CardholderUID != null))
            {
                return null;
            }

            var cardholder = await _context.API_Cardholder.FirstOrDefaultAsync(p => p.UID == cardDTO.CardholderUID);
            if (cardholder == null)
            {
                return new ErrorMessage(ErrorMessageCodes.ValueNotValid, nameof(cardDTO.CardholderUID));
            }

            if (!API_Cardholder.IsUIDAllowed((Guid)cardDTO.CardholderUID))
            {
                return new ErrorMessage(ErrorMessageCodes.CardholderNotAllowedForUser, "");
            }

            if (cardholder.Status == API_CardholderStatus.Deleted)
            {
                return new ErrorMessage(ErrorMessageCodes.RelatedToStatus, API_CardholderStatus.Deleted.ToString());
            }

            return null;
        }

        /// <summary>
        /// Each character must parse as one hex digit, and the first failing character is put in
        /// the error, so '1F3G' fails on 'G'. An empty code passes because the loop never runs, but
        /// create rejects blank codes beforehand.
        /// </summary>
        private ErrorMessage ValidateCardCode(string cardCode)
        {
            foreach (char c in cardCode.ToCharArray())
            {
                if ((!int.TryParse(c.ToString(), NumberStyles.HexNumber, CultureInfo.CurrentCulture, out int i)) || (c == ' '))
                {
                    return new ErrorMessage(ErrorMessageCodes.InvalidHexCharacter, c.ToString());
                }
            }
            return null;
        }

        /// <summary>
        /// Codes match when they are equal after dropping leading zeros and ignoring case, so
        /// '00ab' collides with 'AB'. The database narrows candidates by suffix, and the exact
        /// normalized comparison runs in memory: 'AB' also fetches '1AB', which the second step
        /// discards. An all-zero code normalizes to empty, which makes every row a candidate and
        /// matches any other all-zero code.
        /// </summary>
        private async Task<bool> IsCardCodeExist(string cardCode)
        {
            string code = cardCode.TrimStart('0').ToLower();
            var exitings = await _context.API_Cards.Where(p => p.CardCode.ToLower().EndsWith(code)).ToListAsync();
            bool res = exitings.Any(r => r.CardCode.TrimStart('0').ToLower() == code);
            return res;
        }

        #endregion ========================== http post =================================

        #region ========================== http delete =================================

        /// <summary>
        /// Checks run in order: key allowed, card exists, reader function allowed. A disallowed key
        /// therefore gets 400 even if no such card exists.
        /// </summary>
        [ODataRoute("API_Cards({Key})")]
        [HttpDelete]
        public async Task<IActionResult> DeleteCard([FromODataUri] Guid key)
        {
            if (!API_Card.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.CardNotAllowedForCur, ""));
            }

            API_Card exist = await _context.API_Cards.FindAsync(key);
            if (exist == null)
            {
                return NotFound();
            }

            if (!API_CardReaderFunctionTypes.IsUIDAllowed(exist.ReaderFunctionUID))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.CardTypeDoesNotAllowed, ""));
            }

            ResponseObject res = await _cardsRepository.DeleteCardAsync(exist);

            if (res.Success)
            {
                WriteToLog("Delete Card Success", exist);
                return NoContent();
            }
            else
            {
                _logger.LogWarning("Delete Card Failed", res);
                return StatusCode(StatusCodes.Status500InternalServerError, res);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the shared context; the null-conditional guards against a context that was
        /// never set.
        /// </summary>
        public override void Dispose()
        {
            _context?.Dispose();
        }

        #region ========================== http get =================================

        /// <summary>
        /// Returns a one-row query rather than the entity, so [EnableQuery] can still apply the
        /// client's query options.
        /// </summary>
        [ODataRoute("API_Cards({key})")]
        [EnableQuery]
        public IActionResult GetCard([FromODataUri] Guid key)
        {
            if (!API_Card.IsUIDAllowed(key))
            {
                var err = new ErrorMessage((ErrorMessageCodes.CardNotAllowedForCur), "");
                return BadRequest(err);
            }

            var cards = _context.API_Cards.Where(t => t.UID == key);
            if (!cards.Any())
                return NotFound();

            if (!API_CardReaderFunctionTypes.IsUIDAllowed(cards.First().ReaderFunctionUID))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.CardTypeDoesNotAllowed, ""));
            }

            // CardType is filled by deriving it from each loaded card's ReaderFunctionUID.
            cards.ToList().ForEach(t => t.CardType = API_CardReaderFunctionTypes.GetReaderCardTypeByReaderFunctionGuid(t.ReaderFunctionUID));
            return Ok(cards.AsQueryable());
        }

        [EnableQuery(MaxTop = 50, PageSize = 50)]
        [ODataRoute("API_Cards")]
        public IActionResult GetCards(ODataQueryOptions<API_Card> queryOptions)
        {
            // The base query holds only cards whose UID and reader function are both allowed, so
            // no client filter can reach other cards. The client's options are then applied
            // through GetQueryWithValidFilter, and results are paged at 50.
            var cards = _context.API_Cards.Where(API_Card.IsUIDAllowedExpression).Where(API_CardReaderFunctionTypes.IsReaderFunctionllowedExpression);
            var filterCards = queryOptions.GetQueryWithValidFilter(cards);

            filterCards.ToList().ForEach(t => t.CardType = API_CardReaderFunctionTypes.GetReaderCardTypeByReaderFunctionGuid(t.ReaderFunctionUID));
            return Ok(filterCards.AsQueryable());
        }

        #endregion ========================== http get =================================

        #region ========================== http patch =================================
        /// <summary>
        /// Checks run in this order: model state, key allowed, non-editable properties, card
        /// exists, duplicate code, reader function allowed, status, then cardholder. Only after all
        /// of them pass are non-editable properties dropped and the delta applied to the loaded
        /// entity.
        /// </summary>
        [ODataRoute("API_Cards({Key})")]
        [HttpPatch]
        public async Task<IActionResult> PatchCard(
          [FromODataUri] Guid key,
          [FromBody] Delta<API_Card> patchCard)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (!API_Card.IsUIDAllowed(key))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.CardNotAllowedForCur, ""));
            }

            ErrorMessage notAllowedProperties = patchCard.InvalidSetNotEditableProperties();
            bool ignore = HttpContext.Request.Headers.Keys.Contains("IgnoreNonEditable");
            if (notAllowedProperties != null && !ignore)
            {
                return BadRequest(notAllowedProperties);
            }

            var cardFromDB = _context.API_Cards.FirstOrDefault(t => t.UID == key);
            if (cardFromDB == null)
            {
                return NotFound();
            }

            // The duplicate check only runs when CardCode is among the patched properties. Unlike
            // create, the code is not trimmed or hex-validated here, and a code equal to the card's
            // own current code is not searched.
            bool cardCodeChanged = patchCard.GetChangedPropertyNames().Any(t => t == nameof(API_Card.CardCode));
            // For example, a stored '0A1' patched to 'a1' normalizes to the same 'a1', so no
            // search runs and no error is returned.
            if (cardCodeChanged) cardCodeChanged = patchCard.GetInstance().CardCode?.TrimStart('0').ToLower() != cardFromDB.CardCode?.TrimStart('0').ToLower()
                && await IsCardCodeExist(patchCard.GetInstance().CardCode);

            if (cardCodeChanged)
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.DuplicateKey, ""));
            }

            if (!API_CardReaderFunctionTypes.IsUIDAllowed(cardFromDB.ReaderFunctionUID))
            {
                return BadRequest(new ErrorMessage(ErrorMessageCodes.CardTypeDoesNotAllowed, ""));
            }

            // Must see the delta before ExcludeNonEditable runs, because it reads which properties
            // were changed.
            ErrorMessage error = ValidateStatusForPatch(patchCard, cardFromDB);
            if (error != null)
            {
                return BadRequest(error);
            }

            // Validates the cardholder taken from the patch body's instance, not the one on the
            // stored card.
            error = await ValidateCardholder(patchCard.GetInstance());
            if (error != null)
            {
                return BadRequest(error);
            }

            //remove not editable properties
            patchCard = patchCard.ExcludeNonEditable();
            
            // Setting CardType from the stored reader function first means that, when the patch
            // leaves CardType alone, AdjustCardType recomputes the card's existing reader function
            // and technology type.
            cardFromDB.CardType = API_CardReaderFunctionTypes.GetReaderCardTypeByReaderFunctionGuid(cardFromDB.ReaderFunctionUID);
            patchCard.Patch(cardFromDB);
            // The entity passed to the repository carries no loaded cardholder object, only
            // CardholderUID.
            cardFromDB.Cardholder = null;

            AdjustCardType(cardFromDB);

            ResponseObject res = await _cardsRepository.PatchCardAsync(key, cardFromDB);

            if (res.Success)
            {
                WriteToLog("Patch Card Success", cardFromDB);
                // Success answers 204, or 207 with the ignored non-editable properties when the
                // header allowed them.
                if (notAllowedProperties == null) return StatusCode(StatusCodes.Status204NoContent);
                return StatusCode(207, notAllowedProperties);
            }
            else
            {
                _logger.LogWarning("Patch Card Failed", res);
                return StatusCode(StatusCodes.Status500InternalServerError, res);
            }
        }

        /// <summary>
        /// Status and CardholderUID each come from the patch if they were changed, otherwise from
        /// the stored row, and the pair must agree. For example, a stored Used card whose patch
        /// only sets CardholderUID to null keeps Used with no cardholder and fails; unlike create,
        /// Free is never promoted to Used here.
        /// </summary>
        private ErrorMessage ValidateStatusForPatch(Delta<API_Card> patchCard, API_Card cardFromDB)
        {
            API_Card cardDTO = patchCard.GetInstance();
            API_CardStatusType status;

            bool updateStatusExist = patchCard.GetChangedPropertyNames().Any(t => t == nameof(API_Card.Status));
            status = updateStatusExist ? cardDTO.Status : cardFromDB.Status;
            
            var updateCardholderExist = patchCard.GetChangedPropertyNames().Any(t => t == nameof(API_Card.CardholderUID));
            Guid? CardholderUID = updateCardholderExist?cardDTO.CardholderUID: cardFromDB.CardholderUID; 

            if (CardholderUID != null)
            {
                if (status == API_CardStatusType.Free)
                {
                    return new ErrorMessage(ErrorMessageCodes.ValueNotAllowed, "Status property can not be 'Free' if cardholder attached");
                }
            }
            else
            {
                if (status == API_CardStatusType.Used)
                {
                    return new ErrorMessage(ErrorMessageCodes.ValueNotAllowed, "Status property can not be 'Used' with no cardholder attached");
                }
            }

            return null;
        }
        #endregion ========================== http patch =================================

        /// <summary>
        /// The JSON string is built before LogDebug is called, so the card is serialized even when
        /// debug logging is off.
        /// </summary>
        private void WriteToLog(string operation, API_Card cardFromDb)
        {
            _logger.LogDebug($"{operation}: {JsonConvert.SerializeObject(cardFromDb)}");
        }

    }
}
