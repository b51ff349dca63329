/*
 * Coordinates saving, comparing and downloading multiple access groups (MAGs, the SecurityGroup
 * entities) and their access groups, and keeps controllers, clients and the database in step.
 * UpdateSecurityGroups is the entry point. It checks system state and controller capacity, then
 * either saves to the database at once or starts an UpdateMagJob through SendUpdateToNM. Every job
 * path looks up result triggers in the static constructor, subscribes to _resultTrigger filtered
 * by its job UID, keeps the subscription in _disposables, and releases it in the completion
 * handler. The screens locked by LockScreens are unlocked on each early return and in every
 * completion handler.
 */
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common.Entities;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Helpers;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.ToClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.DTO.Cards;

namespace RALNONO.Common.Data.Services.Services
{
    public static class MagWebServiceHelper
    {
        /// <summary>
        /// Each trigger field is resolved once by type in the static constructor and only fired
        /// from the methods below.
        /// </summary>
        private static readonly ITrigger _agChangeTrigger;
        private static readonly ITrigger _agMagCardholderTrigger;
        /// <summary>
        /// Holds the result-trigger subscriptions keyed by job UID; ListenToEndOfUpdateInNM and
        /// CompleteDownloadMag release the entry for their job.
        /// </summary>
        private static readonly DisposableDictionnary _disposables = new DisposableDictionnary();
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof (MagWebServiceHelper));
        private static readonly ITrigger _processMagTrigger;
        private static readonly ITrigger _refreshClientTrigger;
        /// <summary>
        /// One shared factory; each method creates its own repository from it and disposes it
        /// itself or through a using block.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        static MagWebServiceHelper()
        {
            _resultTrigger = TriggersCenter.GetTriggerByType(typeof (ResultTrigger));
            _refreshClientTrigger = TriggersCenter.GetTriggerByType(typeof (RefreshClientTrigger));

            // The lock-screen trigger is stored as _processMagTrigger; LockScreens fires it to
            // lock or unlock the "Multiple Access Group" view.
            _processMagTrigger = TriggersCenter.GetTriggerByType(typeof (LockScreenTrigger));
            _agMagCardholderTrigger = TriggersCenter.GetTriggerByType(typeof (AgMagCardholderTrigger));
            _agChangeTrigger = TriggersCenter.GetTriggerByType(typeof (AccessGroupChangeTrigger));
        }

        /// <summary>
        /// Assigned in the static constructor and used by ManageDownloadMag and SendUpdateToNM to
        /// wait for their job results.
        /// </summary>
        private static ITrigger _resultTrigger { get; set; }

        /// <summary>
        /// Returns the input MAGs that have cardholders and whose stored version differs from the
        /// new one in a way that needs a download. MAGs with no cardholder are never loaded from
        /// the database, so the loop skips them because they have no database match.
        /// </summary>
        public static IEnumerable<SecurityGroup> CheckMagsChangesForDownloadNeed(IEnumerable<SecurityGroup> mags)
        {

            var downloadOnly = new List<SecurityGroup>();

            var connectedMags = GetMagsConnectedToCardholders(mags).ToList();

            // With no connected MAGs the empty list is returned and no security group repository
            // is opened.
            if (!connectedMags.Any())
            {
                return connectedMags;
            }

            var magUIds = connectedMags.Select(p => p.UID);

            var repository = _repositoryFactory.CreateSecurityGroupRepository();
            // Loads the full AG and unit tree for each connected MAG, so
            // AreMagDifferentForDownload can compare units.
            var mgsFromDatabase = repository.Query(p => magUIds.Contains(p.UID), GetSecurityGroupFullTreeIncludesString());

            foreach (var mag in mags)
            {
                var databaseMag = mgsFromDatabase.FirstOrDefault(p => p.UID == mag.UID);
                if (databaseMag == null)
                {
                    continue;
                }
                var isDifferent = AreMagDifferentForDownload(databaseMag, mag);

                if (isDifferent)
                {
                    downloadOnly.Add(mag);
                }
            }

            // The query results are read inside the loop, before the repository is disposed here.
            repository.Dispose();
            return downloadOnly;
        }

        /// <summary>
        /// Removes the relation rows of access groups no longer attached to the MAG, using a
        /// short-lived relation repository.
        /// </summary>
        public static void DeleteRemovedAccessGroups(SecurityGroup securityGroup)
        {
            var ag_mag_Repository = _repositoryFactory.CreateAccessGroupSecurityGroupRepository();
            securityGroup.DeleteRemovedAccessGroups(ag_mag_Repository);
            ag_mag_Repository.Dispose();
        }

        public static void DeleteRemovedAguFromAccessGroup(AccessGroup accessGroup)
        {
            var agu_repository = _repositoryFactory.CreateAccessGroupUnitRepository();
            accessGroup.DeleteRemovedUnits(agu_repository);
            agu_repository.Dispose();
        }

        /// <summary>
        /// Builds a four-level include path (MAG, relation, access group, units, reader), which is
        /// one level deeper than GetSecurityGroupFullTreeIncludesString.
        /// </summary>
        public static string GetMagIncludeStringWithReaders()
        {
            return string.Format("{0}.{1}.{2}.{3}", SecurityGroup.AccessGroups_SecurityGroupsName, AccessGroups_SecurityGroups.AccessGroupName, AccessGroup.AccessGroupUnitsName,
                AccessGroupUnit.ReaderName);
        }

        public static IList<AccessGroup> GetAccessGroupsWithRelations(IList<Guid> accessGroupUIDs)
        {
            var accessGroupRepo = _repositoryFactory.CreateAccessGroupRepository();
            // Each access group is returned with its MAG relation rows included, and the list is
            // materialized.
            var ags = accessGroupRepo.Query(p => accessGroupUIDs.Contains(p.UID), AccessGroup.AccessGroups_SecurityGroupsName).ToList();
            return ags;
        }

        /// <summary>
        /// The query and the returned list are materialized before the repository is disposed.
        /// </summary>
        public static IEnumerable<SecurityGroup> GetMagsConnectedToCardholders(IEnumerable<SecurityGroup> mags)
        {
            var uids = mags.Select(p => p.UID);
            var cardaholderRepo = _repositoryFactory.CreateCardholdersRepository();
            var listUID = cardaholderRepo.Query(p => p.SecurityGroupUID != null && uids.Contains(p.SecurityGroupUID.Value)).Select(q => q.SecurityGroupUID).Distinct().ToList();
            var magToDownload = mags.Where(p => listUID.Contains(p.UID)).ToList();
            cardaholderRepo.Dispose();
            return magToDownload;
        }

