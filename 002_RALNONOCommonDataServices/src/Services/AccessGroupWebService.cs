/*
 * Handles create, read, update and delete requests for access groups, turning each change into
 * repository writes, client cache refreshes, action-task messages and, where controllers or lifts
 * must learn of it, jobs sent under a task. Deletion first strips the groups from site default
 * lists, then either removes rows at once or, when security groups, cardholders or lift groups
 * still refer to them, sends jobs whose results are finished later in SpecialCompleteTask. Inserts
 * validate the groups and their units, may create a matching security group, and link each new
 * group to administrator profiles. Updates compare stored and incoming units to find which
 * controllers need units removed or downloaded. Most methods read and write through the repository
 * created in the constructor plus short-lived repositories from the shared factory.
 */
namespace RALNONO.Common.Data.Services.Services
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using RALNONO.Common;
    using RALNONO.Common.Audit;
    using RALNONO.Common.CustomTypes.Editable;
    using RALNONO.Common.CustomTypes.TriggerData;
    using RALNONO.Common.CustomTypes.Validation;
    using RALNONO.Common.Data.Services.Helpers;
    using RALNONO.Common.Data.Services.Managers;
    using RALNONO.Common.Enums;
    using RALNONO.Common.Extention;
    using RALNONO.Common.Interfaces.WebServices;
    using WcfHelper.Common;
    using Entities;
    using Collective.Enums;
    using Collective.Extention;
    using Collective.Services;
    using CustomTypes;
    using Extention;
    using RALNONO.Common.Helpers;
    using log4net;
    using RALNONO.Common.CustomTypes.Core;
    using Composition;
    using Attributes.Validation;
    using Interfaces;
    using Interfaces.Repositories;
    using NetworksAgent.API.DTO;
    using NetworksAgent.API.DTO.Cards;

    /// <summary>
    /// Exported through MEF as IAccessGroupWebService; it also implements INamesCheckable, which
    /// lets Register hand this instance to the unique-name validation under a fixed key, where
    /// GetAllNames supplies the names to compare against.
    /// </summary>
    [Export(typeof(IAccessGroupWebService))]
    public class AccessGroupWebService : BaseWebService<AccessGroup>, IAccessGroupWebService, INamesCheckable
    {
        /// <summary>
        /// One static logger shared by every instance; it is also handed to the base constructor.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AccessGroupWebService));

        /// <summary>
        /// Access-group repository created once in the constructor and kept for the instance,
        /// unlike the repositories that most methods create and dispose inside a using block.
        /// </summary>
        internal IAccessGroupRepository _repository;

        public AccessGroupWebService()
            : base(_logger)
        {
            // _repositoryFactory is inherited; it is used here after the base constructor has
            // already run.
            _repository = _repositoryFactory.CreateAccessGroupRepository();
        }

        /// <summary>
        /// Deletes a batch of access groups and returns the response that errors are added to. A
        /// single group goes straight to DeleteAccessGroup. For several, the state of the whole
        /// batch (linked security groups, those that reach cardholders, cardholders listing the
        /// groups, and lift groups) picks between deleting rows now, handing over to
        /// DeleteAccessGroupsAfterAgsTest, or starting a lift deletion task whose result finishes
        /// the work in SpecialCompleteTask. Site default cleanup runs before any of these, and its
        /// failure stops the call.
        /// </summary>
        public ServiceResponse DeleteAccessGroupsAgs(IEnumerable<AccessGroup> accessGroups)
        {
            var response = Response;
            // Materialised once so that the repository-backed checks below all work on the same
            // list even when the caller passes a lazy sequence.
            var ags = accessGroups.ToList();

            WebServiceHelper.PrepareServiceResponse(response, ags, "DeleteAccessGroup_0_", "Delete_0_AccessGroups");

            // Task UID for this call; the branches below pass it to their action messages and to
            // the tasks that carry their jobs.
            var taskUID = Guid.NewGuid();

            ServiceResponse resultResponse;
            if (accessGroups.Count() == 1)
            {
                resultResponse = DeleteAccessGroup(accessGroups.First());
            }
            else
            {
                // Security groups linked to any group of the batch, gathered from stored relation
                // rows and from the groups' own in-memory relations, each security group kept
                // once.
                var allMagsConnectedToAccessGroups = GetAllMagsConnectedToAccessGroups(ags).ToList();
                // The subset of those security groups that reach cardholders; a non-empty list
                // keeps the batch away from the immediate-delete branch.
                var connectedMagsToCardholders = MagWebServiceHelper.GetMagsConnectedToCardholders(allMagsConnectedToAccessGroups).ToList();
                // True as soon as one cardholder lists any group of the batch in either its
                // AccessGroupUIDs or its LiftAccessGroupUIDs text.
                var cardholderUsingAGs = AnyCardholderUsingAGs(ags);
                var liftAGs = ags.Where(p => p.IsAnyKindOfLift).ToList();

                // True means the site cleanup threw: the error is already in the response and
                // nothing else is done for the batch.
                if (ManageSiteRemovalDefaultAGs(ags, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
                {
                    resultResponse = response;
                }
                else if (!liftAGs.Any() && !connectedMagsToCardholders.Any() && !cardholderUsingAGs)
                {
                    // Nothing refers to these groups, so their rows go now.
                    // ManageDeleteForNotConnectedAGs returns true on failure, which is reported
                    // with a WarningEnd step instead of End under the same task UID.
                    if (ManageDeleteForNotConnectedAGs(ags, allMagsConnectedToAccessGroups, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
                    {
                        ActionTaskManager.SendNewAction(taskUID, ags, ActionTaskType.DeleteAccessGroup, ActionTypeStep.WarningEnd);
                        resultResponse = response;
                    }
                    else
                    {
                        ActionTaskManager.SendNewAction(taskUID, ags, ActionTaskType.DeleteAccessGroup, ActionTypeStep.End);
                        resultResponse = response;
                    }
                }
                else if (!liftAGs.Any())
                {
                    // Not lift groups, but still referenced by security groups that reach
                    // cardholders or by cardholders directly; DeleteAccessGroupsAfterAgsTest
                    // repeats its own checks on the groups that own units.
                    resultResponse = DeleteAccessGroupsAfterAgsTest(taskUID, ags);
                }
                else if (!liftAGs.Any() && !connectedMagsToCardholders.Any() && cardholderUsingAGs)
                {
                    var forDeletion = new AccessGroupForLiftJob
                    {
                        AccessGroupUIDs = accessGroups.Select(p => p.UID).ToList(),
                        AccessGroupsToDelete = accessGroups.ToList(),
                        DeleteAfterJob = true
                    };

                    var cardholderUids = GetCardholderUIDsConnectedToAGsIncludingCards(ags);
                    var cardholderJobs = MagWebServiceHelper.PrepareCardholderJobs(cardholderUids, forDeletion);

                    var jobs = new List<Job> { forDeletion, cardholderJobs };

                    StartTaskForEntitiesAndSendJobsWithTask(taskUID, jobs, ActionTaskType.DeleteAccessGroup, ags);
                    resultResponse = response;
                }
                else if (liftAGs.Any())
                {
                    // Parent job for the lift deletion. DeleteAfterJob tells SpecialCompleteTask
                    // to complete the lift child results and remove the group rows and relations
                    // when the result comes back, after cardholders have been cleaned.
                    var forDeletion = new AccessGroupForLiftJob
                    {
                        AccessGroupUIDs = accessGroups.Select(p => p.UID).ToList(),
                        AccessGroupsToDelete = accessGroups.ToList(),
                        DeleteAfterJob = true
                    };

                    var jobs = new List<Job> { forDeletion };

                    // Lift jobs are built only from groups where IsLiftAccessGroup holds, a
                    // narrower test than the IsAnyKindOfLift filter that chose this branch; true
                    // is the same second argument the other deletion path passes.
                    var liftJobs = RALNONO.Common.Data.Services.Helpers.LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(liftAGs.Where(p => p.IsLiftAccessGroup), true);

                    jobs.AddRange(liftJobs);

                    // The first lift job, or null when none was built, is handed to
                    // PrepareCardholderJobs together with the parent job.
                    var firstLiftJob = liftJobs.FirstOrDefault();

                    foreach (var liftJob in liftJobs)
                    {
                        // Each lift job is attached to the parent deletion job as a child, in
                        // addition to being sent in the same task list.
                        forDeletion.AddChildJobWithResult(liftJob);
                    }

                    var cardholderUids = new List<Guid>();

                    if (cardholderUsingAGs)
                    {
                        // Only the LiftAccessGroupUIDs text is searched here; cardholders listing
                        // these groups only in AccessGroupUIDs are not gathered on this branch.
                        var cardholdersUids = GetCardholderUIDsConnectedToLAGs(ags);
                        cardholderUids.AddRange(cardholdersUids);
                    }

                    if (connectedMagsToCardholders.Any())
                    {
                        // The groups are detached from their security groups first; the
                        // cardholders are then collected for the security groups found before
                        // detaching, since their UIDs come from the list computed earlier.
                        MagWebServiceHelper.DetachAgsFromTheirMags(ags);
                        var cardholdersUids = MagWebServiceHelper.GetCardholderUIDsConnectedToMags(connectedMagsToCardholders.Select(p => p.UID).ToList());
                        cardholderUids.AddRange(cardholdersUids);
                    }

                    // A cardholder reached both through the lift list and through a security group
                    // would be listed twice; Distinct keeps each UID once before the cardholder
                    // jobs are built.
                    cardholderUids = cardholderUids.Distinct().ToList();

                    if (cardholderUids.Any())
                    {
                        var cardholderJobs = MagWebServiceHelper.PrepareCardholderJobs(cardholderUids, forDeletion, firstLiftJob);
                        jobs.Add(cardholderJobs);
                    }

                    // Parent, lift and cardholder jobs go out under one LiftAccessGroupDeletion
                    // task keyed by taskUID; the rows themselves are removed later in
                    // SpecialCompleteTask.
                    StartTaskForEntitiesAndSendJobsWithTask(taskUID, jobs, ActionTaskType.LiftAccessGroupDeletion, ags);
                    resultResponse = response;
                }
                else
                {
                    resultResponse = response;
                }
            }

            return resultResponse;
        }

        /// <summary>
        /// Forces lift groups in the array to be downloaded again. Lift jobs are built from the
        /// members with IsLiftAccessGroup; each is made to depend on a parent AccessGroupForLiftJob
        /// that lists every array member and is processed without a task, while only the parent is
        /// sent under a LiftAccessGroupForcedUpdate task. When no lift job is produced nothing is
        /// sent.
        /// </summary>
        public void DownloadLagsForMultiAgs(AccessGroup[] ags)
        {
            var liftJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(ags.Where(p => p.IsLiftAccessGroup), false);

            if (liftJobs.Any())
            {
                AccessGroupForLiftJob job = new AccessGroupForLiftJob
                {
                    AccessGroupUIDs = ags.Select(p => p.UID).ToList(),
                };

                liftJobs.ForEach(liftJob =>
                {
                    liftJob.DependOn = job.JobUID;
                    WebServiceHelper.ProcessJobWithoutTask(liftJob);
                });

                StartTaskForEntitiesAndSendJob(job, ActionTaskType.LiftAccessGroupForcedUpdate, ags);
            }

        }

        /// <summary>
        /// Collects cardholders whose AccessGroupUIDs text contains a group's UID string, one query
        /// per group. The test is a substring match on the stored text, and a cardholder that lists
        /// two of the groups is returned twice.
        /// </summary>
        private List<Guid> GetCardholderUIDsConnectedToAGsIncludingCards(List<AccessGroup> accessGroup)
        {
            var cardholderUids = new List<Guid>();

            using (ICardholdersRepository cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                foreach (var ag in accessGroup)
                {
                    var strUID = ag.UID.ToString();
                    var tempUids = cardholdersRepository
                         .Query(p => p.AccessGroupUIDs.Contains(strUID))
                         .Select(p => p.UID)
                         .ToList();

                    cardholderUids.AddRange(tempUids);
                }
            }

            return cardholderUids;
        }

        /// <summary>
        /// Same search as GetCardholderUIDsConnectedToAGsIncludingCards but over the
        /// LiftAccessGroupUIDs text; duplicates across groups are kept, and the caller above
        /// removes them with Distinct.
        /// </summary>
        private List<Guid> GetCardholderUIDsConnectedToLAGs(List<AccessGroup> accessGroups)
        {
            var cardholderUids = new List<Guid>();

            using (ICardholdersRepository cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                foreach (var ag in accessGroups)
                {
                    var strUID = ag.UID.ToString();
                    var tempUids = cardholdersRepository
                        .Query(p => p.LiftAccessGroupUIDs.Contains(strUID))
                        .Select(p => p.UID)
                        .ToList();

                    cardholderUids.AddRange(tempUids);
                }
            }

            return cardholderUids;
        }

        /// <summary>
        /// Public entry with the same behaviour and result as DeleteAccessGroupsAgs.
        /// </summary>
        public ServiceResponse DeleteAccessGroups(IEnumerable<AccessGroup> accessGroups)
        {
            var response = this.DeleteAccessGroupsAgs(accessGroups);
            return response;
        }

        /// <summary>
        /// Deletes one group: its UID is first removed from site default lists, stopping with the
        /// error in the response if that throws, and the group is then handed to FastDeleteAg under
        /// a new task UID. Cardholder and security-group references are not examined on this path
        /// before the jobs are sent.
        /// </summary>
        public ServiceResponse DeleteAccessGroup(AccessGroup accessGroup)
        {
            var response = Response;
            if (ManageSiteRemovalDefaultAGs(new[] { accessGroup }, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
            {
                return response;
            }
            var taskUID = Guid.NewGuid();

            FastDeleteAg(taskUID, accessGroup);
            return response;
        }

        /// <summary>
        /// Deletes groups that DeleteAccessGroupsAgs could not remove at once. Only groups that
        /// still own unit rows are examined: if none of them reach cardholders directly or through
        /// security groups, they are deleted now or through lift jobs, and cardholders are cleaned
        /// at the end. Otherwise, unless a system operation is running, every group of the full
        /// list goes through FastDeleteAg.
        /// </summary>
        private ServiceResponse DeleteAccessGroupsAfterAgsTest(Guid taskUID, IEnumerable<AccessGroup> accessGroups)
        {
            var response = Response;
            // Reuses the caller's list when it already is one, so the indexed loop further down
            // works without another copy.
            var ags = accessGroups as IList<AccessGroup> ?? accessGroups.ToList();
            WebServiceHelper.PrepareServiceResponse(response, ags, "DeleteAccessGroup_0_", "Delete_0_AccessGroups");

            // Groups whose UID appears on at least one AccessGroupUnit row; groups without units
            // drop out of every reference check below.
            var agsWithUnits = GetAGsWithUnits(ags).ToList();
            // A separate list of the same groups, used for the cardholder check and for the
            // cardholder cleanup at the end of the method.
            var clone = agsWithUnits.ToList();
            var allMagsConnectedToAccessGroups = GetAllMagsConnectedToAccessGroups(agsWithUnits).ToList();
            var connectedMagsToCardholders = MagWebServiceHelper.GetMagsConnectedToCardholders(allMagsConnectedToAccessGroups).ToList();
            var cardholderUsingAGs = AnyCardholderUsingAGs(clone);


            if (!connectedMagsToCardholders.Any() && !cardholderUsingAGs)
            {
                // Deferred query over agsWithUnits; it is evaluated again at each Any and Select
                // below.
                var liftAGs = agsWithUnits.Where(p => p.IsAnyKindOfLift);

                if (!liftAGs.Any())
                {
                    // Non-lift groups are removed now; true means it threw and the error is in the
                    // response. On success the code carries on to the site cleanup and the
                    // end-of-method steps.
                    if (ManageDeleteForNotConnectedAGs(ags, allMagsConnectedToAccessGroups, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
                    {
                        return response;
                    }
                }

                // Site cleanup runs after the rows are removed on this branch; true means it threw
                // and the error is in the response.
                if (ManageSiteRemovalDefaultAGs(ags, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
                {
                    return response;
                }

                if (liftAGs.Any())
                {
                    // Lift groups are deleted through jobs: the parent lists only the lift groups,
                    // and each lift job depends on it and is processed without a task, while the
                    // parent travels under the LiftAccessGroupDeletion task.
                    var liftJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(liftAGs, true);

                    if (liftJobs.Any())
                    {
                        var forDeletion = new AccessGroupForLiftJob
                        {
                            AccessGroupUIDs = liftAGs.Select(p => p.UID).ToList(),
                            AccessGroupsToDelete = liftAGs.ToList()
                        };

                        liftJobs.ForEach(liftJob =>
                        {
                            liftJob.DependOn = forDeletion.JobUID;
                            WebServiceHelper.ProcessJobWithoutTask(liftJob);
                        });

                        // Returns here, so the cardholder cleanup at the end of this method is
                        // skipped; DeleteAfterJob is left false on this parent job.
                        StartTaskForEntitiesAndSendJob(forDeletion, ActionTaskType.LiftAccessGroupDeletion, liftAGs);
                        return response;
                    }
                }

                // Reached when no lift job was built: the End action goes out under a fresh UID
                // rather than taskUID, and listeners get a Delete change trigger for the whole
                // list.
                ActionTaskManager.SendNewAction(Guid.NewGuid(), ags.ToList(), ActionTaskType.DeleteAccessGroup, ActionTypeStep.End);
                MagWebServiceHelper.FireAgChangeTrigger(ags, AccessGroupChangeAction.Delete);
            }
            else
            {
                // References exist, so a running system operation fails the whole call with a
                // single error; the message depends on whether that operation is a
                // MagOperationInProgress or another kind.
                var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();
                var waitingType = systemWebService.IsSystemOperationRunning();

                if (waitingType != WaitingOperationType.None)
                {
                    _logger.Warn("System Operation Running");
                    string message = waitingType == WaitingOperationType.MagOperationInProgress
                        ? WERES.CannotDeleteAnyAccessGroupWhileDownloadingSomeCardGroupToControllers
                        : WERES.CannotDeleteAnyAccessGroupWhileAnotherMultipleAccessGroupOperationIsProcessing;

                    AddErrorToResponse(ags, response, message);
                    return response;
                }

                if (ManageSiteRemovalDefaultAGs(ags, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain))
                {
                    return response;
                }

                // Each group of the list is deleted on this path, the first under the given task.
                for (var i = 0; i < ags.Count; i++)
                {
                    FastDeleteAg(i == 0 ? taskUID : Guid.NewGuid(), ags[i]);
                }

                return response;
            }

            // Reached only from the first branch when it did not return: strips the groups' UIDs
            // from cardholders that still list them. Its failure flag is ignored here; any error
            // is already in the response.
            ManageRemoveAgsFromCardholders(clone, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain);

            return response;
        }

        /// <summary>
        /// Queues deletion of one group as a DeleteAgJob that holds a clone, not the caller's
        /// object. For any kind of lift group, the lift deletion job from LiftWebServiceHelper is
        /// added first when one is returned, the delete job is set to depend on it, and the task
        /// type becomes LiftAccessGroupDeletion. The DeleteAgJobResult branch of
        /// SpecialCompleteTask later audits and announces the deletion.
        /// </summary>
        private void FastDeleteAg(Guid taskUID, AccessGroup accessGroup)
        {
            var clone = accessGroup.Clone();
            var job = new DeleteAgJob
            {
                AccessGroupToDelete = clone
            };

            var jobs = new List<Job>();
            var actionTasktype = ActionTaskType.DeleteAccessGroup;

            if (accessGroup.IsAnyKindOfLift)
            {
                actionTasktype = ActionTaskType.LiftAccessGroupDeletion;
                var agJob = LiftWebServiceHelper.GetJobForDeletingLag(accessGroup.UID);
                if (agJob != null)
                {
                    jobs.Add(agJob);
                    job.DependOn = agJob.JobUID;
                }
            }

            jobs.Add(job);

            StartTaskForEntitiesAndSendJobsWithTask(taskUID, jobs, actionTasktype, new[] { clone });
        }

        /// <summary>
        /// Stops at the first group that some cardholder lists in either UID text, with one query
        /// per group until a match; an empty list returns false.
        /// </summary>
        private bool AnyCardholderUsingAGs(IList<AccessGroup> ags)
        {
            using (ICardholdersRepository cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                foreach (var ag in ags)
                {
                    var strUID = ag.UID.ToString();
                    var any = cardholdersRepository.Query(p => p.AccessGroupUIDs.Contains(strUID) || p.LiftAccessGroupUIDs.Contains(strUID)).Any();

                    if (any)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Maps each relay used by an access-group unit to its reader UID and reader name. Distinct
        /// folds units that repeat the same relay, reader and name; if one relay is still paired
        /// with two readers, ToDictionary throws on the duplicate key and the catch returns an
        /// empty dictionary. Example: units (R1, X, "A") twice and (R2, Y, "B") give two entries;
        /// adding (R1, Z, "C") makes the whole result empty.
        /// </summary>
        public Dictionary<Guid, Tuple<Guid, string>> GetRelayUIDsOfAllLags()
        {
            try
            {
                using (var agUnitRepo = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    return
                        agUnitRepo.Query(r => r.RelayUID != null, AccessGroupUnit.ReaderName)
                            .Select(t => new Tuple<Guid, Guid, string>(t.RelayUID.Value, t.ReaderUID, t.Reader.Name))
                            .Distinct()
                            .ToDictionary(
                                p => p.Item1,
                                q => new Tuple<Guid, string>(q.Item2, q.Item3)
                            );
                }
            }
            catch (Exception ex)
            {
                _logger.Error("CORRUPTED? DATABASE (2 readers for same RELAY!?!?", ex);
                return new Dictionary<Guid, Tuple<Guid, string>>();
            }
        }

        /// <summary>
        /// Removes groups and everything tied to them from the database now; returns true when
        /// anything throws, after adding one error for the first group, and false on success. For
        /// each group its security-group relations are loaded, the group's UID is taken out of each
        /// security group's order and the relation is deleted; the edited security groups then
        /// replace any same-UID entries in magsToUpdate, which is saved. The groups are reloaded
        /// with units, relations and profile links, all marked deleted and removed, and clients and
        /// change triggers are told.
        /// </summary>
        private bool ManageDeleteForNotConnectedAGs(IEnumerable<AccessGroup> accessGroups, ICollection<SecurityGroup> magsToUpdate, ServiceResponse response, string deleteMessage)
        {
            var removedRelations = new List<AccessGroups_SecurityGroups>();

            try
            {
                using (var agsMagsRepository = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
                {
                    foreach (var accessGroup in accessGroups.ToList())
                    {
                        var relations = agsMagsRepository.Query(r => r.AccessGroupUID == accessGroup.UID, AccessGroups_SecurityGroups.SecurityGroupName).ToList();

                        foreach (var rel in relations)
                        {
                            var mag = rel.SecurityGroup;
                            // Takes this group's UID out of the order kept on the security group
                            // before the relation row is deleted.
                            mag.RemoveAgUidFromOrder(accessGroup.UID);

                            // An entry with the same UID already in magsToUpdate is swapped for
                            // the freshly loaded security group, so the update below saves the
                            // edited order rather than a stale copy.
                            var cloneMag = magsToUpdate.FirstOrDefault(p => p.UID == mag.UID);

                            if (cloneMag != null)
                            {
                                magsToUpdate.Remove(cloneMag);
                            }

                            magsToUpdate.Add(mag);

                            rel.MarkAsDeleted();
                            removedRelations.Add(rel);
                            mag.Unit();
                            mag.MarkAsModified();
                        }

                        agsMagsRepository.DeleteAll(relations, autoSave: false);
                    }
                }

                using (var magsRepository = _repositoryFactory.CreateSecurityGroupRepository())
                {
                    magsToUpdate.ForEach(p =>
                    {
                        // Each security group gets a new change tracker before being marked
                        // Modified, so its state is reset and then set to Modified before
                        // UpdateAll.
                        p.ChangeTracker = new ObjectChangeTracker();
                        p.MarkAsModified();
                    });
                    magsRepository.UpdateAll(magsToUpdate);
                }

                var uids = accessGroups.Select(p => p.UID).ToList();
                // The groups are reloaded with units, security-group relations and profile links
                // so that every child row can be marked deleted together with its group.
                var agsToRemove = _repository.Query(p => uids.Contains(p.UID), AccessGroup.AccessGroupUnitsName, AccessGroup.AccessGroups_SecurityGroupsName, AccessGroup.Profiles_AccessGroupsName).ToList();

                foreach (var accessGroup in agsToRemove)
                {
                    accessGroup.AccessGroupUnits.ToList().ForEach(u => u.MarkAsDeleted());
                    accessGroup.AccessGroups_SecurityGroups.ToList().ForEach(rel => rel.MarkAsDeleted());
                    accessGroup.Profiles_AccessGroups.ToList().ForEach(p => p.MarkAsDeleted());

                    accessGroup.MarkAsDeleted();
                }

                _repository.DeleteAll(agsToRemove);

                // Clients drop the deleted groups and refresh the security groups whose order
                // changed.
                SendClientCacheUpdate(agsToRemove, RefreshElementType.Delete, true);
                SendClientCacheUpdate(magsToUpdate, RefreshElementType.Update, true);

                MagWebServiceHelper.FireAgChangeTrigger(agsToRemove, AccessGroupChangeAction.Delete);
            }
            catch (Exception e)
            {
                _logger.Warn("Exception into ManageDeleteForNotConnectedAGs ", e);
                AddErrorToResponse(accessGroups, response, deleteMessage);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the given groups' UIDs from every cardholder that lists them and sends the
        /// changed cardholders through the cardholder web service proxy. Each cardholder is edited
        /// once even when it lists several of the groups, because later matches reuse the instance
        /// already collected. Returns true after adding an error when anything throws, false
        /// otherwise.
        /// </summary>
        private bool ManageRemoveAgsFromCardholders(IEnumerable<AccessGroup> ags, ServiceResponse response, string deleteMessage)
        {
            try
            {
                IList<Cardholder> cardholders = new List<Cardholder>();

                var uIDs = ags.Select(p => p.UID).ToList();

                using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
                {
                    foreach (var uid in uIDs)
                    {
                        // Substring match on the stored text; RemoveAgUidFromCardholderAGs then
                        // removes only the exact entry.
                        var found = cardholdersRepository.Query(p => p.AccessGroupUIDs.Contains(uid.ToString()) || p.LiftAccessGroupUIDs.Contains(uid.ToString())).ToList();

                        found.ForEach(f =>
                        {
                            var p = cardholders.FirstOrDefault(c => c.UID == f.UID);
                            if (p == null)
                            {
                                p = f;
                                cardholders.Add(p);
                            }
                            // Edits the instance already in the list, so removals for different
                            // groups add up on one cardholder before it is sent.
                            RemoveAgUidFromCardholderAGs(p, uid);
                            p.ChangeTracker = new ObjectChangeTracker();
                            p.MarkAsModified();
                        });
                    }

                    // When no group has cardholders, nothing is sent.
                    if (cardholders.NotAny())
                    {
                        return false;
                    }

                    var cardholderWebServcie = RalnonoServiceLocator.GetProxy<ICardholderWebService>();
                    cardholderWebServcie.UpdateCardholdersFromMags(cardholders.ToList(), true);
                    // The proxy is released right after the update call.
                    RalnonoServiceLocator.ReleaseProxy(cardholderWebServcie);
                }

                if (cardholders != null && cardholders.Any())
                {
                    SendClientCacheUpdate(cardholders, RefreshElementType.Update);
                }
            }
            catch (Exception e)
            {
                _logger.Warn("Exception into UpdateCardholders ", e);
                AddErrorToResponse(ags, response, deleteMessage);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the given groups' UIDs from the sites' DefaultCardholderDagUIDs and
        /// DefaultCardholderLagUIDs and saves them, refreshing clients when a site changed. Returns
        /// true after logging and adding one error when anything throws, which the delete paths
        /// treat as a reason to stop; returns false otherwise.
        /// </summary>
        private bool ManageSiteRemovalDefaultAGs(IEnumerable<AccessGroup> ags, ServiceResponse response, string deleteMessage)
        {
            try
            {
                // Sites are updated one group at a time. UpdateAll then saves every site changed
                // for any group.
                IList<Site> sites = new List<Site>();

                var uIDs = ags.Select(p => p.UID).ToList();

                using (var sitesRepos = _repositoryFactory.CreateSiteRepository())
                {
                    foreach (var uid in uIDs)
                    {
                        var found = sitesRepos.Query(p => p.DefaultCardholderDagUIDs.Contains(uid.ToString()) || p.DefaultCardholderLagUIDs.Contains(uid.ToString())).ToList();

                        found.ForEach(f =>
                        {
                            var p = sites.FirstOrDefault(s => s.UID == f.UID);
                            if (p == null)
                            {
                                p = f;
                                sites.Add(p);
                            }
                            // Example: a site listing G1 and G2 is found for both groups; the
                            // second match reuses the instance edited for G1, so both UIDs are
                            // gone when the site is saved.
                            RemoveAgUidFromSiteDefaultAGs(p, uid);
                            p.ChangeTracker = new ObjectChangeTracker();
                            p.MarkAsModified();
                        });
                    }

                    sitesRepos.UpdateAll(sites);
                }

                if (sites != null && sites.Any())
                {
                    SendClientCacheUpdate(sites, RefreshElementType.Update);
                }
            }
            catch (Exception e)
            {
                _logger.Error("Exception into UpdateSites ", e);
                AddErrorToResponse(ags, response, deleteMessage);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the UID of the AccessGroup to delete from DAG or LAG.
        /// For example, if DAG Order was like: 1;2;agToDeleteUid;3,4 then it will be changed to 1;2;3,4
        /// </summary>
        /// <param name="ch">Cardholder to make changes</param>
        /// <param name="agUID">AccessGroup's uid that must be removed</param>
        private void RemoveAgUidFromCardholderAGs(Cardholder ch, Guid agUID)
        {
            var dagAgs = ch.AccessGroupUIDs.Split(';');
            var lagAgs = ch.LiftAccessGroupUIDs.Split(';');

            if (dagAgs.Contains(agUID.ToString()))
            {
                var filtered = dagAgs.Where(s => s != agUID.ToString()).ToList();
                // Rebuilds the text with a ';' after each non-empty entry. Example: "a;b;c;"
                // splits into a, b, c and an empty string; removing b gives "a;c;".
                var agsOrder = filtered.Aggregate(string.Empty, (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                ch.AccessGroupUIDs = agsOrder;
            }
            else
            {
                // Runs whenever the UID is not in the AccessGroupUIDs list, even when the lift
                // list lacks it too; then only the format changes, for instance "x;;y" becomes
                // "x;y;".
                var filtered = lagAgs.Where(s => s != agUID.ToString()).ToList();
                var agsOrder = filtered.Aggregate(string.Empty, (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                ch.LiftAccessGroupUIDs = agsOrder;
            }
        }

        /// <summary>
        /// Removes the UID of the AccessGroup to delete from SiteDAG or SiteLAG.
        /// For example, if SiteDAG Order was like: 1;2;agToDeleteUid;3,4 then it will be changed to 1;2;3,4
        /// </summary>
        /// <param name="site">Site to make changes</param>
        /// <param name="agUID">AccessGroup's uid that must be removed</param>
        private void RemoveAgUidFromSiteDefaultAGs(Site site, Guid agUID)
        {
            var dagAgs = site.DefaultCardholderDagUIDs.Split(';');
            var lagAgs = site.DefaultCardholderLagUIDs.Split(';');

            if (dagAgs.Contains(agUID.ToString()))
            {
                var filtered = dagAgs.Where(s => s != agUID.ToString()).ToList();
                // Same rebuild as for cardholders: entries are kept in order, empty ones dropped,
                // each followed by ';'.
                var agsOrder = filtered.Aggregate(string.Empty, (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                site.DefaultCardholderDagUIDs = agsOrder;
            }
            else
            {
                // Runs whenever the UID is missing from the DAG text, so the LAG text is rewritten
                // in the normalised format even if it did not contain the UID.
                var filtered = lagAgs.Where(s => s != agUID.ToString()).ToList();
                var agsOrder = filtered.Aggregate(string.Empty, (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                site.DefaultCardholderLagUIDs = agsOrder;
            }
        }

        /// <summary>
        /// When the first result is a DeleteAgJobResult, the group carried in that result is
        /// returned as the task's entity; any other result goes to the base lookup.
        /// </summary>
        protected override IEnumerable<AccessGroup> RetrieveEntitiesFromTaskTriggerData(CompleteTaskTriggerData data)
        {
            if (data?.Results != null && data.Results.Any() && data.Results.First() is DeleteAgJobResult)
            {
                return new[] { (data.Results.First() as DeleteAgJobResult).AccessGroupToDelete };
            }

            return base.RetrieveEntitiesFromTaskTriggerData(data);
        }

        /// <summary>
        /// Finishes a task after the base handling and takes one branch. An
        /// AccessGroupForLiftJobResult anywhere in the results that lists groups to delete gets
        /// cardholder cleanup, row deletion when DeleteAfterJob is set, and an End action.
        /// Otherwise the first result decides: a DownloadMagJobResult or UpdateAgJobResult ends its
        /// action. Failing both, any DeleteAgJobResult completes a fast delete with audit, cache
        /// update and change trigger.
        /// </summary>
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData)
        {
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            if (completeTaskTriggerData?.Results != null && completeTaskTriggerData.Results.Any())
            {
                var job = completeTaskTriggerData.Results.First();

                var af = completeTaskTriggerData.Results.FirstOrDefault(p => p is AccessGroupForLiftJobResult) as AccessGroupForLiftJobResult;

                if (af?.AccessGroupsToDelete != null && af.AccessGroupsToDelete.Any())
                {
                    var agsToDelete = af.AccessGroupsToDelete.ToList();
                    var response = new ServiceResponse();

                    // Cardholders are cleaned before any rows are removed; errors go into the
                    // local response created above.
                    ManageRemoveAgsFromCardholders(agsToDelete, response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain);

                    if (af.DeleteAfterJob)
                    {
                        // Lift child results are completed before the group rows and relations are
                        // deleted.
                        DeleteReflexesAfterJob(af);
                        // An empty security-group list is passed, so only the security groups
                        // loaded through the relations inside the method are updated.
                        ManageDeleteForNotConnectedAGs(agsToDelete, new List<SecurityGroup>(), response, WERES.AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain);
                    }

                    ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, agsToDelete, type, ActionTypeStep.End, detailInfo: completeTaskTriggerData.DetailInfo);
                }
                else if (job is DownloadMagJobResult)
                {
                    var agList = new List<AccessGroup> { (job as DownloadMagJobResult).AccessGroupToDisplay };
                    ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, agList, type, ActionTypeStep.End, detailInfo: completeTaskTriggerData.DetailInfo);

                    var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();
                    // Clears the system operation recorded for SecurityGroup under this job's UID
                    // once the download result arrives.
                    systemWebService.RemoveSystemOperation(typeof(SecurityGroup), job.JobUID);
                }
                else if (job is UpdateAgJobResult)
                {
                    var agList = new List<AccessGroup> { (job as UpdateAgJobResult).AccessGroupToDisplay };

                    ActionTaskManager.SendNewAction(completeTaskTriggerData.TaskUID, agList, type, ActionTypeStep.End, detailInfo: completeTaskTriggerData.DetailInfo);
                }
                else if (completeTaskTriggerData.Results.Any(p => p is DeleteAgJobResult))
                {
                    // The group comes from the job result, which FastDeleteAg filled with a clone;
                    // the owner site's name is looked up for the audit and stays empty when the
                    // site no longer exists.
                    var ag = (completeTaskTriggerData.Results.First(p => p is DeleteAgJobResult) as DeleteAgJobResult).AccessGroupToDelete;

                    _logger.Info($"Completing DeleteAgJobResult({ag.Name}");

                    var chInfo = completeTaskTriggerData.UserChannelInfo;
                    var siteName = "";

                    using (ISiteRepository sitesRepository = _repositoryFactory.CreateSiteRepository())
                    {
                        var site = sitesRepository.Query(p => p.UID == ag.OwnerSiteUID).FirstOrDefault();

                        if (site != null)
                        {
                            siteName = site.Name;
                        }
                    }

                    // Audited for the user recorded in the trigger data's UserChannelInfo, with
                    // GetName supplying the text for each group.
                    AuditHelper.AuditCollectionForUser(new[] { ag }, GetName, AuditOperations.Delete, chInfo.UserUID.ToString(),
                        chInfo.UserName, ag.OwnerSiteUID, siteName);
                    SendClientCacheUpdate(new[] { ag }, RefreshElementType.Delete, true);

                    MagWebServiceHelper.FireAgChangeTrigger(new List<AccessGroup> { ag }, AccessGroupChangeAction.Delete);
                }
            }
        }

        /// <summary>
        /// Name selector handed to the audit helper.
        /// </summary>
        public string GetName(AccessGroup entity)
        {
            return entity.Name;
        }

        private void DeleteReflexesAfterJob(AccessGroupForLiftJobResult accessGroupJobResult)
        {
            // Every lift child result is completed.
            foreach (var liftJob in accessGroupJobResult.ChildsResults.OfType<LiftJobResult>())
            {
                LiftWebServiceHelper.CompleteLiftJob(liftJob);
            }
        }

        /// <summary>
        /// Adds a single error for the whole set, tagged with the first group's UID; an empty
        /// sequence makes First throw.
        /// </summary>
        private void AddErrorToResponse(IEnumerable<AccessGroup> accessGroups, ServiceResponse response, string message)
        {
            response.Add(new ErrorData
            {
                Message = message,
                SenderType = AssemblyNameHelper.AccessGroup,
                ErrorType = ErrorType.Error,
                SenderUid = accessGroups.First().UID
            });
        }

        /// <summary>
        /// Names of every group except detectUID, used by the unique-name check so a group being
        /// edited is not compared with its own stored name.
        /// </summary>
        public List<string> GetAllNames(Guid detectUID)
        {
            return _repository.Query(ag => ag.UID != detectUID).Select(ag => ag.Name).ToList();
        }

        /// <summary>
        /// Loads a group, then attaches its units and security-group relations from separate
        /// repositories and fills each unit's reader, controller, network and weekly program names
        /// by walking reader to controller to network. Each lookup uses First, so a unit pointing
        /// to a missing row throws. Returns null when no group has this UID.
        /// </summary>
        public AccessGroup GetFullAccessGroup(Guid accessGroupUID)
        {
            var accessGroup = _repository.Query(ag => ag.UID == accessGroupUID).FirstOrDefault();

            if (accessGroup != null)
            {
                var accessGroupUnitsRepo = _repositoryFactory.CreateAccessGroupUnitRepository();
                accessGroupUnitsRepo.Query(u => u.AccessGroupUID == accessGroupUID)
                    .ForEach(u => accessGroup.AccessGroupUnits.Add(u));

                var agMagRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository();
                agMagRepo.Query(r => r.AccessGroupUID == accessGroupUID)
                    .ForEach(r => accessGroup.AccessGroups_SecurityGroups.Add(r));

                var controllerRepository = _repositoryFactory.CreateControllerRepository();
                var readerRepository = _repositoryFactory.CreateReaderRepository();
                var networkRepository = _repositoryFactory.CreateNetworkRepository();
                var weeklyProgramRepository = _repositoryFactory.CreateWeeklyProgramRepository();

                foreach (var accessGroupUnit in accessGroup.AccessGroupUnits)
                {
                    var reader = readerRepository.Query(r => r.UID == accessGroupUnit.ReaderUID).First();
                    accessGroupUnit.SelfReaderName = reader.Name;

                    var controller = controllerRepository.Query(c => c.UID == reader.ControllerUID).First();
                    accessGroupUnit.SelfControllerName = controller.Name;

                    var network = networkRepository.Query(n => n.UID == controller.NetworkUID).First();
                    accessGroupUnit.SelfNetworkName = network.Name;

                    var weeklyProgram = weeklyProgramRepository.Query(wp => wp.UID == accessGroupUnit.WeeklyProgramUID).First();
                    accessGroupUnit.SelfWeeklyProgramName = weeklyProgram.Name;
                }

                accessGroupUnitsRepo.Dispose();
                agMagRepo.Dispose();
                controllerRepository.Dispose();
                readerRepository.Dispose();
                networkRepository.Dispose();
                weeklyProgramRepository.Dispose();

                return accessGroup;
            }

            return accessGroup;
        }

        /// <summary>
        /// Returns a detached copy of a group whose units are copies carrying display names read
        /// through the eager-loaded reader, controller, network, output and weekly program; null
        /// when no group has this UID. The default include paths load exactly those navigations;
        /// with a caller-supplied list, any navigation it leaves out stays null and the null checks
        /// leave the matching names null.
        /// </summary>
        public AccessGroup GetFullAccessGroupWithUnits(Guid uid, string[] include = null, bool withMag = false)
        {
            if (include == null)
            {
                include = new[]
                {
                    AccessGroup.AccessGroupUnitsName + "." + AccessGroupUnit.ReaderName + "." + Reader.ControllerName + "." + Controller.NetworkName,
                    AccessGroup.AccessGroupUnitsName + "." + AccessGroupUnit.OutputName,
                    AccessGroup.AccessGroupUnitsName + "." + AccessGroupUnit.WeeklyProgramName
                };
            }

            // Timing around the query is written only at debug level.
            var timer = DateTime.Now;
            _logger.Debug("## BEFORE GetFullAccessGroupWithUnits");

            var accessGroup = _repository.Query(p => p.UID == uid, include).FirstOrDefault();
            _logger.Debug($"##[{(DateTime.Now - timer).TotalMilliseconds}] AFTER GetFullAccessGroupWithUnits");
            if (accessGroup == null)
            {
                return null;
            }

            var clonedAg = accessGroup.Clone();

            foreach (var unit in accessGroup.AccessGroupUnits)
            {
                var clonedUnit = unit.Clone();

                if (clonedUnit != null)
                {
                    clonedUnit.SelfWeeklyProgramName = unit.WeeklyProgram?.Name;

                    if (unit.Reader != null)
                    {
                        clonedUnit.SelfNetworkName = unit.Reader.Controller?.Network?.Name;
                        clonedUnit.SelfControllerName = unit.Reader.Controller?.Name;
                        clonedUnit.SelfReaderName = unit.Reader.Name;
                        clonedUnit.SelfReaderFunctionIDs = unit.Reader.ReaderFunctionIDs;
                        clonedUnit.SelfReaderNumber = unit.Reader.Number;
                    }

                    clonedUnit.SelfRelayName = unit.Output?.Name;
                }

                clonedAg.AccessGroupUnits.Add(clonedUnit);
            }

            if (accessGroup.AccessGroupUnits.Any())
            {
                clonedAg.SelfWeeklyProgramName = accessGroup.AccessGroupUnits.First().SelfWeeklyProgramName;
            }

            // With withMag, security-group relations are added too, skipping security groups whose
            // name starts with "~"; each relation is cloned with a cloned security group, so the
            // returned relations point to copies.
            if (withMag)
            {
                using (var agMagRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
                {
                    var relationsQuery =
                        agMagRepo.Query(p => p.AccessGroupUID == clonedAg.UID && !p.SecurityGroup.Name.StartsWith("~"), AccessGroups_SecurityGroups.SecurityGroupName);
                    var relations = new List<AccessGroups_SecurityGroups>();

                    relationsQuery.ForEach(p => relations.Add(p.Clone(
                        (o, n) => n.SecurityGroup = o.SecurityGroup.Clone())));

                    clonedAg.AccessGroups_SecurityGroups.AddRange(relations);
                }
            }

            return clonedAg;
        }

        public List<AccessGroup> GetAccessGroupsByUIDs(IEnumerable<Guid> uids, Guid? ownerSiteUID)
        {
            var items = _repository.Query(p => uids.Contains(p.UID)).ToList();
            return items;
        }

        /// <summary>
        /// Stored names are lowercased before the comparison but the given names are not, so
        /// callers must pass lowercase names to get matches.
        /// </summary>
        public List<AccessGroup> GetAccessGroupsByNames(IEnumerable<string> names)
        {
            var items = _repository.Query(p => names.Contains(p.Name.ToLower())).ToList();
            return items;
        }

        /// <summary>
        /// Case-insensitive exact match on the name; returns null when no group matches.
        /// </summary>
        public AccessGroup GetAccessGroupByName(string agName)
        {
            var items = _repository.Query(p => p.Name.ToLower().Equals(agName.ToLower())).FirstOrDefault();
            return items;
        }

        /// <summary>
        /// Creates one group under locked screens, which every return unlocks. A relay conflict
        /// with another lift group, or failed validation, returns early with errors in the
        /// response. Otherwise the group's units are replaced by those that pass validation and
        /// de-duplication, the group is inserted, a matching security group is created when
        /// CreateAlsoMag is set, and an UpdateAgJob plus, for lift groups, a lift job under a
        /// parent is sent as one task.
        /// </summary>
        public ServiceResponse InsertAccessGroup(AccessGroup accessGroup, Guid profileUID)
        {
            var response = Response;

            var accessGroups = new[] { accessGroup };

            WebServiceHelper.PrepareServiceResponse(response, accessGroups, "SavingAccessGroup", "Create_0_AccessGroups");
            // Screens are locked during the insert and unlocked before each return.
            MagWebServiceHelper.LockScreens(true);
            ObjectPreparer.PrepareObject(accessGroup);

            if (CheckLagReaderConflict(accessGroup, response))
            {
                MagWebServiceHelper.LockScreens(false);
                return response;
            }

            var validatedAccessGroups = accessGroups.Validate(response).ToArray();

            if (validatedAccessGroups.NotAny())
            {
                MagWebServiceHelper.LockScreens(false);
                return response;
            }

            // Only units returned by Validate and then RemoveDuplications are put back before the
            // insert; both steps report their problems into the response.
            var temp = accessGroup.AccessGroupUnits.ToList();
            accessGroup.AccessGroupUnits.Clear();
            var validatedAccessGroupUnits = temp.Validate(response);
            IList<AccessGroupUnit> noDuplicatedAccessGroupUnits = validatedAccessGroupUnits.RemoveDuplications(response);
            accessGroup.AccessGroupUnits.AddRange(noDuplicatedAccessGroupUnits);

            var agToRemove = new List<AccessGroup>();

            _repository.InsertAll(accessGroups);

            // For groups with CreateAlsoMag, a security group with the same name and owner site is
            // created, and the group is added to agToRemove.
            ManageCreateAlsoMag(validatedAccessGroups, agToRemove, profileUID);

            // agToRemove is non-empty only when a security group was created just above; the
            // profile links are written in that case.
            if (!agToRemove.NotAny())
            {
                UpdateAccessGroupsForProfile(accessGroup);
            }

            var job = new UpdateAgJob { AccessGroupToDisplay = accessGroup, AccessGroupUID = accessGroup.UID };

            var taskJobs = new List<Job>
            {
                job
            };

            if (accessGroup.IsAnyKindOfLift)
            {
                var liftJobs = new AccessGroupForLiftJob();
                // For lift groups, a returned lift job is added both as a child of a parent
                // AccessGroupForLiftJob and as a task job beside that parent.
                var firstLift = LiftWebServiceHelper.ManageChangesInLagAndGetJob(accessGroup, false);

                if (firstLift != null)
                {
                    liftJobs.AddChildJobWithResult(firstLift);

                    taskJobs.Add(firstLift);
                    taskJobs.Add(liftJobs);
                }

                // The Create change trigger fires only for lift groups on this path.
                MagWebServiceHelper.FireAgChangeTrigger(accessGroups, AccessGroupChangeAction.Create);
            }

            // Task type by group kind: door groups use DoorAccessGroupForceUpdate, anything else
            // LiftAccessGroupForcedUpdate.
            var actionTaskType = accessGroup.IsDoorAccessGroup
                ? ActionTaskType.DoorAccessGroupForceUpdate
                : ActionTaskType.LiftAccessGroupForcedUpdate;

            StartTaskForEntitiesAndSendJobs(taskJobs, actionTaskType, accessGroups);

            MagWebServiceHelper.LockScreens(false);
            return response;
        }

        /// <summary>
        /// Creates several groups; a single group goes to InsertAccessGroup. Any relay conflict
        /// stops the whole batch. After validation and per-group unit cleanup, each group's
        /// security-group relations are checked against the full security-group tree, lift changes
        /// are queued, and the groups are inserted, linked to admin profiles, announced with one
        /// End action typed by the first group's kind, and refreshed on clients.
        /// </summary>
        public ServiceResponse InsertAccessGroups(IEnumerable<AccessGroup> accessGroups, Guid profileUID)
        {
            if (accessGroups.Count() == 1)
            {
                return InsertAccessGroup(accessGroups.First(), profileUID);
            }

            var response = Response;

            var accessGroupsArray = accessGroups as AccessGroup[] ?? accessGroups.ToArray();

            WebServiceHelper.PrepareServiceResponse(response, accessGroupsArray, "SavingAccessGroup", "Create_0_AccessGroups");
            MagWebServiceHelper.LockScreens(true);
            accessGroupsArray.ForEach(ObjectPreparer.PrepareObject);

            foreach (var agToPrepare in accessGroupsArray)
            {
                if (CheckLagReaderConflict(agToPrepare, response))
                {
                    MagWebServiceHelper.LockScreens(false);
                    return response;
                }
            }

            var validatedAccessGroups = accessGroupsArray.Validate(response).ToArray();

            if (validatedAccessGroups.NotAny())
            {
                MagWebServiceHelper.LockScreens(false);
                return response;
            }

            validatedAccessGroups.ForEach(a =>
            {
                var temp = a.AccessGroupUnits.ToList();
                a.AccessGroupUnits.Clear();
                var validatedAccessGroupUnits = temp.Validate(response);
                var noDuplicatedAccessGroupUnits = validatedAccessGroupUnits.RemoveDuplications(response);
                a.AccessGroupUnits.AddRange(noDuplicatedAccessGroupUnits);
            });

            validatedAccessGroups.ForEach(ag => ag.AccessGroups_SecurityGroups.ForEach(r =>
            {
                // Loads the related security group with its full tree, through a new repository
                // for each relation; First throws when the security group does not exist.
                var mag =
                        _repositoryFactory.CreateSecurityGroupRepository()
                            .Query(sg => sg.UID == r.SecurityGroupUID, MagWebServiceHelper.GetSecurityGroupFullTreeIncludesString())
                            .First();

                AccessGroupSectionHelper.CheckAccessUnits(new[] { mag }, response, ag);
            }));

            var agToRemove = new List<AccessGroup>();

            // Lift jobs for these groups are queued before the groups themselves are inserted
            // below.
            ManageChangesInLagsIfNeeded(validatedAccessGroups);

            validatedAccessGroups = validatedAccessGroups.Except(agToRemove).ToArray();

            if (validatedAccessGroups.Any())
            {
                var actionTaskType = validatedAccessGroups.First().IsAnyKindOfLift
                    ? ActionTaskType.LiftAccessGroupCreation
                    : ActionTaskType.DoorAccessGroupCreation;

                _repository.InsertAll(validatedAccessGroups);

                validatedAccessGroups.ForEach(UpdateAccessGroupsForProfile);

                ActionTaskManager.SendNewAction(Guid.NewGuid(), validatedAccessGroups, actionTaskType, ActionTypeStep.End);

                SendRefreshEntities(validatedAccessGroups.Select(p => p.UID).ToList(), typeof(AccessGroup), RefreshElementType.Update);

                var doors = validatedAccessGroups.Where(p => p.AccessGroupType == 1).ToArray();

                if (doors.Any())
                {
                    MagWebServiceHelper.FireAgChangeTrigger(doors, AccessGroupChangeAction.Create);
                }
            }

            MagWebServiceHelper.LockScreens(false);
            return response;
        }

        /// <summary>
        /// Links a group to the built-in administrator profile and to every admin profile of the
        /// group's owner site, copying the group's type onto each link row. Nothing here checks for
        /// links that already exist.
        /// </summary>
        public void UpdateAccessGroupsForProfile(AccessGroup ag)
        {
            List<Profiles_AccessGroups> profileAgRelationList;

            using (var profileRepository = _repositoryFactory.CreateProfileRepository())
            {
                var profileWithAdministratorProfile = profileRepository.Query(p => p.UID == Profile.AdministratorUID || (p.OwnerSiteUID == ag.OwnerSiteUID && p.IsAdmin));

                profileAgRelationList = profileWithAdministratorProfile.Select(p => new Profiles_AccessGroups
                {
                    ProfileUID = p.UID,
                    AccessGroupUID = ag.UID,
                    AccessGroupType = ag.AccessGroupType
                }).ToList();
            }

            using (var profileAgRepository = _repositoryFactory.CreateProfiles_AccessGroupsRepository())
            {
                profileAgRepository.InsertAll(profileAgRelationList);
            }
        }

        /// <summary>
        /// Queues lift changes for a set of groups. When at least one is any kind of lift, every
        /// group of the array is passed to ManageChangesInLagAndGetJob; each returned job depends
        /// on one parent AccessGroupForLiftJob listing all the groups and is processed without a
        /// task, and the parent is sent under a LiftAccessGroupUpdate task. Nothing is sent when no
        /// job is returned.
        /// </summary>
        private void ManageChangesInLagsIfNeeded(AccessGroup[] ags)
        {
            var lags = ags.Where(p => p.IsAnyKindOfLift);

            if (!lags.Any())
            {
                return;
            }

            var jobs = new List<LiftJob>();

            foreach (var ag in ags)
            {
                var firstLift = LiftWebServiceHelper.ManageChangesInLagAndGetJob(ag, false);

                if (firstLift != null)
                {
                    jobs.Add(firstLift);
                }
            }

            if (jobs.Any())
            {

                var job = new AccessGroupForLiftJob
                {
                    AccessGroupUIDs = ags.Select(p => p.UID).ToList(),
                };

                jobs.ForEach(liftJob =>
                {
                    liftJob.DependOn = job.JobUID;
                    WebServiceHelper.ProcessJobWithoutTask(liftJob);
                });

                StartTaskForEntitiesAndSendJob(job, ActionTaskType.LiftAccessGroupUpdate, ags);
            }

        }

        /// <summary>
        /// Creates a security group for each group with CreateAlsoMag, named after the group and
        /// owned by the same site, plus the relation between them; inserts both, links the new
        /// security groups to profiles, refreshes clients and sends a MagCreation End action. Each
        /// such group is appended to agToRemove for the caller. Returns only the security groups
        /// made for lift groups.
        /// </summary>
        private IEnumerable<SecurityGroup> ManageCreateAlsoMag(IEnumerable<AccessGroup> validatedAccessGroups, List<AccessGroup> agToRemove, Guid profileUID)
        {
            var validatedAccessGroupsArray = validatedAccessGroups as AccessGroup[] ?? validatedAccessGroups.ToArray();
            var liftMagsToCreate = new List<SecurityGroup>();

            if (validatedAccessGroupsArray.Any(p => p.CreateAlsoMag))
            {
                var magsToCreate = new List<SecurityGroup>();
                var agMagRelationsToCreate = new List<AccessGroups_SecurityGroups>();

                foreach (var accessGroup in validatedAccessGroupsArray.Where(p => p.CreateAlsoMag))
                {
                    var mag = new SecurityGroup
                    {
                        Name = accessGroup.Name,
                        OwnerSiteUID = accessGroup.OwnerSiteUID
                    };

                    if (accessGroup.IsAnyKindOfLift)
                    {
                        // The order text holds the group's UID followed by ';', the same format
                        // the removal helpers write back.
                        mag.LiftAccessGroupsOrder = accessGroup.UID + ";";
                        liftMagsToCreate.Add(mag);
                    }
                    else if (accessGroup.IsDoorAccessGroup)
                    {
                        mag.AccessGroupsOrder = accessGroup.UID + ";";
                    }

                    var rel = new AccessGroups_SecurityGroups
                    {
                        AccessGroupUID = accessGroup.UID,
                        SecurityGroupUID = mag.UID
                    };

                    agMagRelationsToCreate.Add(rel);

                    mag.MarkAsAdded();

                    magsToCreate.Add(mag);
                    agToRemove.Add(accessGroup);
                }

                using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
                {
                    repository.InsertAll(magsToCreate);
                }

                using (var agMagRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
                {
                    agMagRepo.InsertAll(agMagRelationsToCreate);
                }

                var magWebService = MefServiceLocator.GetInstance<ISecurityGroupWebService>();
                // Each new security group is linked to profiles through the security-group web
                // service, using the profile UID of the creating request.
                magsToCreate.ForEach(sg => magWebService.UpdateSecurityGroupForProfiles(sg.UID, sg.OwnerSiteUID, profileUID));

                SendRefreshEntities(magsToCreate.Select(p => p.UID).ToList(), typeof(SecurityGroup), RefreshElementType.Update, isPlural: true);
                SendRefreshEntities(agToRemove.Select(p => p.UID).ToList(), typeof(AccessGroup), RefreshElementType.Update, false);

                ActionTaskManager.SendNewAction(Guid.NewGuid(), magsToCreate, ActionTaskType.MagCreation, ActionTypeStep.End);
            }

            return liftMagsToCreate;
        }

        /// <summary>
        /// Registers this service with the unique-name validation under the key
        /// "AccessGroupNameComparer".
        /// </summary>
        public void Register()
        {
            UniqueNameAttribute.AddRepository("AccessGroupNameComparer", this);
        }

        /// <summary>
        /// Updates groups one by one through UpdateAccessGroup and merges their responses with the
        /// ServiceResponse + operator; a single group returns its own response directly. A null or
        /// empty argument is logged as an error and gives an empty response.
        /// </summary>
        public ServiceResponse UpdateAccessGroups(IEnumerable<AccessGroup> accessGroups, bool removingUnits, bool forceDownload)
        {
            if (accessGroups != null && accessGroups.Any())
            {
                if (accessGroups.Count() == 1)
                {
                    return UpdateAccessGroup(accessGroups.First(), forceDownload);
                }

                ServiceResponse result = new ServiceResponse();

                foreach (var ag in accessGroups)
                {
                    result += UpdateAccessGroup(ag, forceDownload);
                }

                return result;
            }

            _logger.Error("UpdateAccessGroups with null argument");
            return new ServiceResponse();
        }

        /// <summary>
        /// Returns true, after adding one error tagged with the first group's UID, when a system
        /// operation is running or any controller is initialising; the update must then stop. The
        /// response is prepared with the save message keys in either case.
        /// </summary>
        private bool ShouldWePreventUpdate(ServiceResponse response, AccessGroup[] ags)
        {
            WebServiceHelper.PrepareServiceResponse(response, ags, "SavingAccessGroup", "Save_0_AccessGroups");

            var systemWebService = MefServiceLocator.GetInstance<ISystemWebService>();
            var waitingType = systemWebService.IsSystemOperationRunning();

            if (waitingType != WaitingOperationType.None)
            {
                _logger.Warn("System Operation Running");

                string message = waitingType == WaitingOperationType.MagOperationInProgress
                    ? WERES.CannotChangeAnyMAGWhileAnotherMAGroupOperationIsProcessing
                    : WERES.CannotChangeAnyMAGWhileDownloadingSomeCardGroupToControllers;

                response.Add(new ErrorData
                {
                    Message = message,
                    SenderType = AssemblyNameHelper.AccessGroup,
                    ErrorType = ErrorType.Error,
                    SenderUid = ags.First().UID
                });

                return true;
            }

            var controllersUnderInitialize = systemWebService.GetControllerNamesUnderInitialize();

            if (controllersUnderInitialize.Any())
            {
                _logger.Warn("Controller under INIT");

                string message = "AccessGroupOperationsAreNotAllowedWhenControllersAreInitializing";

                response.Add(new ErrorData
                {
                    Message = message,
                    SenderType = AssemblyNameHelper.AccessGroup,
                    ErrorType = ErrorType.Error,
                    SenderUid = ags.First().UID
                });

                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies unit changes for each group that still exists: stored units missing from the
        /// incoming group lose their controller cards and rows, units in the Modified state lose
        /// their controller cards, and new units are inserted. Groups not found in the database are
        /// skipped, and the remaining ones are saved together at the end.
        /// </summary>
        private ServiceResponse UpdateAgsRennorexMode(IEnumerable<AccessGroup> accessGroups, ServiceResponse response)
        {
            using (var agsRepo = _repositoryFactory.CreateAccessGroupRepository())
            {
                var changedAccessGroups = new List<AccessGroup>();

                foreach (var accessGroup in accessGroups)
                {
                    var oldAg =
                            agsRepo.Query(
                                s => s.UID == accessGroup.UID,
                                AccessGroup.AccessGroupUnitsName)
                                .FirstOrDefault();

                    if (oldAg == null)
                    {
                        continue;
                    }

                    // Example: stored units {A, B}, incoming {B, C} gives addedUnits {C} and
                    // removedUnits {A}; matching is by unit UID only.
                    var addedUnits =
                        accessGroup.AccessGroupUnits
                            .Where(unit => oldAg.AccessGroupUnits
                                                .All(s => s.UID != unit.UID))
                            .ToList();

                    var removedUnits =
                        oldAg.AccessGroupUnits.Where(oldUnit => accessGroup.AccessGroupUnits.All(newUnit => newUnit.UID != oldUnit.UID))
                            .ToList();

                    var modifiedUnits =
                        accessGroups.SelectMany(s => s.AccessGroupUnits)
                            .Where(unit => unit.ChangeTracker.State == ObjectState.Modified).ToList();

                    using (var repository = _repositoryFactory.CreateAccessGroupUnitRepository())
                    {
                        if (removedUnits.Any())
                        {
                            repository.DeleteRelatedControllerCards(removedUnits);
                            removedUnits.ForEach(removed => removed.MarkAsState(ObjectState.Deleted));
                            repository.DeleteAll(removedUnits);
                        }

                        if (modifiedUnits.Any())
                        {
                            repository.DeleteRelatedControllerCards(modifiedUnits);
                        }

                        if (addedUnits.Any())
                        {
                            repository.InsertAll(addedUnits);
                        }
                    }

                    changedAccessGroups.Add(accessGroup);
                }

                agsRepo.UpdateAll(changedAccessGroups);
            }

            return response;
        }

        public void CheckNumberOfConnectedCards(Guid uid)
        {
            MagWebServiceHelper.RequestCardholderInfoForMagOrAg(uid, true);
        }

        public List<AccessGroup> GetDoorAccessGroups()
        {
            var items = _repository.Query(p => p.AccessGroupType == 0).ToList();
            return items;
        }

        public List<AccessGroup> GetLiftAccessGroups()
        {
            var items = _repository.Query(p => p.AccessGroupType == 1 || p.AccessGroupType == 3).ToList();
            return items;
        }

        /// <summary>
        /// Returns true when no security group has exactly this name as stored, false when one
        /// does.
        /// </summary>
        public bool DoesMagNameAlreadyExists(string name)
        {
            bool result;

            using (ISecurityGroupRepository magsRepository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                result = !magsRepository.Query(p => p.Name == name).Any();
            }

            return result;
        }

        /// <summary>
        /// Finds the user only if its profile links at least one group of the given type, then
        /// returns the group UIDs of the profile's link rows of that type, using the type copied
        /// onto each link. First throws when the user is missing or has no such group.
        /// </summary>
        public IEnumerable<Guid> GetAccessGroupUidsAccordingToProfile(Guid userUID, AccessGroupType type)
        {
            using (IUserRepository userRepository = _repositoryFactory.CreateUserRepository())
            {
                var result = userRepository.Query(p =>
                       p.UID == userUID && p.Profile.Profiles_AccessGroups.Select(q => q.AccessGroup).Any(r => r.AccessGroupType == (byte)type),
                       User.ProfileName + "." + Profile.Profiles_AccessGroupsName
                   ).First().Profile.Profiles_AccessGroups.Where(p => p.AccessGroupType == (byte)type).Select(p => p.AccessGroupUID);

                return result;
            }
        }

        /// <summary>
        /// Inserts groups as given, without validation, then links each to the administrator and
        /// site admin profiles.
        /// </summary>
        public void InsertEmptyAGs(List<AccessGroup> newAgs)
        {
            newAgs.ForEach(p => p.MarkAsAdded());
            _repository.InsertAll(newAgs);
            newAgs.ForEach(UpdateAccessGroupsForProfile);
        }

        /// <summary>
        /// Whether a change must reach controllers is decided by comparing the new and old group in
        /// EntityDownloadableValidator.
        /// </summary>
        protected override bool CheckDownloadable(AccessGroup newEntity, AccessGroup oldEntity)
        {
            return EntityDownloadableValidator.CheckShouldBeDownloaded(newEntity, oldEntity);
        }

        /// <summary>
        /// Loads groups for base-class use with their security-group relations and units included.
        /// </summary>
        protected override IEnumerable<AccessGroup> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var result = _repository.Query(p => uids.Contains(p.UID), AccessGroup.AccessGroups_SecurityGroupsName, AccessGroup.AccessGroupUnitsName).ToList();
            return result;
        }

        /// <summary>
        /// Mirrors the group's change state onto the security groups: a deleted group's relations
        /// are taken off their security groups, an added group's relations are attached to the
        /// matching security group, and a modified group's stored relation is replaced by its
        /// incoming one. States are checked one after another for each group.
        /// </summary>
        private void ChangeToRealNewState(IEnumerable<SecurityGroup> maGs, IEnumerable<AccessGroup> accessGroups)
        {
            foreach (var ag in accessGroups)
            {
                if (ag.ChangeTracker.State == ObjectState.Deleted)
                {
                    ag.AccessGroups_SecurityGroups.ToList().ForEach(r => r.SecurityGroup.AccessGroups_SecurityGroups.Remove(r));
                }

                if (ag.ChangeTracker.State == ObjectState.Added)
                {
                    foreach (var rel in ag.AccessGroups_SecurityGroups)
                    {
                        // FirstOrDefault returning null here throws, so every relation of an added
                        // group must point to a security group in maGs.
                        maGs.FirstOrDefault(m => rel.SecurityGroupUID == m.UID).AccessGroups_SecurityGroups.Add(rel);
                    }
                }

                if (ag.ChangeTracker.State == ObjectState.Modified)
                {
                    foreach (var rel in ag.AccessGroups_SecurityGroups.ToList())
                    {
                        var mag = maGs.FirstOrDefault(m => rel.SecurityGroupUID == m.UID);

                        if (mag != null)
                        {
                            // The stored relation for this group is swapped for the incoming one,
                            // now pointed at the incoming group; First throws if the security
                            // group holds no relation to it.
                            mag.AccessGroups_SecurityGroups.Remove(
                                mag.AccessGroups_SecurityGroups.First(r => r.AccessGroupUID == rel.AccessGroupUID));
                            rel.AccessGroup = ag;
                            mag.AccessGroups_SecurityGroups.Add(rel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces, on each security group, the relations to the given groups with new relation
        /// objects that point to the given group instances and are marked Modified, so the later
        /// security-group update works on the incoming groups.
        /// </summary>
        private void ConnectMagsToUpdatedAgs(IEnumerable<SecurityGroup> mags, IEnumerable<AccessGroup> accessGroups)
        {
            // ToDictionary throws when two of the groups share a UID.
            var agDict = accessGroups.ToDictionary(p => p.UID, p => p);
            var uIDs = accessGroups.Select(ag => ag.UID).ToList();

            var listToUpdate = new List<AccessGroups_SecurityGroups>();

            foreach (var mag in mags)
            {
                foreach (var rel in mag.AccessGroups_SecurityGroups.ToList())
                {
                    Guid uid = rel.AccessGroupUID;
                    if (uIDs.Contains(uid))
                    {
                        listToUpdate.Add(rel);
                    }
                }

                foreach (var rel in listToUpdate)
                {
                    mag.AccessGroups_SecurityGroups.Remove(rel);
                }

                var agsToUpdate =
                    accessGroups.Where(p => listToUpdate.Select(q => q.AccessGroupUID).Contains(p.UID));

                foreach (AccessGroup accessGroup in agsToUpdate)
                {
                    AccessGroups_SecurityGroups newRel = new AccessGroups_SecurityGroups
                    {
                        AccessGroup = accessGroup,
                        AccessGroupUID = accessGroup.UID,
                        SecurityGroup = mag,
                        SecurityGroupUID = mag.UID
                    };
                    mag.AccessGroups_SecurityGroups.Add(newRel);
                    newRel.MarkAsModified();
                }
            }
        }

        /// <summary>
        /// Uses its own repository and materialises the list before that repository is disposed.
        /// </summary>
        public IEnumerable<AccessGroup> GetAllAccessGroupsByAccessGroupType(AccessGroupType type)
        {
            using (IAccessGroupRepository agsrepo = _repositoryFactory.CreateAccessGroupRepository())
            {
                return agsrepo.Query(p => p.AccessGroupType == (byte)type).ToList();
            }
        }

        /// <summary>
        /// Returns the site's own any-time-anywhere group, excluding the shared
        /// AccessGroup.AnyTimeAnyWhere UID; when the site has none, a warning is logged and
        /// Guid.Empty is returned. With several matches the first one is taken.
        /// </summary>
        public Guid GetAlwaysAgUid(Guid ownerSiteUid)
        {
            var ags = _repository.Query(p => p.OwnerSiteUID == ownerSiteUid && p.IsAnyTimeAnyWhere && p.UID != AccessGroup.AnyTimeAnyWhere).Select(p => p.UID);

            if (ags.NotAny())
            {
                _logger.Warn(string.Format("Missing an AnytimeAnywhere Access-Group that is owned by [{0}] !!", ownerSiteUid));
                return Guid.Empty;
            }

            return ags.First();
        }

        /// <summary>
        /// Keeps, in input order, the given group objects that own at least one AccessGroupUnit
        /// row, found with one query over all their UIDs.
        /// </summary>
        private IEnumerable<AccessGroup> GetAGsWithUnits(IEnumerable<AccessGroup> accessGroups)
        {
            List<AccessGroup> result;

            using (var accessGroupUnitsRepo = _repositoryFactory.CreateAccessGroupUnitRepository())
            {
                var agUID = accessGroups.Select(p => p.UID);
                var uids = accessGroupUnitsRepo.Query(p => agUID.Contains(p.AccessGroupUID)).Select(q => q.AccessGroupUID).Distinct().ToList();

                result = accessGroups.Where(p => uids.Contains(p.UID)).ToList();
            }

            return result;
        }

        /// <summary>
        /// Security groups linked to the groups that also reach cardholders.
        /// </summary>
        private IEnumerable<SecurityGroup> GetConnectedMAGsToAccessGroups(IEnumerable<AccessGroup> accessGroups)
        {
            var magsConnectedToAccessGroups = GetAllMagsConnectedToAccessGroups(accessGroups);

            var magsConnectedTo = MagWebServiceHelper.GetMagsConnectedToCardholders(magsConnectedToAccessGroups);
            return magsConnectedTo;
        }

        /// <summary>
        /// Collects every security group linked to the groups, from stored relation rows and from
        /// each group's in-memory relations, keeping each security group UID once. Each relation
        /// costs one query, and First throws when a related security group does not exist.
        /// </summary>
        private IEnumerable<SecurityGroup> GetAllMagsConnectedToAccessGroups(IEnumerable<AccessGroup> accessGroups)
        {
            var magsConnectedToAccessGroups = new List<SecurityGroup>();
            ISecurityGroupRepository magsRepository = _repositoryFactory.CreateSecurityGroupRepository();
            IAccessGroupsSecurityGroupsRelationsRepository agsMagsRepository = _repositoryFactory.CreateAccessGroupSecurityGroupRepository();

            foreach (var accessGroup in accessGroups)
            {
                var relationsConnectedToAg = agsMagsRepository.Query(r => r.AccessGroupUID == accessGroup.UID).ToList();

                relationsConnectedToAg.AddRange(accessGroup.AccessGroups_SecurityGroups);

                var magsConnectedToAccessGroup = relationsConnectedToAg
                    .Select(r => magsRepository.Query(mag => mag.UID == r.SecurityGroupUID).First());

                foreach (var mag in magsConnectedToAccessGroup)
                {
                    if (magsConnectedToAccessGroups.All(sg => sg.UID != mag.UID))
                    {
                        magsConnectedToAccessGroups.Add(mag);
                    }
                }
            }

            magsRepository.Dispose();
            agsMagsRepository.Dispose();

            return magsConnectedToAccessGroups;
        }

        /// <summary>
        /// Reloads each security group's relations from the database, dropping any in memory, and
        /// loads each relation's group with its units so the later rewiring and update see complete
        /// data.
        /// </summary>
        private void LoadAllAgsForMags(IEnumerable<SecurityGroup> maGs)
        {
            IAccessGroupsSecurityGroupsRelationsRepository agsMagsRepository = _repositoryFactory.CreateAccessGroupSecurityGroupRepository();

            foreach (var securityGroup in maGs)
            {
                securityGroup.AccessGroups_SecurityGroups.Clear();
                agsMagsRepository.Query(r => r.SecurityGroupUID == securityGroup.UID).ForEach(r => securityGroup.AccessGroups_SecurityGroups.Add(r));
                securityGroup.AccessGroups_SecurityGroups.ForEach(r => r.AccessGroup = _repository.Query(a => a.UID == r.AccessGroupUID, AccessGroup.AccessGroupUnitsName).First());
            }

            agsMagsRepository.Dispose();
        }

        /// <summary>
        /// Updates one group. If the change is not downloadable and not forced, the group is just
        /// saved and an End action sent. Otherwise the update can be blocked by running operations;
        /// the stored and incoming units are compared, removed unit rows are deleted, the group is
        /// saved, and an UpdateAgJob naming the controllers to clean and to download is sent, with
        /// lift jobs depending on it for lift groups.
        /// </summary>
        public ServiceResponse UpdateAccessGroup(AccessGroup accessGroup, bool forceDownload = false)
        {
            var response = Response;

            bool isLift = accessGroup.IsAnyKindOfLift;

            // to fetch AccessGroupUnits that will be uptodate!!!
            var entity = _repository.Query(p => p.UID == accessGroup.UID, AccessGroup.AccessGroupUnitsName).FirstOrDefault();

            // The group has been deleted meanwhile; the call logs it and returns the response
            // without errors.
            if (entity == null)
            {
                _logger.Error("AG " + accessGroup.Name + " seems to have been deleted!");
                return response;
            }

            var ags = new[] { accessGroup };

            // Used only for the End action of the non-downloadable path; forceDownload picks the
            // forced variant of the group's kind.
            var downloadType = isLift
                ? (forceDownload
                    ? ActionTaskType.LiftAccessGroupForcedUpdate
                    : ActionTaskType.LiftAccessGroupUpdate)
                : (forceDownload
                    ? ActionTaskType.DoorAccessGroupForceUpdate
                    : ActionTaskType.DoorAccessGroupUpdate);

            if (!CheckDownloadable(accessGroup, entity) && !forceDownload)
            {
                _repository.UpdateAll(new[] { accessGroup });
                ActionTaskManager.SendNewAction(Guid.NewGuid(), new[] { accessGroup }, downloadType, ActionTypeStep.End);
                return response;
            }

            if (ShouldWePreventUpdate(response, ags))
            {
                return response;
            }

            // Example: stored units {A, B, C}, incoming {B, C, D} with C given another weekly
            // program gives removedUIDS {A} and addedOrModified {D, C}; B is left alone.
            var originalAccessGroupUnitUids = entity.AccessGroupUnits.Select(p => p.UID).ToList();
            var newAccessGroupUnitUids = accessGroup.AccessGroupUnits.Select(p => p.UID).ToList();
            var removedUIDS = originalAccessGroupUnitUids.Except(newAccessGroupUnitUids).ToList();
            var addedOrModified = newAccessGroupUnitUids.Except(originalAccessGroupUnitUids).ToList();

            IEnumerable<Guid> intersect = newAccessGroupUnitUids.Intersect(originalAccessGroupUnitUids).ToList();
            foreach (var sameUID in intersect)
            {
                Guid OldWPuid = entity.AccessGroupUnits.First(p => p.UID == sameUID).WeeklyProgramUID;
                Guid NewWPuid = accessGroup.AccessGroupUnits.First(p => p.UID == sameUID).WeeklyProgramUID;

                if (OldWPuid != NewWPuid)
                {
                    addedOrModified.Add(sameUID);
                }
            }

            List<Guid> controllerUidsToRemoveUnits = new List<Guid>();
            List<Guid> controllerUidsToDownload = new List<Guid>();

            if (removedUIDS.Any())
            {
                using (var repo = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    // The controllers of the readers of removed units are recorded before the rows
                    // are deleted, since the rows are the only source of those reader links here.
                    var removedGroupUnits = repo.Query(p => removedUIDS.Contains(p.UID), AccessGroupUnit.ReaderName).ToList();
                    controllerUidsToRemoveUnits = removedGroupUnits.Select(p => p.Reader.ControllerUID).Distinct().ToList();
                    removedGroupUnits.ForEach(p => p.MarkAsDeleted());
                    repo.DeleteAll(removedGroupUnits);
                }
            }

            _repository.UpdateAll(new[] { accessGroup });

            if (addedOrModified.Any())
            {
                using (var repo = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    // Added or changed units are looked up only after the group is saved, and
                    // their readers' controllers become the download list.
                    var changedGroupUnits = repo.Query(p => addedOrModified.Contains(p.UID), AccessGroupUnit.ReaderName).ToList();
                    controllerUidsToDownload = changedGroupUnits.Select(p => p.Reader.ControllerUID).Distinct().ToList();
                }
            }

            var job = new UpdateAgJob
            {
                AccessGroupUID = accessGroup.UID,
                AccessGroupToDisplay = accessGroup,
                ControllerUIDsToRemoveUnits = controllerUidsToRemoveUnits,
                ForceDownloadJob = forceDownload,
                ControllerUIDsToDownload = controllerUidsToDownload.ToList()
            };

            var jobsList = new List<Job> { job };

            if (isLift)
            {
                // Lift jobs for this group are set to depend on the update job.
                var lagJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(new[] { accessGroup }, false).ToArray();
                lagJobs.ForEach(p => p.DependOn = job.JobUID);

                jobsList.AddRange(lagJobs);
            }

            SkipNormalMessaging = true;

            // The task type follows only the group kind; forceDownload reaches controllers through
            // the job's ForceDownloadJob flag.
            StartTaskForEntitiesAndSendJobs(jobsList, isLift ? ActionTaskType.LiftAccessGroupUpdate : ActionTaskType.DoorAccessGroupUpdate, new[] { accessGroup });

            return response;
        }

        /// <summary>
        /// Saves group changes either directly or through their security groups. Lift updates
        /// consider every linked security group, other updates only those reaching cardholders.
        /// With none, units are removed when asked, groups saved, clients refreshed and lift jobs
        /// or an End action sent, returning a new empty response after unlocking screens. With
        /// some, relations are rewired, changes audited and the security-group update's response
        /// returned.
        /// </summary>
        private ServiceResponse ManageAccessGroupChanges(IEnumerable<AccessGroup> accessGroups, bool removingUnits, List<AccessGroup> updatedAccessGroups = null, bool hasCardholderForAgs = false)
        {
            var agsArray = accessGroups as AccessGroup[] ?? accessGroups.ToArray();
            IEnumerable<SecurityGroup> connectedMAGs;

            if (updatedAccessGroups != null && updatedAccessGroups.Any(p => p.IsAnyKindOfLift))
            {
                connectedMAGs = GetAllMagsConnectedToAccessGroups(agsArray);
            }
            else
            {
                connectedMAGs = GetConnectedMAGsToAccessGroups(agsArray);
            }

            //downloading to cardholders
            if (hasCardholderForAgs)
            {
                // Cardholder re-download runs on a background task, using only the first group's
                // UID; the WCF parameters are copied to the service instance before the call, and
                // this method does not wait for it.
                Task.Run(() =>
                {
                    var uid = accessGroups.First().UID.ToString();

                    List<Guid> cardholderUids;

                    using (ICardholdersRepository cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
                    {
                        cardholderUids = cardholdersRepository
                         .Query(p => p.AccessGroupUIDs.Contains(uid) || p.LiftAccessGroupUIDs.Contains(uid))
                         .Select(p => p.UID)
                         .ToList();
                    }

                    var cardholderWebServcie = MefServiceLocator.GetInstance<ICardholderWebService>();
                    PropagateWcfParameters(cardholderWebServcie);
                    cardholderWebServcie.RedownloadCardholders(cardholderUids);
                });
            }

            var checkContinue = !connectedMAGs.Any();
            //normal: without mags continue the regular way...
            if (checkContinue)
            {
                using (IAccessGroupRepository ags = _repositoryFactory.CreateAccessGroupRepository())
                {
                    if (removingUnits)
                    {
                        using (var agUnitRepo = _repositoryFactory.CreateAccessGroupUnitRepository())
                        {
                            foreach (var ag in agsArray)
                            {
                                ag.DeleteRemovedUnits(agUnitRepo);
                            }
                        }
                    }

                    ags.UpdateAll(agsArray);
                }

                SendClientCacheUpdate(agsArray, RefreshElementType.Update);

                if (updatedAccessGroups != null && updatedAccessGroups.Any(p => p.IsAnyKindOfLift))
                {
                    var liftJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(
                        updatedAccessGroups.Where(p => p.IsLiftAccessGroup), false);

                    if (liftJobs.Any())
                    {
                        var job = new AccessGroupForLiftJob
                        {
                            AccessGroupUIDs = agsArray.Select(ag => ag.UID).ToList()
                        };

                        liftJobs.ForEach(liftJob =>
                        {
                            liftJob.DependOn = job.JobUID;
                            WebServiceHelper.ProcessJobWithoutTask(liftJob);
                        });

                        StartTaskForEntitiesAndSendJob(job, ActionTaskType.LiftAccessGroupUpdate, updatedAccessGroups);
                    }
                    else
                    {
                        ActionTaskManager.SendNewAction(Guid.NewGuid(), updatedAccessGroups, ActionTaskType.LiftAccessGroupUpdate,
                            ActionTypeStep.End);
                    }
                }
                else
                {
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), accessGroups, ActionTaskType.DoorAccessGroupUpdate,
                        ActionTypeStep.End);
                }

                MagWebServiceHelper.LockScreens(false);
                return new ServiceResponse();
            }

            //but with macs we gotta skip a lot
            LoadAllAgsForMags(connectedMAGs);

            if (removingUnits)
            {
                ConnectMagsToUpdatedAgs(connectedMAGs, agsArray);
            }
            else
            {
                ChangeToRealNewState(connectedMAGs, agsArray);
            }

            // Unit changes are audited before group changes, both before the security-group update
            // is sent.
            _repository.AuditAccessGroupUnits(agsArray);
            _repository.AuditAccessGroups(agsArray);

            var updateSecurityGroupsServiceResponse = MagWebServiceHelper.UpdateSecurityGroups(connectedMAGs, false, null, WcfWorkstationName, updatedAccessGroups);

            return updateSecurityGroupsServiceResponse;
        }

        /// <summary>
        /// Checks a lift group being inserted against stored units of other groups. A conflict is a
        /// unit on another group, on a reader other than this group's first unit's reader, that
        /// uses one of this group's relays. Only the conflicts on the first conflicting unit's
        /// reader are reported, as one error; returns true when reported, false for non-lift
        /// groups, groups without units, or no conflict.
        /// </summary>
        private bool CheckLagReaderConflict(AccessGroup accessGroup, ServiceResponse response)
        {
            if (!accessGroup.AccessGroupUnits.Any() || !accessGroup.IsAnyKindOfLift)
            {
                return false;
            }

            var firstUnit = accessGroup.AccessGroupUnits.First();
            List<Guid?> relayUIDs;

            relayUIDs = accessGroup.AccessGroupUnits.Select(p => p.RelayUID).ToList();

            List<AccessGroupUnit> conflictedUnits;

            using (var repository = _repositoryFactory.CreateAccessGroupUnitRepository())
            {
                // All four conditions run in the database query; reader, output and owning group
                // are loaded for the message.
                conflictedUnits = repository.Query(p => p.AccessGroupUID != accessGroup.UID
                                                        && p.RelayUID.HasValue
                                                        && firstUnit.ReaderUID != p.ReaderUID
                                                        && relayUIDs.Contains(p.RelayUID.Value),
                        AccessGroupUnit.ReaderName,
                        AccessGroupUnit.OutputName,
                        AccessGroupUnit.AccessGroupName
                    ).ToList();
            }

            if (!conflictedUnits.Any())
            {
                return false;
            }

            var firstUnitOfConflict = conflictedUnits.First();
            var firstLag = firstUnitOfConflict.AccessGroup;
            var firstReader = firstUnitOfConflict.Reader;

            // Only the conflicts on the first conflicting unit's reader are reported, under that
            // reader's name.
            var conflictedUnitsAtFirstReader = conflictedUnits.Where(p => p.ReaderUID == firstUnitOfConflict.ReaderUID).ToList();

            if (conflictedUnitsAtFirstReader.NotAny())
            {
                return false;
            }

            // Example: reader X already uses relays R1 and R2 in lift group L2; the plural message
            // is chosen with parameters X, "R1, R2" and L2, while a single relay gives the
            // singular message.
            var multipleIssue = conflictedUnitsAtFirstReader.Count > 1;
            var conflictedRelayNames = string.Join(", ", conflictedUnitsAtFirstReader.Select(p => p.Output.Name));
            var parameters = new[] { firstReader.Name, conflictedRelayNames, firstLag.Name };
            var message = multipleIssue ? WERES.TheReader_0_AlreadyUseSomeRelays__1__InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved : WERES.TheReader_0_AlreadyUsesTheRelay_1_InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved;

            response.Add(new ErrorData
            {
                Message = message,
                ErrorParams = parameters,
                SenderType = AssemblyNameHelper.AccessGroup,
                ErrorType = ErrorType.Error
            });

            return true;
        }
    }
}
