/*
 * Inserts a batch of cardholders under a tracked task. It fills in missing biometric device
 * records and runs validation passes that can drop cardholders, then adjusts existing cards and
 * builds license-plate (LPR) card lists. Finally it stores cardholders and cards and either asks
 * controllers to download them or completes the task directly. InsertCardholdersWithTask drives
 * the flow: UpdateCarPlateForCardholders fills two card lists that ManageCardholderToSave later
 * writes, and ActionTaskManager messages report progress. After a controller download, completion
 * is deferred to a _completeTaskTrigger subscription filtered by task UID and stored in
 * _disposables under that UID.
 */
using System;
using static RALNONO.Common.Collective.Enums.CardEnums;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Aspects;
using RALNONO.Common.Aspects.Caching;
using RALNONO.Common.Aspects.ExceptionHandler;
using RALNONO.Common.Aspects.LogRequests;
using RALNONO.Common.Aspects.LogRequests.AOP;
using RALNONO.Common.Aspects.ThrowBackEx;
using RALNONO.Common.Collective.Collections;
using RALNONO.Common.Collective.Collections.ConcurrentCollections;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CommandExecutors;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Core;
using RALNONO.Common.CustomTypes.ConcurrentIndexdQueues;
using RALNONO.Common.CustomTypes.ConcurrentQueues;
using RALNONO.Common.CustomTypes.QueryFilter;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Services.Biometrics;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Entities.DTO.QueryFilter;
using RALNONO.Common.Business;
using RALNONO.Common.Exceptions;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Models;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using Newtonsoft.Json;
using RxTriggers.SignalR.Common.Entities;
using RALNONO.Common.Data.Services.Enums;
using log4net;

