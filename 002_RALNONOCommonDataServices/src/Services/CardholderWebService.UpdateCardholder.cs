/*
 * Saves cardholder updates together with their cards, including license-plate (LPR) cards built
 * from car registration numbers. It also checks access changes that affect biometric readers,
 * creates card-switch jobs, and triggers follow-up downloads of lift access groups and scheduled
 * items. UpdateCardholder loads the stored cardholder and maps the incoming values onto it,
 * keeping cards and customized fields aside and re-attaching them afterward. It then passes the
 * result to UpdateCardholders. ManageLprForCardholder reconciles the plate with any attached LPR
 * card and reports through out parameters whether a download is needed and which card changed. It
 * relies on CheckAlreadyLprCardCode to reject plates held by another cardholder.
 */
using System;
using static RALNONO.Common.Collective.Enums.ReaderEnums;
using RALNONO.Common.Enums;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using RALNONO.Aspects;
using RALNONO.Common.Entities;
using AutoMapper;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Database.Biometrics;
using RALNONO.Common.Entities.Creators;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Editable;
using System.ServiceModel.Activation;
using RALNONO.NetworksAgent.API.DTO.Cards;
using Tracer=log4net.Repository.Hierarchy.Logger;
using WcfHelper.Common;
using RALNONO.Common.Data;
using RALNONO.Common.Data.Services;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Entities.Messages;

namespace RALNONO.Common.Data.Services.Services
{
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        /// <summary>
        /// Copies are made with withCards: false, so the repository updates the cardholder rows
        /// without their card collections, and the caller's own objects are not passed to the
        /// repository.
        /// </summary>
        private void UpdateCardholdersWithoutCards(List<Cardholder> cardholdersToSave)
        { 
            var cloned = new List<Cardholder>();
            cardholdersToSave.ForEach(p => cloned.Add(EntityCloner.CloneCardholder(p, withCards: false)));
            CardholdersRepository.UpdateAll(cloned);
        }

