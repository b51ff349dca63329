/*
 * Runs cardholder updates and removals as tracked tasks. Each update call gets a fresh task UID
 * and is handed on with a mode flag. Removal loads the requested cardholders and drops any tied to
 * a visit that has already started (Remove modes only) or defined as users. In
 * replace-compromised, release-room and unassign modes, biometric cardholders get virtual cards
 * and a switch or cardholders job; a task then starts with the delete job plus that job.
 * ManageVirtualAdditionAndGetJob removes the cardholders it keeps from the caller's UID list, so
 * it must run before the delete job is built. ExitCompleteDeleteCardholders is the closing step:
 * it refreshes clients, reports the final state and releases screens and the card group lock.
 */
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.CardEnums;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Enums;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
using RALNONO.G6.Model;
using RALNONO.G6.Model.Enums;
using RALNONO.NetworksAgent.API.DTO.Cards;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using WcfHelper.Common;
using RALNONO.Common.Entities.Enums;
using RALNONO.Common.Collective.Extentions;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities.Extensions;
using BioDevCardholder = RALNONO.Common.Entities.BioDevCardholder;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        private void ExitCompleteDeleteCardholders(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData,
            List<Cardholder> cardholders, Guid taskUID, List<Card> cards)
        {
            // Only the two remove task types tell clients the cardholder was deleted; every other
            // type, including plain DeleteCardholder and the card replacement types, is sent as an
            // edit.
            var refreshElementType = (type == ActionTaskType.RemoveAndDeleteCardholder
                                      || type == ActionTaskType.RemoveCardholder)
                ? RefreshElementType.CardholderDelete
                : RefreshElementType.CardholderEdit;

            WebServiceHelper.SendClientCacheUpdate(cardholders, refreshElementType);

            // Maps and None are only defaults; ManageEndOfTaskMessage may replace both from the
            // trigger data before the final action is sent.
            ActionTypeStep newState = ActionTypeStep.Maps;
            var progressType = SystemTaskProgressType.None;

            newState = ManageEndOfTaskMessage(completeTaskTriggerData, newState, ref progressType);

            // The action goes out with whatever state and progress ManageEndOfTaskMessage settled
            // on, so that call must come first.
            ActionTaskManager.SendNewAction(taskUID, cardholders, type, newState, progressType);

            if (cards.NotAny())
            {
                // We need to refresh all clients based on the cards collection
                // because the cardholders entity does not have cards associated, sending the card mock to let everyone know that all cards... where modified
                cards.Add(new Card(Guid.Empty));
            }

            // Screens and the system operation for this task are released before the card group
            // lock is lifted.
            CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);

            CardWebServiceHelper.UnlockCardGroupOperation();

            // DeleteCardholder is not in this list, so a plain delete sends no card refresh; the
            // listed types change or drop cards, so clients get the cards, or the empty-UID
            // placeholder card, as an edit.
            if (type == ActionTaskType.ReleaseRoomWithDuplicatedCards
                || type == ActionTaskType.ReplaceCardCompromised
                || type == ActionTaskType.ReplaceCardLost
                || type == ActionTaskType.RemoveCardholder
                || type == ActionTaskType.UnassignCardToCardholder
                || type == ActionTaskType.RemoveAndDeleteCardholder)
            {
                WebServiceHelper.SendUpdateToAllClients(cards, RefreshElementType.CardholderEdit);
            }
        }

        #region UpdateCardholders

        public ServiceResponse UpdateCardholders(IEnumerable<Cardholder> entities, bool forceDownload = false)
        {
            // Every call starts its own task, so two updates never share a task UID.
            Guid taskUid = Guid.NewGuid();

            var response = UpdateCardholdersWithTask(taskUid, entities, forceDownload, Guid.Empty, insertCardholderMode: InserCardholderMode.UpdateCardholders);
            return response;
        }

        public ServiceResponse UpdateCardholdersFromMags(IEnumerable<Cardholder> entities, bool forceDownload)
        {
            var taskUid = Guid.NewGuid();
            // Same path as UpdateCardholders but flagged as coming from a mag attachment and run
            // in the FromMag insert mode.
            var response = UpdateCardholdersWithTask(taskUid, entities, forceDownload, fromMagAttachment: true,
                insertCardholderMode: InserCardholderMode.UpdateCardholdersFromMag);
            return response;
        }

        /// <summary>
        /// UpdateCardholdersFromMags in the form that the pieces of this service call it; the event
        /// data is always refreshed.
        /// </summary>
        public ServiceResponse UpdateCardholdersFromMags(IEnumerable<Cardholder> entities, bool forceDownload = false, bool doNotRefreshEventData = false)
        {
            return UpdateCardholdersFromMags(entities, forceDownload);
        }

        #endregion //UpdateCardholders

        #region RemoveCardholders

        public ServiceResponse RemoveAndDeleteCardholders(Guid taskUid, List<Guid> cardholdersToDeleteUIDs, List<Tuple<Guid, Guid>> cardholdersAndCardsUIDs = null, CardholderDeleteMode deleteMode = CardholderDeleteMode.RemoveAndDelete)
        {
            // Thin wrapper: the caller supplies the task UID so it can track progress of the
            // removal it starts.
            var response = RemoveAndDeleteCardholdersWithTask(taskUid, cardholdersToDeleteUIDs, cardholdersAndCardsUIDs, deleteMode);
            return response;
        }
        
        /// <summary>
        /// Entry point for every delete mode. It returns early, with no job sent, when nothing is
        /// left after the visitor and user filters. Screens are released on each early return
        /// except the final empty-jobs path.
        /// </summary>
        /// <summary>
        /// RemoveAndDeleteCardholdersWithTask for the cardholders alone, in the given mode.
        /// </summary>
        public ServiceResponse RemoveAndDeleteCardholdersWithTask(Guid taskUID, List<Guid> cardholdersToDeleteUIDs, CardholderDeleteMode cardholderDeleteMode, Guid? dependUID = null)
        {
            // Forwards with no cardholder/card pairs, so no card UIDs are added to the delete job.
            return RemoveAndDeleteCardholdersWithTask(taskUID, cardholdersToDeleteUIDs, null, cardholderDeleteMode);
        }

        public ServiceResponse RemoveAndDeleteCardholdersWithTask(Guid taskUID, List<Guid> cardholdersToDeleteUIDs, List<Tuple<Guid, Guid>> cardholdersAndCardsUIDs = null, CardholderDeleteMode deleteMode = CardholderDeleteMode.RemoveAndDelete)
        {
            var jobsToDo = new List<Job>();
            List<Guid> uidsToDelete;
            
            // Personal details and customized fields are loaded along with each cardholder; UIDs
            // with no matching row are ignored, and none found ends the task as completed with a
            // nothing-to-remove message.
            List<Cardholder> cardholdersToDelete = CardholdersRepository.Query(p => cardholdersToDeleteUIDs.Contains(p.UID), Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName).ToList();
            _logger.InfoFormat("### RemoveAndDeleteCardholdersWithTask {0}", deleteMode);
            ServiceResponse response = new ServiceResponse();
            if (!cardholdersToDelete.Any())
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("RemoveCardholdersNothingToRemove"),
                    SystemTaskProgressType.Completed);
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                return response;
            }

            // The visitor check and visit cleanup apply only when the cardholder record itself is
            // removed; replace, release-room, unassign and plain delete modes skip them.
            if (deleteMode == CardholderDeleteMode.RemoveAndDelete
                || deleteMode == CardholderDeleteMode.Remove)
            {
                WebServiceHelper.PrepareServiceResponse(
                response, cardholdersToDelete, "Deleting Cardholder <{0}>",
                "Deleting <{0}> Cardholders");

                if (!CardWebServiceHelper.CheckVisitorRules(cardholdersToDelete, response))
                {
                    // CheckVisitorRules returns false when some cardholders fail and records their
                    // UIDs in FailedUidList; those are filtered out. Example: five requested, two
                    // linked to a started visit, three continue.
                    cardholdersToDelete = cardholdersToDelete.Except(cardholdersToDelete.Where(p => response.FailedUidList.Contains(p.UID))).ToList();
                }

                if (!cardholdersToDelete.Any())
                {
                    const string errorMessage = "AllTheFoundCardholdersWhereConnectedToAVisitThatAlreadyStarted_NothingToRemove";
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(errorMessage), SystemTaskProgressType.Completed);
                    CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                    return response;
                }

                // Visits are deleted only for the cardholders that passed the visitor check.
                CardWebServiceHelper.DeleteVisitsFromCardholders(cardholdersToDelete);
            }

            SkipNormalMessaging = true;

            // Cardholders that are also users are filtered out here; the helper already reports
            // them, so an empty result just releases screens and returns.
            cardholdersToDelete = ManageUserCardholderToDelete(taskUID, cardholdersToDeleteUIDs, deleteMode, response, cardholdersToDelete);

            if (!cardholdersToDelete.Any())
            {
                CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                return response;
            }

            uidsToDelete = cardholdersToDelete.Select(p => p.UID).ToList();

            // This call may remove biometric cardholders from uidsToDelete, because they keep
            // their record and get virtual cards, so the filter on the next line must run after
            // it.
            var jobToDo = ManageVirtualAdditionAndGetJob(uidsToDelete, cardholdersAndCardsUIDs, deleteMode);

            var deletingCardholders = cardholdersToDelete.Where(p => uidsToDelete.Contains(p.UID)).ToList();

            if (deletingCardholders.Any())
            {
                var deleteCardholdersJob = new DeleteCardholdersJob()
                {
                    Cardholders = deletingCardholders.ToList(),
                    CardUIDsToDelete = cardholdersAndCardsUIDs?.Select(p=>p.Item2).ToList() ?? new List<Guid>(),
                };
                jobsToDo.Add(deleteCardholdersJob);
            }

            string cardholderNameV = string.Empty;

            if (jobToDo != null)
            {
                // The delete job is added before the virtual-card job, so jobs are sent in that
                // order.
                jobsToDo.Add(jobToDo);
            }

            if (jobsToDo.NotAny())
            {
                _logger.WarnFormat($"Nothing to Delete / Remove");
                return response;
            }

            ActionTaskType actionTaskType;

            // Maps the delete mode to the task type used for progress and for
            // ExitCompleteDeleteCardholders; a mode not listed throws ArgumentOutOfRangeException.
            switch (deleteMode)
            {
                case CardholderDeleteMode.RemoveAndDelete:
                    actionTaskType = ActionTaskType.RemoveAndDeleteCardholder;
                    break;

                case CardholderDeleteMode.Remove:
                    actionTaskType = ActionTaskType.RemoveCardholder;
                    break;

                case CardholderDeleteMode.Delete:
                    actionTaskType = ActionTaskType.DeleteCardholder;
                    break;

                case CardholderDeleteMode.ReplaceLost:
                    actionTaskType = ActionTaskType.ReplaceCardLost;
                    break;

                case CardholderDeleteMode.UnassignCard:
                    actionTaskType = ActionTaskType.UnassignCardToCardholder;
                    break;

                case CardholderDeleteMode.ReleaseRoom:
                    actionTaskType = ActionTaskType.ReleaseRoomWithDuplicatedCards;
                    // The cardholder's name is passed on only when exactly one cardholder is
                    // released; otherwise it stays empty.
                    if (cardholdersToDelete.Count == 1)
                    {
                        cardholderNameV = cardholdersToDelete.First().Name;
                    }
                    break;

                case CardholderDeleteMode.ReplaceCompromised:
                    actionTaskType = ActionTaskType.ReplaceCardCompromised;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("deleteMode", deleteMode, null);
            }

            SkipNormalMessaging = true;

            // One task carries all jobs and the full filtered cardholder list, including those
            // moved to virtual cards.
            StartTaskForEntitiesAndSendJobsWithTask(taskUID, jobsToDo, actionTaskType, cardholdersToDelete, cardholderNameV);

            return response;
        }

        public Job ManageVirtualAdditionAndGetJob(List<Guid> cardholderUIDs, List<Tuple<Guid, Guid>> cardholdersAndCardsUIDs, CardholderDeleteMode deleteMode)
        {
            List<Guid> cardUIDs;
            List<Cardholder> cardholders;

            // Only these three modes keep biometric cardholders and give them virtual cards; every
            // other mode returns null and deletes everything.
            if (deleteMode != CardholderDeleteMode.ReplaceCompromised
                && deleteMode != CardholderDeleteMode.ReleaseRoom
                && deleteMode != CardholderDeleteMode.UnassignCard)
            {
                return null;
            }

            // Only cardholders with at least one stored fingerprint are loaded, with their
            // fingerprints and cards; the rest stay on the caller's delete list.
            using (var repo = _repositoryFactory.CreateCardholdersRepository())
            {
                //Load cardholders that have biometrics assigned
                cardholders = repo.Query(p => cardholderUIDs.Contains(p.UID) && p.BioDevCardholder.BioDevFingerprints.Any(), Cardholder.BioDevCardholderName + "." + BioDevCardholder.BioDevFingerprintsName, Cardholder.CardsName)
                    .ToList();
            }

            // The modes that reach this point need the cardholder/card pairs; a null list makes
            // Select throw.
            cardUIDs = cardholdersAndCardsUIDs.Select(p => p.Item2).ToList();

            //The cardholders will have only the card to delete
            //So we need to remove them if they have other cards
            //This is only for the cardholders with biometric 
            //because they will be replaced with the same cards
            foreach (var cardholder in cardholders.ToList())
            {
                // First needs a pair for each loaded cardholder and throws
                // InvalidOperationException otherwise.
                var cardUid = cardholdersAndCardsUIDs.First(p => p.Item1 == cardholder.UID).Item2;
                // Example: a cardholder losing card A who also holds Wiegand card B is dropped
                // here, so B keeps the biometric link and the cardholder stays on the delete list.
                var cardsToChange = cardholder.Cards.Where(p => p.ReaderFunctionUID == ReaderFunction.WiegandUID && p.UID != cardUid );
                if (cardsToChange.Any())
                {
                    //remove this guy because his biometric will only be linked to these card
                    cardholders.Remove(cardholder);
                }
            }

            if (cardholders.Any())
            {
                //remove the remaining guys that will be with new cards from the list of guys that are going to be deleted
                cardholders.ForEach(p => cardholderUIDs.Remove(p.UID));

                var cardholderWebService = MefServiceLocator.GetInstance<ICardholderWebService>();

                // Only non-LPR cards named in the pairs, and held by the biometric cardholders
                // still kept, are handled.
                var cardsToDelete = cardholders.SelectMany(p => p.Cards)
                    .Where(q => !q.IsLprCard() && cardUIDs.Contains(q.UID)).ToList();

                var biometricWebService = MefServiceLocator.GetInstance<IBiometricWebService>();

                List<Card> virtualCards = new List<Card>();

                List<Tuple<Guid, Guid, Guid>> switchingData = new List<Tuple<Guid, Guid, Guid>>();

                if (deleteMode == CardholderDeleteMode.ReplaceCompromised)
                {
                    // Cards with no cardholder are skipped; each other card gets a free virtual
                    // card, recorded as (cardholder UID, old card UID, virtual card UID) for the
                    // switch job.
                    foreach (var card in cardsToDelete.Where(p => p.CardholderUID.HasValue))
                    {
                        var vCard = biometricWebService.GetNewVirtualFreeCard();

                        switchingData.Add(new Tuple<Guid, Guid, Guid>(card.CardholderUID.Value, card.UID, vCard.UID));

                        virtualCards.Add(vCard);
                    }
                }
                else
                {
                    if (deleteMode == CardholderDeleteMode.ReleaseRoom)
                    {
                        // Release room keeps the card rows but detaches them from their
                        // cardholders; unassign marks the cards deleted and removes them. Either
                        // way each cardholder then gets one new virtual card.
                        cardsToDelete.ForEach(p => p.DetachFromCardholder());
                        CardsRepository.UpdateAll(cardsToDelete, false);
                    }
                    else if (deleteMode == CardholderDeleteMode.UnassignCard)
                    {
                        cardsToDelete.ForEach(p => p.MarkAsDeleted());
                        CardsRepository.DeleteAll(cardsToDelete, false);
                    }

                    foreach (var cardholder in cardholders)
                    {
                        var vCard = biometricWebService.GetNewVirtualCard(cardholder);

                        virtualCards.Add(vCard);
                    }
                }

                // Virtual cards are stored before the job is returned, so they already exist when
                // the job runs.
                CardsRepository.InsertAll(virtualCards, false);

                if (deleteMode == CardholderDeleteMode.ReplaceCompromised)
                {
                    SwitchCardsJob jobToDo = new SwitchCardsJob()
                    {
                        CardsToReplace = switchingData
                    };

                    return jobToDo;
                }
                else
                {
                    var cardholdersUIDs = cardholders.Select(p => p.UID).ToList();

                    //we do this manual loading because of how entity framework does store the data in cache
                    //it sometimes does not store the cards that were added in previous queries and this one returns all cardholders
                    //with all the cards loaded
                    using (var repo = _repositoryFactory.CreateCardholdersRepository())
                    {
                        var reloadedCardholders = repo.Query(p => cardholdersUIDs.Contains(p.UID), Cardholder.CardsName).ToList();

                        // The job carries the reloaded cardholders so their card lists include the
                        // new virtual cards.
                        CardholdersJob jobToDo = new CardholdersJob()
                        {
                            Cardholders = reloadedCardholders
                        };

                        return jobToDo;
                    }
                }
            }

            // Reached when every biometric cardholder also held another Wiegand card, or none had
            // fingerprints; only the delete job is then sent.
            return null;
        }

        public bool AreThereDeletedBadges()
        {
            return true;
        }

        private List<Cardholder> ManageUserCardholderToDelete(Guid taskUID, List<Guid> cardholdersToDeleteUID, CardholderDeleteMode deleteMode, ServiceResponse response, List<Cardholder> cardholdersToDelete)
        {
            // Release room and unassign keep the cardholder record, so the user check is skipped
            // and the list is returned unchanged.
            if (deleteMode != CardholderDeleteMode.ReleaseRoom
                && deleteMode != CardholderDeleteMode.UnassignCard)
            {
                WebServiceHelper.PrepareServiceResponse(
                    response, cardholdersToDelete, "Delete_0_",
                    "Deleting_0_Cardholders");

                using (var userRepo = _repositoryFactory.CreateUserRepository())
                {
                    // All users are loaded only for their cardholder UIDs; any cardholder linked
                    // to a user is kept out of deletion.
                    var cardholderUserUIDs = userRepo.Query(p => true).Select(q => q.CardholderUID)
                                            .ToList();

                    var userCardholdersFound =
                        cardholdersToDelete.Where(p => cardholderUserUIDs.Contains(p.UID))
                            .ToList();

                    if (userCardholdersFound.Any())
                    {
                        cardholdersToDelete = cardholdersToDelete.Except(userCardholdersFound).ToList();
                        var userCardholdersFoundUIDs = userCardholdersFound.Select(c => c.UID);
                        cardholdersToDeleteUID =
                            cardholdersToDeleteUID.Except(userCardholdersFoundUIDs).ToList();

                        string message;
                        string cardholders;

                        // The message depends on how many users were found and whether others
                        // remain. Example: three selected, one a user, gives the "all other
                        // cardholders were deleted" key with that user's name; two of two users
                        // gives the count "2" with the plain key.
                        if (userCardholdersFound.Count == 1)
                        {
                            message = cardholdersToDelete.Any()
                                ? "CannotDelete_0_BecauseItsDefinedAsAnUserAllOtherCardholdersWereDeleted"
                                : "CannotDelete_0_BecauseItsDefinedAsAnUser";

                            cardholders = userCardholdersFound[0].Name;
                        }
                        else
                        {
                            message = cardholdersToDelete.Any()
                                ? "CannotDelete_0_CardholdersThatDefinedAsUsersAllOtherCardholdersWereDeleted"
                                : "CannotDelete_0_CardholdersThatDefinedAsUsers";

                            cardholders = userCardholdersFound.Count.ToString();
                        }

                        // The error points at the first user-linked cardholder found, even when
                        // several were excluded.
                        response.Add(new ErrorData
                        {
                            Message = message,
                            ErrorParams = new[] { cardholders },
                            SenderType = AssemblyNameHelper.Cardholder,
                            SenderUid = userCardholdersFound[0].UID,
                            ErrorType = userCardholdersFound.Any() ? ErrorType.Error : ErrorType.Warning
                        });

                        // The task is marked completed with this message while the other
                        // cardholders still continue through the caller.
                        ActionTaskManager.SendMessageTask(taskUID, new TranslatableData(message, cardholders), SystemTaskProgressType.Completed);
                    }
                }
            }

            return cardholdersToDelete;
        }

        #endregion
    }
}
