/*
 * Saves, deletes and expires a cardholder's scheduled multiple access group assignments
 * (ScheduledMAG) and reports each batch as an action task. Insert and update requests from the API
 * are widened with the cardholder's other stored assignments and pass through SaveScheduledMags.
 * SaveScheduledMags first rejects any batch whose incoming entries overlap in time with an entry
 * of the same cardholder. It then either rewrites rows for a forced download or soft-deletes
 * edited rows and inserts copies of them. Saving and scheduled expiry both finish by recomputing
 * each affected cardholder's limited-badge flag from the assignments left in the repository.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Enums;
using RALNONO.Common.Extention;
using RALNONO.Common.GlobalReflex;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using log4net;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF as IScheduledMagWebService and allows ASP.NET compatibility mode when
    /// hosted under WCF. It relies on the inherited _repositoryFactory both for its own repository
    /// and for the short-lived cardholder repositories it opens per call.
    /// </summary>
    [Export(typeof(IScheduledMagWebService))]
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class ScheduledMagWebService : BaseWebService<ScheduledMAG>, IScheduledMagWebService
    {
        #region Private fields
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ScheduledMagWebService));
        /// <summary>
        /// Created once in the constructor and reused by every call on this instance, whereas
        /// cardholder repositories are opened and disposed inside each method.
        /// </summary>
        private readonly IScheduledMagRepository _repository;
        #endregion

        #region Construction
        public ScheduledMagWebService()
            : base(_logger)
        {
            _repository = _repositoryFactory.CreateScheduledMagRepository();
        }
        #endregion

        /// <summary>
        /// Resolves UIDs to stored entities with one repository query; a UID with no stored row is
        /// simply absent from the result.
        /// </summary>
        protected override IEnumerable<ScheduledMAG> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            return _repository.Query(p => uids.Contains(p.UID));
        }

        #region Private methods
        /// <summary>
        /// Marks every incoming entity Modified so the repository writes it as an update of an
        /// existing row, then runs the normal soft delete.
        /// </summary>
        public ServiceResponse DeleteScheduledMagsFromApi(IEnumerable<ScheduledMAG> scheduledMags)
        {
            scheduledMags.ForEach((t) => t.ChangeTracker.State = ObjectState.Modified);
            return DeleteScheduledMags(scheduledMags);
        }


        /// <summary>
        /// Soft delete: rows are kept and only their Status becomes Deleted. Names are replaced by
        /// cardholder names before the action is sent, so the task text is the first entity's
        /// cardholder name. The sequence must hold at least one entity, since First throws on an
        /// empty one. Every cardholder must also exist, or the name lookup throws.
        /// </summary>
        public ServiceResponse DeleteScheduledMags(IEnumerable<ScheduledMAG> scheduledMags)
        {
            ServiceResponse response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, scheduledMags, "DeletingTheScheduledMultipleAccessGroup_0_", "Deleting_0_ScheduledMultipleAccessGroups");
            scheduledMags.ForEach(p => { p.Status = (byte)StatusOption.Deleted; });
            _repository.UpdateAll(scheduledMags);
            // Fresh identifier for the action task that reports this delete.
            Guid gu = Guid.NewGuid();
            PrepareNameParameterBeforeTask(scheduledMags);
            ActionTaskManager.SendNewAction(gu, scheduledMags, ActionTaskType.DeleteTemporaryMag, ActionTypeStep.FinishedAction, SystemTaskProgressType.Info, scheduledMags.First().Name);
            return response;
        }

        /// <summary>
        /// The save path checks overlaps and limit flags over one cardholder's whole set. So the
        /// first incoming entity's cardholder is taken and all of their other stored assignments
        /// join the batch. Stored rows whose UID is among the incoming ones are excluded, so each
        /// assignment appears once and the incoming version wins. Incoming entities are assumed to
        /// share that cardholder.
        /// </summary>
        public ServiceResponse UpdateScheduledMagsFromApi(IList<ScheduledMAG> additionalMags, bool forceDownload = false)
        {
            additionalMags.ForEach(r => r.ChangeTracker.State = ObjectState.Modified);
            var uids = additionalMags.Select(t => t.UID);
            var cardholderUID = additionalMags.First().CardholderUID;
            var dbMags = _repository.Query(t => !uids.Contains(t.UID) && t.CardholderUID == cardholderUID).ToList();
            return SaveScheduledMags(dbMags.Union(additionalMags).ToList(), forceDownload);
        }

        /// <summary>
        /// Same widening as the update path, but incoming entities are marked Added so the save
        /// path inserts them rather than rewriting existing rows.
        /// </summary>
        public ServiceResponse InsertScheduledMagsFromApi(IList<ScheduledMAG> additionalMags, bool forceDownload = false)
        {
            additionalMags.ForEach(r => r.ChangeTracker.State = ObjectState.Added);
            var uids = additionalMags.Select(t => t.UID);
            var cardholderUID = additionalMags.First().CardholderUID;
            var dbMags = _repository.Query(t => !uids.Contains(t.UID) && t.CardholderUID == cardholderUID).ToList();
            return SaveScheduledMags(dbMags.Union(additionalMags).ToList(), forceDownload);
        }

        /// <summary>
        /// Replaces each entity's Name in memory with its cardholder's name; nothing is written
        /// back here. Each cardholder is looked up once per distinct UID. A UID with no stored
        /// cardholder makes the dictionary index throw KeyNotFoundException.
        /// </summary>
        private void PrepareNameParameterBeforeTask(IEnumerable<ScheduledMAG> additionalMags)
        {
            var cardholderUIDs = additionalMags.Select(p => p.CardholderUID).Distinct().ToList();
            var cardholderNameDic = new Dictionary<Guid, string>();
            using (ICardholdersRepository cardholderRepo = _repositoryFactory.CreateCardholdersRepository())
            {
                var cardholderDic = cardholderRepo.Query(p => cardholderUIDs.Contains(p.UID)).ToDictionary(q => q.UID, q => q);
                foreach (Guid cardholderUID in cardholderUIDs)
                {
                    cardholderNameDic.Add(cardholderUID, cardholderDic[cardholderUID].Name);
                }
            }

            foreach (ScheduledMAG scheduledmag in additionalMags)
            {
                scheduledmag.Name = cardholderNameDic[scheduledmag.CardholderUID];
            }
        }

        /// <summary>
        /// Adds at most one ErrorData to the given or a new response. It lists the distinct, sorted
        /// names of the incoming entries that overlap, with the first of them by name as sender.
        /// Only the first cardholder UID is checked, so callers pass one cardholder's entries.
        /// SaveScheduledMags passes its own response and reads the outcome from
        /// IsSuccessfullyCompleted rather than from the return value.
        /// </summary>
        private ServiceResponse CheckLegalityOfMags(IList<ScheduledMAG> scheduledMags, ServiceResponse response = null)
        {
            var cardholderUIDs = scheduledMags.Select(p => p.CardholderUID).Distinct().ToArray();
            System.Diagnostics.Contracts.Contract.Assume(cardholderUIDs.Count() == 1);

            if (response == null)
                response = new ServiceResponse();
            var cardholderUID = cardholderUIDs.First();

            var concurrentMags = GetConcurrentScheduledMags(scheduledMags, cardholderUID);

            if (!concurrentMags.Any())
                return response;

            var mag = concurrentMags.OrderBy(p => p.Name).First();
            var names = concurrentMags.Select(p => p.Name).Distinct().OrderBy(p => p).ToList();

            response.Add(new ErrorData
            {
                Message = "CardholderDetailsCouldNotBeSavedBecauseTheFollowingTemporaryAccessMultipleAccessGroupsHaveMultipleEntriesWithOverlappingScheduling_",
                SenderUid = mag.UID,
                SenderType = typeof(ScheduledMAG).AssemblyQualifiedName,
                EnumerationList = names
            });
            return response;
        }

        public ServiceResponse InsertScheduledMags(IEnumerable<ScheduledMAG> scheduledMags)
        {
            return SaveScheduledMags(scheduledMags.ToList());
        }

        public ServiceResponse UpdateScheduledMags(IEnumerable<ScheduledMAG> scheduledMags, bool forceDownload = false)
        {
            return SaveScheduledMags(scheduledMags.ToList(), forceDownload);
        }

        /// <summary>
        /// Precondition: the list is not empty and all entries belong to one cardholder. The
        /// overlap check runs before any status change or write, so a rejected batch leaves the
        /// repository untouched.
        /// </summary>
        public ServiceResponse SaveScheduledMags(IList<ScheduledMAG> additionalMags, bool forceDownload=false)
        {
            ServiceResponse response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, additionalMags, "SavingTheScheduledTheMultipleAccessGroup_0_", "Saving_0_ScheduledMultipleAccessGroups");
            CheckLegalityOfMags(additionalMags.ToList(), response);
            if (!response.IsSuccessfullyCompleted)
                return response;
        
            // Entries the scheduler has not handled yet are set to Entered before they are
            // written.
            additionalMags.Where(p => p.ScheduledStatus == ScheduledEntityStatus.Unhandled).ForEach(p => { p.Status = (byte)StatusOption.Entered; });

            if (additionalMags != null)
            {
                string cardholderName;
                using (ICardholdersRepository rep = _repositoryFactory.CreateCardholdersRepository())
                {
                    var firstMag = additionalMags.First();
                    // Loads the cardholder together with their cards. If the cardholder no longer
                    // exists, the method logs and returns the response with nothing written.
                    var cardholder = rep.Query(p => p.UID == firstMag.CardholderUID, Cardholder.CardsName).FirstOrDefault();
                    if (cardholder == null)
                    {
                        _logger.Warn("Cardholder WAS DELETED");
                        return response;
                    }
                    cardholderName = cardholder.Name;

                }
                var cardholderUIDs = additionalMags.Select(p => p.CardholderUID).Distinct().ToList();
                Dictionary<Guid, Cardholder> cardholderDic;
                using (ICardholdersRepository rep = _repositoryFactory.CreateCardholdersRepository())
                {
                    cardholderDic = rep.Query(p => cardholderUIDs.Contains(p.UID), Cardholder.CardsName).ToDictionary(q => q.UID, q => q);
                }

                // Entries of a cardholder who has no cards are parked as WaitingForCredentials;
                // entries already in that state are left alone.
                var scheduledMagsWithoutCard = additionalMags.Where(p => p.ScheduledStatus != ScheduledEntityStatus.WaitingForCredentials && !cardholderDic[p.CardholderUID].Cards.Any()).ToList();
                scheduledMagsWithoutCard.ForEach(p => p.ScheduledStatus = ScheduledEntityStatus.WaitingForCredentials);


                var gu = Guid.NewGuid();
                var actionType = ActionTaskType.EditTemporaryMag;
                // Forced download rewrites rows in place: modified entries and unchanged ones not
                // waiting for credentials are updated. Entries still waiting for activation or
                // already expired also get DirectDelete, and the task is reported as an add.
                // Added-state entries are not written in this branch.
                if (forceDownload)
                {
                    var updatedMags =
                        additionalMags.Where(
                            p =>
                                p.ChangeTracker.State == ObjectState.Modified ||
                                (p.ChangeTracker.State == ObjectState.Unchanged &&
                                 p.ScheduledStatus != ScheduledEntityStatus.WaitingForCredentials)).ToList();
                    updatedMags.ForEach(p =>
                    {
                        if (p.ScheduledStatus == ScheduledEntityStatus.WaitingForActivation ||
                            p.ScheduledStatus == ScheduledEntityStatus.Expired)
                        {
                            p.DirectDelete = true;
                        }
                        p.Unit();
                        p.Status = (byte)StatusOption.Entered;
                    });
                    _repository.UpdateAll(updatedMags);
                    actionType = ActionTaskType.AddTemporaryMag;
                }
                else
                {
                    // Normal path: an edit marks the stored row Deleted and inserts a new copy of
                    // the entity, while new entries are inserted as they are.
                    var addedMags = additionalMags.Where(p => p.ChangeTracker.State == ObjectState.Added).ToList();
                    var editedMags =
                        additionalMags.Where(
                            p => p.ChangeTracker.State == ObjectState.Modified &&
                                 p.ScheduledStatus != ScheduledEntityStatus.WaitingForCredentials).ToList();

                    editedMags.ForEach(p =>
                    {
                        p.Status = (byte)StatusOption.Deleted;
                    });

                    // Copies are taken from the edited entities; the clones with a Modified
                    // tracker then carry the Deleted status to the stored rows.
                    var additionalEditedMags = editedMags.Select(mag => mag.GetNewEntityCopiedEntity()).ToList();

                    var originalEditedMags = editedMags.CloneEnumerableWithTracker(ObjectState.Modified);

                    var updatedMags = originalEditedMags;
                    _repository.UpdateAll(updatedMags);

                    // Added entries are dropped here because the InsertAll below stores them with
                    // their WaitingForCredentials status already set.
                    scheduledMagsWithoutCard = scheduledMagsWithoutCard.Where(p => p.ChangeTracker. State != ObjectState.Added).ToList();

                    if(scheduledMagsWithoutCard.Any())
                        _repository.UpdateAll(scheduledMagsWithoutCard);

                    _repository.InsertAll(additionalEditedMags.CloneEnumerableWithTracker(ObjectState.Added), true);
                    _repository.InsertAll(addedMags.CloneEnumerableWithTracker(ObjectState.Added), false);
                }
                // Runs after the writes so the limited flag reflects the saved rows.
                ManageCardholderStatusesForLimitedScheduled(additionalMags.Select(p => p.CardholderUID).Distinct());
                ActionTaskManager.SendNewAction(gu, additionalMags, actionType, ActionTypeStep.FinishedAction, SystemTaskProgressType.Info, cardholderName);
            }
            // Names are overwritten only after the action has been sent with cardholderName, and
            // just before the refresh of the affected UIDs goes out.
            PrepareNameParameterBeforeTask(additionalMags);
            WebServiceHelper.SendRefreshEntities(additionalMags.Select(p => p.UID).ToList(), typeof(ScheduledMAG));
            return response;
        }


        /// <summary>
        /// Only ValidTimeExpired is handled; any other operation throws
        /// ArgumentOutOfRangeException. UIDs with no stored row are ignored by the query.
        /// </summary>
        public void CompleteScheduledOperation(ScheduleManagerTriggerData scheduleManagerTriggerData)
        {
            _logger.DebugFormat("CompleteScheduledOperation - {0}", scheduleManagerTriggerData.Operation);

            List<ScheduledMAG> scheduledMags = _repository.Query(p => scheduleManagerTriggerData.EntityUids.Contains(p.UID)).ToList();
            switch (scheduleManagerTriggerData.Operation)
            {
                case ScheduleManagerOperation.ValidTimeExpired:
                    // The rows are physically deleted first, so the limited flags are recomputed
                    // from the assignments that remain.
                    scheduledMags.ForEach(p => p.MarkAsDeleted());
                    _repository.DeleteAll(scheduledMags);
                    ManageCardholderStatusesForLimitedScheduled(scheduledMags.Select(p => p.CardholderUID).Distinct());
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Each incoming entry is compared with every entry of the cardholder, stored or incoming,
        /// where an incoming entry replaces its stored version by UID. Only incoming entries are
        /// collected, and a pair counts only if neither side is Removed. Example: incoming X
        /// overlaps stored Y, so X is returned and Y is not. If X also overlaps incoming Z, both X
        /// and Z are returned and Distinct drops X's second entry.
        /// </summary>
        private IList<ScheduledMAG> GetConcurrentScheduledMags(IList<ScheduledMAG> scheduledMags, Guid cardholderUID)
        {
            var resultList = new List<ScheduledMAG>();

            var existingScheduledInCardholder = _repository.Query(p => p.CardholderUID == cardholderUID).ToList();

            var scheduled = existingScheduledInCardholder
                .Where(p => !scheduledMags.Select(q => q.UID).Contains(p.UID))
                .Union(scheduledMags)
                .OrderBy(r => r.Name);

            foreach (ScheduledMAG mag in scheduledMags)
            {
                foreach (ScheduledMAG sm in scheduled)
                {
                    if (mag.IsTimeConcurrent(sm) && (mag.Status != (byte)StatusOption.Removed && sm.Status != (byte)StatusOption.Removed))
                        resultList.Add(mag);
                }
            }
            resultList = resultList.Distinct().ToList();

            IList<ScheduledMAG> result = resultList;
            return result;
        }

        /// <summary>
        /// Brings each cardholder's limited flag in line with whether they still have an assignment
        /// that is not Deleted or Disabled and whose security group has a reader with a limited
        /// badge. Example: A is flagged with no such assignment, B is unflagged with one, C is
        /// flagged with one. A is reset, B is set, C is untouched, and only A and B are written.
        /// With no change the method returns before opening a second repository.
        /// </summary>
        private void ManageCardholderStatusesForLimitedScheduled(IEnumerable<Guid> cardholderUIDs)
        {
            List<Cardholder> allCardholders;
            using (ICardholdersRepository rep = _repositoryFactory.CreateCardholdersRepository())
            {
                allCardholders = rep.Query(p => cardholderUIDs.Contains(p.UID)).ToList();
            }
            var limitedCardholders = allCardholders.Where(p => p.HasLimitedScheduledMag).ToList();

            var uids = _repository.Query(p => cardholderUIDs.Contains(p.CardholderUID) && p.SecurityGroup.HasReaderWithLimitedBadge &&
                                              p.Status != (int)StatusOption.Deleted &&
                                              p.Status != (int)StatusOption.Disabled, ScheduledMAG.SecurityGroupName)
                .Select(q => q.CardholderUID).Distinct().ToList();
            var acIn = allCardholders.Where(p => uids.Contains(p.UID)).ToList();
            // Both sets come from allCardholders, so Except compares the same instances.
            var setToRemove = limitedCardholders.Except(acIn).ToList();
            var setToAdd = acIn.Except(limitedCardholders).ToList();
            if (!setToRemove.Any() && !setToAdd.Any())
            {
                return;
            }
            if (setToAdd.Count != 0)
            {
                setToAdd.ForEach(p => p.SetScheduledMagLimitFlag());
            }
            if (setToRemove.Count != 0)
            {
                setToRemove.ForEach(p => p.ResetScheduledMagLimitFlag());
            }
            using (ICardholdersRepository rep = _repositoryFactory.CreateCardholdersRepository())
            {
                rep.UpdateExtendedStatusForCardholders(setToRemove.Union(setToAdd));
            }
        }
        #endregion
    }
}
