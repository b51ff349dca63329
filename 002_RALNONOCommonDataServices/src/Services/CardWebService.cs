/*
 * Validates, inserts, updates and deletes access cards in the card repository, and hands changes
 * that affect controllers to background jobs. The batch create and delete operations run on
 * thread-pool tasks. Each takes a system-operation lock keyed by a task GUID, reports progress
 * through ActionTaskManager messages and publishes its final ServiceResponse through a trigger.
 * Cards linked to a cardholder are not deleted or detached directly. A delete or switch job is
 * started instead, and SpecialCompleteTask finishes the database work when that job completes.
 * UpdateCards compares incoming cards with their stored copies and splits them into save-only,
 * detached and download sets.
 */
#region

using RALNONO.Aspects;
using RxTriggers.SignalR.Common;
using RALNONO.Common.Audit;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Services;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal.Repositories;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Validation;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.Common.Triggers;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Contracts;
using RALNONO.Contracts.Services;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.Tasks;
using PostSharp.Aspects;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.Contracts;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using RALNONO.Common.Interfaces.Repositories;
using System.Threading;
using System.Threading.Tasks;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Notifications;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Entities;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Dal.Interfaces.Repositories;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using PostSharp.Patterns.Diagnostics;


#endregion

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as ICardWebService and hosted as a WCF service. It derives from
    /// BaseWebService&lt;Card&gt;, whose WcfUser values, task-job helpers and cache-update helpers
    /// it uses. Each instance holds one card repository for its lifetime and a _stillWorking flag
    /// shared by every call made on that instance.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(ICardWebService))]
    public class CardWebService : BaseWebService<Card>, ICardWebService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(CardWebService));
        private static readonly ITrigger _refreshClientTrigger = TriggersCenter.GetTriggerByType(typeof(RefreshClientTrigger));
        private readonly ITrigger _lockCardTrigger;
        private readonly ITrigger _serviceResponseTrigger;
        /// <summary>
        /// Set when DeleteGroupOfCards starts and cleared by ReleaseScreens. The group delete sends
        /// its final completion message only if no ReleaseScreens call on this instance cleared the
        /// flag while DeleteCardGroup was running.
        /// </summary>
        private bool _stillWorking;
        private ITrigger _cardholderAreaTrigger;

        #region Initialization

        public CardWebService()
            : base(_logger)
        {
            // The card repository is created once here and shared by every method of the instance,
            // including the background tasks and the job-completion callbacks.
            _repository = _repositoryFactory.CreateCardRepository();
            // The triggers are looked up once per instance. _lockCardTrigger is fired by
            // ReleaseScreens to unlock client screens, and _serviceResponseTrigger carries the
            // final response of the background group operations.
            _lockCardTrigger = TriggersCenter.GetTriggerByType(typeof(CardLockTrigger));
            _cardholderAreaTrigger = TriggersCenter.GetTriggerByType(typeof(CardholderAreaTrigger));
            _serviceResponseTrigger = TriggersCenter.GetTriggerByType(typeof(ServiceResponseTrigger));
        }

        /// <summary>
        /// The finalizer is the only place in this class that disposes the shared card repository.
        /// </summary>
        ~CardWebService()
        {
            ((ICardsRepository)_repository).Dispose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Typed as ICardsRepository so that both the card queries and Dispose are reachable
        /// through one member.
        /// </summary>
        private ICardsRepository _repository { get; set; }
	    #endregion // Properties

        #region ICardWebService Members

        /// <summary>
        /// Starts a background task that creates a run of cards from a first code and returns at
        /// once. The caller learns the outcome only through task progress messages and the
        /// ServiceResponse fired on _serviceResponseTrigger.
        /// </summary>
        public void CreateCardGroup(string firstCardCode, int quantity, int position, ReaderTechnology technology,
            ReaderEnums.ReaderFunctionType readerFunc)
        {
            var rep = _repositoryFactory.CreateCardholdersRepository();
            // One GUID ties together the system-operation lock, the progress messages and the lock
            // release. The same value must reach ReleaseScreensAndSystemOperation on every exit
            // path, including the fault continuation.
            var taskUID = Guid.NewGuid();

            CardWebServiceHelper.AddLockOnSystemOperation(taskUID);
            // The user identity is read on the calling thread, before the task starts, and is
            // passed to CreateCardList inside the task.
            var userUID = WcfUserUID;
            var userName = WcfUserName;

            Task t = Task.Factory.StartNew(() =>
            {
                var response = new ServiceResponse
                {
                    SenderUserName = WcfUserName,
                    SenderUserUID = WcfUserUID,
                    SendWorkstationName = WcfWorkstationName
                };

                TranslatableData td = new TranslatableData("AskToCreate_0_Cards", quantity.ToString());
                ActionTaskManager.SendMessageTask(taskUID, td, SystemTaskProgressType.InProgress);

                // The helper fills the response, including AffectedEntityNumber, and the
                // completion message below reports that number. The requested quantity and the
                // count actually created can therefore differ.
                var cards = CardWebServiceHelper.CreateCardList(firstCardCode, quantity, position, technology, readerFunc, userUID, userName, response);

                // The cardholder repository is disposed here when the task succeeds and in the
                // fault continuation when it fails.
                rep.Dispose();

                SendClientCacheUpdate(cards, RefreshElementType.Update, true, false);

                td = new TranslatableData("CompleteToCreate_0_Cards", response.AffectedEntityNumber.ToString());
                ActionTaskManager.SendMessageTask(taskUID, td, SystemTaskProgressType.Complete);

                // The lock is released before the client refresh and the response trigger, so
                // other operations may start while those notifications are still being sent.
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);

                if (cards.Any())
                {
                    // Only the first created card's UID is passed to the refresh; an empty result
                    // skips the refresh.
                    CardWebServiceHelper.RefreshCardDataToClient(cards.First().UID, RefreshElementType.Update);
                }

                // The response fired here is the one that CreateCardList filled.
                _serviceResponseTrigger.Fire(new TriggerData { Data = response });
            });

            // Runs only when the task throws. It logs the exception, disposes the repository and
            // releases the lock, but fires no ServiceResponse, so the client receives none for a
            // faulted run.
            t.ContinueWith(x =>
            {
                _logger.Error("ERROR in CreateCardGroup", x.Exception);
                rep.Dispose();
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Deletes a batch of cards under a lock the caller already took for taskUID. Cards that
        /// are not Active or Pending are rejected with a message. Unlinked valid cards are deleted
        /// at once when removeCards is set. Linked cards go to the cardholder service in one of
        /// three modes chosen by alsoCardholders and removeCardholders. The early-return paths
        /// release the lock themselves; the paths that call the cardholder service do not release
        /// it here.
        /// </summary>
        public ServiceResponse DeleteCardGroup(Guid taskUID, IEnumerable<Card> cards,
            bool alsoCardholders, bool removeCards, bool removeCardholders)
        {
            var response = new ServiceResponse();
            var validCardsCnt = 0;
            var notConnectedCards = new List<Card>();
            var cardsConnectedToCardholder = new List<Card>();
            var validCards = new List<Card>();
            List<Cardholder> cardholdersToMarkAsDeleted;


            // Check for lost, stolen and canceled cards
            foreach (Card card in cards)
            {
                // Status is stored as a byte. Any value outside the four listed statuses throws,
                // which aborts the whole batch before anything is deleted.
                switch ((CardStatusType)card.Status)
                {
                    case CardStatusType.Active:
                    case CardStatusType.Pending:
                        validCards.Add(card);
                        break;
                    case CardStatusType.Stolen:
                        // A rejected card gets a validation error carrying its code. It is
                        // excluded from deletion but still counted in AffectedEntityNumber later,
                        // because that count uses the full input.
                        AddMessage(response, card, "_0_CannotBeDeletedBecauseItsMarkedAsStolen");
                        break;
                    case CardStatusType.Lost:
                        AddMessage(response, card, "_0_CannotBeDeletedBecauseItsMarkedAsLost");
                        break;
                    case CardStatusType.Canceled:
                        AddMessage(response, card, "_0_CannotBeDeletedBecauseItsMarkedAsCanceled");
                        break;
                    default: throw new ApplicationException("Unknown CardStatusType");
                }
            }
            validCardsCnt = validCards.Count;

            // When every card was rejected, the task is completed and its lock released here, and
            // the response holds only the rejection messages.
            if (validCardsCnt == 0)
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("DeleteCardsNoCardToEraseInCntrollers"),
                    Common.Collective.Enums.SystemTaskProgressType.Complete);

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                return response;
            }
            ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("_0_ValidCardsToEraseInControllers", validCardsCnt.ToString()),
                Common.Collective.Enums.SystemTaskProgressType.InProgress);

            // Separate connected cards with not conncted cards
            cardholdersToMarkAsDeleted = new List<Cardholder>();
            // Valid cards are partitioned by link. Unlinked ones can be removed from the database
            // directly, while linked ones must go through the cardholder service.
            foreach (var card in validCards)
            {
                if (!card.CardholderUID.HasValue)
                {
                    notConnectedCards.Add(card);
                }
                else
                {
                    cardsConnectedToCardholder.Add(card);
                }
            }

            // Delete not connected cards
            DeleteNotConnectedCards(removeCards, notConnectedCards);

            _logger.DebugFormat("DELETE CARDS - {0}", validCardsCnt); 

            // The service is resolved through MEF and given this call's WCF parameters, so it runs
            // with the same user and workstation values.
            var cardHolderWebService = MefServiceLocator.GetInstance<ICardholderWebService>();
            PropagateWcfParameters(cardHolderWebService);

            // Example: cards C1 and C2 on cardholder H1 and card C3 on H2 give cardholderUIDs [H1,
            // H2] and cardUIDs [(H1,C1), (H1,C2), (H2,C3)].
            var cardholderUIDs = cardsConnectedToCardholder.Select(p => p.CardholderUID.Value).Distinct().ToList();
            var cardUIDs = cardsConnectedToCardholder.Select(p => new Tuple<Guid, Guid>(p.CardholderUID.Value, p.UID)).ToList();

            // With both flags set, linked cards are removed and their cardholders deleted in one
            // task. The returned response is added into this one with +=, and AffectedEntityNumber
            // is left as the cardholder service set it. The non-short-circuit & gives the same
            // result as && here because both operands are plain bools.
            if (alsoCardholders & removeCardholders)
            {
                response += cardHolderWebService.RemoveAndDeleteCardholdersWithTask(taskUID, cardholderUIDs, cardUIDs,
                    RALNONO.Common.Collective.Enums.CardEnums.CardholderDeleteMode.RemoveAndDelete);
                return response;
            }

            // With only alsoCardholders set, each linked card's cardholder is loaded, has Unit()
            // called and is marked NotConfirmedToBeDeleted. The batch is then saved before the
            // cardholder service is called in DeleteOnly mode.
            if (alsoCardholders)
            {
                using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
                {
                    // The loop walks every valid card, not just the linked list, so the HasValue
                    // check below skips unlinked cards explicitly.
                    for (var i = 0; i < validCardsCnt; i++)
                    {
                        var card = validCards[i];
                        if (!card.CardholderUID.HasValue)
                        {
                            continue;
                        }

                        var cardholderOfCard = card.CardholderUID.Value;
                        var cardholder = cardholderRepository.Query(p => p.UID == cardholderOfCard).FirstOrDefault();
                        // A card pointing at a missing cardholder is logged and skipped, so the
                        // rest of the batch still proceeds.
                        if (cardholder == null)
                        {
                            _logger.ErrorFormat("Inconsistent Database - Cardholder {0} NOT FOUND", cardholderOfCard);
                            continue;
                        }
                        cardholder.Unit();
                        cardholder.Status = (byte)CardholderStatusType.NotConfirmedToBeDeleted;
                        cardholdersToMarkAsDeleted.Add(cardholder);
                    }
                    cardholderRepository.UpdateAll(cardholdersToMarkAsDeleted);
                }

                // Clients are told about the status change before the deletion call, and only
                // cardholders that were actually found are included.
                CardWebServiceHelper.SendClientCacheUpdate(cardholdersToMarkAsDeleted, RefreshElementType.Update);
                response += cardHolderWebService.RemoveAndDeleteCardholders(taskUID, cardholdersToMarkAsDeleted.Select(p => p.UID).ToList(), cardUIDs,
                    RALNONO.Common.Collective.Enums.CardEnums.CardholderDeleteMode.DeleteOnly);

                response.AffectedEntityNumber = cards.Count();
                return response;
            }

            // No connected cards
            if (!cardsConnectedToCardholder.Any())
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("Deleting_0_CardsNoCardToEraseInControllers", validCardsCnt.ToString()),
                    Common.Collective.Enums.SystemTaskProgressType.Complete);

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                response.AffectedEntityNumber = cards.Count();
                return response;
            }

            // Otherwise the linked cards are handled by the cardholder service in RemoveCardOnly
            // mode under the same task.
            response += cardHolderWebService.RemoveAndDeleteCardholdersWithTask(taskUID, cardholderUIDs, cardUIDs,
                RALNONO.Common.Collective.Enums.CardEnums.CardholderDeleteMode.RemoveCardOnly);

            response.AffectedEntityNumber = cards.Count();
            return response;
        }

        /// <summary>
        /// Does nothing unless removeCards is set and at least one unlinked card exists. Otherwise
        /// it marks each card deleted, removes them all in one DeleteAll call and tells clients to
        /// drop them from their caches.
        /// </summary>
        private void DeleteNotConnectedCards(bool removeCards, List<Card> notConnectedCards)
        {

            if (removeCards && notConnectedCards.Any())
            {
                foreach (var card in notConnectedCards)
                {
                    card.MarkAsDeleted();
                }
                _repository.DeleteAll(notConnectedCards, false);
                SendClientCacheUpdate(notConnectedCards, RefreshElementType.Remove, true, false);

                _logger.InfoFormat("{0} not connected cards deleted", notConnectedCards.Count);
            }
        }

        /// <summary>
        /// Unlinked cards are deleted synchronously; linked ones are handled asynchronously. Linked
        /// cards are sent as a DeleteCards job under a fresh GUID, and they leave the database in
        /// CompleteDeleteCards when that job's completion reaches SpecialCompleteTask.
        /// </summary>
        public ServiceResponse DeleteCards(IEnumerable<Card> cards)
        {
            var response = new ServiceResponse();
            try
            {
                var cardList = cards.ToList();
                var cardsConnectedToCardholder = cardList.Where(p => p.CardholderUID.HasValue).ToList();

                if (cardsConnectedToCardholder.Any())
                {
                    SendDeleteCardsToNM(Guid.NewGuid(), cardsConnectedToCardholder);
                }

                // Except works here because the linked cards are the same objects taken from
                // cardList.
                var cardsToDelete = cardList.Except(cardsConnectedToCardholder).ToList();
                foreach (var card in cardsToDelete)
                {
                    card.MarkAsDeleted();
                }

                _repository.DeleteAll(cardsToDelete, false);
                // Records an already-complete DeleteCards action for the cards deleted in this
                // call.
                ActionTaskManager.SendNewAction(Guid.NewGuid(), cardsToDelete, ActionTaskType.DeleteCards, ActionTypeStep.Complete, SystemTaskProgressType.NotStarted, "");
                SendClientCacheUpdate(cardsToDelete, RefreshElementType.Remove, true, false);
                // Clears _stillWorking and unlocks client screens.
                ReleaseScreens();
            }
            catch (Exception e)
            {
                // Any exception marks the response Fatal; cards already deleted before the failure
                // stay deleted.
                _logger.Warn(e);
                response.ErrorType = ServiceResponseErrorType.Fatal;
                response.ErrorOccurred = true;
            }

            return response;
        }

        /// <summary>
        /// Finds a run of stored cards by code and reader function and deletes them through
        /// DeleteCardGroup on a background task. The method returns immediately, reports progress
        /// through task messages and publishes the final response through _serviceResponseTrigger.
        /// </summary>
        public void DeleteGroupOfCards(string firstCardCode, int quantity, int position, bool alsoCardholders,
                ReaderEnums.ReaderFunctionType readerFunction, bool removeCards, bool removeCardholders)
        {
            var taskUID = Guid.NewGuid();
            CardWebServiceHelper.AddLockOnSystemOperation(taskUID);

            Task t = Task.Factory.StartNew(() =>
            {
                var response = new ServiceResponse
                {
                    SenderUserName = WcfUserName,
                    SenderUserUID = WcfUserUID,
                    SendWorkstationName = WcfWorkstationName
                };
                CardWebServiceHelper.AddLockOnSystemOperation(taskUID);
                // Any ReleaseScreens call on this instance clears the flag; it is checked below to
                // decide whether to send the completion message.
                _stillWorking = true;
                TranslatableData td = new TranslatableData("AskToDelete_0_Cards", quantity.ToString());
                ActionTaskManager.SendMessageTask(taskUID, td, SystemTaskProgressType.InProgress);

                // choose a group of cards continuous with CardCode and order by number
                var cardCodesDown = CardWebServiceHelper.GetCardCodeGroup(firstCardCode, quantity, position);
                // Only cards whose code and reader function both match are returned. Codes with no
                // stored card are skipped without a message.
                var cardResult = GetCardsByCodes(cardCodesDown, readerFunction);

                // When cardholders are to be deleted too, cards linked to a cardholder who is also
                // a system user are dropped. Their validation error is fired at once as a separate
                // response, and the remaining cards continue.
                if (alsoCardholders)
                {
                    cardResult = GetCardNotConnectedToUser(cardResult, response);
                    if (!response.IsSuccessfullyCompleted)
                    {
                        _serviceResponseTrigger.Fire(new TriggerData { Data = response });
                    }
                }

                // With nothing left to delete, the task is completed, both the card-group lock and
                // the system-operation lock are released, and no response is fired.
                if (!cardResult.Any())
                {
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("NoCardIsFoundToBeDeleted"), SystemTaskProgressType.Complete);
                    CardWebServiceHelper.UnlockCardGroupOperation();
                    CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                }
                else
                {
                    td = new TranslatableData("_0_CardsFoundToDelete", cardResult.Count().ToString());
                    ActionTaskManager.SendMessageTask(taskUID, td, SystemTaskProgressType.ControllersUpdate);

                    // The response from DeleteCardGroup replaces the one built above, and this
                    // replacement is the one fired below.
                    response = DeleteCardGroup(taskUID, cardResult, alsoCardholders, removeCards, removeCardholders);

                    if (_stillWorking)
                    {
                        td = new TranslatableData("CompleteToPrepareDeleting_0_CardsFromDatabase", response.AffectedEntityNumber.ToString());
                        ActionTaskManager.SendMessageTask(taskUID, td, SystemTaskProgressType.Complete);
                    }

                    _serviceResponseTrigger.Fire(new TriggerData() { Data = response });
                }
            });
            // Runs only if the task throws: it logs the exception and releases the
            // system-operation lock for taskUID.
            t.ContinueWith(x =>
            {
                _logger.Error("ERROR in DeleteGroupOfCards", x.Exception);
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Loads every user, collects their cardholder UIDs and removes from the input any card
        /// linked to one of them, adding a single validation error. Example: if two cards are
        /// linked to users, the plural key is used with "2". A single card uses the singular key
        /// with that card's code and the user's name.
        /// </summary>
        private IEnumerable<Card> GetCardNotConnectedToUser(IEnumerable<Card> cards, ServiceResponse response)
        {
            var userRepository = _repositoryFactory.CreateUserRepository();
            var users = userRepository.Query(p => true).ToList();
            userRepository.Dispose();

            var cardholderUIDs = users.Select(p => p.CardholderUID).ToList();
            var cardsToBeRemoved = cards.Where(p => p.CardholderUID.HasValue && cardholderUIDs.Contains(p.CardholderUID.Value)).ToList();
            if (cardsToBeRemoved.Any())
            {
                var first = cardsToBeRemoved.First();
                var key = "Card _0_CannotBeDdeletedBecauseItIsConnectedToUser_1_";
                var args = new[] { first.CardCode, users.First(p => p.CardholderUID == first.CardholderUID.Value).UserName };

                if (cardsToBeRemoved.Count > 1)
                {
                    key = "_0_cardholdersCannotBeDeletedBecauseTheyAreConnectedToUsers";
                    args = new[] { cardsToBeRemoved.Count.ToString() };
                }

                response.Add(new ErrorData { Message = key, ErrorParams = args, ErrorType = ErrorType.Validation, SenderType = typeof(Card).AssemblyQualifiedName});
            }

            // Except also drops repeated occurrences of the same card, because it yields distinct
            // elements.
            var validCards = cards.Except(cardsToBeRemoved).ToList();
            return validCards;
        }

        /// <summary>
        /// Only forwards the cards to the discard helper. An exception is turned into an error
        /// response built from it instead of propagating.
        /// </summary>
        public ServiceResponse DiscardCards(IEnumerable<Card> cards)
        {
            var response = new ServiceResponse();
            try
            {
                CardWebServiceHelper.SendDiscardErrorEntities(cards, false);
            }
            catch (Exception e)
            {
                _logger.Warn(e);
                response = new ServiceResponse(e);
            }
            return response;
        }

        /// <summary>
        /// Maps the reader-function enum to its GUID through FunctionGuidDictionary, then runs one
        /// repository query per code. Results follow the order of cardCodes and may hold several
        /// cards for one code.
        /// </summary>
        public IEnumerable<Card> GetCardsByCodes(IEnumerable<string> cardCodes, ReaderEnums.ReaderFunctionType readerFunction)
        {
            var cards = new List<Card>();
            var functionUid = ReaderFunction.FunctionGuidDictionary[(int)readerFunction];
            foreach (var cardCode in cardCodes)
            {
                // The loop variable is copied to a local before the query expression captures it.
                var uidCard = cardCode;
                List<Card> cardsThisCardCode = _repository.Query(p => p.CardCode == uidCard && p.ReaderFunctionUID == functionUid).ToList();
                if (cardsThisCardCode.Any())
                {
                    cards.AddRange(cardsThisCardCode);
                }
            }
            return cards;
        }

        /// <summary>
        /// Counts cards whose code or description contains the filter, ignoring case, then
        /// subtracts the number of distinct cardholders whose name also contains it. Example: 10
        /// matching cards, 3 of them linked to one such cardholder, give 10 - 1 = 9. A null filter
        /// throws at ToLower.
        /// </summary>
        public int GetTotalNumberOfRecords(String filter)
        {
            var filterLower = filter.ToLower();
            var cards = _repository.Query(p =>
                    (p.CardCode != null && p.CardCode.ToLower().Contains(filterLower)) || (p.Description != null && p.Description.ToLower().Contains(filterLower)))
                        .Select(q => new Tuple<Guid, Guid?>(q.UID, q.CardholderUID)).ToList();

            List<Guid> cardholderUids;
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholderUids = cardholderRepository.Query(p => p.Name.ToLower().Contains(filterLower)).Select(p => p.UID).ToList();
            }

            // Cast<Guid> unwraps the nullable UIDs left after the HasValue filter, and Intersect
            // yields each cardholder once however many cards it has.
            var cardsWithCardholderName = cards.Where(q => q.Item2.HasValue).Select(p => p.Item2).Cast<Guid>().Intersect(cardholderUids).Count();
            var cardsWithoutCardholder = cards.Count() - cardsWithCardholderName;

            return cardsWithoutCardholder;
        }

        /// <summary>
        /// Validates incoming cards, inserts the survivors in one call, refreshes clients and sends
        /// an update for the affected cardholders. Validation removes rejected cards only from the
        /// working list, so the discard step below still receives the full input.
        /// </summary>
        public ServiceResponse InsertCards(IEnumerable<Card> entities)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, entities, "CreateANewBadge", "Create_0_NewBadges");

            if (!entities.Any())
            {
                return response;
            }

            try
            {
                var cardList = entities.ToList();

                // Each check removes rejected cards from cardList and adds an error to the
                // response. Zero-valued codes are checked first, then codes already stored for the
                // same technology.
                CheckCardCodeLegal(cardList, response);
                CheckCardCodeExistence(cardList, response);
                CheckCardCardholderConnection(cardList, response);
                // If every card was rejected, nothing is written and the response carries only the
                // validation errors.
                if (cardList.NotAny())
                {
                    return response;
                }

                _repository.InsertAll(cardList, false);
                SendClientCacheUpdate(cardList, RefreshElementType.Update, true, false);

                // Cardholders are loaded after the insert, with their cards included, for the
                // update message sent below.
                IEnumerable<Cardholder> cardholders = GetCardholdersFromCards(cardList);

                // Send any discard error entity (check DiscardErrorEntities overloading for more information)
                CardWebServiceHelper.SendDiscardErrorEntities(entities, response, true);

                CardWebServiceHelper.SendUpdateCardholderMessageToNM(cardholders, _repository);
            }
            catch (Exception e)
            {
                // The error names the first input card and the full input count, even if
                // validation removed some cards or the insert had already been written.
                response.ErrorType = ServiceResponseErrorType.Fatal;
                _logger.Warn(e);
                response.Add(new ErrorData
                {
                    SenderType = typeof(Card).ToString(),
                    SenderUid = entities.Select(p => p.UID).First(),
                    ErrorType = ErrorType.Validation,
                    Message = "UnableToInsert_0_CardsToTheDatabase",
                    ErrorParams = new[] { entities.Count().ToString() }
                });
            }
            return response;
        }



        public ServiceResponse RemoveAllDeletedCards()
        {
            return null;
        }

        /// <summary>
        /// Deletes every card that has no cardholder in one pass. The count is reported as an
        /// already-complete task message before the deletion runs.
        /// </summary>
        public ServiceResponse RemoveAllUnallocatedCards()
        {
            var response = new ServiceResponse();
            try
            {
                List<Card> stayBadges = _repository.Query(p => p.CardholderUID == null).ToList();

                var count = stayBadges.Count();
                var td = new TranslatableData("RemovingAllUnallocatedCards_0_", count.ToString());
                ActionTaskManager.SendMessageTask(Guid.NewGuid(), td, SystemTaskProgressType.Complete);

                DoRemoveCards(stayBadges);

                CardWebServiceHelper.SendClientCacheUpdate(stayBadges, RefreshElementType.Remove);

                ReleaseScreens();
            }
            catch (Exception e)
            {
                _logger.Error(e);
                response = new ServiceResponse(e);
            }
            return response;
        }

        /// <summary>
        /// Checks for a duplicate by code and reader function, excluding the card itself by UID.
        /// CheckCardCodeExistence matches on code and technology type instead.
        /// </summary>
        public bool DoesCardCodeAlreadyExists(Card card)
        {
            bool response = _repository.Query(p => p.CardCode == card.CardCode && p.UID != card.UID && p.ReaderFunctionUID == card.ReaderFunctionUID).Any();
            return response;
        }

        /// <summary>
        /// Linked cards are rejected with one error each, and only the unlinked ones are deleted.
        /// </summary>
        public ServiceResponse RemoveCards(IEnumerable<Card> cards)
        {
            var response = new ServiceResponse();
            var cardsToRemove = CheckConnectedCards(cards, response);
            DoRemoveCards(cardsToRemove);
            return response;
        }

        /// <summary>
        /// Marks the card modified, then runs it alone through UpdateCards, audited and as a
        /// non-LPR card.
        /// </summary>
        public ServiceResponse UpdateOneCardForAPI(Card card)
        {
            card.MarkAsModified();
            var response = UpdateCards(new[] { card }, false, false);
            return response;
        }

        /// <summary>
        /// Validates incoming cards and compares each with its stored copy to decide how it is
        /// saved. Cards unlinked before and after, and linked cards whose code, technology and
        /// reader function are unchanged, are saved directly. Detached cards go through a switch
        /// job, and the rest are saved and sent in the cardholder update. A single linked card
        /// whose cardholder already has a virtual card is handed to the cardholder service instead.
        /// </summary>
        public ServiceResponse UpdateCards(IEnumerable<Card> entities, bool areLprCards = false, bool dontAudit = false)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, entities, "~~~Update badge", "~~~Update <{0}>  badges");

            if (!entities.Any())
            {
                return response;
            }

            try
            {
                var cardList = entities.ToList();

                CheckCardCodeLegal(cardList, response);
                CheckCardCodeExistence(cardList, response);

                // When this returns true, the switch has been delegated and nothing else in this
                // method runs: the card is not saved here and no discard message is sent.
                if (ManageCardsToSwitchWithVirtuals(cardList, areLprCards))
                {
                    return response;
                }

                CheckCardCardholderConnection(cardList, response);

                // Stored copies of cards that arrive with no cardholder but had one in the
                // database. These copies still carry the old CardholderUID, which the detach step
                // needs.
                var cardsThatWereConnected = GetCardsThatWereConnected(cardList, areLprCards).ToList();
                var cardUIDs = cardList.Select(p => p.UID);
                // Loads the stored copies of the incoming cards. An incoming card with no stored
                // copy makes the First lookup below throw, and the catch turns that into an error.
                var originalCards = _repository.Query(p => cardUIDs.Contains(p.UID)).ToList();

                // Cards that can be saved without being sent to the controllers
                var originalCardUIDsWithoutCardholder = originalCards.Where(p => !p.CardholderUID.HasValue).Select(q => q.UID).ToList();
                var cardsToSaveOnly = cardList.Where(p => !p.CardholderUID.HasValue && originalCardUIDsWithoutCardholder.Contains(p.UID)).ToList();
                var unchangedLinkedCards = new List<Card>();

                foreach (var card in cardList)
                {
                    // Matches only cards linked to the same cardholder before and after. A card
                    // moved between cardholders, or detached, is left for the download set.
                    var originalCard = originalCards.FirstOrDefault(p => p.UID == card.UID && p.CardholderUID == card.CardholderUID && p.CardholderUID.HasValue);
                    if (originalCard == null)
                    {
                        continue;
                    }

                    // A linked card counts as unchanged only if its code, technology and reader
                    // function are the same and its status did not move into or out of Pending;
                    // any other status change still saves without a controller download.
                    if ((originalCard.Status != (byte)CardStatusType.Pending || card.Status == originalCard.Status)
                        && (card.Status != (byte)CardStatusType.Pending || originalCard.Status == card.Status)
                        && originalCard.CardCode == card.CardCode
                        && originalCard.TechnologyType == card.TechnologyType
                        && originalCard.ReaderFunctionUID == card.ReaderFunctionUID)
                    {
                        // Example: Active to Stolen with the same code keeps the card here, while
                        // Pending to Active, or a new code, sends it on to the download check.
                        unchangedLinkedCards.Add(card);
                    }
                }

                // The save-only set is always saved audited, whatever dontAudit is.
                cardsToSaveOnly.AddRange(unchangedLinkedCards);

                if (cardsToSaveOnly.Any())
                {
                    _repository.UpdateAll(cardsToSaveOnly, false);
                    // Saved cards are removed from cardList by reference, so only cards that still
                    // need the controller comparison remain.
                    cardsToSaveOnly.ForEach(p => cardList.Remove(p));
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), cardsToSaveOnly, ActionTaskType.UpdateCards, ActionTypeStep.Complete, SystemTaskProgressType.NotStarted, "");
                }

                // When every card was save-only, clients get no cache update from this path; only
                // the discard message and the screen release happen.
                if (!cardList.Any())
                {
                    CardWebServiceHelper.SendDiscardErrorEntities(entities.ToList(), response, false);
                    ReleaseScreens();
                    return response;
                }

                // Cards whose data for the controllers has changed
                var cardsToDownload = new List<Card>();
                foreach (var card in cardList)
                {
                    // A remaining card whose fields all match its stored copy is neither saved nor
                    // downloaded. Example: a card linked to H1 that moves to H2 differs in
                    // CardholderUID and is downloaded.
                    var originalCard = originalCards.First(p => p.UID == card.UID);

                    if (originalCard.CardholderUID != card.CardholderUID
                        || originalCard.CardCode != card.CardCode
                        || originalCard.Status != card.Status
                        || originalCard.TechnologyType != card.TechnologyType
                        || originalCard.ReaderFunctionUID != card.ReaderFunctionUID)
                    {
                        cardsToDownload.Add(card);
                        card.MarkAsModified();
                    }
                }

                // Detached cards are taken out of cardsToDownload and handled by a switch job, so
                // the UpdateAll below does not save them.
                ManageCardsThatWillBeDetached(cardsThatWereConnected, cardsToDownload);

                if (!cardsToDownload.Any())
                {
                    CardWebServiceHelper.SendDiscardErrorEntities(entities.ToList(), response, false);
                    ReleaseScreens();
                    return response;
                }

                // This is the only save in the method that honours dontAudit.
                _repository.UpdateAll(cardsToDownload, dontAudit);

                // CardholderUID.Value is read from each remaining card, so an unlinked card
                // reaching this line throws and is reported through the catch below.
                var cardholderUIDs = cardsToDownload.Select(p => p.CardholderUID.Value).Distinct().ToList();
                // The refresh uses cardList, not cardsToDownload, so remaining cards that were
                // detached or found unchanged are refreshed too.
                CardWebServiceHelper.SendClientCacheUpdate(cardList, RefreshElementType.Update, WcfWorkstationName);
                WebServiceHelper.SendRefreshEntities(cardholderUIDs, typeof(Cardholder), RefreshElementType.Update, string.Empty, false);
                AreaCounterManager.Instance.ActivateTimerForCount();
                ReleaseScreens();

                var cardholders = GetCardholdersFromCards(cardsToDownload);
                CardWebServiceHelper.SendUpdateCardholderMessageToNM(cardholders, _repository, Guid.Empty);
                CardWebServiceHelper.SendDiscardErrorEntities(entities.ToList(), response, false);
            }
            catch (Exception e)
            {
                // Sets ErrorOccurred, whereas InsertCards sets a Fatal error type.
                response.ErrorOccurred = true;
                _logger.Warn(e);
                response.Add(new ErrorData
                {
                    SenderType = typeof(Card).ToString(),
                    SenderUid = entities.Select(p => p.UID).First(),
                    ErrorType = ErrorType.Validation,
                    Message = "UnableToUpdate_0_CardsToTheDatabase",
                    ErrorParams = new[] { entities.Count().ToString() }
                });
            }
            return response;
        }
        #endregion // ICardWebService Members

        /// <summary>
        /// Adds one validation error for a card, with the card code as its only message parameter.
        /// </summary>
        private void AddMessage(ServiceResponse response, Card card, string message)
        {
            response.Add(new ErrorData
            {
                SenderType = typeof(Card).ToString(),
                SenderUid = card.UID,
                ErrorType = ErrorType.Validation,
                Message = message,
                ErrorParams = new string[] { card.CardCode }
            });
        }

        private void CheckCardCardholderConnection(List<Card> cards, ServiceResponse response)
        {
        }

        /// <summary>
        /// Checks each card against stored cards that have the same code and technology type but a
        /// different UID. A card with a match gets an error, sets ErrorOccurred and is removed from
        /// the caller's list. The comparison is only with the database, so two new cards sharing a
        /// code in one batch both pass.
        /// </summary>
        private void CheckCardCodeExistence(List<Card> cards, ServiceResponse response)
        {
            // The loop walks a copy, so cards can be removed from the original list without
            // breaking the enumeration.
            var localCards = cards.ToList();

            foreach (var card in localCards)
            {
                var c = card;
                var existingCard = _repository.Query(p => p.CardCode == c.CardCode && p.TechnologyType == c.TechnologyType && c.UID != p.UID)
                    .FirstOrDefault();

                if (existingCard != null)
                {
                    response.Add(new ErrorData
                    {
                        SenderUid = card.UID,
                        SenderType = card.GetType().AssemblyQualifiedName,
                        ErrorType = ErrorType.Validation,
                        Message = "TheCode_0_IsAlreadyInUseInTheDatabase",
                        ErrorParams = new[] { card.CardCode }
                    });
                    response.ErrorOccurred = true;
                    cards.Remove(card);
                }
            }
        }

        /// <summary>
        /// Parses each code as hexadecimal and rejects any code whose value is zero. Example: "1A"
        /// parses to 26 and is kept, while "000" parses to 0 and is removed with
        /// NullCardCodeIsNotAllowed. A code that is not valid hex throws FormatException, which is
        /// only logged, so that card stays in the list.
        /// </summary>
        private void CheckCardCodeLegal(List<Card> cards, ServiceResponse response)
        {
            var localCards = cards.ToList();

            foreach (var card in localCards)
            {
                try
                {
                    // Convert.ToInt64 returns 0 for a null string, so a null code is rejected as
                    // zero. More than 16 hex digits raise OverflowException, which this method
                    // does not catch.
                    var cardCode = Convert.ToInt64(card.CardCode, 16);

                    if (cardCode == 0)
                    {
                        response.Add(new ErrorData
                        {
                            SenderUid = card.UID,
                            SenderType = card.GetType().AssemblyQualifiedName,
                            ErrorType = ErrorType.Validation,
                            Message = "NullCardCodeIsNotAllowed",
                            ErrorParams = new[] { card.CardCode }
                        });
                        response.ErrorOccurred = true;
                        cards.Remove(card);
                    }
                }
                catch (FormatException)
                {
                    _logger.Warn("Illegal card code detected");
                }
            }
        }

        /// <summary>
        /// Returns a new list of the unlinked cards and leaves the input unchanged. Each linked
        /// card adds one error.
        /// </summary>
        private IList<Card> CheckConnectedCards(IEnumerable<Card> cards, ServiceResponse response)
        {
            var excludedCards = cards.ToList();
            var connectedCards = cards.Where(p => p.CardholderUID.HasValue).ToList();
            foreach (var card in connectedCards)
            {
                response.Add(new ErrorData
                {
                    SenderType = typeof(Card).ToString(),
                    SenderUid = card.GetUID(),
                    ErrorType = ErrorType.Validation,
                    Message = "TheCard_0_CannotBeDeletedBecauseItsStillAttached",
                    ErrorParams = new[] { card.CardCode }
                });
                excludedCards.Remove(card);
            }

            return excludedCards;
        }

        /// <summary>
        /// Marks and deletes the given cards in one DeleteAll and skips the repository when the
        /// sequence is empty. The discard helper is called in both cases.
        /// </summary>
        private void DoRemoveCards(IEnumerable<Card> cards)
        {
            if (cards.Any())
            {
                foreach (var card in cards)
                {
                    card.MarkAsDeleted();
                }
                _repository.DeleteAll(cards, false);
            }

            CardWebServiceHelper.SendDiscardErrorEntities(cards, true);
        }

        /// <summary>
        /// Loads the distinct cardholders of the given cards together with their Cards collections.
        /// It returns an empty list without opening a repository when there are no UIDs.
        /// </summary>
        private IEnumerable<Cardholder> GetCardholdersFromCards(IEnumerable<Card> cards)
        {
            var cardholders = new List<Cardholder>();
            var cardholderUIDs = cards.Select(p => p.CardholderUID).Distinct().ToList();

            if (cardholderUIDs.NotAny())
            {
                return cardholders;
            }

            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholders = cardholderRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName).ToList();
            }
            return cardholders;
        }
        /// <summary>
        /// For each incoming card with no cardholder, returns its stored copy if that copy is still
        /// linked, which means the card is being detached by this update. LPR cards are left out
        /// unless areLprCards is set. The stored copies are returned, not the incoming objects.
        /// </summary>
        private IEnumerable<Card> GetCardsThatWereConnected(IEnumerable<Card> newCards, bool areLprCards = false)
        {
            var existingCards = new List<Card>();
            var newNotLinkedCards = newCards.Where(p => !p.CardholderUID.HasValue).ToList();

            foreach (var newCard in newNotLinkedCards)
            {
                var c = newCard;
                var foundCards = _repository.Query(p => p.UID == c.UID && p.CardholderUID != null).ToList();

                if (!areLprCards)
                {
                    foundCards = foundCards.Where(p => !p.IsLprCard()).ToList();
                }

                if (foundCards.Any())
                {
                    existingCards.AddRange(foundCards);
                }
            }
            return existingCards;
        }

        /// <summary>
        /// Returns stored copies of incoming unlinked cards that are also unlinked in the database;
        /// it is the counterpart of GetCardsThatWereConnected.
        /// </summary>
        private IEnumerable<Card> GetRemainingNotConnectedCards(IEnumerable<Card> newCards)
        {
            var existingCards = new List<Card>();
            var newNotLinkedCards = newCards.Where(p => !p.CardholderUID.HasValue).ToList();

            foreach (var newCard in newNotLinkedCards)
            {
                var c = newCard;
                var foundCard = _repository.Query(p => p.UID == c.UID && p.CardholderUID == null).FirstOrDefault();

                if (foundCard != null)
                {
                    existingCards.Add(foundCard);
                }
            }
            return existingCards;
        }

        /// <summary>
        /// Unlocks client screens through the lock trigger and clears _stillWorking for this
        /// instance.
        /// </summary>
        private void ReleaseScreens()
        {
            _lockCardTrigger.Fire(new TriggerData { Data = new LockData { Lock = false } });
            _stillWorking = false;
        }

        /// <summary>
        /// Sends linked cards for deletion as a DeleteCardsJob under jobUID; the database delete
        /// happens later in CompleteDeleteCards. The assertion expects a non-empty list, which
        /// DeleteCards checks before calling.
        /// </summary>
        [ActionLog(ActionTaskType.DeleteCardholders)]
        private void SendDeleteCardsToNM(Guid jobUID, IEnumerable<Card> cards)
        {
            var cardList = cards.ToList();
            Contract.Assert(cardList.Any());

            var job = new DeleteCardsJob { JobUID = jobUID, Cards = cardList };
            StartTaskForEntitiesAndSendJob(job, ActionTaskType.DeleteCards, cardList);
        }

        /// <summary>
        /// Completion hook for jobs started by this service, run after the base handling.
        /// SwitchCardholderBadge jobs finish through CompleteRemoveCards and DeleteCards jobs
        /// through CompleteDeleteCards.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            if (type == ActionTaskType.SwitchCardholderBadge)
            {
                CompleteRemoveCards(completeTaskTriggerData);
            }
            if (type == ActionTaskType.DeleteCards)
            {
                CompleteDeleteCards(completeTaskTriggerData);
            }
        }

        /// <summary>
        /// Deletes the cards named in the job entries of all results and releases the task lock
        /// whether or not this succeeds. Only the first UID is sent in the client refresh.
        /// </summary>
        private void CompleteDeleteCards(CompleteTaskTriggerData completeTaskTriggerData)
        {
            Guid taskUID = GetTaskUID(completeTaskTriggerData);
            try
            {
                _logger.Debug("Entering CompleteDeleteCardholders");

                // Entries from all results are flattened and de-duplicated, so a card reported in
                // two results is deleted once.
                var uids = completeTaskTriggerData.Results.SelectMany(p => p.JobEntries).Distinct().ToList();
                int count = uids.Count();

                if (count > 0)
                {
                    IRepository<Card> rep = _repository;
                    var lCards = rep.Query(p => uids.Contains(p.UID)).ToList();
                    lCards.ForEach(p => p.MarkAsDeleted());
                    rep.DeleteAll(lCards, false);

                    CardWebServiceHelper.RefreshCardDataToClient(uids.First(), RefreshElementType.Remove);
                }

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
        }

        /// <summary>
        /// Returns detail text only for SwitchCardholderBadge tasks whose first result is a
        /// DeleteCardholderJobResult; every other case returns null.
        /// </summary>
        protected override TranslatableData GetDetailData(Common.Collective.Enums.ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            var jobResult = completeTaskTriggerData.Results.FirstOrDefault();
            if (type == Common.Collective.Enums.ActionTaskType.SwitchCardholderBadge)
            {
                if (jobResult is DeleteCardholderJobResult)
                {
                    return AnalyseDeleteCardJobResult(jobResult as DeleteCardholderJobResult);
                }
            }

            return null;
        }

        /// <summary>
        /// Each ControllersCardsStatus entry is a (controller, card, status) triple. Entries with
        /// status DeviceIsNotBusy are left out of the failure set. If no entry remains, a success
        /// message reports the distinct card and controller counts. Example: 5 cards on 2
        /// controllers, all DeviceIsNotBusy, give parameters "5" and "2".
        /// </summary>
        private TranslatableData AnalyseDeleteCardJobResult(DeleteCardholderJobResult jobResult)
        {
            var result = new TranslatableData();
            var countCards = jobResult.ControllersCardsStatus.Select(p => p.Item2).Distinct().Count();
            var countControllers = jobResult.ControllersCardsStatus.Select(p => p.Item1).Distinct().Count();

            var filteredRecords = jobResult.ControllersCardsStatus.Where(q => q.Item3 != DeleteJobStatus.DeviceIsNotBusy);
            var controllerUIDs = filteredRecords.Select(p => p.Item1).Distinct();
            var cardUIDs = filteredRecords.Select(p => p.Item2).Distinct();

            if (!controllerUIDs.Any())
            {
                result = new TranslatableData
                {
                    Message = "_0_CardsWereSuccessfullyDeletedFrom_1_Controllers",
                    Parameters = new[] { countCards.ToString(), countControllers.ToString() }
                };
            }
            else
            {
                // The failure text has no message parameters. It is built from translation keys
                // and controller names joined by newlines, listing disconnected controllers first
                // and then deactivated ones, each under its own label key.
                string message = "FailedToDeleteSomeCardsInControllers";

                List<Controller> controllers;
                List<Card> cards;
                // Only the controller repository is disposed by this using block; the card query
                // inside it uses the shared card repository.
                using (var controllerRepository = _repositoryFactory.CreateControllerRepository())
                {
                    controllers = controllerRepository.Query(p => controllerUIDs.Contains(p.UID)).ToList();
                    cards = _repository.Query(p => cardUIDs.Contains(p.UID)).ToList();
                }

                if (jobResult.ControllersCardsStatus.Select(p => p.Item3).Any(p => p == DeleteJobStatus.DisconnectedDevice))
                {
                    message += "\nDisconnectedControllersAsLabel";
                    var disconnectedControllerUIDs = jobResult.ControllersCardsStatus.Where(p => p.Item3 == DeleteJobStatus.DisconnectedDevice).Select(p => p.Item1);
                    var disconnectedControllers = controllers.Where(p => disconnectedControllerUIDs.Contains(p.UID)).Select(q => q.Name);

                    foreach (var disconnectedController in disconnectedControllers)
                    {
                        message += "\n" + disconnectedController;
                    }
                }

                if (jobResult.ControllersCardsStatus.Select(p => p.Item3).Any(p => p == DeleteJobStatus.DeactivatedDevice))
                {
                    message += "\nDeactivatedControllersAsLabel";
                    var deactivatedControllerUIDs = jobResult.ControllersCardsStatus.Where(p => p.Item3 == DeleteJobStatus.DeactivatedDevice).Select(p => p.Item1);
                    var deactivatedControllers = controllers.Where(p => deactivatedControllerUIDs.Contains(p.UID)).Select(q => q.Name);

                    foreach (var deactivatedController in deactivatedControllers)
                    {
                        message += "\n" + deactivatedController;
                    }
                }

                result.Message = message;
            }
            return result;
        }

        /// <summary>
        /// Finishes a badge switch. It refreshes clients for the first card, moves cardholders left
        /// with no cards to the unlocated area, audits the switched cards as deleted for the
        /// current WCF user and site, and releases the task lock on both success and failure.
        /// </summary>
        private void CompleteRemoveCards(CompleteTaskTriggerData completeTaskTriggerData)
        {
            Guid taskUID = GetTaskUID(completeTaskTriggerData);

            try
            {
                _logger.Debug("Entering CompleteDeleteCardholders");

                var uids = completeTaskTriggerData.Results.SelectMany(p => p.JobEntries).Distinct().ToList();
                int count = uids.Count();

                if (count > 0)
                {
                    CardWebServiceHelper.RefreshCardDataToClient(uids.First(), RefreshElementType.Remove);

                    var results = completeTaskTriggerData.Results;
                    // Only the first result is examined. Its CardsToSwitch entries carry the
                    // cardholder UID in Item1, matching the tuples built in
                    // ManageCardsThatWillBeDetached.
                    if (results.Any() && results.First() is SwitchCardsJobResult)
                    {
                        var jobResult = results.First() as SwitchCardsJobResult;
                        var cardholderUIDs = jobResult.CardsToSwitch.Select(p => p.Item1).Distinct().ToList();

                        SetCardholdersToUnlocated(cardholderUIDs);
                    }

                    var cards = _repository.Query(p => uids.Contains(p.UID)).ToList();

                    // The first site is the audit's primary site, and the others are concatenated,
                    // each followed by the separator. Example: sites S1, S2, S3 give
                    // additionalSites "S2" + sep + "S3" + sep. With one site both strings stay
                    // null; with none, First throws and the catch releases the lock.
                    IEnumerable<Guid> siteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID);
                    string additionalSites = null;
                    string additionalSitesNames = null;
                    if (siteUIDs.Count() > 1)
                    {
                        siteUIDs.Skip(1).ForEach(s =>
                        {
                            additionalSites += s + Common.Collective.Constants.MultiSite.AdditionalSitesSeparator;
                            additionalSitesNames += UserHelper.GetSiteName(s) + RALNONO.Common.Collective.Constants.MultiSite.AdditionalSitesSeparator;
                        });
                    }

                    AuditHelper.AuditCollectionForUser(cards, GetCardName, AuditOperations.Deleted,
                            WcfUserUID.ToString(), WcfUserName, siteUIDs.First(), UserHelper.GetSiteName(siteUIDs.First()),
                            additionalSites, additionalSitesNames);
                }

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
        }

        private string GetCardName(Card card)
        {
            return card.Name;
        }

        /// <summary>
        /// Moves to Area.UnlocatedUID each listed cardholder that has no cards left and is not
        /// already there. Only those changed cardholders are saved and announced through the
        /// trigger.
        /// </summary>
        private void SetCardholdersToUnlocated(List<Guid> cardholderUIDs)
        {
            var cardholdersToUpdate = new List<Cardholder>();
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                var cardholders = cardholderRepository.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName).ToList();
                foreach (var cardholder in cardholders)
                {
                    if (cardholder.Cards.NotAny() && cardholder.InsideAreaUID != Area.UnlocatedUID)
                    {
                        cardholder.InsideAreaUID = Area.UnlocatedUID;
                        cardholdersToUpdate.Add(cardholder);
                    }
                }

                cardholderRepository.UpdateAll(cardholdersToUpdate);
            }

            CardWebServiceHelper.SendTriggerForCardholders(cardholdersToUpdate);
        }

        /// <summary>
        /// Loads cards by UID for the base class.
        /// </summary>
        protected override IEnumerable<Card> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var cards = _repository.Query(p => uids.Contains(p.UID)).ToList();
            return cards;
        }

        /// <summary>
        /// Handles cards being detached. It drops them from the download list and removes them from
        /// their cardholders' loaded card lists. It gives a new virtual card to each such
        /// cardholder who has fingerprints and no Wiegand card left. It then starts one
        /// SwitchCardholderBadge job holding a (cardholder, old cards, new cards) tuple per
        /// cardholder. It does nothing when no card is being detached.
        /// </summary>
        private void ManageCardsThatWillBeDetached(List<Card> cardsThatWereConnected, List<Card> cardsToDownload)
        {
            if (cardsThatWereConnected.Any())
            {
                var cardsToRemove = cardsToDownload.Where(p => cardsThatWereConnected.Select(q => q.UID).Contains(p.UID));
                cardsToRemove.ForEach(p => cardsToDownload.Remove(p));

                var cardholderUIDs = cardsThatWereConnected.Select(p => p.CardholderUID.Value).Distinct().ToList();

                List<Cardholder> cardholders;
                using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
                {
                    // Only cardholders with at least one fingerprint are loaded, with the
                    // fingerprint path included. This set decides who receives a virtual card.
                    cardholders = cardholderRepository.Query(
                        p => cardholderUIDs.Contains(p.UID) && p.BioDevCardholder.BioDevFingerprints.Any(), Cardholder.BioDevCardholderName + "." + BioDevCardholder.BioDevFingerprintsName).ToList();
                }

                // These cardholders are loaded with their Cards, so the removal below works on
                // their stored card lists. cardsThatWereConnected still hold the old
                // CardholderUID.
                var cardholdersConnectedToCard = GetCardholdersFromCards(cardsThatWereConnected).ToList();


                var cardsSwitched = new List<Tuple<Guid, List<Guid>, List<Guid>>>();
                var cardUIDs = cardsThatWereConnected.Select(p => p.UID).ToList();

                var bioDevCardholderWebService = MefServiceLocator.GetInstance<IBiometricWebService>();
                var newCards = new List<Card>();
                foreach (var cardholder in cardholdersConnectedToCard)
                {
                    List<Guid> oldCards = new List<Guid>();
                    List<Guid> cardsToBeCreated = new List<Guid>();

                    foreach (var card in cardholder.Cards.ToList())
                    {
                        if (cardUIDs.Contains(card.UID))
                        {
                            cardholder.Cards.Remove(card);
                            oldCards.Add(card.UID);
                        }
                    }

                    // Example: a fingerprinted cardholder whose only other card is Wiegand gets no
                    // virtual card. One with no remaining card, or only non-Wiegand cards, gets
                    // one, because All() is true on an empty list.
                    if (cardholders.Select(p => p.UID).Contains(cardholder.UID) && cardholder.Cards.All(p => p.ReaderFunctionUID != ReaderFunction.WiegandUID))
                    {
                        var newCard = bioDevCardholderWebService.GetNewVirtualCard(cardholder);
                        cardsToBeCreated.Add(newCard.UID);
                        newCards.Add(newCard);
                    }
                    // Every connected cardholder gets a tuple, even when its list of new cards is
                    // empty.
                    cardsSwitched.Add(new Tuple<Guid, List<Guid>, List<Guid>>(cardholder.UID, oldCards, cardsToBeCreated));
                }

                // New virtual cards are saved before the job starts, with the second argument as
                // the dontAudit flag, as in UpdateCards.
                _repository.UpdateAll(newCards, true);

                var job = new SwitchCardsJob
                {
                    CardsToSwitch = cardsSwitched,
                    FromBadgeRequest = true
                };
                // The task is labelled with the first cardholder's name, or an empty string if
                // there is none.
                string cardholderName = cardholdersConnectedToCard.Any() ? cardholdersConnectedToCard.First().Name : string.Empty;
                StartTaskForEntitiesAndSendJob(job, ActionTaskType.SwitchCardholderBadge, cardsThatWereConnected, cardholderName);
                WebServiceHelper.SetAreaToUnlocatedForNoCards(cardholdersConnectedToCard);
            }
        }

        /// <summary>
        /// Handles only one case: a single non-LPR card linked to a cardholder who already owns a
        /// virtual card. The switch from that virtual card to the incoming card is delegated to the
        /// cardholder service under a new GUID, and true tells UpdateCards to stop. Any other input
        /// returns false with nothing changed.
        /// </summary>
        private bool ManageCardsToSwitchWithVirtuals(List<Card> cardsToDownload, bool areLprCards)
        {
            if (areLprCards || cardsToDownload.Count != 1)
            {
                return false;
            }

            Dictionary<Guid, Guid> newCards = cardsToDownload.Where(p => p.CardholderUID.HasValue).ToDictionary(p => p.UID, q => q.CardholderUID.Value);

            if (newCards.NotAny())
            {
                return false;
            }

            var cardholderUIDs = newCards.Select(p => p.Value).Distinct().ToList();
            // Virtual cards are loaded with their Cardholder, so that cardholder object can be
            // passed to the switch call.
            var virtuals = _repository.Query(p => p.CardholderUID.HasValue && cardholderUIDs.Contains(p.CardholderUID.Value) && p.IsVirtual, Card.CardholderName).ToList();

            if (virtuals.NotAny())
            {
                return false;
            }

            // With one input card, toSwitchCards holds at most that card, and here it is non-empty
            // because that card's cardholder owns the virtual card found.
            var toSwitchCards = newCards.Where(p => virtuals.Select(q => q.CardholderUID.Value).Contains(p.Value));
            var firstVirtual = virtuals.First();
            var cardholderFromVirtual = firstVirtual.Cardholder;

            var cardholder = MefServiceLocator.GetInstance<ICardholderWebService>();
            cardholder.SwitchCardsInCardholder(Guid.NewGuid(), cardholderFromVirtual, firstVirtual.UID, toSwitchCards.First().Key);
            return true;
        }

        public bool AreThereDeletedBadges()
        {
            return true;
        }

        /// <summary>
        /// True when any stored card has no cardholder.
        /// </summary>
        public bool AreThereUnallocatedBadges()
        {
            bool response = _repository.Query(p => p.CardholderUID == null).Any();
            return response;
        }

        /// <summary>
        /// Looks up stored cards by code only and reports each match with the reader function it is
        /// stored under. The enum value is recovered by searching FunctionGuidDictionary values. A
        /// code stored under two reader functions yields two results, and codes not stored yield
        /// none.
        /// </summary>
        public IList<Tuple<string, ReaderEnums.ReaderFunctionType>> CheckEnrolledCardCodes(List<Tuple<string, ReaderEnums.ReaderFunctionType>> cardCodes)
        {
            var codes = cardCodes.Select(p => p.Item1).ToList();
            List<Tuple<string, Guid>> existingCards = _repository.Query(p => codes.Contains(p.CardCode))
                .Select(q => new Tuple<string, Guid>(q.CardCode, q.ReaderFunctionUID)).ToList();

            var results = new List<Tuple<string, ReaderEnums.ReaderFunctionType>>();

            foreach (var pair in existingCards)
            {
                // Reverse lookup that finds the dictionary entry whose GUID matches; First throws
                // if a stored GUID has no entry.
                var index = (ReaderEnums.ReaderFunctionType)ReaderFunction.FunctionGuidDictionary.First(p => p.Value == pair.Item2).Key;
                results.Add(new Tuple<string, ReaderEnums.ReaderFunctionType>(pair.Item1, index));
            }

            return results;
        }
    }
}
