/*
 * Saves a batch of cardholders as one task. The main routine validates and prepares the records,
 * handles a single popup edit (LPR group, biometrics, card swaps) and drops temporary multiple
 * access group holders when called from a group attachment. It then saves the rest and pushes
 * client cache updates. If controllers need new data, it posts an upload action, subscribes to
 * this task's completion trigger and sends an UpdateCardholdersJob through
 * SendUpdateCardholderMessageToNM. Otherwise it ends the operation and releases the locks. The
 * subscription is kept in _disposables under the task UID.
 */
using RALNONO.Common.Collective.Contexts;
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.CardEnums;
using CardholderStatus = RALNONO.Common.Collective.Enums.CardEnums.CardholderStatus;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Contexts;
using RALNONO.Common.Data.Services.Enums;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Validators.Factory;
using RALNONO.Common.Entities;
using RALNONO.Common.Enums;
using RALNONO.Common.GenericRepository;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Journal;
using RALNONO.Common.Licensing.HelperClasses;
using RALNONO.Common.Mailer.Manager;
using RALNONO.Common.SystemsManager;
using RALNONO.Common.Triggers;
using RALNONO.Contracts;
using RALNONO.Contracts.Enums;
using RALNONO.G6.Contracts;
using RALNONO.G6.Model;
using RALNONO.G6.Model.Entities;
using RALNONO.G6.Services.Helpers;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Cards;
using RALNONO.NetworksAgent.API.DTO.Controllers;
using RALNONO.NetworksAgent.API.DTO.Licenses;
using RALNONO.NetworksAgent.API.DTO.ScheduleTasks;
using log4net;
using Newtonsoft.Json;
using PostSharp.Patterns.Caching;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.G6.Data.Contexts;
using RALNONO.G6.Services.Managers;
using RALNONO.G6.Services.Services;
using RALNONO.G6.Contracts.ArgumentTypes;
using RALNONO.G6.Data;
using RALNONO.G6.Services.Helpers.Extensions;
using RALNONO.Common.Data.Services.Composition;
using PostSharp.Extensibility;
using RALNONO.G6.Contracts.Dtos;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.Common.Collective;
using RALNONO.G6.Services.Builders;
using RALNONO.Common.CustomTypes.SystemManager;
using RALNONO.Contracts.Models.Events;
using RALNONO.Common.Data.Services.ResponseFormatters;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        /// <summary>
        /// Insert or update Cardholder table and upload cards using Task and return
        /// </summary>
        /// <param name="forceDownload">this parameter is true if we need to update the mags (Security groud or Personal weekly)</param>
        private ServiceResponse UpdateCardholdersWithTask(Guid taskUID, IEnumerable<Cardholder> entities,
            bool forceDownload, Guid dependJobUID = default(Guid), bool fromMagAttachment = false, InserCardholderMode insertCardholderMode = InserCardholderMode.UpdateCardholders)
        {
            // Set by ManageLprForCardholder in the popup path; when true, the job is sent even
            // with no card or biometric change.
            bool containLPR = false;
            // Holds the LPR group UID whose doors changed; it reaches the job as its Detached
            // list.
            List<Guid> doorProcessingUIDs = new List<Guid>();
            ServiceResponse response = new ServiceResponse();

            // Result of CheckCardholderCards; when true and exactly one cardholder remains, that
            // cardholder's cards are put back as valid before saving.
            bool hasOnlyVirtuaLSGs = false;
            // Set only when a popup edit both removed and added cards, which switches the save to
            // UpdateCardholdersWithoutCards.
            bool updateSwitchedCards = false;


            // Copy that the checks below replace step by step; the original entities is still used
            // for the refresh message and when ending the operation.
            List<Cardholder> entitiesList = entities.ToList();
            // Becomes true when fingerprint data is dirty or the face UID set differs from the
            // stored one; on its own it makes needsAccess true.
            bool isFaceDirty = false;

            SkipNormalMessaging = true;

            // Becomes true when any cardholder's security group differs from its stored row;
            // passed to the job as FromGroup.
            bool updateImmediatelly = false;
            // Filled only in the popup path and passed to the job as BioInfo; null otherwise.
            BioInfoForJobs bioInfo = null;


            // Normal edits are validated and prepared; calls from a group attachment skip that and
            // instead filter out cardholders on a temporary multiple access group.
            if (!fromMagAttachment)
            {
                WebServiceHelper.PrepareServiceResponse(response, entitiesList, "Updating_0_", "Updating_0_Cardholders");

                // Returns early with whatever messages CheckEntitiesIfChangesAreAllowed added to
                // response.
                bool allowChanges = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(entitiesList, response);
                if (!allowChanges) return response;

                entitiesList.ForEach(ObjectPreparer.PrepareObject);

                // Each check may add messages to response and returns the cardholders that remain,
                // so the order decides which records each later check sees.
                hasOnlyVirtuaLSGs = CheckCardholderCards(entitiesList, response);
                entitiesList = CheckCardholderNames(entitiesList, response).ToList();
                entitiesList = CheckCardholderIdNumbers(entitiesList, response).ToList();
                PreCardholdersInsertOrUpdate(entitiesList);
                entitiesList = CheckCardholderPersonalWeeklyPrograms(entitiesList, response).ToList();

                ManageInvalidCardholders(entitiesList);

                // When every cardholder was filtered out, screens still get a refresh for all
                // original UIDs and the task's system operation is released before returning.
                if (!entitiesList.Any())
                {
                    Thread.Sleep(100);
                    SendRefreshEntities(entities.Select(p => p.UID).ToList(), typeof(Cardholder), RefreshElementType.UpdateRecords, false, false);
                    CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                    return response;
                }


                // Tests the original entities, not the filtered list: the popup branch runs only
                // when exactly one cardholder was passed and it came from a popup.
                if(entities.Count() == 1 && entities.First().FromPopup)
                {
                    var cardholder = entities.First();
                    var cardholders = new List<Cardholder>() { cardholder };

                    var isUpdateMag = false;

                    // Stored cards read before any insert, so they are the "before" state for the
                    // card comparison below.
                    var cardholderCards = CardsRepository.Query(p => p.CardholderUID == cardholder.UID).ToList();

                    // A false result stops the update with response as it stands; the out group
                    // UID is kept only when it is not Guid.Empty.
                    var resultMag = ManageLprForCardholder(cardholder, response, out containLPR, out var lprMagUidWithNewDoors);
                    if (!resultMag) return response;
                    if (lprMagUidWithNewDoors != Guid.Empty)
                    {
                        doorProcessingUIDs.Add(lprMagUidWithNewDoors);
                    }



                    // manage biometric
                    var biometricWebService = MefServiceLocator.GetInstance<IBiometricWebService>();
                    // Biometrics are compared only when the incoming cardholder carries
                    // fingerprint data or faces.
                    if(cardholder.FingerprintData != null || cardholder.Faces != null)
                    {
                        var cardholderFromDb = CardholdersRepository
                            .Query(s => s.UID == cardholder.UID, $"{Cardholder.BioDevCardholderName}.{BioDevCardholder.BioDevFacesName}")
                            .FirstOrDefault();

                        // Both UID lists are sorted so SequenceEqual compares them regardless of
                        // order; stored {B, A} and sent {A, B} compare equal, so faces are not
                        // saved.
                        var faceUidsSorted = cardholderFromDb.BioDevCardholder.BioDevFaces.Select(s => s.UID).OrderBy(s => s);
                        // Null when Faces is null; then faces are left alone and only fingerprint
                        // dirtiness counts.
                        var faceUidsAddedSorted = cardholder.Faces?.Select(s => s.UID).OrderBy(d => d);
                        isFaceDirty = cardholder.FingerprintData?.IsDirty == true;
                        if (faceUidsAddedSorted != null)
                            isFaceDirty = (isFaceDirty || !faceUidsSorted.SequenceEqual(faceUidsAddedSorted));
                        // Fingers are saved only when dirty, faces only when the sorted UID lists
                        // differ.
                        biometricWebService.SaveBioDataForCardholder(cardholder, saveFingers: cardholder.FingerprintData?.IsDirty == true, saveFaces: faceUidsAddedSorted != null && !faceUidsSorted.SequenceEqual(faceUidsAddedSorted));
                    }


                   


                    List<Card> cardholderTagCards = cardholderCards;

                    biometricWebService.AttachVirtualIfNeeded(cardholder);

                    var activeTag = cardholderTagCards.FirstOrDefault(p => !p.IsLprCard() && !p.IsVirtual);

                    var cardUidEmpty = Guid.Empty;
                    // Computed before the card comparison; the result travels with the job.
                    bioInfo = ManageBioReadersBeforeUpdateMag(cardholder);

                    var previousCardsGuids = cardholderCards.Select(p => p.UID).ToList();
                    var currentCardsGuids = cardholder.Cards.Select(p => p.UID).ToList();

                    // Unchanged when counts match and every previous UID is still present:
                    // previous {1,2} against current {2,1} only logs, while {1,2} against {1,3}
                    // takes the switch path.
                    if (previousCardsGuids.Count() == currentCardsGuids.Count() && previousCardsGuids.Intersect(currentCardsGuids).Count() == previousCardsGuids.Count)
                    {
                        _logger.InfoFormat($"no changes in card");
                    }
                    else
                    {
                         // With previous {1,2} and current {2,3}: unchanged is {2}, removed
                         // (isPersistedOrDirty) is {1} and to add is {3}.
                         var unchangedUids = previousCardsGuids.Intersect(currentCardsGuids).ToList();
                         var isPersistedOrDirty = previousCardsGuids.Except(unchangedUids).ToList();
                         var uidsToAdd = currentCardsGuids.Except(unchangedUids).ToList();

                         var clonedNewCards = new List<Card>();
                         // Only added UIDs whose card tracker is in Added state are inserted here;
                         // other added UIDs are left to the switch.
                         var newCards = cardholder.Cards.Where(p => uidsToAdd.Contains(p.UID) && p.ChangeTracker.State == ObjectState.Added).ToList();
                         newCards.ForEach(p => clonedNewCards.Add(Cloner.Clone(p)));
                         // Clones are inserted detached from the cardholder; the originals are
                         // then marked modified so the later cardholder save treats them as
                         // existing rows.
                         clonedNewCards.ForEach(p => { p.CardholderUID = null; p.Cardholder = null; });
                         CardsRepository.InsertAll(clonedNewCards, false);
                         newCards.ForEach(p => p.MarkAsModified());

                        // The returned job UID replaces dependJobUID, so the upload job sent at
                        // the end lists the switch job as its previous job.
                        dependJobUID = SwitchCardsInCardholder(taskUID, cardholder, isPersistedOrDirty, uidsToAdd);


                        cardholder.AfterSwitch = true;
                        // Only a true swap, with cards both removed and added, routes the save
                        // through UpdateCardholdersWithoutCards.
                        if (uidsToAdd.Any() && isPersistedOrDirty.Any())
                        {
                            updateSwitchedCards = true;
                            cardholder.AfterSwitch = true;
                        }
                    }
                    if (isUpdateMag)
                    {
                        //we entered a switch to 'empty mag' tag (Tag with only otis cards) so the cardholder becomes a "null" cardholder  (all his cards are deleted)
                        //so then the job becomes removeCardholder job that sees that no cardholder has such Tag.
                        CardholdersRepository.UpdateAll(entities);
                        response = RemoveAndDeleteCardholdersWithTask(taskUID, new List<Guid>() { cardholder.UID }, dependUID: null, cardholderDeleteMode: CardholderDeleteMode.MovingToNewSG);
                        return response; 
                    }
                }
            }
            else
            {
                // Group attachment path: cardholders whose stored status is temporary multiple
                // access get a warning and are removed, so they are neither saved nor sent.
                var uids = entitiesList.Select(p => p.UID).ToList();
                var tempMags = CardholdersRepository.Query(p => p.Status == (byte)CardholderStatus.TemporaryMultipleAccess && uids.Contains(p.UID)).ToList();



                if (tempMags.Any())
                {
                    // Adds one warning covering all of them, not one per cardholder.
                    TestCardholdersWithScheduledMags(tempMags, response);

                    // Matched by UID because stored and incoming objects are different instances;
                    // Except then removes the incoming ones.
                    var temporaryMags = entitiesList.Where(p => tempMags.Any(t => t.UID == p.UID)).ToList();
                    entitiesList = entitiesList.Except(temporaryMags).ToList();
                }
            }

            // Cards carrying the marker description become new cards: the marker is cleared and
            // the tracker set to Added so the save inserts them. Null card lists are skipped.
            entitiesList.ForEach(p =>
            {
                var cards = p.Cards;
                if (cards == null) return;
                cards.ForEach(c =>
                {
                    if (c.Description == "~~~NewFromAPI~~~")
                    {
                        c.Description = string.Empty;
                        c.MarkAsAdded();
                    }
                }
                );
            }
            );

            bool hasCardholders = entitiesList.Count > 0;
            bool needsDownload = false;

            if (hasCardholders)
            {
                // Computed before the save, so it compares incoming changes against the stored
                // state.
                needsDownload = DoTheNewEntitiesNeedToDownload(entitiesList);
            }

            // For a single cardholder whose security groups are all virtual, the tracker is reset,
            // the cardholder marked modified, and the cards captured beforehand are set valid and
            // added to Cards.
            if (entitiesList.Count == 1 && hasOnlyVirtuaLSGs)
            {
                var cardholder = entitiesList.First();
                var cardholderCards = cardholder.Cards.ToList();
                NeutralizeChangeTrackerForCardholder(cardholder);
                cardholder.MarkAsModified();
                foreach (var card in cardholderCards)
                {
                    card.Status = (byte)AccessStatus.Valid;
                    cardholder.Cards.Add(card);
                }
            }

            ManageScheduledMagsThatHadNoCards(entitiesList);

            WebServiceHelper.SetAreaToUnlocatedForNoCards(entitiesList);


            var cardholderUIDs = entitiesList.Select(p => p.UID).ToList();
            // Stored rows are read before the save so the security group comparison sees the old
            // values.
            var dbCardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).ToDictionary(q => q.UID, q => q);

            // Stops at the first cardholder whose stored security group differs; cardholders
            // without a stored row are skipped.
            foreach (var cardholder in entitiesList)
            {
                if (dbCardholders.ContainsKey(cardholder.UID)
                    && dbCardholders[cardholder.UID].SecurityGroupUID != cardholder.SecurityGroupUID)
                {
                    updateImmediatelly = true;
                    break;
                }
            }


            if (updateSwitchedCards)
            {
                UpdateCardholdersWithoutCards(entitiesList);
            }
            else
            {
                CardholdersRepository.UpdateAll(entitiesList);
            }

            entitiesList.ForEach(c => c.UpdateRelatedUIDsForSites());

            UpdateScheduledMagsForCardholders(entitiesList);

            SendClientCacheUpdate(entitiesList, fromMagAttachment: fromMagAttachment);

            // Only cardholders with Valid status go on to the job; the rest are released from the
            // lock here.
            var validCardholders = entitiesList.Where(c => c.Status == (byte)Status.Valid).ToList();
            var invalidCardholders = entitiesList.Except(validCardholders);
            RemoveCardholdersFromLock(invalidCardholders);
            var validUIDs = validCardholders.Select(p => p.UID).ToList();
            // Cards are reread after the save, so the count includes cards inserted above.
            var cards = CardsRepository.Query(c => c.CardholderUID != null && validUIDs.Contains(c.CardholderUID.Value)).ToList();
            var countCardsForValidCardholders = cards.Count;

            SendClientCacheUpdate(cards, fromMagAttachment: hasOnlyVirtuaLSGs | hasOnlyVirtuaLSGs);

            // && binds tighter than ||: access is needed when valid cardholders have cards and a
            // download is due or forced, or whenever biometrics changed. No cards but a new face
            // still gives true.
            var needsAccess = (countCardsForValidCardholders != 0) && (needsDownload || forceDownload) ||
                isFaceDirty;

            if (forceDownload)
            {
                DownloadLagDataForCardholders(validCardholders);
            }

            // forceDownload and containLPR send the job even when needsAccess is false.
            if (needsAccess || forceDownload || containLPR)
            {
                ActionTaskManager.SendNewAction(taskUID, validCardholders, ActionTaskType.SaveCardholders,
                                                ActionTypeStep.UploadCardholders, SystemTaskProgressType.Transfer);
                // Only the completion trigger carrying this task UID calls
                // CompleteDownloadingCards for validCardholders.
                var subscriptionForTasks = _completeTaskTrigger
                                .Where(p =>
                                     ((CompleteJobResultData)(p.Data as CompleteTaskTriggerData)).TaskUID == taskUID)
                                .Subscribe(z =>
                                {
                                    var data = z.Data as CompleteTaskTriggerData;
                                    CompleteDownloadingCards(validCardholders, data);
                                });
                _disposables.Add(taskUID, subscriptionForTasks);

                // updateImmediatelly is passed as fromGroup and the LPR door list as
                // detachedCardUidToRefresh.
                SendUpdateCardholderMessageToNM(validCardholders, taskUID, true, dependJobUID, bioInfo, false, updateImmediatelly, doorProcessingUIDs);
            }
            else
            {
                // Nothing to send: the operation ends without acknowledging success and all
                // remaining cardholders, valid or not, are released from the lock.
                ExitCardUpdateOperation(taskUID, entitiesList, entities, acknowledgeSuccess: false);
                RemoveCardholdersFromLock(entitiesList);
            }

            // Runs on both branches, after the save.
            UpdateCardholdersCountInAreas();

            return response;
        }

        /// <summary>
        /// Wraps the cardholders in an UpdateCardholdersJob whose UID is the caller's task UID and
        /// whose single previous job is dependUID, then starts it as a CardholderAccessRights task;
        /// the result is not returned.
        /// </summary>
        private void SendUpdateCardholderMessageToNM(IEnumerable<Cardholder> entities, Guid taskUID, bool deleteCardLowTable,
            Guid dependUID, BioInfoForJobs bioInfo, bool insertOnly, bool fromGroup = false, List<Guid> detachedCardUidToRefresh = null)
        {
            #region send job to Network Manager

            UpdateCardholdersJob cardholdersJob = new UpdateCardholdersJob
            {
                Cardholders = entities,
                DeleteCardLowTable = deleteCardLowTable,
                Detached = detachedCardUidToRefresh,
                JobUID = taskUID,
                PreviousJobsUIDs = new List<Guid> { dependUID },
                BioInfo = bioInfo,
                InsertOnly = insertOnly,
                FromGroup = fromGroup
            };
            // Passed as the tag exceptions text, empty here.
            string tagExceptionsWithAreas = "";
            var response = StartTaskForEntitiesAndSendJob(cardholdersJob, ActionTaskType.CardholderAccessRights,
                                                          entities.ToList(),
                                                         tagExceptionsWithAreas);

            #endregion
        }

        /// <summary>
        /// Builds a single warning for cardholders on a temporary multiple access group; needs at
        /// least one item because First is called.
        /// </summary>
        private void TestCardholdersWithScheduledMags(IEnumerable<Cardholder> temporaryMags, ServiceResponse response)
        {
            var mag = temporaryMags.First();

            string message;
            string multiCardholderName;
            string multiMagName = String.Empty;

            // With three cardholders the parameters are "3" and the first one's name; with one,
            // its name and an empty second parameter.
            if (temporaryMags.Count() > 1)
            {
                message = "_0_CardholdersAreUsingATemporaryMultipleAccessGroup__First__1___TheyWillNotBeUpdated_";
                multiCardholderName = temporaryMags.Count().ToString();
                multiMagName = mag.Name;
            }
            else
            {
                message = "_0_IsUsingATemporaryMultipleAccessGroup_ItWillNotBeUpdated_";
                multiCardholderName = mag.Name;
            }

            // SenderUid is the first cardholder's UID in both cases.
            var error = new ErrorData()
            {
                Message = message,
                ErrorType = ErrorType.Warning,
                ErrorParams = new[] { multiCardholderName, multiMagName },
                SenderType = AssemblyNameHelper.Cardholder,
                SenderUid = mag.UID,
            };
            response.Add(error);
        }

        /// <summary>
        /// Sends a DeleteCardholdersJob under a fresh job UID; does nothing for an empty list.
        /// </summary>
        private void UnvalidateCardholderIntoNM(IEnumerable<Cardholder> cardholders)
        {
            if (!cardholders.Any()) return;

            Guid jobTaskGuid = Guid.NewGuid();
            var job = new DeleteCardholdersJob()
            {
                JobUID = jobTaskGuid,
                Cardholders = cardholders,
            };

            StartTaskForEntitiesAndSendJob(job, ActionTaskType.CardholderDelete, cardholders, "");
        }


        /// <summary>
        /// Returns true when the cards would overfill a controller table, after releasing screens
        /// and, outside a group attachment, the cardholder locks. Uses the first cardholder's
        /// security group, which must have a value, and counts cards of all of them. The out
        /// response is a new empty one in both cases.
        /// </summary>
        private bool ManageFullControllers(Guid taskUID, bool fromMagAttachment, List<Cardholder> cardholdersToSave, ref ServiceResponse response, out ServiceResponse updateCardholdersWithTask)
        {
            var magUID = cardholdersToSave.First().SecurityGroupUID.Value;
            var cardCount = cardholdersToSave.SelectMany(p => p.Cards).Count();
            updateCardholdersWithTask = new ServiceResponse();
            var tablesAnalysis = CardWebServiceHelper.GetControllerCapacityFromMags(new List<Guid> { magUID });
            // Capacity messages go into response by ref; fullTablesAnalysis lists tables that
            // cannot take cardCount more cards.
            CardWebServiceHelper.AnalyzeStatusBeforeAddingCardsToControllers(tablesAnalysis, cardCount, ref response, out var fullTablesAnalysis);
            if (fullTablesAnalysis.Any())
            {
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                if (!fromMagAttachment)
                {
                    RemoveCardholdersFromLock(cardholdersToSave);
                }
                return true;
            }

            return false;
        }
    }
}
