/*
 * Reconciles license-plate and other card codes against cards already stored, moves work into
 * caller-supplied insert and update lists, and prunes cardholders that cannot be saved, reporting
 * conflicts through a ServiceResponse. ManageOldLprCards and ManageNewLprCards fill the
 * lprCardsToInsert and lprCardsToUpdate lists, while ManageInvalidCardholders and
 * ManageIllegalCard remove entries from the cardholder list in place. When no controller is
 * connected, cardholders are written straight to the database; otherwise SendJobByChunks and
 * SendBuildJobByChunks split the work into batches of Constants.MaximumCardGroupForWebService.
 * Each job is registered against a task UID with JobResultRegistrator before
 * WebServiceHelper.ProcessJobWithoutTask runs it. The _lockedCardholders dictionary is shared
 * state and is cleared per cardholder UID.
 */
using System;
using TechnologyType = RALNONO.Common.Collective.Enums.CardEnums.TechnologyType;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading;
using RALNONO.Aspects.Attributes;
using RALNONO.Aspects.Helpers;
using RALNONO.Aspects.Logging;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.BioInfoClient.Service.Enums;
using RALNONO.Common.Data.Sender;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal.Extension;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Dal.Repository;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Repositories.Repositories.Rules;
using RALNONO.Common.Resources;
using RALNONO.Common.Services;
using RALNONO.Common.Services.Repositories;
using RALNONO.Common.Triggers;
using RALNONO.Controllers.Helpers;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO.Security;
using RALNONO.OData.Filter;
using PostSharp.Patterns.Contracts;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        #region Manage Cards

        /// <summary>
        /// For cardholders whose plate changed, rewrites the plate card code and checks stored
        /// cards for the new code. A stored card with no owner takes the place of the edited card.
        /// A stored card with an owner adds an error and returns false at the first such conflict.
        /// Cards already rewritten by the loop keep their new codes in that case.
        /// </summary>
        private bool ManageOldLprCards(ServiceResponse response, List<Cardholder> withOldPlates, IList<Card> lprCardsToUpdate)
        {
            List<Card> cardsToRestore = new List<Card>();
            withOldPlates.ForEach(p =>
            {
                // The code is derived from the registration number and then reformatted by
                // CompleteAndArrangeCardCode with argument 8. The equality check and the duplicate
                // lookup below both use this final form.
                string cardCode = LprManager.Get26BitShaConversion(p.CardholderPersonalDetail.CarRegistrationNum);
                cardCode = ControllerHelper.CompleteAndArrangeCardCode(cardCode, 8);

                // Load if not in cache
                Card card = p.Cards.FirstOrDefault(q => q.TechnologyType == (byte)TechnologyType.LicensePlate);

                // A plate card missing from the loaded Cards is fetched from the repository. A
                // cardholder with no stored plate card is skipped, because return only leaves this
                // lambda call.
                if (card == null)
                {
                    card = CardsRepository.Query(q => q.CardholderUID == p.UID && q.TechnologyType == (byte)TechnologyType.LicensePlate).FirstOrDefault();
                    if (card == null)
                        return;

                    // The fetched card is attached between StopTracking and StartTracking and then
                    // marked unchanged. This keeps it out of the Modified filter further down
                    // unless its code really changes.
                    p.StopTracking();
                    p.Cards.Add(card);
                    p.StartTracking();
                    card.MarkAsUnchanged();
                }

                // If the code is unchanged, the card is neither cloned nor modified, so the
                // duplicate scan never sees it.
                if (card.CardCode == cardCode)
                    return;

                // The clone keeps the previous code and description, so they can be restored if
                // this card is later given up to a free stored card.
                Card cardToRestore = card.Clone<Card>();
                cardsToRestore.Add(cardToRestore);
                card.CardCode = cardCode;
                card.Description = p.CardholderPersonalDetail.CarRegistrationNum;
                card.MarkAsModified();
            });

            // Collects (UID, code) pairs for every plate card in these cardholders that is now
            // Modified. These new codes are what must not collide with stored cards.
            List<Tuple<Guid, string>> cardCodesWithUIDs = withOldPlates.SelectMany(p => p.Cards).Where(p => p.TechnologyType == (byte) TechnologyType.LicensePlate && p.ChangeTracker.State == ObjectState.Modified).Select(p => new Tuple<Guid, string>(p.UID, p.CardCode)).ToList();
            IEnumerable<string> cardCodes = cardCodesWithUIDs.Select(p => p.Item2);
            // The query matches on code alone, so it also returns each edited card's own stored
            // row; that row is excluded by the UID test below. Card.CardholderName is loaded for
            // the owner name in the error.
            List<Card> cardWithSameCodes = CardsRepository.Query(p => cardCodes.Contains(p.CardCode), Card.CardholderName).ToList();

            foreach (Card cannotInsertCard in cardWithSameCodes)
            {
                var duplicatedCards = cardCodesWithUIDs.FirstOrDefault(p => cannotInsertCard.UID != p.Item1 && cannotInsertCard.CardCode == p.Item2);
                if (duplicatedCards != null)
                {
                    // Example: holder A's card X changed from C1 to C2, and a stored card Y with
                    // code C2 has no owner. X is detached, set Available, restored to C1 and
                    // queued in lprCardsToUpdate. Y becomes Active, is owned by A and is added to
                    // A's Cards.
                    if (!cannotInsertCard.CardholderUID.HasValue)
                    {
                        var oldCard = withOldPlates.SelectMany(q => q.Cards).First(p => p.UID == duplicatedCards.Item1);
                        var cardholder = withOldPlates.First(p => p.UID == oldCard.CardholderUID);
                        // Tracking stays stopped while X is removed and edited. It is restarted
                        // before Y is added to the collection.
                        cardholder.StopTracking();
                        cardholder.Cards.Remove(oldCard);
                        oldCard.CardholderUID = null;
                        oldCard.Status = (byte)CardStatus.Available;

                        var cardToRestore = cardsToRestore.FirstOrDefault(p => p.UID == oldCard.UID);
                        if (cardToRestore != null)
                        {
                            oldCard.CardCode = cardToRestore.CardCode;
                            oldCard.Description = cardToRestore.Description;
                        }
                        lprCardsToUpdate.Add(oldCard);

                        cannotInsertCard.Status = (byte)CardStatus.Active;
                        cannotInsertCard.CardholderUID = cardholder.UID;
                        cannotInsertCard.MarkAsModified();
                        cardholder.StartTracking();
                        cardholder.Cards.Add(cannotInsertCard);
                    }
                    else
                    {
                        // Error parameters are the plate description and the current owner's name.
                        // SenderUid points at the edited card, not at the stored one.
                        response.Add(new ErrorData
                        {
                            Message = "TheLicensePlate_0_IsAlreadyInUseBy_1__",
                            ErrorParams = new[]
                            {
                                cannotInsertCard.Description,
                                cannotInsertCard.Cardholder.Name
                            },
                            SenderType = typeof(Card).AssemblyQualifiedName,
                            SenderUid = duplicatedCards.Item1,
                        });
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Splits new plate cards into three groups: codes owned by someone else are rejected,
        /// codes held by unowned stored cards reuse those cards as updates, and the rest are
        /// inserted. The incoming ok value is passed through and only ever switched to false.
        /// </summary>
        private bool ManageNewLprCards(ServiceResponse response, List<Card> newLprCards, IList<Card> lprCardsToInsert, IList<Card> lprCardsToUpdate, bool ok)
        {
            if (newLprCards.Any())
            {
                List<string> cardcodes = newLprCards.Select(q => q.CardCode).ToList();
                // A single query fetches every stored card whose code matches any new plate card,
                // together with the owner name used in errors.
                List<Card> lprCardsWithSameCodeName = CardsRepository.Query(p => cardcodes.Contains(p.CardCode), Card.CardholderName).ToList();

                if (lprCardsWithSameCodeName.Any())
                {
                    IEnumerable<Card> cardsWithCardholders = lprCardsWithSameCodeName.Where(p => p.CardholderUID.HasValue);
                    foreach (var card in cardsWithCardholders)
                    {
                        response.Add(new ErrorData
                        {
                            Message = "TheLicensePlate_0_IsAlreadyInUseBy_1__",
                            ErrorParams = new[]
                            {
                                card.Description,
                                card.Cardholder.Name
                            },
                            SenderType = typeof(Card).AssemblyQualifiedName,
                            SenderUid = card.UID,
                        });
                        // Removal here changes the caller's newLprCards list. A later rejection of
                        // the same code finds the next card with that code, if there is one.
                        var newCard = newLprCards.First(p => p.CardCode == card.CardCode);
                        newLprCards.Remove(newCard);
                        ok = false;
                    }

                    List<Card> cardsWithoutCardholders = lprCardsWithSameCodeName.Except(cardsWithCardholders).ToList();
                    List<Card> cannotInsertCards = new List<Card>();
                    foreach (var card in cardsWithoutCardholders)
                    {
                        // Example: new card N (code C, holder H) matches stored card S (code C, no
                        // holder). S becomes Active, owned by H, with N's description, and goes to
                        // the update list. N is left out of the inserts.
                        var newCard = newLprCards.First(p => p.CardCode == card.CardCode);
                        cannotInsertCards.Add(newCard);
                        card.CardholderUID = newCard.CardholderUID;
                        card.Status = (byte)CardStatus.Active;
                        card.TechnologyType = (byte) TechnologyType.LicensePlate;
                        card.Description = newCard.Description;
                    }

                    if (cardsWithoutCardholders.Any())
                    {
                        lprCardsToUpdate.AddRange(cardsWithoutCardholders);
                        // Reassignment makes a local list, so the exclusion below does not touch
                        // the caller's list.
                        newLprCards = newLprCards.Except(cannotInsertCards).ToList();
                    }
                }

                if (newLprCards.Any())
                {
                    lprCardsToInsert.AddRange(newLprCards);
                }
            }

            return ok;
        }

        /// <summary>
        /// Reports the card and holder, then drops the card from the holder and the holder from the
        /// list. When the list is the one being saved, that holder is no longer saved.
        /// </summary>
        private void ManageIllegalCard(string message, Cardholder cardholder, IList<Cardholder> cardholders, ServiceResponse response, Card card)
        {
            response.ErrorMessages.Add(new ErrorData
            {
                Message = message,
                ErrorParams = new[] { card.CardCode, cardholder.Name },
                SenderType = card.GetType().AssemblyQualifiedName,
                SenderUid = card.UID
            });
            cardholder.Cards.Remove(card);
            cardholders.Remove(cardholder);
        }

        /// <summary>
        /// For each newly Added cardholder, compares its new, non-Available cards with stored
        /// cards. A free stored card replaces the duplicate, and any other holder in the list
        /// carrying it is rejected through ManageIllegalCard. A stored card with an owner rejects
        /// the new holder outright.
        /// </summary>
        [Log(HideReturnValue = true, LogBehavior = LogBehavior.LogOnError)]
        private void ManageInvalidCardholders([NotNull]IList<Cardholder> cardholdersToSave)
        {
            using (var context = UnitOfWorkFactory.Default.Create())
            {
                IList<Cardholder> inseredCardsholders = cardholdersToSave.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();
                List<Cardholder> invalidCardholders = new List<Cardholder>();
                foreach (var insertedHolder in inseredCardsholders)
                {
                    // Only cards that are not deleted, not Available and still in the Added state
                    // are checked. Deleted or spare cards cannot conflict.
                    List<Card> cardCodesWithUIDs = insertedHolder.Cards.Where(p => p.Deleted == false && p.Status != (byte)CardStatus.Available && p.ChangeTracker.State == ObjectState.Added).ToList();
                    IEnumerable<string> cardCodes = cardCodesWithUIDs.Select(p => p.CardCode);
                    List<Card> cardWithSameCodes = CardsRepository.Query(p => cardCodes.Contains(p.CardCode), Card.CardholderName).ToList();
                    // No stored card shares a code with this holder's cards, so nothing needs to
                    // change for it.
                    if (cardWithSameCodes.Count == 0)
                       continue;
                    
                    foreach (Card cannotInsert in cardWithSameCodes)
                    {
                        // A stored row with the same UID is the card itself, so only a different
                        // card with the same code counts as a duplicate.
                        var duplicatedCards = cardCodesWithUIDs.FirstOrDefault(p => cannotInsert.UID != p.UID && cannotInsert.CardCode == p.CardCode);
                        if (duplicatedCards != null)
                        {
                            if (!cannotInsert.CardholderUID.HasValue)
                            {
                                var newbieOldHolder = insertedHolder;
                                // Every holder in the save list whose Cards already contain the
                                // stored card loses it through ManageIllegalCard, with an error
                                // for each.
                                var cardholders = cardholdersToSave.Where(q => q.Cards.Any(p => p.UID == cannotInsert.UID)).ToList();
                                cardholders.ForEach(p => ManageIllegalCard(Labels.TheCard_0_IsAlreadyInUseBy_1__, p, cardholdersToSave, base.Response, cannotInsert));

                                // A clone of the stored card, marked Modified and Active under the
                                // new holder, replaces the holder's own Added duplicate. The
                                // stored card is reused rather than inserted a second time.
                                var card = cannotInsert.Clone<Card>();
                                card.Status = (byte)CardStatus.Active;
                                card.CardholderUID = newbieOldHolder.UID;
                                card.MarkAsModified();
                                newbieOldHolder.Cards.Remove(duplicatedCards);
                                newbieOldHolder.Cards.Add(card);
                                // The holder is added back if ManageIllegalCard removed it from
                                // the list.
                                if (!cardholdersToSave.Contains(newbieOldHolder))
                                    cardholdersToSave.Add(newbieOldHolder);
                            }
                            else
                            {
                                // The holder is only recorded here and removed after the loop. The
                                // break stops checking its remaining matches, so it gets one
                                // error.
                                invalidCardholders.Add(insertedHolder);
                                base.Response.Add(new ErrorData
                                {
                                    SenderType = typeof(Card).AssemblyQualifiedName,
                                    SenderUid = duplicatedCards.UID,
                                    Message = Labels.TheLicensePlate_0_IsAlreadyInUseBy_1__,
                                    ErrorParams = new[]
                                                    {
                                                        duplicatedCards.CardCode,
                                                        insertedHolder.Name
                                                    }
                                });
                                break;
                            }
                        }
                    }
                }

                foreach (Cardholder cardholderIllegal in invalidCardholders)
                {
                    cardholdersToSave.Remove(cardholderIllegal);
                }
            }
        }

        /// <summary>
        /// Used when no controller needs the new cards. It reports the count, prepares and inserts
        /// the cardholders, reports that no download is needed, refreshes client caches and
        /// releases the screens and the system operation, in that order.
        /// </summary>
        [Log(LogBehavior.LogOnException)]
        private void ManageMagWithoutControllers(Guid taskUID, IEnumerable<Cardholder> cardholdersToSave)
        {
            // cardholdersToSave is enumerated several times here, so a lazy sequence is evaluated
            // again on each use.
            var count = cardholdersToSave.Count();

            ActionTaskManager.SendMessageTask(taskUID, new TranslatableData { Message = "Saving_0_CardsToDatabase", Parameters = new[] { count.ToString() } }, SystemTaskProgressType.Warning);
            // PreCardholdersInsertOrUpdate runs before InsertAll, so whatever it sets on the
            // entities is included in the insert.
            PreCardholdersInsertOrUpdate(cardholdersToSave);
            CardholdersRepository.InsertAll(cardholdersToSave, generateIdentifier: false);

            // Small delay to enable JS count to finish
            if (count < 100) Thread.Sleep(40);

            ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("NoControllerIsConnectedToNewCardsNoControllerDownloadIsNeeded"), SystemTaskProgressType.Warning);

            SendClientCacheUpdate(cardholdersToSave, RefreshElementType.CardholderModified);
            // Released last, after the insert and the cache refresh have run.
            CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
        }
        #endregion

        /// <summary>
        /// Captures personal detail and photo before Unit(), installs a fresh ObjectChangeTracker,
        /// and reassigns both while tracking is stopped. They survive Unit() and are attached to
        /// the new tracker.
        /// </summary>
        private void NeutralizeChangeTrackerForCardholder(Cardholder cardholder)
        {
            var tempCardholderPersonal = cardholder.CardholderPersonalDetail;
            var temporaryPic = cardholder.Photo;
            cardholder.Unit();
            cardholder.StopTracking();
            cardholder.ChangeTracker = new ObjectChangeTracker();
            cardholder.CardholderPersonalDetail = tempCardholderPersonal;
            cardholder.Photo = temporaryPic;
            cardholder.StartTracking();
        }

        /// <summary>
        /// TryRemove ignores UIDs that are not in _lockedCardholders, so unlocking the same
        /// cardholders again does no harm.
        /// </summary>
        private void RemoveCardholdersFromLock(IEnumerable<Cardholder> cardholders)
        {
            bool dictValueBool;
            foreach (Cardholder cardholder in cardholders)
            {
                _lockedCardholders.TryRemove(cardholder.UID, out dictValueBool);
            }
        }

        /// <summary>
        /// Takes the job entry UIDs from results not flagged IgnoreJobEntries, removes duplicates
        /// and loads those cardholders with their cards. UIDs with no stored cardholder are simply
        /// absent from the result.
        /// </summary>
        private IEnumerable<Cardholder> RetrieveCardholdersFromTaskTriggerData(CompleteTaskTriggerData data)
        {
            var jobEntries = data.Results.Where(q => q.IgnoreJobEntries == false).SelectMany(p => p.JobEntries).Distinct().ToList();
            var cardholders = CardholdersRepository.Query(p => jobEntries.Contains(p.UID), Cardholder.CardsName).ToList();
            return cardholders;
        }

        #region Send J0B By Chunks

        /// <summary>
        /// Splits cardholders into batches. With insertOnly, each batch becomes a CardholdersJob
        /// that is registered and sent on its own. Otherwise, each batch becomes a
        /// BuildCardholderJob inside one BuildListCardholderJob, and only that list job is
        /// registered and sent.
        /// </summary>
        [Log(LogBehavior.LogOnException)]
        private void SendJobByChunks(IEnumerable<Cardholder> entities, Guid taskUID, Guid dependJobUID, bool deleteCardLowTable, bool fromGroup, bool insertOnly, BioInfoForJobs info = null, List<Guid> detachedCardUidToRefresh = null)
        {
            List<Cardholder> entitiesList = entities.ToList();
            int count = entitiesList.Count();
            
            int maximumCardholders = Constants.MaximumCardGroupForWebService;
            
            // This is ceiling division. Example: 250 cardholders with a maximum of 100 give
            // (250+99)/100 = 3 iterations, sized 100, 100 and 50. Zero cardholders give zero
            // iterations.
            int iterationCount = (count + maximumCardholders - 1) / maximumCardholders;

            // Batches are stored by index and then read back in index order by the second loop.
            ConcurrentDictionary<int, List<Cardholder>> sentJobs = new ConcurrentDictionary<int, List<Cardholder>>();
            for (int i = 0; i < iterationCount; i++)
            {
                // Example: on the third pass with 250 items, 250-200 = 50 remain, which is less
                // than 100, so the batch holds 50.
                int availableSpace = count - i * maximumCardholders;
                int range = availableSpace < maximumCardholders ? availableSpace : maximumCardholders;
                var batch = entitiesList.GetRange(i * maximumCardholders, range);
                sentJobs.TryAdd(i, batch);
            }

            _logger.InfoFormat("Sending <{0}> iterations of Build / CardholderJob", iterationCount);

            var cardListJob = new BuildListCardholderJob
            {
                CheckAnyController = true
            };

            if (insertOnly == false)
            {
                // The list job is registered with the task before its children are built. With
                // zero batches, an empty list job is still registered and sent.
                JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, cardListJob.JobUID, "");
            }

            for (int i = 0; i < iterationCount; i++)
            {
                List<Cardholder> batch;
                bool success = sentJobs.TryGetValue(i, out batch);
                if (success)
                {
                    Guid jobId = Guid.NewGuid();
                    _logger.DebugFormat("!@!@SendJobByChunks GUID - {0} ", jobId);
                    // A batch of one cardholder gets High priority and larger batches get Low. The
                    // sendHighPrioritySwitchJob setting, read for every batch and defaulting to
                    // true, forces Low when it is false.
                    JobPriority priority = batch.Count() > 1 ? JobPriority.Low : JobPriority.High;
                    bool sendHighPrioritySwitchJob = AppConfigHelper.GetKeyValueOrDefault<bool>("sendHighPrioritySwitchJob", true);
                    if (!sendHighPrioritySwitchJob) priority = JobPriority.Low;

                    if (insertOnly)
                    {
                        // Register jobs
                        JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, jobId, "");
                        var cardholderJob = new CardholdersJob
                        {
                            JobUID        = jobId,
                            Cardholders   = batch,
                            DependOn      = dependJobUID,
                            Priority      = priority,
                            BiometricInfo = info,
                            Info          = "SendJobByChunks"
                        };

                        // Each insert-only job is sent inside the loop, right after it is
                        // registered under its own jobId.
                        WebServiceHelper.ProcessJobWithoutTask(cardholderJob, inject: null);
                    }
                    else
                    {
                        // Register jobs
                        var cardholderJob = new BuildCardholderJob
                        {
                            JobUID                   = Guid.NewGuid(),
                            Cardholders              = batch,
                            DependOn                 = dependJobUID,
                            DeleteLowTable           = deleteCardLowTable,
                            Priority                 = priority,
                            DeleteOnlyIfMandatory    = !fromGroup,
                            BioInfo                  = info,
                            DetachedCardUIDs         = detachedCardUidToRefresh ?? new List<Guid>(),
                            Info                     = "SendJobByChunks"
                        };

                        // Child build jobs get a fresh GUID rather than jobId and are not
                        // registered with the task themselves. DeleteOnlyIfMandatory is the
                        // inverse of fromGroup, and a null detached list becomes an empty one.
                        cardListJob.BuildCardholderJobs.Add(cardholderJob);
                    }
                }
                else
                {
                    _logger.Error("Unable to send Job from the Chunk List");
                }
            }

            if (insertOnly == false)
            {
                // Runs once, after every batch has been added to the list job.
                WebServiceHelper.ProcessJobWithoutTask(cardListJob, inject: null);
            }
        }

        /// <summary>
        /// Uses the same chunking as SendJobByChunks but over cardholder UIDs. Every child build
        /// job is registered with the task under its own jobId, while the wrapping list job is not.
        /// All children are Low priority, with no table deletes and no biometric info. An omitted
        /// dependJobUID is Guid.Empty.
        /// </summary>
        [Log(LogBehavior.LogOnException)]
        private void SendBuildJobByChunks(IEnumerable<Guid> uids, Guid taskUID, Guid dependJobUID = default(Guid))
        {
            List<Guid> cardIDList = uids.ToList();
            var cardListJob = new BuildListCardholderJob();
            int count = cardIDList.Count();
            
            int maximumCardholders = Constants.MaximumCardGroupForWebService;

            int iterationCount = (count + maximumCardholders - 1) / maximumCardholders;

            ConcurrentDictionary<int, List<Guid>> sentIDs = new ConcurrentDictionary<int, List<Guid>>();
            for (int i = 0; i < iterationCount; i++)
            {
                int availableSpace = count - i * maximumCardholders;
                int range = availableSpace < maximumCardholders ? availableSpace : maximumCardholders;
                var batch = cardIDList.GetRange(i * maximumCardholders, range);
                sentIDs.TryAdd(i, batch);
            }

            _logger.InfoFormat("Sending <{0}> iterations of BuildCardholderJob", iterationCount);

            for (int i = 0; i < iterationCount; i++)
            {
                List<Guid> batch;
                bool success = sentIDs.TryGetValue(i, out batch);
                if (success)
                {
                    Guid jobId = Guid.NewGuid();
                    _logger.DebugFormat("!@!@SendJobByChunks GUID - {0} ", jobId);
                    JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, jobId, "");

                    // Register jobs
                    var cardholderJob = new BuildCardholderJob
                    {
                        JobUID = jobId,
                        CardholderUIDs = batch,
                        DependOn = dependJobUID,
                        DeleteLowTable = false,
                        Priority = JobPriority.Low,
                        DeleteOnlyIfMandatory = false,
                        BioInfo = null,
                        DetachedCardUIDs = new List<Guid>(),
                        Info = "SendJobByChunks"
                    };

                    cardListJob.BuildCardholderJobs.Add(cardholderJob);
                }
                else
                {
                    _logger.Error("Unable to send Job from the Chunk List");
                }
            }

            // Sent even when no UIDs were given, in which case the list job has no children.
            WebServiceHelper.ProcessJobWithoutTask(cardListJob, inject: null);
        }

        #endregion

        #region MagProgramJob

        /// <summary>
        /// Registers and sends a single MagProgramJob with IgnoreJobEntries set. It returns the
        /// job's UID, the same kind of value the chunk senders take as dependJobUID.
        /// </summary>
        [Log(LogBehavior.LogOnException)]
        private Guid SendMagProgramJob(SecurityGroup mag, Guid taskUID, Guid dependJobUID)
        {
            MagProgramJob job = new MagProgramJob
            {
                Mag = mag,
                DependOn = dependJobUID,
                IgnoreJobEntries = true
            };
            // Registration comes before processing, so the task already knows the job when it
            // runs.
            JobResultRegistrator<CompleteTaskTriggerData, CompleteTaskTrigger>.AddTaskJob(taskUID, job.JobUID, "");
            WebServiceHelper.ProcessJobWithoutTask(job, inject: null);
            return job.JobUID;
        }

        #endregion
    }
}