using RALNONO.Common.Data.Services.Helpers.BioPurge;
using RALNONO.Common.Helpers.Extensions;
using RALNONO.Journal.Dal1;
using RALNONO.NetworksAgent.API;
using AutoMapper;
using BioDevCardholder = RALNONO.Common.Entities.BioDevCardholder;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Provide operations for the CardholderWebService request response calls.
    /// </summary>
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        #region Implementation of ICardholderWebService

        #region Private Methods
        /// <summary>
        /// Insert the cardholders with the task UID.
        /// </summary>
        /// <param name="cardholders"></param>
        /// <param name="taskUID"></param>
        private ServiceResponse InsertCardholdersWithTask(IEnumerable<Cardholder> cardholders, Guid taskUID, bool fromGroup = false)
        {
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, cardholders, "Saving_0_", "Saving_0_NewCardholders");
            // The query is lazy and is only evaluated by the ForEach below; each cardholder
            // lacking a BioDevCardholder gets one built from its own UID with a random bio serial
            // number.
            IEnumerable<Cardholder> cardholdersWithoutBiodevCardholder = cardholders.Where(p => p.BioDevCardholder == null);
            cardholdersWithoutBiodevCardholder.ForEach(c => c.BioDevCardholder = new BioDevCardholder(c.UID) { BioUID = Biometrics.BioWebServiceHelper.GetRandomBioSerialNumber() });
            // Snapshot of every card on every incoming cardholder, taken before the checks drop
            // anything, so that later it can be compared with the cards that survive.
            var registeredCards = cardholders.SelectMany(p => p.Cards).ToList();
            // These two lists start empty and are filled by UpdateCarPlateForCardholders with LPR
            // cards; ManageCardholderToSave writes them to the repository after the cardholders
            // are inserted.
            var cardsToInsert = new List<Card>();
            var cardsToUpdate = new List<Card>();
            // Materialized so each check below can replace cList with the cardholders that passed
            // it; later steps only see the survivors.
            var cList = cardholders.ToList();
            if (!fromGroup)
            {
                // prepare server object only if the cardholder is added one by one and not in bulk
                cList.ForEach(ObjectPreparer.PrepareObject);
            }
            cList = CheckCardholderPersonalWeeklyPrograms(cList, response).ToList();

            var allCardsOk = CheckCardholderCards(cList, response);
            cList = CheckCardholderNames(cList, response).ToList();
            cList = CheckCardholderIdNumbers(cList, response).ToList();

            // If the checks removed every cardholder, the task is completed with whatever count
            // response holds at this point, and the screens and system operation are released
            // before returning.
            if (cList.NotAny())
            {
                var translatableData = new TranslatableData { Message = "CompleteToCreateActually_0_CardholdersAndCardsInDatabase", Parameters = new[] { response.AffectedEntityNumber.ToString() } };
                ActionTaskManager.SendMessageTask(taskUID, translatableData, SystemTaskProgressType.Completed);
                Thread.Sleep(100);
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                return response;
            }
            // Biometric virtual card handling runs only for a single-cardholder insert that
            // carries fingerprint data or at least one face.
            if (cList.Count == 1)
            {
                var cardholder = cList.First();
                if (cardholder.FingerprintData != null || (cardholder.Faces != null && cardholder.Faces.Any()))
                {
                    // Only save a virtual card if the cardholder was Individual mode...
                    var bioCardWebService = MefServiceLocator.GetInstance<IBiometricWebService>();
                    bioCardWebService.AttachOrRemoveVirtualCardIfNeeded(cardholder, false);
                }
            }

            // A single cardholder marked FromAPI sends the whole list down the API path; otherwise
            // all go through UpdateExistingCards.
            if (cList.Any(p => p.FromAPI))
            {
                UpdateExistingCardsFromAPI(cList);
            }
            else
            {
                UpdateExistingCards(cList);
            }
            if (!fromGroup)
            {
                // if one by one, send it to lock at the end of the whole process, if it
                // was via wizard, adding cards, it will send the cardholders to lock
                // once the cards were added.
                AddCardholdersToLock(cList);
            }
            // Passing true for newCardholders skips removing LPR cards from cardholders without a
            // plate number, because these cardholders are not in the database yet.
            var success = UpdateCarPlateForCardholders(cList, response, cardsToInsert, cardsToUpdate, true);

            // A failed plate step returns the response as it stands, without the database insert;
            // the locks, the task, the screens and the system operation are released first.
            if (!success)
            {
                if (!fromGroup)
                {
                    RemoveCardholdersFromLock(cList);
                }
                var translatableData = new TranslatableData { Message = "CompleteToCreateActually_0_CardholdersAndCardsInDatabase", Parameters = new[] { response.AffectedEntityNumber.ToString() } };
                ActionTaskManager.SendMessageTask(taskUID, translatableData, SystemTaskProgressType.Completed);
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                return response;
            }

            // removedCards holds the incoming cards no longer attached to a surviving cardholder,
            // including those of cardholders dropped by the checks; e.g. 5 incoming cards with 4
            // still attached gives one removed card.
            var savedCards = cList.SelectMany(p => p.Cards).ToList();
            var removedCards = registeredCards.Except(savedCards).ToList();
            bool hasRemovedCards = removedCards.Any();

            bool anyCards = savedCards.Any();

            if (cList.Any() && hasRemovedCards)
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData() { Message = "Validating_0_Cardholders", Parameters = new[] { cList.Count().ToString() } }, SystemTaskProgressType.InProgress);
            }

            // Only cardholders whose Status is Saved are passed on as the download list; note the
            // argument order, where cList fills the cardholdersToSave parameter and this subset
            // fills cardholdersToDownload.
            var cardholdersToSave = cList.Where(c => c.Status == (byte)CardholderStatus.Saved).ToList();
            response = ManageCardholderToSave(cardholders, taskUID, fromGroup, cList, anyCards, cardholdersToSave, cardsToInsert, cardsToUpdate, response, RALNONO.Common.Data.Services.Enums.InserCardholderMode.InsertCardholders);
            // The reported count is every surviving cardholder, whether or not its Status is
            // Saved.
            response.AffectedEntityNumber = cList.Count();
            UpdateCardholdersCountInAreas();
            return response;
        }

        /// <summary>
        /// Returns true when at least one controller lacks room for the cards, after undoing the
        /// card assignment and failing the task; false means the insert may go on and nothing has
        /// been changed. Distinct security groups are queried, so three cardholders in groups A, A
        /// and B give two groups.
        /// </summary>
        private bool ManageFullControllerForInsertCardholders(IEnumerable<Cardholder> cardholders, Guid taskUID, bool fromGroup, List<Card> cards, List<Cardholder> cardholdersToSave, List<Card> remainingCards, out IEnumerable<ControllerTableAnalysis> statuses, ref ServiceResponse response)
        {
            var securityGroups = cardholders.Select(p => p.SecurityGroupUID.Value).Distinct().ToList();
            statuses = CardWebServiceHelper.GetControllerCapacityFromMags(securityGroups);
            // Controller capacity for those groups is compared against the number of cards to add;
            // controllers short of room come back in controllersWithRoomIssues.
            CardWebServiceHelper.AnalyzeStatusBeforeAddingCardsToControllers(statuses, cards.Count, ref response, out List<ControllerTableAnalysis> controllersWithRoomIssues);
            if (!controllersWithRoomIssues.Any())
            {
                return false;
            }
            CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            if (!fromGroup)
            {
                RemoveCardholdersFromLock(cardholdersToSave);
            }
            // The remaining cards are set back to Free and unlinked from their cardholder so they
            // can be assigned again.
            remainingCards.ForEach(p =>
            {
                p.Status = (byte)CardStatus.Free;
                p.CardholderUID = null;
            });
            try
            {
                // A failure here is logged at Info level and ignored, since per the log text the
                // card may not have been saved yet.
                CardsRepository.UpdateAll(remainingCards, false);
            }
            catch (Exception exception)
            {
                _logger.Info("Discarding new cardholder: The card was not saved yet.", exception);
            }
            // The failure message carries the count of cardholders passed in, not the number of
            // cards.
            ActionTaskManager.SendMessageTask(taskUID, new TranslatableData() { Message = "Adding_0_CardsOperationCanceledNotEnoughRoomInSomeController", Parameters = new[] { cardholders.Count().ToString() } }, SystemTaskProgressType.Failed);
            return true;
        }

        /// <summary>
        /// Saves the cardholders and cards, then starts a controller download or completes the
        /// task. cardholdersToSave holds every cardholder to store, and cardholdersToDownload the
        /// Saved subset, which is recomputed after the insert. With nothing to save, it only
        /// reports, refreshes and releases.
        /// </summary>
        private ServiceResponse ManageCardholderToSave(IEnumerable<Cardholder> cardholders, Guid taskUID, bool fromGroup,
            List<Cardholder> cardholdersToSave, bool anyCards, List<Cardholder> cardholdersToDownload,
            IList<Card> lprCardsToInsert, IList<Card> lprCardsToUpdate,
            ServiceResponse response, InserCardholderMode insertCardholderMode)
        {
            // Manage the cards in the cardholders to save
            if (cardholdersToSave.Any())
            {
                // Reuses the incoming sequence if it is already an array, so it is not enumerated
                // again.
                var distCardholders = cardholders as Cardholder[] ?? cardholders.ToArray();
                // Do not send cards if there will be cardholders to save or update in the controllers
                if (anyCards && cardholdersToDownload.Any())
                {
                    ActionTaskManager.SendNewAction(taskUID, cardholdersToSave, ActionTaskType.UploadCardholderWithCards, ActionTypeStep.FinalStep, SystemTaskProgressType.Unknow, "");
                }
                else
                {
                    ActionTaskManager.SendNewAction(taskUID, distCardholders, ActionTaskType.UploadCardholder, ActionTypeStep.BasicData, SystemTaskProgressType.Unknow, "");
                }

                #region Manage wiegand cards

                var preWiegandCardsToUpdate = new List<Card>();

                // For each cardholder with cards, every card whose change tracker says Added is
                // tied to the cardholder, marked used if free and prepared with Unit(). The
                // cardholder's tracker is then neutralized and the cardholder marked as added. The
                // cards are written later with UpdateAll rather than inserted together with the
                // cardholder.
                cardholdersToSave.Where(p => p.Cards != null).ForEach(i =>
                {
                    var cardToUpdate = new List<Card>();
                    var updateCreatedCard = false;
                    var newCards = i.Cards.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();
                    newCards.ForEach(card =>
                    {
                        cardToUpdate.Add(card);
                        card.CardholderUID = i.UID;
                        card.MakeAsUsedIfFree();
                        card.Unit();
                        updateCreatedCard = true;
                    });
                    if (updateCreatedCard)
                    {
                        NeutralizeChangeTrackerForCardholder(i);
                        i.MarkAsAdded();
                        preWiegandCardsToUpdate.AddRange(cardToUpdate);
                    }
                });
                #endregion
                // Cardholders are inserted before any card write, so the cards that point at them
                // through CardholderUID are stored after their cardholders.
                PreCardholdersInsertOrUpdate(cardholdersToSave);
                // Save the new Cardholders and their Cards. Then
                CardholdersRepository.InsertAll(cardholdersToSave, false);
                CardsRepository.UpdateAll(preWiegandCardsToUpdate, false);
                CardsRepository.InsertAll(lprCardsToInsert, false);
                CardsRepository.UpdateAll(lprCardsToUpdate, false);

                // The client cache update runs on the thread pool and is not awaited; its errors
                // are not seen here.
                Task.Run(() => WebServiceHelper.SendClientCacheUpdate(cardholdersToSave, RefreshElementType.Add, "", true, false, null));
                // For a single cardholder, the LPR cards join the card list used for the refresh
                // below, and biometric data is saved, flagging whether faces are present.
                if (cardholdersToSave.Count == 1)
                {
                    preWiegandCardsToUpdate.AddRange(lprCardsToInsert);
                    preWiegandCardsToUpdate.AddRange(lprCardsToUpdate);

                    var cardholder = cardholdersToSave.First();
                    if (cardholder.FingerprintData != null || (cardholder.Faces != null && cardholder.Faces.Any()))
                    {
                        // Only save a virtual card if the cardholder was Individual mode...
                        var bioCardWebService = MefServiceLocator.GetInstance<IBiometricWebService>();
                        bioCardWebService.SaveBioDataForCardholder(cardholder, true, cardholder.Faces != null && cardholder.Faces.Any());
                    }
                }

                // Guid.Empty is passed as the trigger UID in the controller update message.
                Guid guidNullForFakeTrigger = Guid.Empty;
                // Process all the lists of cards
                if (anyCards || lprCardsToInsert.Any() || lprCardsToUpdate.Any())
                {
                    cardholdersToDownload = cardholdersToSave.Where(c => c.Status == (byte)CardholderStatus.Saved).ToList();

                    if (cardholdersToDownload.Any())
                    {
                        if (preWiegandCardsToUpdate.Any())
                        {
                            // Only the first ten card UIDs are sent in the refresh; with 25
                            // updated cards, 10 UIDs go out.
                            SendRefreshEntities(preWiegandCardsToUpdate.Select(p => p.UID).Take(10).ToList(), typeof(Card),
                                RefreshElementType.Add,
                                true);
                        }

                        BioInfoForJobs bioInfoForJobs = new BioInfoForJobs();

                        // The shared SkipNormalMessaging flag is set before the message is sent
                        // and is left set by this method.
                        SkipNormalMessaging = true;
                        SendUpdateCardholderMessageToNM(cardholdersToDownload, taskUID, false, guidNullForFakeTrigger, bioInfoForJobs, true, fromGroup);

                        // The task is completed only when a completion trigger for this task UID
                        // arrives; CompleteDownloadingCards then runs with the saved cardholders.
                        // The subscription is kept in _disposables keyed by the task UID.
                        var _ = _completeTaskTrigger
                        .Where(p => (p.Data as CompleteTaskTriggerData).TaskUID == taskUID)
                        .Subscribe(z => CompleteDownloadingCards(cardholdersToSave, z.Data as CompleteTaskTriggerData));
                        _disposables.Add(taskUID, _);
                    }
                    else
                    {
                        // No Saved cardholder needs downloading, so the task is completed here
                        // without waiting for controllers.
                        CompleteTaskWithoutDownload(cardholdersToSave, distCardholders, fromGroup, taskUID);
                    }
                }
                else
                {
                    CompleteTaskWithoutDownload(cardholdersToSave, distCardholders, fromGroup, taskUID);
                }
            }
            else
            {
                // Nothing to save: a bulk run reports that no cardholder could be created, while a
                // one-by-one run releases its cardholder locks instead.
                if (fromGroup)
                {
                    var translatableData = new TranslatableData { Message = "CreateCardsNoCardholderCouldBeCreated" };
                    ActionTaskManager.SendMessageTask(taskUID, translatableData, SystemTaskProgressType.Completed);
                }
                else
                {
                    RemoveCardholdersFromLock(cardholdersToSave);
                }
                // The refresh lists every incoming cardholder UID, not only those that passed the
                // checks.
                SendRefreshEntities(cardholders.Select(p => p.UID).ToList(), typeof(Cardholder), RefreshElementType.Add, false);
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
            }
            return response;
        }

        /// <summary>
        /// Builds the LPR card work for cardholders that have personal details and returns false as
        /// soon as handling of new or old LPR cards fails. A non-empty CarRegistrationNum keeps a
        /// cardholder's plate; existing cardholders without a plate number lose their LPR cards.
        /// New cards go to lprCardsToInsert or lprCardsToUpdate through ManageNewLprCards.
        /// </summary>
        private bool UpdateCarPlateForCardholders(IEnumerable<Cardholder> cardholders, ServiceResponse response, IList<Card> lprCardsToInsert, IList<Card> lprCardsToUpdate, bool newCardholders = false)
        {
            var success = true;
            // Only select the cardholders with license plate
            var cardholdersWithPlate = cardholders.Where(p => p.CardholderPersonalDetail != null).ToList();
            if (!cardholdersWithPlate.Any())
            {
                // no cardholders with license plate in the cardholders to save (new and updated)
                return success;
            }

            var preservedCardholders = cardholdersWithPlate.Where(p => !String.IsNullOrEmpty(p.CardholderPersonalDetail.CarRegistrationNum)).ToList();
            // Search non preserved to delete their LPR card
            var nonPreservedCardholders = cardholdersWithPlate.Except(preservedCardholders).ToList();
            if (!newCardholders && nonPreservedCardholders.Any())
            {
                // Only if the cardholders exist already we need to find the LPR for the not-modified cardholder
                // new = not in db, updated = in the db.
                var cardsToRemove = nonPreservedCardholders.SelectMany(p => p.Cards).Where(q => q.TechnologyType == (byte)CardTechnology.Lpr).ToList();
                if (cardsToRemove.Any())
                {
                    cardsToRemove.ForEach(p =>
                    {
                        // Each removed LPR card is taken out of its cardholder's collection, set
                        // to Free and unlinked before the card service stores the change.
                        p.Cardholder.Cards.Remove(p);
                        p.Status = (byte)CardStatus.Free;
                        p.Cardholder = null;
                        p.CardholderUID = null;
                    });
                    var cardWebService = MefServiceLocator.GetInstance<ICardWebService>();
                    cardWebService.UpdateCards(cardsToRemove, true, false);
                }
            }

            if (!preservedCardholders.Any())
            {
                return success;
            }

            // The database is searched for LPR cards already linked to the cardholders that keep a
            // plate; those cardholders go to ManageOldLprCards and the rest get a new card built
            // below.
            var withPlateUIDs = preservedCardholders.Select(p => p.UID).ToList();
            // Find the cards with the cardholderUID recently saved
            var cardWithCardholderUID = CardsRepository.Query(p => p.CardholderUID.HasValue && withPlateUIDs.Contains(p.CardholderUID.Value) && p.TechnologyType == (byte)CardTechnology.Lpr).ToList();

            // Look for the Cardholders in the DB to inserte a LPR
            var cardholderUIDsWithOlfLpr = cardWithCardholderUID.Select(p => p.CardholderUID.Value).Distinct().ToList();
            var cardholdersWithOldCard = preservedCardholders.Where(p => cardholderUIDsWithOlfLpr.Contains(p.UID)).ToList();
            var cardholdersNotInDb = preservedCardholders.Except(cardholdersWithOldCard).ToList();
            var newLprCards = new List<Card>();
            cardholdersNotInDb.ForEach(p =>
            {
                // The card code comes from the 26-bit SHA conversion of the plate string and is
                // then passed through CompleteAndArrangeCardCode with a length of 8.
                string cardcode = LprManager.Get26BitShaConversion(p.CardholderPersonalDetail.CarRegistrationNum);
                cardcode = ControllerHelper.CompleteAndArrangeCardCode(cardcode, 8);

                // The new card is already Used, uses LPR technology and the LPR reader function,
                // and keeps the plate text as its description.
                newLprCards.Add(new Card()
                {
                    UID = Guid.NewGuid(),
                    CardCode = cardcode,
                    CardholderUID = p.UID,
                    Status = (byte)CardStatus.Used,
                    TechnologyType = (byte)CardTechnology.Lpr,
                    Description = p.CardholderPersonalDetail.CarRegistrationNum,
                    ReaderFunctionUID = ReaderFunction.LprUID
                });
            });

            // Old LPR cards are only handled once the new ones succeed; either failure makes the
            // method return false.
            success = ManageNewLprCards(response, newLprCards, lprCardsToInsert, lprCardsToUpdate, success);
            if (!success) return false;
            if (!ManageOldLprCards(response, cardholdersWithOldCard, lprCardsToUpdate)) return false;
            return true;
        }
        #endregion
        #endregion
    }
}