        /// <summary>
        /// Returns false only when the plate's code already belongs to another cardholder, with an
        /// error added to response. The cases are: no plate and no LPR card means no change; an LPR
        /// card with a cleared plate removes the card; a plate with no LPR card reuses or creates
        /// one; a plate whose code differs from the card rewrites the card. needDownloadToNM is set
        /// whenever the card set or a card code changed.
        /// </summary>
        private bool ManageLprForCardholder(Cardholder cardholder, ServiceResponse response, out bool needDownloadToNM, out Guid detachedCardUID)
        {
            needDownloadToNM = false;
            bool lprWasAttached = false;
            bool lprIsAlreadyAttached = false;
            bool shouldReturn = false;
            string cardCode = string.Empty;
            detachedCardUID = Guid.Empty;

            // A non-blank registration number is hashed to a 26-bit value and arranged into
            // card-code form. Otherwise cardCode stays empty, and it is not used past the early
            // returns below.
            if (!string.IsNullOrWhiteSpace(cardholder.CardholderPersonalDetail.CarRegistrationNum))
            {
                lprWasAttached = true;
                var regNum = LprManager.Get26BitShaConversion(cardholder.CardholderPersonalDetail.CarRegistrationNum);
                cardCode = ControllerHelper.CompleteAndArrangeCardCode(regNum);
            }

            // Only the first LPR card is kept. Any extras are removed from Cards here, which
            // forces a download even if the later branches change nothing.
            var attachedLprs = cardholder.Cards.Where(p => p.ReaderFunctionType == ReaderFunctionType.Lpr).ToList();
            Card attachedLpr = null;
            
            if (attachedLprs.Any())
            {
                lprIsAlreadyAttached = true;
                attachedLpr = attachedLprs.First();
                if (attachedLprs.Count > 1) // This should never be true, but just in case of bugs
                {
                    _logger.ErrorFormat("{0} LPR CARDS ARRIVED in Cardholder {1}", attachedLprs.Count, cardholder.Name);
                    foreach (var lpr in attachedLprs.Except(new List<Card>() {attachedLpr}))
                    {
                        cardholder.Cards.Remove(lpr);
                        needDownloadToNM = true;
                    }
                }
            }

            if (!lprWasAttached && !lprIsAlreadyAttached) // both false
                return true;
            // The plate was cleared, so the card leaves the collection in memory only.
            // detachedCardUID tells the caller which card was dropped.
            if (!lprWasAttached && lprIsAlreadyAttached) // yes -> no
            {
                cardholder.Cards.Remove(attachedLpr);
                detachedCardUID = attachedLpr.UID;
                needDownloadToNM = true;
                return true;
            }
            // From here on a plate exists. The first check rejects a code held by any card, of any
            // function, that belongs to another cardholder.
            if (!CheckAlreadyLprCardCode(cardholder, response, cardCode))
                return false;
            // This second lookup is limited to LPR-function cards and reports a different message
            // key. Its result is reused below so that an existing card with this code is
            // reattached rather than duplicated.
            var lprsWithTheSameCode = CardsRepository.Query(p => p.ReaderFunctionUID == ReaderFunction.LprUID && p.CardCode == cardCode).ToList();
            var lprWithAnotherCh = lprsWithTheSameCode.FirstOrDefault(p => p.CardholderUID.HasValue && p.CardholderUID != cardholder.UID);
            if (lprWithAnotherCh != null)
            {
                response.ErrorMessages.Add(new ErrorData()
                {
                    SenderType = cardholder.GetType().AssemblyQualifiedName,
                    SenderUid = cardholder.UID,
                    Message = "CardCode_0_IsAlreadyDefined",
                    ErrorParams = new[] { cardCode }
                });
                return false;
            }
            if (!lprIsAlreadyAttached && lprWasAttached) // no -> yes
            {
                // A stored LPR card with this code is taken over and given status 1. A new card is
                // inserted only when none exists. The new card is written immediately through
                // InsertAll.
                var code = lprsWithTheSameCode.FirstOrDefault();
                Card lprToAttach;
                if (code == null)
                {
                    lprToAttach = new Card
                    {
                        UID = Guid.NewGuid(),
                        CardCode = cardCode,
                        CardholderUID = cardholder.UID,
                        Status = 1,
                        TechnologyType = (int)ReaderTechnologyType.Lpr26BitWithSha,
                        Description = cardholder.CardholderPersonalDetail.CarRegistrationNum,
                        ReaderFunctionUID = ReaderFunction.LprUID
                    };
                    CardsRepository.InsertAll(new List<Card>() { lprToAttach }, false);
                }
                else
                {
                    lprToAttach = code;
                    lprToAttach.CardholderUID = cardholder.UID;
                    lprToAttach.TechnologyType = (int)ReaderTechnologyType.Lpr26BitWithSha;
                    lprToAttach.Status = 1;
                }
                cardholder.Cards.Add(lprToAttach);
                // Despite its name, detachedCardUID here holds the attached card's UID, so the
                // caller always receives the card that changed.
                detachedCardUID = lprToAttach.UID;
                needDownloadToNM = true; // here -> imporant to download the Card
                return true;
            }
            // The plate changed, so the code and description are rewritten and a clone is
            // persisted. If the code is unchanged, control falls through to success with no
            // download requested.
            if (lprIsAlreadyAttached && attachedLpr.CardCode != cardCode)
            {
                attachedLpr.CardCode = cardCode;
                detachedCardUID = attachedLpr.UID;
                needDownloadToNM = true;
                attachedLpr.Description = cardholder.CardholderPersonalDetail.CarRegistrationNum;
                CardsRepository.UpdateAll(new List<Card>() { attachedLpr.Clone() });
                return true;
            }
            return true;
        }

