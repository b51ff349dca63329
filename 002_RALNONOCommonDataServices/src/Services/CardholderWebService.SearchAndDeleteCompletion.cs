/*
 * Implements the cardholder service's search, bulk access-group assignment and task-completion
 * handling. Search combines a prefix match on cardholder fields with a substring match on card
 * codes. AddAgToCardholders moves cardholders onto security groups that include the requested
 * access group, then pushes a cache refresh. SpecialCompleteTask first lets
 * CompleteDeleteCardholders claim the seven delete task types, which delete or detach cards and
 * cardholders and flag biometric readers for reconnection. Any other type is completed from the
 * trigger's cardholders.
 */
using RALNONO.Common.Collective.Enums;
using static RALNONO.Common.Collective.Enums.BioEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using PostSharp.Patterns.Caching;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using log4net;
using DTO = RALNONO.NetworksAgent.API.DTO;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Entities.Cards;
using RALNONO.Common.Infrastructure.Caching;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.CustomTypes.DTO;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Entities.Biometrics;


namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        public Cardholder[] Search(string term, bool withDeleted = false)
        {
            // Names, company and department match case-insensitively by prefix, while the ID
            // number prefix match is case-sensitive. For example, term "sm" matches last name
            // "Smith" but only an ID number that starts with "sm".
            var cardholders = CardholdersRepository.Query(c =>
                    (c.LastName != null && c.LastName.ToLower().StartsWith(term.ToLower())
                     || c.FirstName != null && c.FirstName.ToLower().StartsWith(term.ToLower())
                     || c.CardholderPersonalDetail != null && c.CardholderPersonalDetail.Company != null && c.CardholderPersonalDetail.Company.ToLower().StartsWith(term.ToLower())
                     || c.Department != null && c.Department.Name != null && c.Department.Name.ToLower().StartsWith(term.ToLower())
                     || c.CardholderIdNumber != null && c.CardholderIdNumber.StartsWith(term))
                    ).ToList();

            // The deleted filter is applied only to the name/ID matches. Cardholders found through
            // card codes below are added afterwards and are not filtered.
            if (!withDeleted)
            {
                cardholders = cardholders.Where(c => c.Status != ObjectStatus.Deleted).ToList();
            }

            // Search second on card code for non created cardholders.
            var cardRepo = _repositoryFactory.CreateCardRepository();
            // Card codes match anywhere in the code, not just as a prefix, so term "12" also finds
            // code "A123".
            var cardsWithTerm = cardRepo.Query(c =>
            c.CardCode.Contains(term));

            // This is deferred LINQ over the live list, so each Contains call also sees
            // cardholders added in the loop. That keeps a cardholder with several matching cards
            // from being added twice.
            var cardholderUids = cardholders.Select(c => c.UID);

            foreach (var card in cardsWithTerm)
            {
                // not already contained in cardholders
                if (!card.CardholderUID.HasValue)
                {
                    // Cards not assigned to any cardholder cannot contribute a result.
                    continue;
                }

                if (cardholderUids.Contains(card.CardholderUID.Value))
                {
                    continue;
                }

                var cardHolder = CardholdersRepository.Query(c => c.UID == card.CardholderUID.Value).First();
                cardholders.Add(cardHolder);
            }

            return cardholders.ToArray();
        }

        public ServiceResponse AddAgToCardholders(IEnumerable<Guid> cardholderUIDs, Guid accessGroupUID, string magSuffix)
        {
            // Errors and information messages gathered below are added to this response.
            var response = new ServiceResponse { CaptionFormatString = "AddingAccessGroupToCardholders" };

            var cardholders = CardholdersRepository.Query(p => cardholderUIDs.Contains(p.UID)).ToList();
            // Distinct security group UIDs of the selected cardholders. The helper returns those
            // whose groups still lack the access group. For example, cardholders in groups A, A
            // and B, where only A lacks it, leave two cardholders to change.
            var magUIDs = cardholders.Select(p => p.SecurityGroupUID.Value).Distinct().ToList();
            IList<Guid> magUIDsToChange = MagWebServiceHelper.GetMagUidsWithoutAgs(magUIDs, accessGroupUID);
            List<Cardholder> cardholdersToChange = cardholders.Where(p => magUIDsToChange.Contains(p.SecurityGroupUID.Value)).ToList();


            // Nothing to change means every selected cardholder's group already has the access
            // group. The caller gets an information entry naming the group instead of an error.
            if (!cardholdersToChange.Any())
            {
                string agName;
                using (var agRepo = _repositoryFactory.CreateAccessGroupRepository())
                {
                    var ag = agRepo.Query(p => p.UID == accessGroupUID).First();
                    agName = ag.Name;
                }

                response.Add(new ErrorData
                {
                    Message = "NoAccessGroupWasAdded___0_IsAlreadyConnectedToEveryCardholders",
                    ErrorParams = new[] { agName },
                    ErrorType = ErrorType.Information
                });
            }
            else
            {
                var updatedCardholders = new List<Cardholder>();
                var addedMags = new List<SecurityGroup>();

                // One new group is created per original group, so cardholders who shared a group
                // keep sharing the new one.
                foreach (var magGroup in cardholdersToChange.GroupBy(p => p.SecurityGroupUID.Value))
                {
                    var mag = MagWebServiceHelper.CreateMagWithAdditionalAgToDatabase(magGroup.Key, accessGroupUID, magSuffix);
                    foreach (var cardholder in magGroup)
                    {
                        // If the helper returns no group, the cardholders are pointed at
                        // Guid.Empty and no group is added to the cache refresh list.
                        cardholder.SecurityGroupUID = mag?.UID ?? Guid.Empty;
                    }

                    updatedCardholders = updatedCardholders.Union(magGroup).ToList();

                    if (mag != null)
                    {
                        addedMags.Add(mag);
                    }
                }

                //send trigger.
                Task.Run(() => SendClientCacheUpdate(addedMags, RefreshElementType.Mag));

                // Persists the reassigned cardholders and merges that update's messages into the
                // response.
                response += UpdateCardholdersFromMags(updatedCardholders, doNotRefreshEventData: false);
            }

            return response;
        }

        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            _logger.InfoFormat("### SpecialCompleteTask - {0}", type);
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            // Returns true when the type is one of the delete types, which are fully completed
            // there, including their exit handling.
            var completingDelete = CompleteDeleteCardholders(type, completeTaskTriggerData);
            // The task UID is read up front because both the exit path and the screen release
            // below need it.
            var taskUID = GetTaskUID(completeTaskTriggerData);

            if (!completingDelete)
            {
                var cardholders = RetrieveCardholdersFromTaskTriggerData(completeTaskTriggerData).ToList();
                if (type == ActionTaskType.DownloadCardholders)
                {
                    // Download tasks skip the cache updates and screen release done for other task
                    // types.
                    CompleteDownloadingCards(cardholders, completeTaskTriggerData);
                }
                else
                {
                    SendClientCacheUpdate(cardholders);
                    var cards = cardholders.SelectMany(c => c.Cards).ToList();
                    if (cards.Any())
                    {
                        // Card cache updates are sent only when the cardholders own at least one
                        // card.
                        SendClientCacheUpdate(cards);
                    }

                    //Custom actions
                    if (type == ActionTaskType.ExitCardholderDelete)
                    {
                        ExitCompleteDeleteCardholders(type, completeTaskTriggerData, cardholders, taskUID, cards);
                    }
                    else
                    {
                        // For every non-delete, non-download type except ExitCardholderDelete,
                        // completion ends by releasing the screens and system operation held by
                        // the task.
                        CardWebServiceHelper.ReleaseScreensAndSystemOperation(taskUID);
                    }
                }
            }
        }

        private bool CompleteDeleteCardholders(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            // Returns false for any other type so SpecialCompleteTask handles it. Every type that
            // passes is handled here and returns true.
            if (type != ActionTaskType.DeleteCardholders &&
                type != ActionTaskType.DeleteCardholdersWithoutCard &&
                type != ActionTaskType.DeleteDuplicateCardholders &&
                type != ActionTaskType.DeleteDuplicateCardholdersWithoutCard &&
                type != ActionTaskType.DeleteCardholder &&
                type != ActionTaskType.DeleteCardholderWithoutCard &&
                type != ActionTaskType.AddDeleteDuplicateCardholdersWithoutCard)
            {
                return false;
            }

            _logger.InfoFormat("### CompleteDeleteCardholders - {0}", type);

            var results = completeTaskTriggerData.Results;
            // Cardholder UIDs from all job results. These decide which cardholders are loaded and,
            // for the deleting types, removed.
            List<Guid> allCardholderUIDs = results.SelectMany(p => p.JobEntries).Distinct().ToList();

            if (type == ActionTaskType.AddDeleteDuplicateCardholdersWithoutCard)
            {
                // For this combined add/delete type, only delete results decide which cards are
                // touched. Cardholders from the other results are still loaded above.
                results = results.Where(p => p is DTO.Cards.DeleteCardholderJobResult).ToList();
            }
            // Only the first delete result is used. The card-deleting types below read its
            // CardUIDsToDelete, so they need such a result in the trigger data.
            var deleteDuplicateResult = (DTO.Cards.DeleteCardholderJobResult)results.FirstOrDefault(p => p is DTO.Cards.DeleteCardholderJobResult);
            List<Guid> uids = results.SelectMany(p => p.JobEntries).Distinct().ToList();

            var taskUID = completeTaskTriggerData.TaskUID;

            var cardholders = CardholdersRepository.Query(p => allCardholderUIDs.Contains(p.UID), new[]
                    {
                        Cardholder.CardholderPersonalDetailName,
                        Cardholder.CardholderCustomizedFieldName
                    }).ToList();

            // Every card owned by the affected cardholders, before any detach or delete.
            var cards = CardsRepository.Query(p => p.CardholderUID.HasValue && uids.Contains(p.CardholderUID.Value)).ToList();

            //Manage Reader status of delete devices
            ManageDisconnectedBioReaders(cards);

            // Only the three card-deleting types restrict deletion to the cards listed in the job
            // result. The other types act on all of the cardholders' cards.
            var cardsDeleted = type == ActionTaskType.DeleteCardholders ||
                               type == ActionTaskType.DeleteDuplicateCardholders ||
                               type == ActionTaskType.DeleteCardholder ?
                                CardsRepository.Query(p => deleteDuplicateResult.CardUIDsToDelete.Contains(p.UID)).ToList() :
                                cards;
            var nonLprCards = cardsDeleted.Where(p => p.ReaderFunctionUID != ReaderFunction.LprUID).ToList();
            // Cards that are neither LPR nor virtual, the default set to delete or detach.
            var cardhoderCardsToRemove = nonLprCards.Where(p => !p.IsVirtual).ToList();

            // DeleteCardholders deletes every listed card, including LPR and virtual ones. The
            // other card-deleting types keep LPR and virtual cards.
            var cardholderCardsToDelete = type == ActionTaskType.DeleteCardholders ? cardsDeleted : cardhoderCardsToRemove;
            // DeleteDuplicateCardholdersWithoutCard also detaches virtual cards but keeps LPR
            // cards. DeleteCardholdersWithoutCard detaches every card.
            var cardholderCardsToDetach = type == ActionTaskType.DeleteDuplicateCardholdersWithoutCard ? nonLprCards :
                                          type == ActionTaskType.DeleteCardholdersWithoutCard ? cardsDeleted :
                                          cardhoderCardsToRemove;

            if (type == ActionTaskType.DeleteCardholders ||
                type == ActionTaskType.DeleteDuplicateCardholders ||
                type == ActionTaskType.DeleteCardholder
                )
            {
                // update areas
                if (type == ActionTaskType.DeleteCardholder)
                {
                    // Owners are read from the cards here, before the loop below detaches them.
                    var uidfs = cardholderCardsToDelete.Where(q => q.CardholderUID.HasValue).Select(p => p.CardholderUID.Value);
                    var cardholdersInfo = CardholdersRepository.Query(p => uidfs.Contains(p.UID)).ToList();
                    // Cardholders already unlocated are skipped, so only real area changes are
                    // saved and sent as triggers.
                    cardholdersInfo = cardholdersInfo.Where(p => p.InsideAreaUID != Area.UnlocatedUID).ToList();
                    foreach (var cardholder in cardholdersInfo)
                    {
                        cardholder.InsideAreaUID = Area.UnlocatedUID;
                    }
                    CardholdersRepository.UpdateAll(cardholdersInfo);

                    CardWebServiceHelper.SendTriggerForCardholders(cardholdersInfo);
                }

                //delete 
                foreach (var card in cardholderCardsToDelete)
                {
                    card.DetachFromCardholder();
                    card.MarkAsDeleted();
                }
                CardsRepository.DeleteAll((cardholderCardsToDelete));

                if (type == ActionTaskType.DeleteCardholders || type == ActionTaskType.DeleteDuplicateCardholders)
                {
                    var uidsDeleted = cardholderCardsToDelete.Select(p => p.UID).ToList();
                    // Cards the cardholders owned but that were not deleted. They are detached so
                    // they do not stay linked to deleted or duplicate cardholders.
                    var deletedCards = cards.Where(p => uidsDeleted.Contains(p.UID));
                    var remainingCards = cards.Except(deletedCards).ToList();
                    if (type != ActionTaskType.DeleteCardholders)
                    {
                        // For duplicate removal, LPR cards stay attached.
                        remainingCards = remainingCards.Where(p => !p.IsLprCard()).ToList();
                    }
                    remainingCards.ForEach(p => p.DetachFromCardholder());
                    CardsRepository.UpdateAll(remainingCards);
                }
            }
            else
            {
                // The non-deleting types detach cards and keep the card records.
                foreach (var card in cardholderCardsToDetach)
                {
                    card.DetachFromCardholder();
                }
                CardsRepository.UpdateAll(cardholderCardsToDetach);
            }

            // Only these two types delete the cardholder records and their biometric records. The
            // duplicate and single-cardholder types leave cardholders in place.
            if (type == ActionTaskType.DeleteCardholdersWithoutCard || type == ActionTaskType.DeleteCardholders)
            {
                using (var bioCardholderRepo = _repositoryFactory.CreateBioCardholderRepository())
                {
                    // Biometric cardholders are matched by cardholder UID from the, possibly
                    // filtered, job entries.
                    var bioCardholdersToDelete = bioCardholderRepo.Query(p => uids.Contains(p.UID)).ToList();
                    foreach (var item in bioCardholdersToDelete)
                    {
                        item.MarkAsDeleted();
                    }
                    bioCardholderRepo.DeleteAll(bioCardholdersToDelete);
                }

                foreach (var cardholder in cardholders)
                {
                    cardholder.MarkAsDeleted();
                }
                CardholdersRepository.DeleteAll(cardholders);

                // Deleted cardholders change area occupancy, so the counts are recalculated after
                // the deletes.
                UpdateCardholdersCountInAreas();
            }

            // Runs for every delete type with the cards chosen as deleted, even when they were
            // only detached.
            ExitCompleteDeleteCardholders(type, completeTaskTriggerData, cardholders, taskUID, cardsDeleted);

            return true;
        }

        private void ManageDisconnectedBioReaders(List<Card> cards)
        {
            var cardUIds = cards.Select(p => p.UID).ToList();

            List <BioDevReader> bioReaders;
            using(var repo = _repositoryFactory.CreateBioDevReaderRepository())
            {
                // Candidates are readers with a non-zero port that are not connected and not
                // already pending reconnect. Readers that already have that pending flag are not
                // flagged again.
                bioReaders = repo.Query(p => p.Port != 0 && p.Status != (Int32)BioReaderStatusType.Connected && p.Pendings != (Int32)BioReaderPendingType.Reconnect).ToList();
            }

            // Without any candidate reader, the view lookup for the cards is skipped.
            if (bioReaders.NotAny())
            {
                return;
            }

            List<Guid> readerUIDs = bioReaders.Select(p => p.UID).ToList();

            using (var repo = _repositoryFactory.CreateBioViewInfoFromCardsRepository())
            {
                var viewsFromCards = repo.GetUnitsForCards(cardUIds);
                var viewsReaderUIds = viewsFromCards.Select(p => p.ReaderUID).ToList();
                // Keeps only candidate readers that hold views for the affected cards. For
                // example, candidates {R1, R2} and card views on {R2, R3} leave only R2.
                readerUIDs = readerUIDs.Intersect(viewsReaderUIds).ToList();
            }

            // Each remaining reader is marked to reconnect.
            readerUIDs.ForEach(p => BiometricJobHelper.SetReaderPending(p, BioReaderPendingType.Reconnect));
        }
    }
}