        public static bool AreDAGsPartOfCardholders(IEnumerable<AccessGroup> accessGroups)
        {
            // Only the first group's UID is checked, as a string inside the cardholder's
            // AccessGroupUIDs; First throws InvalidOperationException if the sequence is empty.
            var uid = accessGroups.Select(p => p.UID).First().ToString();
            var cardaholderRepo = _repositoryFactory.CreateCardholdersRepository();
            var result = cardaholderRepo.Query(p => p.AccessGroupUIDs.Contains(uid)).Any();
            return result;
        }

        /// <summary>
        /// Finds every MAG that has a relation row to any of the given access groups, with those
        /// relation rows included.
        /// </summary>
        public static IEnumerable<SecurityGroup> GetMagsFromAgs(IEnumerable<AccessGroup> accessGroups)
        {
            var agUIDs = accessGroups.Select(p => p.UID);
            var magRepo = _repositoryFactory.CreateSecurityGroupRepository();
            var magToDownload = magRepo.Query(p => p.AccessGroups_SecurityGroups.Any(q => agUIDs.Contains(q.AccessGroupUID)), SecurityGroup.AccessGroups_SecurityGroupsName);
            magRepo.Dispose();
            return magToDownload;
        }

        /// <summary>
        /// Marks every MAG relation row of the given access groups as deleted and removes them in
        /// one DeleteAll call, so the groups end up attached to no MAG.
        /// </summary>
        public static void DetachAgsFromTheirMags(IList<AccessGroup> accessGroups)
        {
            var uids = accessGroups.Select(p => p.UID).ToList();
            
            var ag_mg_repo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository();
            var agsmgs = ag_mg_repo.Query(p => uids.Contains(p.AccessGroupUID)).ToList();
            agsmgs.ForEach(p => p.MarkAsDeleted());
            ag_mg_repo.DeleteAll(agsmgs, false);
            ag_mg_repo.Dispose();

        }

        public static List<Guid> GetCardholderUIDsConnectedToMags(IList<Guid> magUIDs)
        {
            using (var cardholdersRepo = _repositoryFactory.CreateCardholdersRepository())
            {
                // Returns the UIDs of cardholders whose SecurityGroupUID is one of the given MAGs.
                var cardholderUIDs = cardholdersRepo.Query(p => magUIDs.Contains(p.SecurityGroupUID.Value)).Select(q => q.UID).ToList();
                return cardholderUIDs;
            }
        }

        /// <summary>
        /// Splits the cardholders into BuildCardholderJob chunks of at most 300 and groups them
        /// under one BuildListCardholderJob. For example, 301 UIDs give (300/300)+1 = 2 chunks of
        /// 300 and 1, and 0 UIDs give (-1/300)+1 = 1 empty chunk. If fatherJob is given, the list
        /// job is attached to it as a child with a result.
        /// </summary>
        public static BuildListCardholderJob PrepareCardholderJobs(List<Guid> cardholderUIDs, Job fatherJob, Job dependJob = null)
        {
            var job = new BuildListCardholderJob {CheckAnyController = true};
            var jobs = new List<BuildCardholderJob>();
            var numberOfChunks = (cardholderUIDs.Count - 1) / 300 + 1;
            for (var i = 0; i < numberOfChunks; i++)
            {
                // The UIDs are re-sorted by their string form on every pass, so Skip and Take cut
                // the same order each time and no UID lands in two chunks.
                var objectUIDs = cardholderUIDs.OrderBy(p => p.ToString()).Skip(i*300).Take(300).ToArray();
                var jobChunk = GenerateJobChunksForCardholders(objectUIDs, dependJob);
                jobs.Add(jobChunk);
            }
            job.Add(jobs);
            if (fatherJob != null)
            {
                fatherJob.AddChildJobWithResult(job);
            }
            return job;
        }

        /// <summary>
        /// Each chunk runs at normal priority and, when dependJob is given, depends on that job's
        /// UID.
        /// </summary>
        private static BuildCardholderJob GenerateJobChunksForCardholders(Guid[] usedCardholderUIDs, Job dependJob = null)
        {
            var job = new BuildCardholderJob {CardholderUIDs = usedCardholderUIDs.ToList(), Priority = JobPriority.Normal};
            if (dependJob != null)
            {
                job.DependOn = dependJob.JobUID;
            }
            return job;
        }

        /// <summary>
        /// Loads the MAGs with their relations, access groups and units, but not the readers.
        /// </summary>
        public static IEnumerable<SecurityGroup> GetMagsWithAgUnits(IEnumerable<Guid> magUIDs)
        {
            var agRepository = _repositoryFactory.CreateSecurityGroupRepository();

            var mags = agRepository.Query(p => magUIDs.Contains(p.UID), SecurityGroup.AccessGroups_SecurityGroupsName + "." +
                                                     AccessGroups_SecurityGroups.AccessGroupName + "." +
                                                     AccessGroup.AccessGroupUnitsName);
            agRepository.Dispose();
            return mags;
        }

        /// <summary>
        /// Swaps each MAG's copy of the given access group for a fresh clone. Tracking is paused on
        /// the MAG and on the clone while the swap is made. The units are cloned one by one into a
        /// new TrackableCollection, so no MAG shares unit instances with the source group or with
        /// another MAG. First throws InvalidOperationException if a MAG has no relation to the
        /// group.
        /// </summary>
        public static void ReplaceAgIntoMags(AccessGroup accessGroup, IEnumerable<SecurityGroup> mags)
        {
            foreach (var mag in mags)
            {
                mag.StopTracking();
                mag.AccessGroups_SecurityGroups.First(q => q.AccessGroupUID == accessGroup.UID).AccessGroup =
                    Cloner.Clone(accessGroup, (oldAG, newAG) =>
                    {
                        newAG.StopTracking();
                        newAG.AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                        oldAG.AccessGroupUnits.ForEach(p => newAG.AccessGroupUnits.Add(Cloner.Clone(p)));
                        newAG.StartTracking();
                    });
                mag.StartTracking();
            }
        }

