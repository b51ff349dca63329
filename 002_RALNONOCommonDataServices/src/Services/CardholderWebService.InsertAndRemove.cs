/*
 * Creates cardholder groups from ranges of card codes, inserts cardholders, and bulk-removes
 * cardholders. CreateNewCardholderGroup checks permissions and pings the NM service, then takes a
 * system-operation lock and does the card and cardholder creation on a background task. It reports
 * progress through ActionTaskManager under one task UID, audits what was created and fires the
 * service response trigger at the end; a faulted task logs the error and releases the lock. The
 * two bulk removal methods query cardholders in the current user's sites, filter them through
 * CardholdersNotConnectedToVisits, and pass the rest to RemoveCardholders. RemoveCardholders marks
 * each cardholder and its linked rows as deleted without saving.
 */
using System;
using static RALNONO.Common.Collective.Enums.CardEnums;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using RALNONO.Common.Audit;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Collective;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Extentions;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

using log4net;
using WcfHelper.Common;
using RALNONO.NetworksAgent.API.Configuration;
using RALNONO.Common.Validation;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// <see cref="ICardholderWebService" />
    /// </summary>
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService, IRegisterService
    {
        /// <summary>
        /// Creates new card with cardholder as a group.
        /// </summary>
        /// <param name="firstCardCode">
        /// First cards Code. <remarks> RFID card code if reader type Mesiak;
        /// otherwise weigand number </remarks>
        /// </param>
        /// <param name="quantity">Quantity of cards in group</param>
        /// <param name="position">Card Code position</param>
        /// <param name="technology">Reader technology</param>
        /// <param name="readerFunc">Reader function</param>
        /// <param name="magUID">AccessGroup UID</param>
        /// <param name="asCardholder">Copy cardholder personal from</param>
        /// <param name="ownerSiteUID">Cardholder owner Site UID</param>
        /// <returns>A <see cref="ServiceResponse"/></returns>
        public ServiceResponse CreateNewCardholderGroup(string firstCardCode, int quantity, int position, ReaderTechnology technology, ReaderEnums.ReaderFunctionType readerFunc, Guid magUID, Cardholder asCardholder,
                                                               Guid ownerSiteUID)
        {
            // This response only reports the immediate outcome, because the group itself is built
            // later on a background task.
            var res = new ServiceResponse { SenderUserName = WcfUserName, SenderUserUID = WcfUserUID, SendWorkstationName = WcfWorkstationName };
            // The placeholder cardholder exists only to give the permission check an entity to
            // evaluate; it is not stored by this method.
            var cardholder = new Cardholder { LastName = "##TEMP##" };

            // The check is made with changesMadeByUser false; when it fails, res already holds the
            // reason and is returned as is.
            var canContinue = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(
                new List<Cardholder> { cardholder }, res, changesMadeByUser: false);

            if (!canContinue)
                return res;

            // One task UID ties together the system lock, the progress messages, the error data
            // and the release calls for this operation.
            var taskUID = Guid.NewGuid();


            //Check if the NM service is running. If it isn`t - send an error message
            try
            {
                // Pings the service instead of receiving jobs, to avoid possible exceptions when we get an unserializable job
                var serviceClient = this.Proxy;
                serviceClient.PingForJobServiceInNm();
                RalnonoServiceLocator.ReleaseProxy(serviceClient);
            }
            catch (Exception)
            {
                // The failure reaches the client both as a message box and as a validation error
                // carrying the quantity (e.g. quantity 20 gives parameter "20"). No lock has been
                // taken yet, so none needs releasing.
                CompleteTaskAndSendMessageBox(taskUID, "CreatingGroupOf_0_NewCardsIsNotAllowedWhileTheNMServiceIsNotAccessible", new string[] { quantity.ToString() }, res);
                res.Add(new ErrorData { Message = "CreatingGroupOf_0_NewCardsIsNotAllowedWhileTheNMServiceIsNotAccessible", ErrorType = ErrorType.Validation, ErrorParams = new string[] { quantity.ToString() }, SenderUid = taskUID, SenderType = typeof(Card).AssemblyQualifiedName });
                return res;
            }

            // The lock is taken on the calling thread, so the operation is already marked busy
            // when this method returns.
            CardWebServiceHelper.AddLockOnSystemOperation(taskUID);

            // The caller's identity is copied into locals before the task starts, so card creation
            // and auditing on the background thread use these values.
            var userUID = WcfUserUID;
            var userName = WcfUserName;


            var task = Task.Factory.StartNew(() =>
            {
                CardWebServiceHelper.AddLockOnSystemOperation(taskUID);

                var taskResponse = new ServiceResponse { SenderUserName = WcfUserName, SenderUserUID = WcfUserUID, SendWorkstationName = WcfWorkstationName };
                // Progress keys carry the requested quantity as their only parameter.
                var progressMessage = new TranslatableData("AskToCreate_0_CardholdersWithTheirCards",
                                                        new[] { quantity.ToString() });

                ActionTaskManager.SendMessageTask(taskUID, progressMessage);


                //Create with code cards
                var cards = CardWebServiceHelper.CreateCardList(firstCardCode, quantity, position, technology,
                                                         readerFunc, userUID, userName, taskResponse).ToList();

                // An empty list means no card could be created. The else branch reports an error
                // and releases the lock itself, because the cardholder step is skipped.
                if (cards.Any())
                {
                    // The first site is the primary audit site. Each further site is added to the
                    // text followed by the separator: sites A, B, C give "B{sep}C{sep}", plus
                    // matching names. With a single site, both strings stay null.
                    var sites = UserHelper.GetSiteUIDsForUserUid(userUID);
                    string additionalSites = null;
                    string additionalSitesNames = null;
                    if (sites.Count() > 1)
                    {
                        sites.Skip(1).ForEach(s =>
                        {
                            additionalSites += s + Constants.MultiSite.AdditionalSitesSeparator;
                            additionalSitesNames += UserHelper.GetSiteName(s) + Constants.MultiSite.AdditionalSitesSeparator;
                        });
                    }

                    // The cards are audited as inserts, with GetCardName supplying each entry's
                    // name.
                    AuditHelper.AuditCollectionForUser(cards, GetCardName, AuditOperations.Insert, userUID.ToString(), userName,
                                sites.First(), UserHelper.GetSiteName(sites.First()), additionalSites, additionalSitesNames);

                    progressMessage = new TranslatableData("_0_CardsWereCreated",
                                                           new[] { taskResponse.AffectedEntityNumber.ToString() });
                    Guid? groupUID = asCardholder == null ? magUID : asCardholder.SecurityGroupUID;

                    // alsoSendToSender true makes the requesting client's cache receive the new
                    // cards too.
                    SendClientCacheUpdate(cards, RefreshElementType.Added, alsoSendToSender: true);

                    ActionTaskManager.SendMessageTask(taskUID, progressMessage, SystemTaskProgressType.InProgress);


                    //Create cardholders
                    CreateCardholderGroupFromCards(taskUID, cards, magUID, asCardholder, ref taskResponse, ownerSiteUID);

                    // Cards without a cardholder are skipped. Distinct keeps one UID per
                    // cardholder even when several cards share it.
                    var cardholders = (from card in cards
                                       where card.CardholderUID != null
                                       select card.CardholderUID.Value).Distinct().ToList();

                    // The cardholders are reloaded from the repository, so only stored cardholders
                    // are audited.
                    var createdCardholders = CardholdersRepository.Query(p => cardholders.Contains(p.UID)).ToList();

                    if (createdCardholders.Any())
                    {
                        // The whole collection is audited under the owner site of the first
                        // created cardholder, with no additional sites.
                        AuditHelper.AuditCollectionForUser(createdCardholders, GetCardholderName, AuditOperations.Insert, userUID.ToString(),
                        userName,
                        createdCardholders.First().OwnerSiteUID, UserHelper.GetSiteName(createdCardholders.First().OwnerSiteUID));
                    }
                }
                else
                {
                    progressMessage = new TranslatableData("CreateCardGroupNoCardCouldBeCreated", null);
                    ActionTaskManager.SendMessageTask(taskUID, progressMessage, SystemTaskProgressType.Error);
                    CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                }
                // The trigger fires on both branches, so listeners get taskResponse whether or not
                // any card was created.
                _serviceResponseTrigger.Fire(new TriggerData { Data = taskResponse });
            });

            // OnlyOnFaulted: an exception thrown anywhere in the task body is logged and the lock
            // and screens are released. The continuation does not run when the task completes
            // normally.
            task.ContinueWith(x => { _logger.Error("ERROR in CreateNewCardholderGroup", x.Exception); CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID); },  TaskContinuationOptions.OnlyOnFaulted);

            // This returns before the background work ends; the outcome is reported later through
            // the task messages and the trigger.
            return res;
        }
        /// <summary>Return a <see cref="Cardholder" /> name.</summary>
        /// <param name="cardholder">The card holder.</param>
        /// <returns>Returns the name.</returns>
        public string GetCardholderName(Cardholder cardholder)
        {
            // Used as the name selector passed to AuditHelper for cardholder audits.
            return cardholder.Name;
        }

        /// <summary>Return a <see cref="Card" /> name.</summary>
        /// <param name="card">The Card</param>
        /// <returns>Returns the name.</returns>
        /// <remarks>Used as action parameter in audit.</remarks>
        public string GetCardName(Card card)
        {
            // Supplies card names to AuditHelper when CreateNewCardholderGroup audits the new
            // cards.
            return card.Name;
        }
        /// <summary>Inserts the cardholders.</summary>
        /// <param name="cardholders">The cardholders.</param>
        /// <returns>The <see cref="ServiceResponse"/></returns>
        public ServiceResponse InsertCardholders(IEnumerable<Cardholder> cardholders)
        {
            // A new task UID is created for every call, whether or not a lock is taken.
            var taskUID = Guid.NewGuid();
            // Inserting exactly one cardholder takes no system lock. Any other count, zero
            // included, locks under the new task UID first.
            if (cardholders.Count() != 1)
            {
                CardWebServiceHelper.AddLockOnSystemOperation(taskUID);
            }

            // The same task UID is passed on so the delegate works against the lock taken here.
            return InsertCardholdersWithTask(cardholders, taskUID);
        }

        /// <summary>Gets the cardholders for viewing/selecting in browse etc.</summary>
        /// <param name="cardholderUIDs">The cardholder UID-s.</param>
        /// <returns>The <see cref="List{ItemId}"/></returns>
        public List<ItemId> GetCardhDolderItemIds(List<Guid> cardholderUIDs)
        {
            List<Cardholder> cardholders;
            // ToList runs inside the using block, so the query is fully read before the repository
            // is disposed.
            using (var cardholderRep = _repositoryFactory.CreateCardholdersRepository())
            {
                // UIDs with no matching cardholder are simply absent from the result, which is
                // sorted by name.
                cardholders = cardholderRep.Query(p => cardholderUIDs.Contains(p.UID)).OrderBy(r => r.Name).ToList();
            }

            var itemIds = new List<ItemId>();
            // Each ItemId pairs the cardholder's display name with its UID, in the sorted order.
            cardholders.ForEach(o => itemIds.Add(new ItemId(o.Name, o.UID)));
            return itemIds;
        }
        /// <summary>Before inserting cardholder.</summary>
        /// <param name="cardholders">The cardholders.</param>
        public void PreCardholdersInsertOrUpdate(IEnumerable<Cardholder> cardholders)
        {
            //take the readers and intersections from AccessGroups and accept them as changed
            //because if we didn't RALNONO.Common.Entities.ObjectWithChangeTracker.ChangeTracker.SaveChanges
            //would loop to them for the second time, causing InvalidOperationException
            //if not yet in database
            var affectedReaders = new ObservableCollection<Reader>();
            // Cardholders without a security group are skipped, as they have no access groups to
            // accept.
            foreach (var cardholder in cardholders)
            {
                if (cardholder.SecurityGroup == null) continue;

                foreach (var accessGroup in cardholder.SecurityGroup.AccessGroups)
                {
                    foreach (var intersection in accessGroup.AccessGroupUnits)
                    {
                        affectedReaders.Add(intersection.Reader);
                    }
                    // Each access group is accepted only after its units have been visited; the
                    // security group is accepted after all of its access groups.
                    accessGroup.AcceptChanges();
                }

                cardholder.SecurityGroup.AcceptChanges();
            }
        }
        /// <summary>Called after registering the service.</summary>
        public void Register()
        {
            // Registers CardholderNameComparer under the key "CardholderName", for uniqueness
            // checks that refer to that key.
            UniqueCombinationAttribute.AddPredicate("CardholderName", CardholderNameComparer);
        }
        /// <summary>
        /// Removes cardholders whose status is Deleted and whose owner site belongs to the current
        /// user, unless a visit rule blocks them.
        /// </summary>
        public ServiceResponse RemoveAllArchivedCardholders()
        {
            var response = new ServiceResponse();
            Guid taskUID = Guid.NewGuid();
            // Only cardholders owned by one of the current user's sites are considered.
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid).ToList();
            var cardholderPersRep = _repositoryFactory.CreateCardholderPersonalDetailRepository();
            var customFieldsRep = _repositoryFactory.CreateCardholderCustomizedFieldsRepository();
            try
            {
                List<Cardholder> archivedCardholders =
                    CardholdersRepository.Query(
                        p => p.Status == (int)CardholderStatus.Deleted && siteUIDs.Contains(p.OwnerSiteUID),
                        Cardholder.BioDevCardholderName).ToList();
                // If nothing matches, a finished message is sent and a response without errors is
                // returned.
                if (!archivedCardholders.Any())
                {
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("RemoveDeletedCardholderNothingToRemove", null), SystemTaskProgressType.InProgressFinished);
                    cardholderPersRep.Dispose();
                    return response;
                }
                // The caller's response receives the errors from the host-visit check. The visitor
                // check writes to its own response (see CardholdersNotConnectedToVisits).
                archivedCardholders = CardholdersNotConnectedToVisits(archivedCardholders, response);
                if (!archivedCardholders.Any())
                {
                    string onMessage = "AllTheFoundCardholdersWhereConnectedToVisit_NothingToRemove_";
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(onMessage, null), SystemTaskProgressType.InProgressFinished);
                    cardholderPersRep.Dispose();
                    return response;
                }
                // Everything that passed both visit checks is marked for deletion in one batch.
                RemoveCardholders(archivedCardholders, cardholderPersRep, customFieldsRep);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Any exception replaces the response with one generic error, which discards
                // whatever the response had gathered before.
                response = new ServiceResponse
                {
                    CaptionFormatString = "DeleteArchivedCardholders",
                    ErrorMessages = new List<ErrorData>
                    {
                        new ErrorData
                        {
                            Message = "ThereWasAProblemWhenDeletingArchivedCardholders",
                            SenderType = AssemblyNameHelper.Cardholder
                        }
                    }
                };
            }
            finally
            {
                cardholderPersRep.Dispose();
            }
            return response;
        }
        /// <summary>
        /// Removes cardholders in the current user's sites that are not deleted and have no cards,
        /// except those linked to a user account or blocked by visits.
        /// </summary>
        public ServiceResponse RemoveAllCardholdersWithoutBadge()
        {
            var response = new ServiceResponse();
            Guid taskUID = Guid.NewGuid();
            ICardholderPersonalDetailRepository cardholderPersRep = _repositoryFactory.CreateCardholderPersonalDetailRepository();
            var siteUIDs = UserHelper.GetSiteUIDsForUserUid(CurrentUserUid).ToList();
            var customFieldsRep = _repositoryFactory.CreateCardholderCustomizedFieldsRepository();
            try
            {
                var isSomeCardholderAlsoUser = false;
                List<Cardholder> badgelessCardholders =
                    CardholdersRepository.Query(
                        p =>
                        p.Status != (int)CardholderStatus.Deleted && !p.Cards.Any() && siteUIDs.Contains(p.OwnerSiteUID),
                        Cardholder.CardsName, Cardholder.BioDevCardholderName).ToList();
                using (var usersRep = _repositoryFactory.CreateUserRepository())
                {
                    // The CardholderUID of every user is loaded and compared in memory against the
                    // badgeless candidates.
                    var cardholderUserUIDs = usersRep.Query(p => true).Select(q => q.CardholderUID).ToList();
                    var cardholdersUsed = badgelessCardholders.Where(p => cardholderUserUIDs.Contains(p.UID)).ToList();
                    if (cardholdersUsed.Any())
                    {
                        // Cardholders linked to users are dropped from the deletion set and
                        // reported as a validation error instead.
                        badgelessCardholders = badgelessCardholders.Except(cardholdersUsed).ToList();
                        isSomeCardholderAlsoUser = true;

                        Cardholder usedCardholder = cardholdersUsed.First();
                        string name;
                        string message;
                        // With one linked cardholder, the error names it; with several, the
                        // parameter is their count (e.g. 3 gives "3"). SenderUid is always the
                        // first linked cardholder.
                        if (cardholdersUsed.Count == 1)
                        {
                            name = usedCardholder.Name;
                            message = "_0_IsDefinedAsAUser_AndCannotBeDeleted";
                        }
                        else
                        {
                            name = cardholdersUsed.Count.ToString();
                            message = "_0_CardholdersAreDefinedAsUsers_AndCannotBeDeleted";
                        }
                        response.CaptionFormatString = "DeleteAllCardholdersWithoutABadge";
                        response.Add(new ErrorData
                        {
                            Message = message,
                            ErrorParams = new[] { name },
                            SenderType = AssemblyNameHelper.Cardholder,
                            SenderUid = usedCardholder.UID,
                            ErrorType = ErrorType.Validation
                        });
                    }
                }
                if (!badgelessCardholders.Any())
                {
                    string onMessage = "RemoveCardholdersWithoutConnectedBadges_NothingToRemove_";
                    // The "nothing to remove" message changes when some candidates were held back
                    // only because they are users.
                    if (isSomeCardholderAlsoUser)
                    {
                        onMessage = "RemoveCardholdersWithoutConnectedBadges_NothingToRemove_CannotRemoveCardholderConnectedToUsers_";
                    }
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(onMessage, null), SystemTaskProgressType.InProgressFinished);
                    cardholderPersRep.Dispose();
                    return response;
                }
                // Passing response lets the host-visit errors sit beside the user-link error added
                // above.
                badgelessCardholders = CardholdersNotConnectedToVisits(badgelessCardholders, response);
                if (!badgelessCardholders.Any())
                {
                    string onMessage = "AllTheFoundCardholdersWhereConnectedToVisit_NothingToRemove";
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(onMessage, null), SystemTaskProgressType.InProgressFinished);
                    cardholderPersRep.Dispose();
                    return response;
                }
                RemoveCardholders(badgelessCardholders, cardholderPersRep, customFieldsRep);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // ServiceResponse(ex) replaces the response, so any user-link validation error
                // added earlier is lost.
                response = new ServiceResponse(ex);
            }

            cardholderPersRep.Dispose();
            return response;
        }
        /// <summary>
        /// Checks cardholders safety from deletion. If cardholder is host and have scheduled visits - he will be rejected, because
        /// he is unable to be deleted or changed its site. In the rest of the cases he will be accepted. Whether cardholder is
        ///  visitor - he will be checked another time - whether its visit will be active in that moment or not. If the visit
        /// is active - will be rejected from deleting set, in the rest of the cases will be accepted.
        /// </summary>
        /// <param name="cardholders">A list of cardholders to be deleted.</param>
        /// <param name="response">A <see cref="ServiceResponse"/> object to eventually take the information from.</param>
        /// <returns>A list of valid for deleting cardholders.</returns>
        public List<Cardholder> CardholdersNotConnectedToVisits(List<Cardholder> cardholders, ServiceResponse response = null)
        {
            // Without a caller response, a local one collects the host-check results.
            var usingResponse = response ?? new ServiceResponse();
            // Cardholders whose UIDs are in FailedUidList are removed. For example, 5 candidates
            // with 2 failing the host check leave 3.
            var isSuccesful = CardholderWebServiceValidator.CheckVisitsForHostCardholders(cardholders, usingResponse);
            if (!isSuccesful)
            {
                cardholders = cardholders.Except(cardholders.Where(p => usingResponse.FailedUidList.Contains(p.UID)).ToList()).ToList();
            }
            // A fresh response keeps FailedUidList limited to the visitor check; that check's
            // errors never reach the caller's response.
            usingResponse = new ServiceResponse();
            // The visitor check only sees the cardholders that passed the host check.
            isSuccesful = CardholderWebServiceValidator.CheckVisitsVisitorsCardholdersVisitNotStarted(cardholders, usingResponse);
            if (!isSuccesful)
            {
                cardholders = cardholders.Except(cardholders.Where(p => usingResponse.FailedUidList.Contains(p.UID)).ToList()).ToList();
            }
            return cardholders;
        }
        /// <summary>
        /// Each cardholder is marked deleted. Its personal-detail and custom-field rows are looked
        /// up by the cardholder's own UID and marked as well.
        /// </summary>
        private void RemoveCardholders(List<Cardholder> cardholders, ICardholderPersonalDetailRepository rep, ICardholderCustomizedFieldsRepository repCustomizedFieldsRepository)
        {
            var allPersDetails = new List<CardholderPersonalDetail>();
            var allCustomFields = new List<CardholderCustomizedField>();
            foreach (var cardholder in cardholders)
            {
                cardholder.MarkAsDeleted();
                Guid cardholderUID = cardholder.UID;
                // The personal-detail row shares the cardholder's UID; a missing row is just
                // skipped, and so is a missing custom-field row.
                CardholderPersonalDetail cardPersDetails = rep.Query(p => p.UID == cardholderUID).FirstOrDefault();
                if (cardPersDetails != null)
                {
                    cardPersDetails.MarkAsDeleted();
                    allPersDetails.Add(cardPersDetails);
                }
                var cardCustomFields = repCustomizedFieldsRepository.Query(p => p.UID == cardholderUID).FirstOrDefault();
                if (cardCustomFields != null)
                {
                    cardCustomFields.MarkAsDeleted();
                    allCustomFields.Add(cardCustomFields);
                }
            }
            // All three DeleteAll calls pass saveChanges false, so these calls do not persist
            // anything. Dependent rows are queued before the cardholders.
            rep.DeleteAll(allPersDetails, saveChanges: false);
            repCustomizedFieldsRepository.DeleteAll(allCustomFields, saveChanges: false);

            CardholdersRepository.DeleteAll(cardholders, saveChanges: false);
            // The message uses a fresh UID rather than the caller's task UID and carries the count
            // (e.g. 4 cardholders gives "4").
            ActionTaskManager.SendMessageTask(Guid.NewGuid(), new TranslatableData("Removing_0_Cardholders", new[] { cardholders.Count.ToString() }), SystemTaskProgressType.Error);
            // The cardholders are then handed to SendDiscardErrorEntities with error logging
            // turned on.
            CardWebServiceHelper.SendDiscardErrorEntities(cardholders, logErrors: true);
        }
    }
}