        /// <summary>
        /// Loads the card together with its Cardholder so the error can name the current owner. The
        /// card's Description, which is the plate text for LPR cards created above, fills the first
        /// parameter.
        /// </summary>
        private bool CheckAlreadyLprCardCode(Cardholder cardholder, ServiceResponse response, string cardCode)
        {
            Card code = CardsRepository.Query(p => p.CardCode == cardCode && p.CardholderUID.HasValue && p.CardholderUID != cardholder.UID, Card.CardholderName).FirstOrDefault();
            if (code != null)
            {
                response.Add(new ErrorData()
                {
                    Message = "TheLicensePlate_0_IsAlreadyInUseBy_1__",
                    ErrorParams = new string[] { code.Description, code.Cardholder.Name },
                    SenderType = typeof(Card).AssemblyQualifiedName,
                    SenderUid = code.UID
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the stored security group, access group and lift access group values
        /// all equal the incoming ones, or when the helper finds no readers to add. First() throws
        /// on an empty result, so the stored cardholder must exist and have a security group.
        /// </summary>
        private BioInfoForJobs ManageBioReadersBeforeUpdateMag(Cardholder cardholder)
        {
            var cardholderUID = cardholder.UID;
            var previousAccess = CardholdersRepository.Query(p => p.UID == cardholderUID && p.SecurityGroupUID.HasValue)
                .Select(q => new Tuple<Guid, string, string>(q.SecurityGroupUID.Value, q.AccessGroupUIDs, q.LiftAccessGroupUIDs))
                .First();
            // The group lists are compared as exact strings, so the same groups written in a
            // different order count as a change.
            if (previousAccess.Item1 == cardholder.SecurityGroupUID
                && previousAccess.Item2 == cardholder.AccessGroupUIDs
                && previousAccess.Item3 == cardholder.LiftAccessGroupUIDs)
                return null;

            var bioInfo = BiometricJobHelper.GetBioInfosConnectedToOneCardholder(cardholderUID, previousAccess.Item1, previousAccess.Item2, previousAccess.Item3);
            if (bioInfo.AddCardholderReaderUIDs.NotAny())
                return null;
            return bioInfo;
        }
        
        /// <summary>
        /// The row is selected by uid, not by cardholder.UID. An unknown uid returns a response
        /// holding a single error and saves nothing.
        /// </summary>
        public ServiceResponse UpdateCardholder(Guid uid, Cardholder cardholder, bool forceDownload)
        {
            var errorResponse = new ServiceResponse();
            using (ICardholdersRepository cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                Cardholder cardholderFromDb = cardholderRepository.Query(s => s.UID == uid, Cardholder.CardsName, Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName).FirstOrDefault();
                if (cardholderFromDb == null)
                {
                    errorResponse.ErrorMessages.Add(new ErrorData()
                    {
                        Message = "Cardholder not found in DB"
                    });
                    return errorResponse;
                }

                cardholderFromDb.StopTracking();
                List<Card> cardslist = new List<Card>();
                // Each card is cloned, its back-reference to the cardholder is cleared, and it is
                // marked modified. The incoming Cards list is then cleared so Mapper.Map does not
                // copy the card graph. The clones are added to the stored entity after mapping.
                foreach (Card card in cardholder.Cards)
                {
                    Card clonedCard = card.Clone();
                    clonedCard.Cardholder = null;
                    clonedCard.MarkAsModified();
                    cardslist.Add(clonedCard);
                }
                //The relation between CH to Card is rebuilt after the cardholder is cloned and mapped.
                CardholderCustomizedField clonedCustomFields = null;
                // The customized field gets the same treatment. It is cloned, pointed at the
                // stored cardholder, and removed from the incoming object before mapping. It is
                // assigned back afterward.
                if (cardholder.CardholderCustomizedField != null)
                {
                    clonedCustomFields = cardholder.CardholderCustomizedField.Clone();
                    clonedCustomFields.MarkAsModified();
                    clonedCustomFields.StopTracking();
                    clonedCustomFields.Cardholder = cardholderFromDb;
                    cardholder.CardholderCustomizedField = null;
                }
                cardholder.Cards.Clear();
                Mapper.Map(cardholder, cardholderFromDb);
                cardslist.ForEach(p => cardholderFromDb.Cards.Add(p));
                // A fresh tracker replaces whatever the mapping left, so the whole entity is saved
                // as Modified. The child entities are then marked one by one.
                cardholderFromDb.ChangeTracker = new ObjectChangeTracker
                {
                    State = ObjectState.Modified
                };
                cardholderFromDb.MarkAsModified();
                cardholderFromDb.CardholderCustomizedField = clonedCustomFields;
                //Marks to update(all the new properties are mapped)
                if (cardholderFromDb.CardholderPersonalDetail != null)
                {
                    cardholderFromDb.CardholderPersonalDetail.MarkAsModified();
                }
                if (cardholderFromDb.CardholderCustomizedField != null)
                {
                    cardholderFromDb.CardholderCustomizedField.MarkAsModified();
                }
                // Validation and saving happen in UpdateCardholders, called with a one-element
                // array.
                return UpdateCardholders(new[] { cardholderFromDb }, forceDownload);
            }
        }


        /// <summary>
        /// The full old and new card lists go into CardsToSwitch. A single replacement pair is
        /// added, using the first entry of each list, only when both lists are non-empty. The job
        /// is persisted as Pending, with the current time as both times, and then transmitted. The
        /// method returns the job's UID.
        /// </summary>
        public Guid SwitchCardsInCardholder(Guid taskUID, Cardholder cardholder, List<Guid> oldUIDs, List<Guid> newCardUIDs)
        {
            var changeIdFormat =
               new Tuple<Guid, List<Guid>, List<Guid>>(cardholder.UID, oldUIDs, newCardUIDs);
            var job = new SwitchCardsJob()
            {
                CardsToSwitch = new List<Tuple<Guid, List<Guid>, List<Guid>>>()
                {
                    changeIdFormat
                },
                CardsToReplace = new List<Tuple<Guid, Guid, Guid>>(),
            };
            if (oldUIDs.Any() && newCardUIDs.Any())
            {
                job.CardsToReplace.Add(
                    new Tuple<Guid, Guid, Guid>(cardholder.UID, oldUIDs.First(), newCardUIDs.First()));
            }
            // This is a flag on the service instance and is set before the job is stored or sent.
            // This method does not reset it.
            SkipNormalMessaging = true;
            var persisted = job.GetNewPersistedJob(DateTime.Now, DateTime.Now,
                JobStatus.Pending);
            // The config key defaults to true, so priority 1 applies unless
            // "sendHighPrioritySwitchJob" is set to false.
            var isHighPriority = AppConfigHelper.GetKeyValueOrDefault<bool>("sendHighPrioritySwitchJob", true);
            if (isHighPriority) persisted.Priority = 1;

            using (var jobRepository = this._repositoryFactory.CreateJobRepository())
            {
                jobRepository.InsertAll(new List<PersistedJob>() { persisted }, false);
            }

            WebServiceHelper.TransmitJob(job);
            return job.JobUID;
        }
        
        /// <summary>
        /// This single-pair variant neither persists nor transmits the job itself. It hands the job
        /// to StartTaskForEntitiesAndSendJobsWithTask as a ReplaceCardsInDb task for this
        /// cardholder.
        /// </summary>
        public void SwitchCardsInCardholder(Guid taskUID, Cardholder cardholder, Guid oldUID, Guid selectedCardUID)
        {
            var changeIdFormat =
                new Tuple<Guid, Guid, Guid>(cardholder.UID, oldUID, selectedCardUID);
            var job = new SwitchCardsJob()
            {
                CardsToReplace = new List<Tuple<Guid, Guid, Guid>>()
                {
                    changeIdFormat
                }
            };
            SkipNormalMessaging = true;
            StartTaskForEntitiesAndSendJobsWithTask(taskUID, new List<Job>() { job },ActionTaskType.ReplaceCardsInDb, new List<Cardholder>() { cardholder });
        }
         

        /// <summary>
        /// Returns null when no grid row matches.
        /// </summary>
        public CardholdersGrid GetCardholderGridByUID(Guid cardholderUID)
        {
            using (var repo = _repositoryFactory.CreateCardholderGridRepository())
            {
                var result = repo.Query(p => p.UID == cardholderUID).FirstOrDefault();
                return result;
            }
        }

        /// <summary>
        /// Loads the cardholder with its cards, personal detail and customized field, and returns
        /// null when the uid is unknown.
        /// </summary>
        public Cardholder GetCardholderById(Guid uid)
        {
            using (ICardholdersRepository cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                Cardholder results = cardholderRepository.Query(s => s.UID == uid, Cardholder.CardsName, Cardholder.CardholderPersonalDetailName, Cardholder.CardholderCustomizedFieldName).FirstOrDefault();
                return results;
            }
        }

        /// <summary>
        /// Detaches any unwanted EF from the entities and saves the cards to be removed.
        /// </summary>
        /// <param name="cardholder"></param>
        private void DetachAndSaveCardsToRemove(Cardholder cardholder)
        {
            // The cards are detached and saved before the removal step. Removal from Cards then
            // matches by UID, because the objects in CardsToRemove may be different instances from
            // those held in Cards.
            cardholder.CardsToRemove.ForEach(p => p.DetachFromCardholder());
            CardsRepository.UpdateAll(cardholder.CardsToRemove);
            var uids = cardholder.CardsToRemove.Select(p => p.UID).ToList();
            var attachedRemove = cardholder.Cards.Where(p => uids.Contains(p.UID)).ToList();
            attachedRemove.ForEach(p => cardholder.Cards.Remove(p));
        }

        private void DownloadLagDataForCardholders(IEnumerable<Cardholder> validCardholders)
        {
            // download only lags that are personal or lags of one magnetic(MAG) of the cardholder
            // there was a problem when many magnetics that were downloaded only for personal lags, were downloaded, causing performance issues.
            var cardholdersWithPersLag = validCardholders.Where(p => !p.LiftAccessGroupUIDs.IsNullOrEmpty()).ToList();
            var personalLagUIDs = new List<Guid>();
            // The text length of AnyTimeAnyWhere is used as the width of the first UID in
            // LiftAccessGroupUIDs. Only that first entry is parsed, and Guid.Parse throws if it is
            // malformed.
            int size = AccessGroup.AnyTimeAnyWhere.ToString().Length;
            cardholdersWithPersLag.ForEach(p => personalLagUIDs.Add(Guid.Parse(p.LiftAccessGroupUIDs.Substring(0, size))));
            var cardholderWith1Mag = validCardholders.Except(cardholdersWithPersLag);
            // Cardholders without a personal lift group are resolved through their security group.
            // SecurityGroupUID.Value throws for any such cardholder that has no group.
            var magUIDs = cardholderWith1Mag.Select(p => p.SecurityGroupUID.Value).Distinct();
            List<Guid> lagUIDs;
            using (var repo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
            {
                lagUIDs = repo.Query(p => magUIDs.Contains(p.SecurityGroupUID) && p.AccessGroup.AccessGroupType == (int)AccessGroupType.LIFT).Select(q => q.AccessGroupUID).Distinct().ToList();
            }
            // A UID can come from both sources. Because the query below filters with Contains,
            // each group is still loaded once.
            lagUIDs.AddRange(personalLagUIDs);
            if (lagUIDs.Any())
            {
                List<AccessGroup> lags;
                using (var repo = _repositoryFactory.CreateAccessGroupRepository())
                {
                    lags = repo.Query(p => lagUIDs.Contains(p.UID), AccessGroup.AccessGroupUnitsName).ToList();
                }
                // The download runs through the access group web service obtained from MEF. This
                // service's WCF parameters are copied onto it first.
                var serv = MefServiceLocator.GetInstance<IAccessGroupWebService>();
                PropagateWcfParameters(serv);
                serv.DownloadLagsForMultiAgs(lags.ToArray());
            }
        }
        
        private void ManageScheduledMagsThatHadNoCards(IEnumerable<Cardholder> cardholdersToSave)
        {
            // Only cardholders that now hold at least one card qualify. Their scheduled MAGs
            // waiting for a card are moved to the needs-download status.
            var uids = cardholdersToSave.Where(p => p.Cards.Any()).Select(p => p.UID).ToList();
            if (!uids.Any())
                return;

            List <ScheduledMAG> scheduledMags;
            using (var repo = _repositoryFactory.CreateScheduledMagRepository())
            {
                scheduledMags = repo.Query(p => uids.Contains(p.CardholderUID) && p.Status == (int)ScheduledEntityStatus.WaitingForCard).ToList();
                if (scheduledMags.Any())
                {
                    scheduledMags.ForEach(p => p.ScheduledStatus = (ScheduledEntityStatus.NneedDownloading));
                    repo.UpdateAll(scheduledMags);
                }
            }
            // The cache update is sent even when no scheduled MAG matched, because the call sits
            // outside the check above.
            SendClientCacheUpdate(scheduledMags, RefreshElementType.KickCardholderUpdate, broadcastToAll:true, sendViaClientWebService:false, sendViaTcp: false);
        }
    }
}