        /// <summary>
        /// Include path for MAG, then relations, access groups and their units. It is used when
        /// comparing MAGs for download.
        /// </summary>
        public static string GetSecurityGroupFullTreeIncludesString()
        {
            return string.Format("{0}.{1}.{2}", SecurityGroup.AccessGroups_SecurityGroupsName,
                                 AccessGroups_SecurityGroups.AccessGroupName, AccessGroup.AccessGroupUnitsName);
        }

        /// <summary>
        /// Returns true if any cardholder lists the group directly or as a lift group, or if any of
        /// its MAGs has a cardholder. The final return yields false when none of the MAGs has
        /// one.
        /// </summary>
        public static bool IsAccessGroupConnectedToCards(AccessGroup accessGroup)
        {
           // The UID is compared as a string, because the cardholder's AccessGroupUIDs and
           // LiftAccessGroupUIDs are matched with Contains.
           var accessGroupUID = accessGroup.UID.ToString();
           using (var repository = _repositoryFactory.CreateCardholdersRepository())
           {
               var anyCardholder = repository.Query(p => p.AccessGroupUIDs.Contains(accessGroupUID) || p.LiftAccessGroupUIDs.Contains(accessGroupUID)).Any();
               if (anyCardholder)
               {
                   return true;
               }
           }

           if (!accessGroup.AccessGroups_SecurityGroups.Any())
           {
               return false;
           }

           // Each MAG is checked with its own query and the loop stops at the first MAG that has a
           // cardholder.
           var magUIDs = accessGroup.AccessGroups_SecurityGroups.Select(p => p.SecurityGroupUID).ToList();
           using (var repository = _repositoryFactory.CreateCardholdersRepository())
           {
               foreach (var id in magUIDs)
               {
                   var anyCardholder = repository.Query(c => c.SecurityGroupUID == id).Any();
                   if (anyCardholder)
                   {
                       return true;
                   }
               }
           }
           return false;
        }

        /// <summary>
        /// True only for an access group of some lift type that has at least one MAG relation; any
        /// other group gives false without further checks.
        /// </summary>
        public static bool IsLiftAccessGroupConnectedToAny(AccessGroup accessGroup)
        {
            if (!accessGroup.IsAnyKindOfLift)
            {
                return false;
            }
            return accessGroup.AccessGroups_SecurityGroups.Any();
        }

        /// <summary>
        /// Passing false unlocks. Every early return and every completion handler in this class
        /// calls it with false after a lock.
        /// </summary>
        public static void LockScreens(bool lockScreens = true)
        {
            _processMagTrigger.Fire(new TriggerData
                { 
                    Data = new LockTriggerData()
                    {
                        Lock = lockScreens,
                        ViewName = "Multiple Access Group"
                    }
                });
        }

