/*
 * Merges imported cardholder data onto stored cardholders, offers API entry points that change
 * validation status and photos, and runs save-time steps: handling newly invalidated cardholders,
 * sending cardholder jobs, and realigning scheduled MAG records. MergeOneCardholder copies fields
 * and then calls MergeLprCardholder. MergeLprCardholder reports license plate conflicts through
 * the returned ServiceResponse and appends LPR cards that need persisting to a list the caller
 * supplies. The static dictionary of cardholder UIDs is shared by every instance of the service.
 * SendCardholdersJob calls RemoveCardholdersFromLock when none of its cardholders qualifies for
 * sending.
 */
using RALNONO.Common.CustomTypes.RalnonoEntityWrappers;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.EventArgEntities;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.DataEntityBuilders;
using RALNONO.Common.EditableFactories;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Platform.DependenceInjection.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Reflection;
using System.Threading.Tasks;
using RALNONO.Common.Collective;
using RALNONO.Common.Entities.DTO;
using CustomizedField = RALNONO.Common.Entities.CustomizedField;
using RALNONO.Common.Data.Services.Regions;
using RALNONO.Common.Enums;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Entities;
using RALNONO.Common.Collective.PasswordPolicy;
using RALNONO.Common.Dal.Extensions;
using RALNONO.Common.Entities.Helper;
using RALNONO.Common.Helpers;
using RALNONO.Common.Entities.Collections;
using System.Collections.Concurrent;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Contracts.Calendar;
using WcfHelper.Common;
using RALNONO.Common.Collective.GlobalReflex.Triggers;
using log4net;
using RALNONO.Common.Collective.Serializer;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities.DTO.Inputs;
using PostSharp.Patterns.Model;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Cardholder web Service
    /// </summary>
    public partial class CardholderWebService : BaseWebService<Cardholder>, ICardholderWebService
    {
        #region Private Field

        /// <summary>
        /// Static, so one dictionary keyed by cardholder UID serves all instances; the concurrent
        /// type lets several request threads use it at once.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, bool> _lockedCardholders = new ConcurrentDictionary<Guid, bool>();
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(CardholderWebService));
        #endregion

        #region Cardholder Import section

        /// <summary>
        /// Overwrites the stored cardholder with the imported values section by section. Only
        /// custom fields named in customFieldsFromFile are copied, so any other custom field keeps
        /// its stored value. The result holds only errors from the license plate merge.
        /// </summary>
        private ServiceResponse MergeOneCardholder(Cardholder originalCardholder, Cardholder cardholder, List<CustomizedField> customFieldsFromFile,
             List<Card> lprToUpdate)
        {
            var response = new ServiceResponse();
            #region General Tab : Cardholder

            originalCardholder.LastName = cardholder.LastName;
            originalCardholder.FirstName = cardholder.FirstName;
            originalCardholder.CardholderIdNumber = cardholder.CardholderIdNumber;
            originalCardholder.ChCardCode = cardholder.ChCardCode;
            originalCardholder.CardholderTypeUID = cardholder.CardholderTypeUID;
            originalCardholder.DepartmentUID = cardholder.DepartmentUID;
            originalCardholder.SecurityGroupUID = cardholder.SecurityGroupUID;
            originalCardholder.PinCode = cardholder.PinCode;
            originalCardholder.Status = cardholder.Status;

            #endregion
            #region General Tab : Special Info

            originalCardholder.CardholderPersonalDetail.Company = cardholder.CardholderPersonalDetail.Company;
            originalCardholder.CardholderPersonalDetail.IDFreeText = cardholder.CardholderPersonalDetail.IDFreeText;
            originalCardholder.ChReaderFunctionUID = cardholder.ChReaderFunctionUID;
            // The personal detail and custom field objects are flagged on their own, separately
            // from the cardholder, which is flagged at the end.
            originalCardholder.CardholderPersonalDetail.MarkAsModified();

            #endregion
            #region General Tab : Free Fields - Custom Fields

            foreach (var cFieldFromFile in customFieldsFromFile)
            {
                // The file's field definition carries the property name, and reflection copies
                // that property's value from the imported object to the stored one.
                var prop = cardholder.CardholderCustomizedField.GetType().GetProperty(cFieldFromFile.CardholderCFName);
                var val = prop.GetValue(cardholder.CardholderCustomizedField);
                prop.SetValue(originalCardholder.CardholderCustomizedField, val);
            }

            originalCardholder.CardholderCustomizedField.MarkAsModified();

            #endregion
            #region General Tab : Context

            originalCardholder.SharedStatus = cardholder.SharedStatus;
            originalCardholder.OwnerSiteUID = cardholder.OwnerSiteUID;

            #endregion
            #region Rights Tabs : AG & LAG

            // Access group and lift access group lists are replaced as a whole unless the import
            // marked them to be ignored. An empty badge template column leaves the stored template
            // unchanged.
            if (!cardholder.IgnoreAgsFromImport)
                originalCardholder.AccessGroupUIDs = cardholder.AccessGroupUIDs;
            if (!cardholder.IgnoreLagFromImport)
                originalCardholder.LiftAccessGroupUIDs = cardholder.LiftAccessGroupUIDs;
            if (!cardholder.ImportedBadgeTemplate.IsNullOrEmpty())
                originalCardholder.CardholderPersonalDetail.DefaultBPTemplate = cardholder.ImportedBadgeTemplate;

            #endregion

            // Runs after all plain fields are copied, and its errors are appended to this
            // response.
            response += MergeLprCardholder(originalCardholder, cardholder, lprToUpdate);
            originalCardholder.MarkAsModified();
            return response;
        }

        /// <summary>
        /// Empty ImportedLicensePlate means no LPR change and "#" means remove. Otherwise the plate
        /// is turned into a card code and the outcome depends on which card holds that code: same
        /// code on this cardholder, no change; held by another cardholder, error; this cardholder
        /// has an LPR card, it is re-coded; no card anywhere, a new one is added; an existing card
        /// not owned by another cardholder, that card is deleted.
        /// </summary>
        private ServiceResponse MergeLprCardholder(Cardholder originalCardholder, Cardholder cardholder, List<Card> lprToUpdate)
        {
            var response = new ServiceResponse();
            if (cardholder.ImportedLicensePlate.IsNullOrEmpty())
                return response;
            // Comparisons use this derived code, so a plate whose code matches the current card
            // counts as unchanged even if the text differs.
            string cardCode = ControllerHelper.CompleteAndArrangeCardCode(LprManager.Get26BitShaConversion(cardholder.ImportedLicensePlate));

            #region find LPR from card (index based)
            // Only the first LPR-type card of the cardholder is considered.
            Card lprCard = originalCardholder.Cards.FirstOrDefault(p => p.ReaderFunctionType == ReaderEnums.ReaderFunctionType.LPR);

            // If the cardholder has the same LicensePlate, it's unchanged
            if (lprCard != null && lprCard.CardCode == cardCode)
                return response;

            // Remove LP
            if (cardholder.ImportedLicensePlate == "#")
            {
                if (lprCard == null)
                {
                    _logger.Info($"No LPR to remove from <{originalCardholder.NameWithID} as required");
                    return response;
                }

                // The card is detached and queued in lprToUpdate for the caller to save rather
                // than deleted, and the stored plate text is cleared.
                originalCardholder.Cards.Remove(lprCard);
                lprCard.DetachFromCardholder();
                lprToUpdate.Add(lprCard);
                _logger.Info($"Removing <{originalCardholder.CardholderPersonalDetail.CarRegistrationNum}> from <{originalCardholder.NameWithID}>");
                originalCardholder.CardholderPersonalDetail.CarRegistrationNum = string.Empty;
                return response;
            }

            // Searches all LPR cards, not only this cardholder's, to find who already owns the
            // code.
            var existCard = CardsRepository.Query(p => p.CardCode == cardCode && p.ReaderFunctionUID == ReaderFunction.LprUID).FirstOrDefault();

            // if for any cardholder with different UID
            if (existCard?.CardholderUID.HasValue == true && existCard.CardholderUID.Value != originalCardholder.UID)
            {
                response.Add(new ErrorData
                {
                    Message = "TheLicensePlate_0_IsAlreadyInUseBy_1__",
                    ErrorParams = new[] { existCard.Description, cardholder.Name },
                    SenderType = AssemblyNameHelper.Cardholder,
                    SenderUid = originalCardholder.UID
                });
                // Also flags the imported entity with the message key, alongside the ErrorData
                // added above.
                cardholder.AddWrongData("TheLicensePlate_0_IsAlreadyInUseBy_1__");
                return response;
            }

            // The plate text is stored before either the edit or the create path runs.
            originalCardholder.CardholderPersonalDetail.CarRegistrationNum = cardholder.ImportedLicensePlate;

            // Edited from file
            if (lprCard != null)
            {
                lprCard.CardCode = cardCode;
                lprCard.Description = cardholder.ImportedLicensePlate;
                lprCard.MarkAsModified();
                lprToUpdate.Add(lprCard);
            }
            else // created from file
            {
                if (existCard == null)
                {
                    originalCardholder.AddLprCard(cardCode, cardholder.ImportedLicensePlate);
                }
                else // linked to no one
                {
                    // The deletion runs on a task that is not awaited, so it may complete after
                    // this method returns, and no LPR card is added to the cardholder on this
                    // path.
                    _ = Task.Run(() =>
                    {
                        existCard.MarkAsDeleted();
                        CardsRepository.DeleteAll(new[] { existCard });
                    });
                }
            }
            return response;
            #endregion
        }

        #endregion

        #region Area Manipulation

        /// <summary>
        /// Only starts the AreaCounterManager timer; no counting happens in this method.
        /// </summary>
        private void UpdateCardholdersCountInAreas()
        {
            AreaCounterManager.Instance.ActivateTimerForCount();
        }

        #endregion

        #region MAG Schedule

        /// <summary>
        /// Thin wrapper that passes straight through to ReassignScheduledMagSecurityGroups.
        /// </summary>
        private void UpdateScheduledMagsForCardholders(IEnumerable<Cardholder> cardholders)
        {
            ReassignScheduledMagSecurityGroups(cardholders);
        }
        #endregion

        #region API Integration

        /// <summary>
        /// Each UID is loaded and passed through Cloner.Clone, with the photo bytes handled
        /// separately by CloneByteArray. These results are the objects that get modified and saved,
        /// not the repository instances.
        /// </summary>
        public void InvalidateCardholders(List<Guid> cardholdersToValidate, bool isValidated)
        {
            var cardholdersToSave = cardholdersToValidate.Select(guid =>
            {
                var ch = CardholdersRepository.Query(c => c.UID == guid).FirstOrDefault();
                var capturedCh = RALNONO.Common.CustomTypes.Editable.Cloner.Clone(ch);
                capturedCh.Photo = RALNONO.Common.CustomTypes.Editable.Cloner.CloneByteArray(ch.Photo);
                return capturedCh;
            }).ToList();

            // Update selected cardholders status
            cardholdersToSave.ForEach(c =>
            {
                // Status 0 marks validated and 1 marks unvalidated, matching the Status == 1 test
                // in ProcessUnvalidatedCardholders. Both date limits are switched off, so the
                // status alone decides.
                c.Status = isValidated ? (byte)0 : (byte)1;
                c.IsFromDateActive = false;
                c.IsToDateActive = false;
            });

            UpdateCardholders(cardholdersToSave, true);
        }

        /// <summary>
        /// UIDs with no stored cardholder are skipped. Photos are set on the repository instances
        /// and saved in one UpdateAll call. A single PhotoUpdate action with a fresh UID then
        /// covers the whole batch, and it is sent even when the list is empty.
        /// </summary>
        public void UpdateCardholderPhotos(List<Tuple<Guid, byte[]>> cardholderPhotos)
        {
            var cardholdersToSave = new List<Cardholder>();
            foreach (var cardholderPhoto in cardholderPhotos)
            {
                var ch = CardholdersRepository.Query(p => p.UID == cardholderPhoto.Item1).FirstOrDefault();
                if (ch != null)
                {
                    ch.Photo = cardholderPhoto.Item2;
                    cardholdersToSave.Add(ch);
                }
            }
            CardholdersRepository.UpdateAll(cardholdersToSave);
            ActionTaskManager.SendNewAction(Guid.NewGuid(), cardholdersToSave, ActionTaskType.PhotoUpdate, ActionTypeStep.ActionTypeStepGlobal, SystemTaskProgressType.TaskProgressTypeNone, "");
        }


        #endregion

        #region Save Processing

        /// <summary>
        /// Un valid cardholders data only before a save/update done
        /// </summary>
        /// <param name="cardholdersToSave">The cardholders to save.</param>
        private void ProcessUnvalidatedCardholders(IList<Cardholder> cardholdersToSave)
        {
            // Must run before the save: it compares the incoming status 1 against the stored
            // status to find cardholders changing from valid to unvalidated.
            var savedCardholders = cardholdersToSave.Where(c => c.Status == 1).ToList();
            if (savedCardholders.Any())
            {
                var cardholdersToControl = new List<Cardholder>();
                // Get the modified Cardholders only (for the status)
                foreach (var cardholder in savedCardholders)
                {
                    // First() requires every incoming cardholder to exist already; an unknown UID
                    // throws.
                    var chFromDb = CardholdersRepository.Query(c => c.UID == cardholder.UID).First();
                    if (chFromDb.Status == 0)
                        cardholdersToControl.Add(chFromDb);
                }

                if (cardholdersToControl.Any())
                {
                    // The stored copies, still at status 0, are the ones passed on here, saved and
                    // broadcast to clients.
                    WebServiceHelper.SetAreaToUnlocatedForNoCards(cardholdersToControl);
                    CardholdersRepository.UpdateAll(cardholdersToControl);
                    WebServiceHelper.SendUpdateToAllClients(cardholdersToControl);

                    var unvalidUIDs = cardholdersToControl.Select(p => p.UID).ToList();
                    var hasAssociatedCards = CardsRepository.Query(c => c.CardholderUID != null && unvalidUIDs.Contains(c.CardholderUID.Value)).Any();
                    if (hasAssociatedCards)
                    {
                        // If any changing cardholder owns a card, the whole status-1 list is
                        // passed on, including those that were already unvalidated.
                        UnvalidateCardholderIntoNM(savedCardholders);
                    }
                }
            }
        }

        /// <summary>
        /// Before the job is built, each cardholder's Cards are reloaded from storage, and
        /// cardholders without a security group are dropped. When fromGroup is set, a MAG program
        /// job is sent first and its returned UID becomes the dependency of the chunked cardholder
        /// jobs, so the chunks wait for it.
        /// </summary>
        private void SendCardholdersJob(IEnumerable<Cardholder> entities, Guid taskUID, bool deleteCardLowTable, Guid dependUID, BioInfoForJobs bioInfo, bool insertOnly, bool fromGroup = false, List<Guid> detachedCardUidToRefresh = null)
        {
            if (!entities.Any())
                return;

            #region Processing Entities

            var cardsRepository = _repositoryFactory.CreateCardRepository();
            // will be sent
            var cardholders = new List<Cardholder>();

            foreach (var cardholder in entities.ToList())
            {
                // Clearing before refilling makes the job carry the cards currently stored rather
                // than whatever the caller had attached.
                cardholder.Cards.Clear();
                foreach (var ch in cardsRepository.Query(c => c.CardholderUID == cardholder.UID))
                {
                    cardholder.Cards.Add(ch);
                }

                if (cardholder.SecurityGroupUID != null)
                    cardholders.Add(cardholder);
            }

            // Example: 10 cardholders in, 3 without a security group, logs "Only 7/10".
            if (cardholders.Count != entities.Count())
            {
                _logger.InfoFormat("Only {0}/{1} cardholders will be send to NM (Security Group = null)", cardholders.Count, entities.Count());
            }
            #endregion

            if (cardholders.Any())
            {
                _logger.InfoFormat("SENDING JOB FOR {0} Cardholders", cardholders.Count);
                var dependUIDModified = dependUID;
                if (fromGroup)
                {
                    SecurityGroup securityGroup;
                    using (var groupRepo = _repositoryFactory.CreateSecurityGroupRepository())
                    {
                        // Get the MAG from the first Cardholder
                        var cardsch = cardholders.FirstOrDefault(p => p.SecurityGroupUID != null);
                        var magUID = cardsch.SecurityGroupUID.Value;
                        securityGroup = groupRepo.Query(p => p.UID == magUID).First(); ;
                    }

                    dependUIDModified = SendMagProgramJob(securityGroup, taskUID, dependUIDModified);
                }

                SendJobByChunks(cardholders, taskUID, dependUIDModified, deleteCardLowTable, fromGroup, insertOnly, bioInfo, detachedCardUidToRefresh);
            }
            else
            {
                // Reached when every cardholder lacked a security group, so nothing is sent for
                // any of them.
                RemoveCardholdersFromLock(entities);
            }
        }

        /// <summary>
        /// For each cardholder, picks the target MAG UID and rewrites every scheduled MAG record of
        /// that cardholder whose origin differs. With the UnDownloadedMag flag set, the target is
        /// the origin of the record marked MagShouldBeDownloadedImmediately, and the cardholder is
        /// skipped with a warning if no such record exists. Otherwise the target is the current
        /// SecurityGroupUID, which must be non-null.
        /// </summary>
        private void ReassignScheduledMagSecurityGroups(IEnumerable<Cardholder> cardholders)
        {
            using (var magRepo = _repositoryFactory.CreateScheduledMagRepository())
            {
                foreach (var cardholder in cardholders)
                {
                    Guid cardholderMagUID;
                    var uid = cardholder.UID;

                    // check if this is a special scheduled mag, meaning that we want to find a mag that was already sent and marked downloaded
                    if (((CardholderExtendedStatusEnum)cardholder.ExtendedStatus).HasFlag(CardholderExtendedStatusEnum.UnDownloadedMag))
                    {
                        var currMag = magRepo.Query(p => p.CardholderUID == uid && p.Status == (int)ScheduleMagType.MagShouldBeDownloadedImmediately).FirstOrDefault();
                        if (currMag != null)
                        {
                            cardholderMagUID = currMag.OriginSecurityGroupUID;
                        }
                        else
                        {
                            _logger.Warn($"COULD NOT FIND A DOWNLOADED MAG FOR {cardholder.Name} that is marked WITH Scheduled MAG");
                            continue;
                        }

                    }
                    else
                        cardholderMagUID = cardholder.SecurityGroupUID.Value;

                    // Example: the cardholder is in MAG A and has records with origins B and A;
                    // only the B record is rewritten to A, then saved and pushed to client caches.
                    var magToFix = magRepo.Query(p => p.CardholderUID == uid && p.OriginSecurityGroupUID != cardholderMagUID).ToList();
                    magToFix.ForEach(p => p.OriginSecurityGroupUID = cardholderMagUID);
                    magRepo.UpdateAll(magToFix, false);
                    WebServiceHelper.SendClientCacheUpdate(magToFix, RefreshElementType.Updated);
                }
            }

        }
        #endregion
    }
}