        /// <summary>
        /// Runs on a background task and does not wait for it; the count reaches callers only
        /// through the AgMagCardholderTrigger data.
        /// </summary>
        public static void RequestCardholderInfoForMagOrAg(Guid uid, bool isAG)
        {
            Task.Run(() =>
            {
                var result = 0;
                if (!isAG)
                {
                    result = GetCardholderNumberConnectedToMag(uid);
                }
                else
                {
                    List<Guid> uids;
                    using (var relationRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
                    {
                        // For an access group, the MAGs are found through the relation table and
                        // their cardholder counts are summed. For example, two MAGs with 3 and 5
                        // cardholders give 8.
                        uids = relationRepo.Query(p => p.AccessGroupUID == uid).Select(q => q.SecurityGroupUID).ToList();
                    }

                    result += uids.Sum(GetCardholderNumberConnectedToMag);
                }
                _agMagCardholderTrigger.Fire(new TriggerData
                {
                    Data = new AgMagCardholderTriggerData
                    {
                        ForAG = isAG,
                        NumberOfCards = result,
                        UID = uid
                    }
                });
            });
        }

        /// <summary>
        /// Validates and applies MAG changes. It returns early with an informative error while a
        /// system operation is running or a controller is initializing. It saves straight to the
        /// database when no controller update is needed; otherwise it checks permission and
        /// capacity and starts SendUpdateToNM on a background task. On that path the screens stay
        /// locked until ListenToEndOfUpdateInNM unlocks them.
        /// </summary>
        public static ServiceResponse UpdateSecurityGroups(IEnumerable<SecurityGroup> entities, bool checkAccessGroups = true,
            IList<AccessGroup> accessGroupsToDelete = null, string userName = "", List<AccessGroup> updatedAccessGroups = null,
            bool forceDownload = false)
        {
            var response = new ServiceResponse();

            // Materializes the input once, so the later First() calls and the repeated checks see
            // the same array.
            var fullNewMags = entities as SecurityGroup[] ?? entities.ToArray();
            if (!fullNewMags.Any())
            {
                _logger.Warn("NO MAGs TO UPDATE");
                LockScreens(false);
                return response;
            }

            WebServiceHelper.PrepareServiceResponse(response, fullNewMags, "UpdateMag_0_", "Updating_0_Mags");

            var sm = MefServiceLocator.GetInstance<ISystemWebService>();
            var isOperationRunning = sm.IsSystemOperationRunning();
            if (isOperationRunning != WaitingOperationType.None)
            {
                _logger.Warn("System Operation Running");
                // The message depends on the kind of operation that is running: a controller
                // installation import gets its own text, and every other kind gets the generic
                // one.
                var message = isOperationRunning == WaitingOperationType.ControllerInstallationImport
                    ? "CannotChangeAnyMAGWhileDownloadingSomeCardGroupToControllers"
                    : "CannotChangeAnyMAGWhileAnotherMAGroupOperationIsProcessing";

                LockScreens(false);
                response.Add(new ErrorData
                {
                    Message = message,
                    SenderType = AssemblyNameHelper.SecurityGroup,
                    ErrorType = ErrorType.Informative,
                    SenderUid = fullNewMags.First().UID
                });
                return response;
            }
            var initializingControllers = sm.GetControllerNamesUnderInitialize();
            if (initializingControllers.Any())
            {
                _logger.Warn("Controller under INIT!!!");
                LockScreens(false);
                var message =
                    "MultipleAccessGroupOperationsAreNotAllowedWhileControllersAreInitializing";

                response.Add(new ErrorData
                {
                    Message = message,
                    SenderType = AssemblyNameHelper.SecurityGroup,
                    ErrorType = ErrorType.Informative,
                    SenderUid = fullNewMags.First().UID
                });

                return response;
            }


            // When requested, each MAG's access group tree is attached from the database before
            // the units are checked, and any problems go into the response.
            if (checkAccessGroups)
            {
                fullNewMags.ForEach(sg => AccessGroupSectionHelper.AttachTree(sg, _repositoryFactory));
                AccessGroupSectionHelper.CheckAccessUnits(fullNewMags, response);
            }

            var onlyDownload = false;
            // A forced download uses only the first MAG and returns without unlocking;
            // CompleteDownloadMag unlocks when the download job reports back.
            if (forceDownload)
            {
                ManageDownloadMag(fullNewMags.First(), userName);
                return response;
            }

            var downloadonly = CheckMagsChangesForDownloadNeed(fullNewMags);

            // One MAG that needs a download and has cardholders is enough to send the update to
            // the controllers.
            using (var repo = _repositoryFactory.CreateCardholdersRepository())
            {
                foreach (var securityGroup in downloadonly)
                {
                    var uid = securityGroup.UID;
                    var isConnectedToCardholders = repo.Query(c => c.SecurityGroupUID == uid).Any();
                    if (isConnectedToCardholders)
                    {
                        onlyDownload = true;
                        break;
                    }
                }
            }

            var ags = updatedAccessGroups ?? new List<AccessGroup>();
            var accessGroupsToRemove = accessGroupsToDelete ?? new AccessGroup[0];

            // When the caller passed neither list, any lift access group on the MAGs also forces
            // the controller path.
            if (updatedAccessGroups == null && accessGroupsToDelete == null)
            {
                if (fullNewMags.SelectMany(p => p.LiftAccessGroups).Any())
                {
                    onlyDownload = true;
                }
            }

            // Controllers must be updated when a download is needed or when any updated or removed
            // access group is of a lift type.
            var mustUpdateControllers = onlyDownload || ags.Any(p => p.IsAnyKindOfLift) || accessGroupsToRemove.Any(p => p.IsAnyKindOfLift);


            if (mustUpdateControllers)
            {
                var isAllowed = WebServiceHelper.CheckIfMagUpdateIsAllowed(response);
                if (!isAllowed)
                {
                    LockScreens(false);
                    return response;
                }

                var canSend = CheckNewMagsForPlaceInControllers(fullNewMags, response);
                if (!canSend)
                {
                    LockScreens(false);
                    return response;
                }

                // Runs in the background. The response returned here does not carry the update's
                // outcome; it is reported through the result trigger.
                Task.Factory.StartNew(() => SendUpdateToNM(fullNewMags, userName, accessGroupsToDelete, updatedAccessGroups));
            }
            else
            {
                SaveMAGsToDatabase(fullNewMags, userName, response);
                // A fresh GUID is used for the action here because no job is created on the
                // database-only path.
                ActionTaskManager.SendNewAction(Guid.NewGuid(), fullNewMags, ActionTaskType.DownloadINtoAccessGroup, ActionTypeStep.Ended, SystemTaskProgressType.NotAv, "");
                LockScreens(false);
            }

            return response;
        }

        /// <summary>
        /// Builds a DownloadMagJob for the MAG and attaches a lift job for each lift access group.
        /// It registers the job as a system operation and subscribes for its result before
        /// processing starts. Then it announces the DownloadMag action as started under the same
        /// job UID that CompleteDownloadMag later uses for Ended.
        /// </summary>
        private static void ManageDownloadMag(SecurityGroup first, string userName)
        {
            var magAgUID = first.UID;
            var job = new DownloadMagJob { MagAgUID = magAgUID};
            var jobUID = job.JobUID;
            var sm = MefServiceLocator.GetInstance<ISystemWebService>();
            sm.AddSystemOperation(typeof(SecurityGroup), jobUID);
            var liftAgJobs = LiftWebServiceHelper.GetLiftJobsAccordingToLAGsUpdate(first.LiftAccessGroups, false);
            liftAgJobs.ForEach(p =>
                {
                    job.LiftJobs.Add(p);
                });

            // The subscription is made before ProcessJobWithoutTask, so a result fired while the
            // job is being processed is still caught.
            var sub = _resultTrigger.Where(p => (p.Data as JobResult).JobUID == jobUID)
                .Subscribe(z => CompleteDownloadMag(z.Data as JobResult, first));

            _disposables.Add(jobUID, sub);

            WebServiceHelper.ProcessJobWithoutTask(job);
            ActionTaskManager.SendNewAction(jobUID, new List<SecurityGroup> { first }, ActionTaskType.DownloadMag, ActionTypeStep.Started, SystemTaskProgressType.NotAv, "");
        }

        /// <summary>
        /// Decides whether the controllers behind the new MAGs' readers can hold the cards of the
        /// MAGs' cardholders. It returns false as soon as one of those controllers (other than the
        /// ones listed by GetControllerCapacityFromMags) cannot take them.
        /// </summary>
        private static bool CheckNewMagsForPlaceInControllers(IEnumerable<SecurityGroup> fullNewMags, ServiceResponse response)
        {
            var magUIDs = fullNewMags.Select(p => p.UID).ToList();

            var controllerCapacities = CardWebServiceHelper.GetControllerCapacityFromMags(magUIDs).ToList();

            // Collects the readers of the MAGs' units, and then the distinct controllers of those
            // readers.
            var newReaderUIDs = fullNewMags.SelectMany(p => p.AccessGroupUnits).Select(p => p.ReaderUID);
            List<ControllerTableAnalysis> controllersWithoutCapacity;
            List<Guid> newControllerUIDs;


            using (var readerRepo = _repositoryFactory.CreateReaderRepository())
            {
                newControllerUIDs = readerRepo.Query(p => newReaderUIDs.Contains(p.UID)).Select(
                    q => q.ControllerUID).Distinct().ToList();
            }

            // Controllers that appear in the capacity analysis are set apart; the remaining
            // controllers are the ones whose current status is checked.
            controllersWithoutCapacity =
                controllerCapacities.Where(p => newControllerUIDs.Contains(p.ControllerUID)).ToList();

            var noCapacityUIDs =
                controllersWithoutCapacity.Select(p => p.ControllerUID).ToList();

            var existingUIDs = newControllerUIDs.Except(noCapacityUIDs).ToList();

            var existingcontrollers = CardWebServiceHelper.GetControllerStatuses(existingUIDs).ToList();

            List<Cardholder> cardholders;

            using (var cardholdersRepo = _repositoryFactory.CreateCardholdersRepository())
            {
                cardholders =
              cardholdersRepo.Query(p => p.SecurityGroupUID.HasValue && magUIDs.Contains(p.SecurityGroupUID.Value),
                                    Cardholder.CardsName).Distinct().ToList();
            }

            // Only cardholders that have at least one card count toward the capacity needed.
            var numberOfCardholderWithCards =
                cardholders.Count(p => p.Cards.Any());

            List<ControllerTableAnalysis> currentControllersWithoutCapacity;
            

            CardWebServiceHelper.AnalyzeStatusBeforeAddingCardsToControllers(existingcontrollers, numberOfCardholderWithCards, ref response, out currentControllersWithoutCapacity);

            if (currentControllersWithoutCapacity.Any())
            {
                return false;
            }

            // This second analysis uses zero new cards and can only affect response; its out list
            // is not inspected, so the method returns true.
            CardWebServiceHelper.AnalyzeStatusBeforeAddingCardsToControllers(controllersWithoutCapacity, 0, ref response, out currentControllersWithoutCapacity);
            return true;
        }

        /// <summary>
        /// Returns true when the two groups differ in a way that needs a download: a unit was
        /// added, changed (by IsIdentical) or removed. If either side is null, the result is
        /// whether the other side has any units.
        /// </summary>
        private static bool CompareAgWithDatabaseForDownload(AccessGroup databaseAG, AccessGroup newAG)
        {
            if (databaseAG == null)
            {
                return DoesAgHasReaders(newAG);
            }

            if (newAG == null)
            {
                return DoesAgHasReaders(databaseAG);
            }
            var unitsInDatabaseAG = databaseAG.AccessGroupUnits.ToList();

            var newUnits = newAG.AccessGroupUnits.ToList();

            foreach (var newUnit in newUnits)
            {
                var existingUnit = unitsInDatabaseAG.FirstOrDefault(p => p.UID == newUnit.UID);
                if (existingUnit == null)
                {
                    return true;
                }

                if (!newUnit.IsIdentical(existingUnit))
                {
                    return true;
                }
            }

            //check for deleted

            var deleted = unitsInDatabaseAG.Any(p => !newUnits.Select(q => q.UID).Contains(p.UID));

            return deleted;
        }

        /// <summary>
        /// Returns true when the MAGs differ for download purposes. The checks are: a unit
        /// difference in any shared or new access group; an added or removed access group that has
        /// units; or a change in the order of the remaining groups. Added or removed groups without
        /// units are ignored in the order check.
        /// </summary>
        private static bool AreMagDifferentForDownload(SecurityGroup databaseMag, SecurityGroup newMag)
        {
            var agsInDatabase = databaseMag.AllAccessGroups.ToList();
            var newAgs = newMag.AllAccessGroups.ToList();

            foreach (var accessGroup in newAgs)
            {
                var agInDatabase = agsInDatabase.FirstOrDefault(p => p.UID == accessGroup.UID);
                // The new MAG's group is passed first and the database match second, so a group
                // found only in the new MAG counts as different exactly when it has units.
                var isDifferent = CompareAgWithDatabaseForDownload(accessGroup, agInDatabase);
                if (isDifferent)
                {
                    return true;
                }
            }

            var commonAgUIDs = agsInDatabase.Where(p => newAgs.Select(q => q.UID).Contains(p.UID)).Select(q => q.UID);

            var commonAgs = agsInDatabase.Where(p => commonAgUIDs.Contains(p.UID));
            var agsToDelete = agsInDatabase.Except(commonAgs);
            commonAgs = newAgs.Where(p => commonAgUIDs.Contains(p.UID));
            var agsToAdd = newAgs.Except(commonAgs);

            var agsInDatabaseWithReaders = agsToDelete.Where(DoesAgHasReaders);
            var newAgsWithReaders = agsToAdd.Where(DoesAgHasReaders);

            if (agsInDatabaseWithReaders.Any() || newAgsWithReaders.Any())
            {
                return true;
            }

            // The order strings are semicolon-separated GUID lists; empty entries such as the one
            // after a trailing semicolon are dropped before parsing.
            var oldAGSUIDs = databaseMag.AllAccessGroupOrder.Split(';').Where(r => !string.IsNullOrEmpty(r)).Select(r => Guid.Parse(r)).ToArray();
            var newAGSUIDs = newMag.AllAccessGroupOrder.Split(';').Where(r => !string.IsNullOrEmpty(r)).Select(r => Guid.Parse(r)).ToArray();

            // Despite the names, these are the UIDs of added or removed groups that have no units;
            // they are stripped from both orders so that they do not count. For example, old A;B;C
            // and new A;C;D, where B and D have no units, both become A;C and give no difference,
            // while A;C against C;A gives true.
            var oldAGSUIDsWithReaders = agsToDelete.Except(agsInDatabaseWithReaders).Select(p=>p.UID);
            var newAGSUIDsWithReaders = agsToAdd.Except(newAgsWithReaders).Select(p => p.UID);

            oldAGSUIDs = oldAGSUIDs.Except(oldAGSUIDsWithReaders).ToArray();
            newAGSUIDs = newAGSUIDs.Except(newAGSUIDsWithReaders).ToArray();

            if (oldAGSUIDs.Count() != newAGSUIDs.Count())
            {
                return true;
            }

            for (var i = 0; i < oldAGSUIDs.Count(); i++)
            {
                if (oldAGSUIDs[i] != newAGSUIDs[i])
                {
                    return true;
                }
            }

            return false;
        }

        private static bool DoesAgHasReaders(AccessGroup accessGroup)
        {
            return accessGroup.AccessGroupUnits.Any();
        }

        /// <summary>
        /// Counts the cardholders assigned to the MAG and subtracts one when the MAG's UID equals
        /// SecurityGroup.NeverUID.
        /// </summary>
        private static int GetCardholderNumberConnectedToMag(Guid magUID)
        {
            int count;
            using (var cardholdersRepo = _repositoryFactory.CreateCardholdersRepository())
            {
                count = cardholdersRepo.Query(p => p.SecurityGroupUID.HasValue && p.SecurityGroupUID.Value == magUID).Count();
            }
            if (magUID == SecurityGroup.NeverUID)
            {
                count--;
            }
            return count;
        }

        /// <summary>
        /// Handles the result of an UpdateMagJob. It notifies listeners and clients about removed
        /// and modified access groups. It reloads the MAGs named in the job entries, deletes units
        /// and then relation rows that are no longer attached, and requests a refresh of the
        /// remaining access groups. The finally block always unlocks the screens, removes the
        /// system operation, refreshes the MAGs and releases the subscription.
        /// </summary>
        private static void ListenToEndOfUpdateInNM(JobResult jobResult, string userName)
        {
            var ups = jobResult as UpdateMagJobResult;
            _logger.Info("Entering ListenToEndOfUpdateInNM");

            // A wrong result type only unlocks the screens and clears the system operation; the
            // subscription for this job stays in _disposables on this path.
            if (ups == null)
            {
                _logger.Error("ILLEGAL JobResult type into the ListenToEndOfUpdateInNM");
                LockScreens(false);
                MefServiceLocator.GetInstance<ISystemWebService>().RemoveSystemOperation(typeof(SecurityGroup), jobResult.JobUID);
                return;
            }

            try
            {
                var agsToDelete = ups.AccessGroupsToDelete ?? new List<AccessGroup>();
                
                if (agsToDelete.Any())
                {
                    FireAgChangeTrigger(agsToDelete, AccessGroupChangeAction.Removed);
                    
                    WebServiceHelper.SendUpdateToAllClients(agsToDelete, RefreshElementType.SecurityGroup);
                }

                var agsChanged = ups.AccessGroupsThatWereModified ?? new List<AccessGroup>();

                if (agsChanged.Any())
                {
                    FireAgChangeTrigger(agsChanged, AccessGroupChangeAction.Modified);

                    WebServiceHelper.SendUpdateToAllClients(agsChanged, RefreshElementType.AccessGroup);
                }

                var mags = RetrieveMagsFromJobResult(jobResult);


                // Removed units are deleted before the removed relation rows, and each step uses
                // its own repository.
                using (var repo = _repositoryFactory.CreateAccessGroupUnitRepository())
                {
                    foreach (var securityGroup in mags)
                    {
                       securityGroup.DeleteRemovedUnitsFromAccessGroups(repo);
                    }
                }

                foreach (var securityGroup in mags)
                {
                    DeleteRemovedAccessGroups(securityGroup);
                }

                var uidsForNewVersion = agsToDelete.Select(p => p.UID).Union(agsChanged.Select(q => q.UID)).Distinct().ToList();

                // Groups already announced above as removed or modified are left out, so each
                // group is sent to clients only once.
                var uidsToRefresh = ups.AccessGroupUIDsThatNeedRefresh.Except(uidsForNewVersion).ToList();

                if (uidsToRefresh.Any())
                {
                    WebServiceHelper.SendRefreshEntities(uidsToRefresh, typeof(AccessGroup), RefreshElementType.AccessGroup, userName, false);
                }

                _logger.InfoFormat("Update into Database = {0}", ups.DatabaseUpdateOK);
            }

            catch (Exception e)
            {
                _logger.Error("Exception into ListenToEndOfUpdateInNM",e);
            }
            finally
            {
                LockScreens(false);
                var sm = MefServiceLocator.GetInstance<ISystemWebService>();
                sm.RemoveSystemOperation(typeof(SecurityGroup), jobResult.JobUID);
                WebServiceHelper.SendRefreshEntities(ups.MagUidList, typeof(SecurityGroup), RefreshElementType.AccessGroup, userName, false);
                _disposables.Release(ups.JobUID);

            }
        }

        /// <summary>
        /// Handles the result of a DownloadMagJob. It completes each child lift job result, unlocks
        /// the screens, removes the system operation, releases the subscription and reports the
        /// DownloadMag action as ended.
        /// </summary>
        private static void CompleteDownloadMag(JobResult jobResult, SecurityGroup first)
        {
            var dmjr = jobResult as DownloadMagJobResult;
            _logger.Info("Entering ListenToEndOfUpdateInNM");

            if (dmjr == null)
            {
                _logger.Error("ILLEGAL JobResult type into the ListenToEndOfUpdateInNM");
                LockScreens(false);
                return;
            }

            if (dmjr.ChildsResults != null)
            {
                // Only child results of type LiftJobResult are passed to LiftWebServiceHelper;
                // other child results are ignored.
                var childLiftAgJobResults = dmjr.ChildsResults.Where(q => q is LiftJobResult).Cast<LiftJobResult>().ToList();
                if (childLiftAgJobResults.Any())
                {
                    childLiftAgJobResults.ForEach(LiftWebServiceHelper.CompleteLiftJob);
                }
            }

            LockScreens(false);
            var sm = MefServiceLocator.GetInstance<ISystemWebService>();
            sm.RemoveSystemOperation(typeof(SecurityGroup), jobResult.JobUID);
            _disposables.Release(dmjr.JobUID);

            ActionTaskManager.SendNewAction(jobResult.JobUID, new List<SecurityGroup> { first },
                ActionTaskType.DownloadMag, ActionTypeStep.Ended, SystemTaskProgressType.NotAv, "");
        }

        /// <summary>
        /// Returns the MAGs among the given UIDs that have relation rows, but none to agUID. If
        /// none of the given MAGs has any relation row, all input UIDs are returned. Otherwise MAGs
        /// with no rows at all are left out; for example, with M1 related to A, M2 related to B and
        /// M3 unrelated, agUID A gives only M2.
        /// </summary>
        public static IList<Guid> GetMagUidsWithoutAgs(IEnumerable<Guid> magUIDs, Guid agUID)
        {
            var agUIDs = new List<Guid>();
            using (var agMagRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
            {
                var relations = agMagRepo.Query(p => magUIDs.Contains(p.SecurityGroupUID)).GroupBy(q => q.SecurityGroupUID);
                if (relations.NotAny())
                {
                    return magUIDs.ToList();
                }
                foreach (var relation in relations)
                {
                    if (relation.All(p => p.AccessGroupUID != agUID))
                    {
                        agUIDs.Add(relation.Key);
                    }
                }
            }
            return agUIDs;
        }

        /// <summary>
        /// Copies an existing MAG under a new unique name, adds the given access group to its
        /// relations and access group order, and inserts it. It returns null when the source MAG is
        /// not found.
        /// </summary>
        public static SecurityGroup CreateMagWithAdditionalAgToDatabase(Guid magUID,Guid accessGroupUID, string magSuffix)
        {
            using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                var origin = repository.Query(p => p.UID == magUID, SecurityGroup.AccessGroups_SecurityGroupsName).FirstOrDefault();
                if (origin == null)
                {
                    _logger.ErrorFormat("Origin MAG not found for {0} ", magUID);
                    return null;
                }
                var originalName = origin.Name;
                var name = GetNextAvailableName(repository, originalName, magSuffix);

                var mag = new SecurityGroup
                {
                    Name = name,
                    LiftAccessGroupsOrder = origin.LiftAccessGroupsOrder,
                    AccessGroupsOrder = origin.AccessGroupsOrder + accessGroupUID.ToString() + ";"
                };

                // Names of 49 characters or more are cut to their last 49, which keeps the suffix
                // and number at the end. A name of exactly 49 is unchanged.
                if (mag.Name.Length >= 49)
                {
                    mag.Name = mag.Name.Substring(mag.Name.Length - 49);
                }

                origin.AccessGroups_SecurityGroups.ForEach(p => mag.AccessGroups_SecurityGroups.Add(new AccessGroups_SecurityGroups
                {
                    AccessGroupUID = p.AccessGroupUID,
                   SecurityGroupUID = mag.UID
                }));

                // The new relation is added only when the source MAG did not already contain the
                // group, so no relation is duplicated.
                if (!mag.AccessGroups_SecurityGroups.Any(p => p.AccessGroupUID == accessGroupUID))
                {
                    mag.AccessGroups_SecurityGroups.Add(new AccessGroups_SecurityGroups
                    {
                        SecurityGroupUID = mag.UID,
                        AccessGroupUID = accessGroupUID
                    });
                }

                repository.InsertAll(new List<SecurityGroup> { mag }, false);

                // After the insert, the MAG and its relations are marked unchanged, so the
                // returned entity does not show as modified.
                mag.MarkAsUnchanged();

                mag.AccessGroups_SecurityGroups.ForEach(p => p.MarkAsUnchanged());
                return mag;
            }
        }

        /// <summary>
        /// Returns originalName+suffix when no stored MAG has that name and the original does not
        /// already contain the suffix. Otherwise it returns the base name followed by one more than
        /// the highest number found after the suffix. For example, with suffix "_copy" and stored
        /// names "Main_copy" and "Main_copy3", the postfixes "" and "3" parse to 0 and 3, so the
        /// result is "Main_copy4".
        /// </summary>
        public static string GetNextAvailableName(ISecurityGroupRepository repository, string originalName, string suffix)
        {
            var totalName = originalName + suffix;
            var areDuplicates = repository.Query(p => p.Name == totalName).Any() || originalName.Contains(suffix);
            if (!areDuplicates)
            {
                return totalName;
            }
            var usedName = totalName;
            
            // If the original already carries the suffix, the base is cut right after its first
            // occurrence, so "Main_copy3" gives "Main_copy".
            if (originalName.Contains(suffix))
            {
                var len = originalName.IndexOf(suffix) + suffix.Length;
                usedName = originalName.Substring(0, len);
            }

            var usedNames = repository.Query(p => p.Name.StartsWith(usedName)).Select(q => q.Name).ToList();
            var postFixes = new List<string>();

            // The number's position is taken from the first matching name; First throws
            // InvalidOperationException if no stored name starts with usedName.
            var indexOfFirstNumber = usedNames.First().IndexOf(suffix) + suffix.Length;

            usedNames.ForEach(p =>
                {
                    if (p.Length < indexOfFirstNumber)
                    {
                        return;
                    }
                    postFixes.Add(p.Substring(indexOfFirstNumber));
                });

            var indexes = new List<int>();
            var postFix = 0;
            postFixes.ForEach(p =>
                {
                    postFix = 0;
                    // A postfix that is not a number, such as an empty string, counts as 0.
                    int.TryParse(p, out postFix);
                    indexes.Add(postFix);
                });

            var highestIndex = indexes.OrderByDescending(q => q).FirstOrDefault();

            highestIndex++;
            return usedName + highestIndex;
        }

        /// <summary>
        /// Runs one query for each job entry UID with the full AG and unit tree; a UID with no
        /// stored MAG adds null to the list.
        /// </summary>
        private static IEnumerable<SecurityGroup> RetrieveMagsFromJobResult(JobResult jobResult)
        {
            var list = new List<SecurityGroup>();
            var magTreeIncludes =
                string.Format("{0}.{1}.{2}", SecurityGroup.AccessGroups_SecurityGroupsName,
                              AccessGroups_SecurityGroups.AccessGroupName, AccessGroup.AccessGroupUnitsName);
            
            using (var magRepo = _repositoryFactory.CreateSecurityGroupRepository())
            {
                foreach (var uid in jobResult.JobEntries)
                {
                    var mag = magRepo.Query(p => p.UID == uid, magTreeIncludes).FirstOrDefault();
                    list.Add(mag);
                }
            }

            return list;
        }

        /// <summary>
        /// Saves the MAGs directly, with no controller job. It computes which access groups were
        /// attached or detached, updates the MAGs, deletes the detached relation rows, and notifies
        /// clients. Any exception becomes an informative error on the response, tagged with the
        /// first MAG's UID.
        /// </summary>
        private static void SaveMAGsToDatabase(IEnumerable<SecurityGroup> mags, string userName, ServiceResponse response)
        {
            try
            {
                var agTreeIncludes =
                    SecurityGroup.AccessGroups_SecurityGroupsName + "." + AccessGroups_SecurityGroups.AccessGroupName + "." +
                    AccessGroup.AccessGroupUnitsName;

                var uids = mags.Select(p => p.UID).ToList();

                IEnumerable<Guid> differentAGs;
                List<Guid> refreshAGsUIDs;
                
                using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
                {


                    var mgsFromDatabase = repository.Query(p => uids.Contains(p.UID),
                        agTreeIncludes);

                    // The stored groups are read and materialized before UpdateAll, so the
                    // comparison uses the state before the save.
                    var oldAGUIDs = GetAccessGroupUIDs(mgsFromDatabase).ToList();
                    var newAGUIDs = GetAccessGroupUIDs(mags).ToList();

                    differentAGs = oldAGUIDs.Except(newAGUIDs).ToList();
                    refreshAGsUIDs = differentAGs.ToList();
                    // The refresh list is the symmetric difference: old {A,B} and new {B,C} give
                    // {A,C}.
                    refreshAGsUIDs.AddRange(newAGUIDs.Except(oldAGUIDs));
                    repository.UpdateAll(mags, false);
                }

                using (var agmgRepo = _repositoryFactory.CreateAccessGroupSecurityGroupRepository())
                {
                    foreach (var mag in mags)
                    {
                        mag.DeleteRemovedAccessGroups(agmgRepo);
                    }
                }

                WebServiceHelper.SendUpdateToAllClients(mags, RefreshElementType.AccessGroup);
         
                if (refreshAGsUIDs.Any())
                {
                    WebServiceHelper.SendRefreshEntities(refreshAGsUIDs, typeof (AccessGroup),
                                                        RefreshElementType.AccessGroup, userName, false);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception into SaveMAGsToDatabase ", ex);
                response.Add(new ErrorData()
                {
                    Message =
                        "AnotherWorkstation_ScreenPreventTheServerToSaveSomeConnectedSecurityGroup_CloseThisWindowWithoutSavingAndTryAgain",
                    SenderType = typeof (SecurityGroup).AssemblyQualifiedName,
                    ErrorType = ErrorType.Informative,
                    SenderUid = mags.First().UID
                });
            }
        }

        /// <summary>
        /// Gathers the distinct UIDs of the access groups on all given MAGs.
        /// </summary>
        private static IEnumerable<Guid> GetAccessGroupUIDs(IEnumerable<SecurityGroup> mags)
        {
            var agUIDs = new List<Guid>();

            foreach (var mag in mags)
            {
                agUIDs.AddRange(mag.AccessGroups.Select(p => p.UID));
            }

            agUIDs = agUIDs.Distinct().ToList();

            return agUIDs;
        }

        /// <summary>
        /// Starts an UpdateMagJob for the MAGs under a new job UID and registers it as a system
        /// operation. It sends the task message and subscribes for the result before processing the
        /// job. ListenToEndOfUpdateInNM later clears the operation and the subscription.
        /// </summary>
        private static void SendUpdateToNM(IEnumerable<SecurityGroup> securityGroups, string userName, IEnumerable<AccessGroup> accessGroupsToRemove = null, List<AccessGroup> updatedAccessGroups = null)
        {
            _logger.InfoFormat("Entering SendUpdateToNM for {0} MAGs", securityGroups.Count());

            var jobUID = Guid.NewGuid();

            var sm = MefServiceLocator.GetInstance<ISystemWebService>();
            sm.AddSystemOperation(typeof(SecurityGroup), jobUID);
            var wss = MefServiceLocator.GetInstance<ISecurityGroupWebService>();
            // The job is created with an empty GUID for DependOn, so it is not chained to another
            // job.
            var dependJob = Guid.Empty;
            
            var job = new UpdateMagJob { Mags = securityGroups.ToList(), JobUID = jobUID, DependOn = dependJob, AccessGroupsThatWereModified = updatedAccessGroups };

            if (accessGroupsToRemove != null)
            {
                job.AccessGroupsToRemove = accessGroupsToRemove.ToList();
            }


            if (accessGroupsToRemove != null)
            {
                job.AccessGroupsToRemove = accessGroupsToRemove.ToList();
            }

            wss.SendTaskMessage(jobUID, securityGroups);
            var sub = _resultTrigger.Where(p => (p.Data as JobResult).JobUID == jobUID).Subscribe(z => ListenToEndOfUpdateInNM(z.Data as JobResult, userName));
            _disposables.Add(jobUID, sub);
            WebServiceHelper.ProcessJobWithoutTask(job);
        }

        public static void CalculateLimitStatusForMags(IEnumerable<Guid> magUIDs)
        {
            var limitedMagUIDs = new List<Guid>();
            List<SecurityGroup> allmgs;
            using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                allmgs = repository.Query(p => magUIDs.Contains(p.UID)).ToList();
            }

            var notLimitedMagUIDs = magUIDs.Except(limitedMagUIDs).ToList();
            var mgsWithAnUnlimtedGroup = allmgs.Where(p => p.HasReaderWithLimitedBadge).ToList();
            var notLmited = allmgs.Where(p => notLimitedMagUIDs.Contains(p.UID)).ToList();
            var mgsToSetLimtAsFalse = notLmited.Except(mgsWithAnUnlimtedGroup).ToList();
            var mgsToSetLimitAsTrue = allmgs.Where(p => limitedMagUIDs.Contains(p.UID)).Except(mgsWithAnUnlimtedGroup)
                                            .ToList();
            var mgsToSetLimtAsFalse2 = allmgs.Where(p => notLimitedMagUIDs.Contains(p.UID)).Except(mgsToSetLimtAsFalse).ToList();

            if (mgsToSetLimitAsTrue.Count == 0 && mgsToSetLimtAsFalse2.Count == 0)
            {
                return;
            }

            mgsToSetLimitAsTrue.ForEach(p => p.HasReaderWithLimitedBadge = true);
            mgsToSetLimtAsFalse2.ForEach(p => p.HasReaderWithLimitedBadge = false);
            using (var repository = _repositoryFactory.CreateSecurityGroupRepository())
            {
                repository.SaveLimitReaderForMags(mgsToSetLimitAsTrue.Union(mgsToSetLimtAsFalse2));
            }
        }

        /// <summary>
        /// Fires AccessGroupChangeTrigger once for the whole list. Each group is reduced to a tuple
        /// of its type, name, UID and description, and the optional MAG id and the change kind are
        /// attached.
        /// </summary>
        public static void FireAgChangeTrigger(IList<AccessGroup> ags, AccessGroupChangeAction changeType, ItemId magId = null)
        {
            var aginfo = ags.Select(p => new Tuple<AccessGroupType, string, Guid, string>((AccessGroupType)p.AccessGroupType, p.Name, p.UID, p.Description)).ToList();

            _agChangeTrigger.Fire( new TriggerData()
            {
                Data = new AccessGroupTriggerData()
                {
                    MagItemId = magId,
                    ChangedAGs = aginfo,
                    AccessGroupChange = changeType

                }
            });
        }

    }
}
