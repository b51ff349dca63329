/*
 * Keeps lift reflex records in line with the units of lift access groups and packs the needed
 * controller changes into LiftJob objects. Each group gets one network reflex per controller, and
 * each reader gets a local reflex that links to the relay outputs its units ask for.
 * ManageChangesInLagAndGetJob is the main path. It first calls GenerateReflexesForLagController to
 * work out which existing reflexes to update or delete, then ManageNewReflexesIfNeeded to insert
 * the missing ones, saves the updates, and returns a job listing UIDs to delete and to download.
 * Network reflexes must exist before local ones are built, because each new local reflex looks up
 * its controller's network reflex. CompleteLiftJob later handles the job result and releases the
 * disposable kept for that job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.DTO;
using RALNONO.NetworksAgent.API.Managers;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Triggers;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class LiftWebServiceHelper
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so this factory is
        /// ready when the constructor builds the two shared repositories.
        /// </summary>
        private static readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        /// <summary>
        /// Holds disposables keyed by job UID; CompleteLiftJob releases the entry for a finished
        /// job in its finally block, whatever the outcome.
        /// </summary>
        private static readonly DisposableDictionnary _disposables = new DisposableDictionnary();
        private static readonly ILiftNetworkReflexRepository _liftNetworkReflexRepository;
        private static readonly ILiftLocalReflexRepository _liftReflexRepository;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(LiftWebServiceHelper));
        private static readonly ITrigger _resultTrigger = TriggersCenter.GetTriggerByType(typeof(ResultTrigger), true);

        /// <summary>
        /// The two reflex repositories built here are shared by every call for the class's
        /// lifetime, while reader, output, controller and cardholder repositories are created per
        /// call inside using blocks.
        /// </summary>
        static LiftWebServiceHelper()
        {
            _liftNetworkReflexRepository = _repositoryFactory.CreateLiftNetworkReflexRepository();
            _liftReflexRepository = _repositoryFactory.CreateLiftLocalReflexRepository();
        }

        /// <summary>
        /// A null result is ignored. Any exception is logged as a warning rather than thrown, and
        /// the job's disposable is still released.
        /// </summary>
        public static void CompleteLiftJob(LiftJobResult jobResult)
        {
            if (jobResult == null)
                return;
            try
            {
                // Only network reflexes still present in the repository count, so a job whose
                // network reflexes are already gone and which lists no local reflexes to delete
                // triggers no cleanup.
                List<LiftNetworkReflex> liftNetworkReflexes = _liftNetworkReflexRepository.Query(p => jobResult.NetworkReflexesToDeleteUIDs.Contains(p.UID)).ToList();

                // The database-side delete runs before the controller-side delete; both get the
                // whole job result.
                if (liftNetworkReflexes.Any() || jobResult.ReflexesToDeleteUIDs.Any())
                {
                    JobConstructor.ManageReflexLocationsDeleteInDatabase(jobResult);
                    JobConstructor.DeleteReflexesInController(jobResult);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Exception in CompleteLiftJob", ex);
            }
            finally
            {
                // Runs even after the early-exit checks inside try fail, so the entry for this job
                // UID is always released once a non-null result arrives.
                _disposables.ReleaseIfExists(jobResult.JobUID);
            }
        }

        #region Other Methods

        /// <summary>
        /// Builds, but does not save, one new network reflex for each controller that hosts a
        /// reader of the new local reflexes and has no network reflex yet. An empty input returns
        /// an empty list.
        /// </summary>
        public static List<LiftNetworkReflex> ConnectNewLocalToNetworkReflexes(List<LiftLocalReflex> newReflexes, SecurityGroup mag)
        {
            if (!newReflexes.Any())
                return new List<LiftNetworkReflex>();

            List<Guid> readerUIDs = newReflexes.Select(p => p.ReaderUID).ToList();

            Dictionary<Guid, Reader> readerDictionary;

            using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
                readerDictionary = readerRepository.Query(p => readerUIDs.Contains(p.UID))
                    .ToDictionary(p => p.UID, p => p);

            List<Guid> requestedControllerUIDs = readerDictionary.Values.Select(p => p.ControllerUID).Distinct().ToList();

            List<LiftNetworkReflex> networkReflexesInDatabase = _liftNetworkReflexRepository.Query(p => requestedControllerUIDs.Contains(p.ControllerUID)).ToList();
            // Controllers that already have any network reflex, for any group, are skipped here;
            // only controller UIDs with none at all get a new one.
            List<Guid> controllerUidsWithoutNetworkReflex = requestedControllerUIDs.Except(networkReflexesInDatabase.Select(p => p.ControllerUID)).ToList();
            List<LiftNetworkReflex> networkReflexesToAdd = new List<LiftNetworkReflex>();

            controllerUidsWithoutNetworkReflex.ForEach(p =>
            {
                LiftNetworkReflex networkReflex = new LiftNetworkReflex { ControllerUID = p, LagUID = mag.UID, Name = "Lift_" + mag.Name };
                    // Names are capped at 49 characters by keeping the tail. For example, "Lift_"
                    // plus a 47-character name gives 52 characters, Substring(3) keeps the last
                    // 49, and "Lif" is dropped.
                    if (networkReflex.Name.Length >= 50)
                        networkReflex.Name = networkReflex.Name.Substring(networkReflex.Name.Length - 49);

                for (short i = 1; i <= 4; i++)
                {
                    Reader reader = readerDictionary.Values.FirstOrDefault(q => (q.Number == i) && (q.ControllerUID == p));
                    Guid? uid = null;
                    if (reader != null)
                        uid = newReflexes.First(q => q.ReaderUID == reader.UID).UID;
                }

                networkReflexesToAdd.Add(networkReflex);
            }
            );

            return networkReflexesToAdd;
        }

        /// <summary>
        /// True when at least one network reflex has LagUID equal to the given UID; the lag
        /// overload below runs the same query.
        /// </summary>
        public static bool DoesHaveMagSomeConnectedReflexes(Guid magUID)
        {
            List<LiftNetworkReflex> networkReflexes = _liftNetworkReflexRepository.Query(p => p.LagUID == magUID).ToList();
            return networkReflexes.Any();
        }

        public static bool DoesHaveLagSomeConnectedReflexes(Guid lagUID)
        {
            List<LiftNetworkReflex> networkReflexes = _liftNetworkReflexRepository.Query(p => p.LagUID == lagUID).ToList();

            return networkReflexes.Any();
        }

        /// <summary>
        /// Checks only the in-memory LiftAccessGroups of each group and queries nothing, so it is
        /// true if any group has at least one lift access group.
        /// </summary>
        public static bool DoesHaveMagsSomeConnectedReflexes(IEnumerable<SecurityGroup> mags)
        {
            IEnumerable<SecurityGroup> connectedMags = mags.Where(p => p.LiftAccessGroups.Any());
            return connectedMags.Any();
        }

        /// <summary>
        /// Returns, in this order, local reflexes to update, local reflexes to delete, network
        /// reflexes to update and network reflexes to delete. Output rows of changed local reflexes
        /// are already rewritten in the database during the call.
        /// </summary>
        public static Tuple<List<LiftLocalReflex>, List<LiftLocalReflex>, List<LiftNetworkReflex>, List<LiftNetworkReflex>>
            GenerateReflexesForLagController(AccessGroup lag, UpdateType updateType = UpdateType.Update)
        {
            List<LiftLocalReflex> reflexesToDelete = new List<LiftLocalReflex>();
            List<LiftLocalReflex> reflexesToUpdate = new List<LiftLocalReflex>();
            
            Guid lagUID = lag.UID;
            List<LiftNetworkReflex> networkReflexesToDelete;
            List<LiftNetworkReflex> networkReflexesToUpdate = new List<LiftNetworkReflex>();

            // Loads every network reflex of the lag together with its local reflexes and their
            // output links, so later steps can compare outputs without more queries.
            List<LiftNetworkReflex> networkReflex = _liftNetworkReflexRepository.Query(p => p.LagUID == lagUID, string.Format("{0}.{1}", 
                LiftNetworkReflex.LiftLocalReflexesName, LiftLocalReflex.LiftLocalReflexes_OutputsName)).ToList();

            List<LiftLocalReflex> localReflexes;
            List<Guid> readerUIDsInLags;
            List<Guid> networkControllerUIDInMagReflex;
            List<Guid> newReadersToManage;
            IEnumerable<Guid> noMoreNeededControllerUIDs;
            List<LiftLocalReflex> notDeletedReflexes;
            List<LiftLocalReflex> noChangeReflexes;
            IEnumerable<Guid> controllerUIDInReaders;
            List<Guid> controllerUIDsNeeded;
            IEnumerable<Guid> networkReflexesUIDsWhereLocalReflexesWillBeDeleted;
            // DeleteMags marks every network reflex of the lag and all of its local reflexes for
            // deletion, and both update lists stay empty.
            if (updateType == UpdateType.DeleteMags)
            {
                networkReflexesToDelete = networkReflex;
                reflexesToDelete = networkReflexesToDelete.SelectMany(p => p.LiftLocalReflexes).ToList();
            }
            else
            {
                localReflexes = networkReflex.SelectMany(p => p.LiftLocalReflexes).ToList();
                readerUIDsInLags = lag.AccessGroupUnits.Select(q => q.ReaderUID).Distinct().ToList();
                networkControllerUIDInMagReflex = localReflexes.Select(p => p.ReaderUID).Distinct().ToList();
                // Readers in the lag's units that no existing local reflex covers; these are
                // readers that will need new reflexes.
                newReadersToManage = readerUIDsInLags.Except(networkControllerUIDInMagReflex).ToList();
                controllerUIDsNeeded = networkReflex.Select(p => p.ControllerUID).ToList();
                using (var readerRepository = _repositoryFactory.CreateReaderRepository())
                    controllerUIDInReaders =
                        readerRepository.Query(p => readerUIDsInLags.Contains(p.UID))
                            .Select(q => q.ControllerUID)
                            .Distinct()
                            .ToList();
                // Controllers that have a network reflex for this lag but no longer host any
                // reader of the lag's units.
                noMoreNeededControllerUIDs = controllerUIDsNeeded.Except(controllerUIDInReaders);

                // Network reflexes on those controllers are deleted outright.
                networkReflexesToDelete = networkReflex.Where(p => noMoreNeededControllerUIDs.Contains(p.ControllerUID)).ToList();

                notDeletedReflexes = localReflexes.ToList();
                
                // A local reflex is dropped when its reader has no relay left in the lag, either
                // because the reader left the lag or because its units have no relay.
                localReflexes.ForEach(p =>
                {
                    List<Guid> relayUIDs = GetRelayUIDsForAGsReader(p.ReaderUID, lag);

                    if (IsLocalReflexNoMoreNeeded(p, relayUIDs))
                    {
                        reflexesToDelete.Add(p);
                        notDeletedReflexes.Remove(p);
                    }
                });
                noChangeReflexes = notDeletedReflexes.ToList();
                // For example, if the lag gives reader R1 relays {A, B} and R1's reflex links only
                // {A}, the counts differ, so B's link row is inserted and the reflex goes to the
                // update list.
                notDeletedReflexes.ForEach(p =>
                {
                    List<Guid> relayUIDs = GetRelayUIDsForAGsReader(p.ReaderUID, lag);
                    if (!IsLocalReflexIdentical(p, relayUIDs))
                    {
                        UpdateLocalReflexOutputs(p, relayUIDs);
                        reflexesToUpdate.Add(p);
                        noChangeReflexes.Remove(p);
                    }
                });
                // A network reflex that loses any local reflex becomes an update candidate.
                networkReflexesUIDsWhereLocalReflexesWillBeDeleted = reflexesToDelete.Select(p => p.LiftNetworkReflexUID).Distinct();

                networkReflexesToUpdate =
                networkReflex.Where(p => networkReflexesUIDsWhereLocalReflexesWillBeDeleted.Contains(p.UID)).ToList().Union(networkReflexesToUpdate).Distinct().ToList();

                // Candidates left with no surviving local reflex move to the delete list, then the
                // update list is cut down so that no reflex is both updated and deleted.
                List<LiftNetworkReflex> networkReflexesToRemove = GetNetworkReflexesToRemove(notDeletedReflexes, networkReflexesToUpdate, newReadersToManage);
                networkReflexesToDelete = networkReflexesToDelete.Union(networkReflexesToRemove).Distinct().ToList();
                networkReflexesToUpdate = networkReflexesToUpdate.Except(networkReflexesToDelete).ToList();

                // DownloadAnyway resends every network and local reflex that is not being deleted,
                // even when nothing about it changed.
                if (updateType == UpdateType.DownloadAnyway)
                {
                    networkReflexesToUpdate = networkReflex.Except(networkReflexesToDelete).ToList();
                    reflexesToUpdate = localReflexes.Except(reflexesToDelete).ToList();
                }
            }

            // Reflexes sent for download are flagged as not deleted before the caller saves them.
            networkReflexesToUpdate.ForEach(p => p.IsDeleted = false);
            return new Tuple<List<LiftLocalReflex>, List<LiftLocalReflex>, List<LiftNetworkReflex>, List<LiftNetworkReflex>>(reflexesToUpdate, reflexesToDelete,
                networkReflexesToUpdate, networkReflexesToDelete);
        }

        /// <summary>
        /// Brings the stored output links of one local reflex into line with the requested relay
        /// UIDs by deleting removed links and inserting new ones, each batch through its own
        /// repository.
        /// </summary>
        private static void UpdateLocalReflexOutputs(LiftLocalReflex liftLocalReflex, List<Guid> relayUIDs)
        {
            IEnumerable<Guid> currentOutputs = liftLocalReflex.LiftLocalReflexes_Outputs.Select(p => p.OutputUID);

            // Two set differences, for example current {A, C} against requested {A, B}: C is
            // deleted and B is inserted, and A is left alone.
            List<Guid> outputsToDelete = currentOutputs.Except(relayUIDs).ToList();

            List<Guid> outputsToInsert = relayUIDs.Except(currentOutputs).ToList();

            if (outputsToDelete.Any())
            {
                using (ILiftLocalReflexes_OutputsRepository liftLocalReflexOutputRepository = _repositoryFactory.CreateLiftLocalReflexOutputRepository())
                {
                    IEnumerable<LiftLocalReflexes_Outputs> outputsToDeleteFromDB = liftLocalReflexOutputRepository.Query(
                        p => p.LiftLocalReflexUID == liftLocalReflex.UID && outputsToDelete.Contains(p.OutputUID));

                    // Rows are marked as deleted before DeleteAll is called on them.
                    outputsToDeleteFromDB.ForEach(p => p.MarkAsDeleted());
                    liftLocalReflexOutputRepository.DeleteAll(outputsToDeleteFromDB);
                }
            }
            

            if (outputsToInsert.Any())
            {
                List<LiftLocalReflexes_Outputs> outputs = new List<LiftLocalReflexes_Outputs>();

                outputsToInsert.ForEach(p =>
                {
                    LiftLocalReflexes_Outputs output = new LiftLocalReflexes_Outputs { OutputUID = p, LiftLocalReflexUID = liftLocalReflex.UID };
                    outputs.Add(output);
                });
                using (ILiftLocalReflexes_OutputsRepository liftLocalReflexOutputRepository = _repositoryFactory.CreateLiftLocalReflexOutputRepository())
                {
                    liftLocalReflexOutputRepository.InsertAll(outputs);

                }
            }
        }

        /// <summary>
        /// A candidate is removed only when no surviving local reflex points at it and the lag has
        /// no new readers waiting for reflexes; a single new reader anywhere in the lag keeps every
        /// candidate.
        /// </summary>
        private static List<LiftNetworkReflex> GetNetworkReflexesToRemove(IEnumerable<LiftLocalReflex> notDeletedReflexes,
            List<LiftNetworkReflex> networkReflexesToUpdate, List<Guid> newReadersToManage)
        {
            List<LiftNetworkReflex> networkReflexesToRemove = new List<LiftNetworkReflex>();

            networkReflexesToUpdate.ForEach(p =>
            {
                if (!notDeletedReflexes.Select(q => q.LiftNetworkReflexUID).Contains(p.UID) && !newReadersToManage.Any())
                    networkReflexesToRemove.Add(p);
            });

            return networkReflexesToRemove;
        }

        /// <summary>
        /// Builds a deletion job for every network reflex whose LagUID matches the given UID,
        /// listing both those reflexes and their local reflexes; nothing is deleted here.
        /// </summary>
        public static Job GetJobForDeletingMag(Guid magUID)
        {
            List<LiftNetworkReflex> networkReflexesToDelete = _liftNetworkReflexRepository.
                Query(p => p.LagUID == magUID).ToList();

            List<Guid> networkReflexUIDs = networkReflexesToDelete.Select(p => p.UID).ToList();
            List<Guid> liftReflexUIDs = _liftReflexRepository.Query(p => networkReflexUIDs.Contains(p.LiftNetworkReflexUID))
                .Select(q => q.UID)
                .ToList();
            LiftJob job = new LiftJob
            {
                ReflexesToDeleteUIDs = liftReflexUIDs,
                NetworkReflexesToDeleteUIDs = networkReflexUIDs,
                DeleteNetworkReflexAfterJob = true,
                LagUIDToManage = magUID
            };

            return job;
        }

        /// <summary>
        /// Same as the mag variant, but the job is also tagged as a lift lag deletion and asks for
        /// table deletion during the job.
        /// </summary>
        public static Job GetJobForDeletingLag(Guid lagUID)
        {
            List<LiftNetworkReflex> networkReflexesToDelete = _liftNetworkReflexRepository.
                Query(p => p.LagUID == lagUID).ToList();

            List<Guid> networkReflexUIDs = networkReflexesToDelete.Select(p => p.UID).ToList();
            List<Guid> liftReflexUIDs = _liftReflexRepository.Query(p => networkReflexUIDs.Contains(p.LiftNetworkReflexUID))
                .Select(q => q.UID)
                .ToList();
            LiftJob job = new LiftJob
            {
                ReflexesToDeleteUIDs = liftReflexUIDs,
                NetworkReflexesToDeleteUIDs = networkReflexUIDs,
                DeleteNetworkReflexAfterJob = true,
                LagUIDToManage = lagUID,
                JobActionType = JobActionType.LiftLagDeletion,
                DeleteTablesInJob = true
            };

            return job;
        }

        /// <summary>
        /// Groups that are not any kind of lift return at once with no query.
        /// </summary>
        public static void ManageAgIfNeeded(AccessGroup ag)
        {
            if (!ag.IsAnyKindOfLift)
            {
                return;
                //If not any kind of lift, ignore
            }

            AccessGroup agInDatabase;

            // First throws when no stored access group has this UID.
            using (IAccessGroupRepository accessGroupRepository = _repositoryFactory.CreateAccessGroupRepository())
                agInDatabase = accessGroupRepository.Query(p => p.UID == ag.UID, AccessGroup.AccessGroupUnitsName).First();

            bool areLagsUnitsTheSame = agInDatabase.AreUnitsTheSame(ag);
        }

        /// <summary>
        /// Returns null when nothing changed and nothing new was created; otherwise returns a job.
        /// Deletions are not carried out here, only listed in the job, while updates and new
        /// reflexes are saved first.
        /// </summary>
        public static LiftJob ManageChangesInLagAndGetJob(AccessGroup lag, bool deletingMag = false)
        {
            // Deleting a mag uses DeleteMags; otherwise DownloadAnyway, so every surviving reflex
            // of the lag is resent.
            var updateValueOfReflexes = GenerateReflexesForLagController(lag, deletingMag ? UpdateType.DeleteMags : UpdateType.DownloadAnyway);

            List<LiftLocalReflex> reflexesToUpdate = updateValueOfReflexes.Item1;
            List<LiftLocalReflex> reflexesToDelete = updateValueOfReflexes.Item2;
            List<LiftNetworkReflex> networkReflexesToUpdate = updateValueOfReflexes.Item3;
            List<LiftNetworkReflex> networkReflexesToDelete = updateValueOfReflexes.Item4;

            // Runs after the diff, so reflexes created here are not in the diff lists and are
            // added to the download lists separately. It runs in both modes.
            var manageContent = ManageNewReflexesIfNeeded(lag);

            List<LiftLocalReflex> newLiftLocalReflex = manageContent.Item1;
            List<LiftNetworkReflex> newLiftNetworkReflex = manageContent.Item2;

            // Update lists are saved before the job is built, so the stored reflexes already
            // reflect the job's content.
            _liftNetworkReflexRepository.UpdateAll(networkReflexesToUpdate);
            _liftReflexRepository.UpdateAll(reflexesToUpdate);

            // All six lists empty means no controller work is needed.
            if (((networkReflexesToDelete.NotAny() && networkReflexesToUpdate.NotAny() && reflexesToDelete.NotAny()
                 && reflexesToUpdate.NotAny()) && newLiftNetworkReflex.NotAny()) && newLiftLocalReflex.NotAny())
                return null;

            // Download lists join updated and newly created reflexes; Union removes entries that
            // appear in both.
            LiftJob job = new LiftJob
            {
                ReflexesToDeleteUIDs = reflexesToDelete.Select(p => p.UID).ToList(),
                ReflexesToDownloadUIDs = reflexesToUpdate.Union(newLiftLocalReflex).Select(p => p.UID).ToList(),
                NetworkReflexesToDeleteUIDs = networkReflexesToDelete.Select(p => p.UID).ToList(),
                NetworkReflexesToDownloadUIDs = networkReflexesToUpdate.Union(newLiftNetworkReflex).Select(p => p.UID).ToList(),
                LagUIDToManage = lag.UID,
                DeleteNetworkReflexAfterJob = deletingMag
            };

            return job;
        }

        /// <summary>
        /// Builds at most one job per lag; lags whose job is null are left out of the result.
        /// </summary>
        public static IEnumerable<LiftJob> GetLiftJobsAccordingToLAGsUpdate(IEnumerable<AccessGroup> lags, bool deleteLAGs = false)
        {
            UpdateType updateType = deleteLAGs ? UpdateType.DeleteMags : UpdateType.Update;
            List<LiftJob> jobs = new List<LiftJob>();

            foreach (AccessGroup lag in lags)
            {
                // Generates the diff once with the chosen update type, then
                // ManageChangesInLagAndGetJob generates it again. In Update mode this first pass
                // may already rewrite output rows.
                var updateValueOfReflexes = GenerateReflexesForLagController(lag, updateType);

                if (updateValueOfReflexes == null)
                    continue;

                LiftJob job = ManageChangesInLagAndGetJob(lag, deleteLAGs);

                if (job != null)
                    jobs.Add(job);
            }

            return jobs;
        }

        /// <summary>
        /// Creates missing reflexes for readers across all lift access groups of the given security
        /// group, keyed by the security group's own UID as LagUID. Returns the new local reflexes
        /// and only the newly inserted network reflexes, both already saved.
        /// </summary>
        public static Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>> ManageNewReflexesIfNeeded(SecurityGroup mag)
        {
            List<LiftLocalReflex> liftLocalReflexes = new List<LiftLocalReflex>();
            List<LiftNetworkReflex> liftNetworkReflexes = new List<LiftNetworkReflex>();
            Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>> createdReflexes =
                new Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>>(liftLocalReflexes, liftNetworkReflexes);
            
            List<AccessGroup> lags = mag.LiftAccessGroups.ToList();

            if (!lags.Any())
                return createdReflexes;

            // Readers are collected from every lift access group, with duplicates removed.
            List<Guid> readerUIDsInLags = lags.SelectMany(p => p.AccessGroupUnits).Select(q => q.ReaderUID).Distinct().ToList();

            // A reader counts as covered only if its local reflex hangs on a network reflex
            // belonging to this same group; reflexes under other groups do not count.
            List<Guid> readerUIDsInLiftReflexes = _liftReflexRepository.Query(p => readerUIDsInLags.Contains(p.ReaderUID)
                && (p.LiftNetworkReflex != null && p.LiftNetworkReflex.LagUID == mag.UID)
                , LiftLocalReflex.LiftNetworkReflexName)
                                .Select(q => q.ReaderUID)
                                .ToList();

            // Covered readers are removed; when none remain, the two empty lists are returned.
            List<Guid> readersUidsWithoutReflexes = readerUIDsInLags.Except(readerUIDsInLiftReflexes).ToList();

            if (!readersUidsWithoutReflexes.Any())
                return createdReflexes;

            Dictionary<Guid, Reader> fullReaders;
            using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
                fullReaders = readerRepository.Query(p => readersUidsWithoutReflexes.Contains(p.UID),Reader.ControllerName + "." + Controller.NetworkName).ToDictionary(q => q.UID, r => r);

            List<AccessGroupUnit> units = lags.SelectMany(p => p.AccessGroupUnits).ToList();
            List<Guid> controllerUIDs =
                fullReaders.Select(p => p.Value).Select(q => q.ControllerUID).Distinct().ToList();
            // Network reflexes are inserted first so that every controller of the uncovered
            // readers has one before local reflexes are built.
            List<LiftNetworkReflex> newNetworkReflexes =
                PrepareNewNetworkReflexIfNeeded(mag, controllerUIDs);

            Dictionary<Guid, LiftNetworkReflex> controllerNetworkReflexDictionary;
            using (IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                List<TrackableCollection<LiftNetworkReflex>> liftNetworkReflexesInController =
                    controllerRepository.Query(p => controllerUIDs.Contains(p.UID))
                                        .Select(q => q.LiftNetworkReflexes)
                                        .ToList();

                // Maps controller UID to this group's network reflex; ToDictionary throws if a
                // controller has two for the same group.
                controllerNetworkReflexDictionary = _liftNetworkReflexRepository.Query(p => controllerUIDs.Contains(p.ControllerUID) && p.LagUID == mag.UID).ToDictionary(p => p.ControllerUID, q => q);
            }

            // The new local reflexes are appended to liftLocalReflexes and saved inside this call.
            PrepareNewLocalReflexAndSaveThem(readersUidsWithoutReflexes, units, fullReaders, controllerNetworkReflexDictionary, liftLocalReflexes);
            return new Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>>(liftLocalReflexes, newNetworkReflexes);
        }

        /// <summary>
        /// Same steps as the SecurityGroup overload, limited to the readers of a single lift access
        /// group and keyed by that group's UID.
        /// </summary>
        public static Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>> ManageNewReflexesIfNeeded(AccessGroup lag)
        {
            List<LiftLocalReflex> liftLocalReflexes = new List<LiftLocalReflex>();
            List<LiftNetworkReflex> liftNetworkReflexes = new List<LiftNetworkReflex>();
            Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>> createdReflexes =
                new Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>>(liftLocalReflexes, liftNetworkReflexes);

            List<Guid> readerUIDsInLags = lag.AccessGroupUnits.Select(q => q.ReaderUID).Distinct().ToList();

            List<Guid> readerUIDsInLiftReflexes = _liftReflexRepository.Query(p => readerUIDsInLags.Contains(p.ReaderUID)
                                                                                   && (p.LiftNetworkReflex != null && p.LiftNetworkReflex.LagUID == lag.UID)
                , LiftLocalReflex.LiftNetworkReflexName)
                                .Select(q => q.ReaderUID).ToList();

            List<Guid> readersUidsWithoutReflexes = readerUIDsInLags.Except(readerUIDsInLiftReflexes).ToList();

            if (!readersUidsWithoutReflexes.Any())
                return createdReflexes;

            Dictionary<Guid, Reader> fullReaders;
            using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
                fullReaders = readerRepository.Query(p => readersUidsWithoutReflexes.Contains(p.UID), Reader.ControllerName + "." + Controller.NetworkName).ToDictionary(q => q.UID, r => r);

            List<AccessGroupUnit> units = lag.AccessGroupUnits.ToList();
            List<Guid> controllerUIDs =
                fullReaders.Select(p => p.Value).Select(q => q.ControllerUID).Distinct().ToList();
            List<LiftNetworkReflex> newNetworkReflexes =
                PrepareNewNetworkReflexIfNeeded(lag, controllerUIDs);

            Dictionary<Guid, LiftNetworkReflex> controllerNetworkReflexDictionary;
            using (IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository())
            {
                List<TrackableCollection<LiftNetworkReflex>> liftNetworkReflexesInController =
                    controllerRepository.Query(p => controllerUIDs.Contains(p.UID))
                                        .Select(q => q.LiftNetworkReflexes)
                                        .ToList();

                controllerNetworkReflexDictionary = _liftNetworkReflexRepository.Query(p => controllerUIDs.Contains(p.ControllerUID) && p.LagUID == lag.UID).ToDictionary(p => p.ControllerUID, q => q);
            }

            PrepareNewLocalReflexAndSaveThem(readersUidsWithoutReflexes, units, fullReaders, controllerNetworkReflexDictionary, liftLocalReflexes);
            return new Tuple<List<LiftLocalReflex>, List<LiftNetworkReflex>>(liftLocalReflexes, newNetworkReflexes);
        }

        /// <summary>
        /// For each given controller without a network reflex for this group, builds one named
        /// after the group, saves them all, and returns only the new ones; an empty list when none
        /// are missing.
        /// </summary>
        public static List<LiftNetworkReflex> PrepareNewNetworkReflexIfNeeded(SecurityGroup mag, IEnumerable<Guid> controllerUIDs)
        {
            IEnumerable<Guid> reflexes =
                _liftNetworkReflexRepository.Query(p => p.LagUID == mag.UID
                                            && controllerUIDs.Contains(p.ControllerUID)).Select(q => q.ControllerUID);

            // Except also removes repeated controller UIDs, so each controller gets at most one
            // new reflex.
            List<Guid> controllerUIDsWithoutReflexes = controllerUIDs.Except(reflexes).ToList();

            if (!controllerUIDsWithoutReflexes.Any())
                return new List<LiftNetworkReflex>();

            List<LiftNetworkReflex> newNetworkReflexes = new List<LiftNetworkReflex>();
            controllerUIDsWithoutReflexes.ForEach(p =>
            {
                LiftNetworkReflex liftNetworkReflex = new LiftNetworkReflex { ControllerUID = p, LagUID = mag.UID, Name = "Lift_" + mag.Name};
                newNetworkReflexes.Add(liftNetworkReflex);
                // The name is trimmed after the object is added, which still takes effect because
                // the list holds the same instance; it happens before InsertAll.
                if (liftNetworkReflex.Name.Length >= 50)
                    liftNetworkReflex.Name = liftNetworkReflex.Name.Substring(liftNetworkReflex.Name.Length - 49);
            });
            
            _liftNetworkReflexRepository.InsertAll(newNetworkReflexes);

            return newNetworkReflexes;
        }

        /// <summary>
        /// AccessGroup version of the method above, with the same lookup, naming, trimming and
        /// insert.
        /// </summary>
        public static List<LiftNetworkReflex> PrepareNewNetworkReflexIfNeeded(AccessGroup lag, IEnumerable<Guid> controllerUIDs)
        {
            IEnumerable<Guid> reflexes =
                _liftNetworkReflexRepository.Query(p => p.LagUID == lag.UID
                                            && controllerUIDs.Contains(p.ControllerUID)).Select(q => q.ControllerUID);

            List<Guid> controllerUIDsWithoutReflexes = controllerUIDs.Except(reflexes).ToList();

            if (!controllerUIDsWithoutReflexes.Any())
                return new List<LiftNetworkReflex>();

            List<LiftNetworkReflex> newNetworkReflexes = new List<LiftNetworkReflex>();
            controllerUIDsWithoutReflexes.ForEach(p =>
            {
                LiftNetworkReflex liftNetworkReflex = new LiftNetworkReflex
                {
                    ControllerUID = p,
                    LagUID = lag.UID,
                    Name = "Lift_" + lag.Name
                };
                newNetworkReflexes.Add(liftNetworkReflex);
                if (liftNetworkReflex.Name.Length >= 50)
                    liftNetworkReflex.Name = liftNetworkReflex.Name.Substring(liftNetworkReflex.Name.Length - 49);
            });
            
            _liftNetworkReflexRepository.InsertAll(newNetworkReflexes);

            return newNetworkReflexes;
        }

        #endregion

       public static void RemoveObsoleteReflexes(Guid controllerUID)
        {
            List<LiftNetworkReflex> obsoleteReflexes = new List<LiftNetworkReflex>();
            
            List<LiftNetworkReflex> reflexesToRemove  = new List<LiftNetworkReflex>();

            if (!obsoleteReflexes.Any())
                return;

            IEnumerable<Guid> magUIDs = obsoleteReflexes.Select(p => p.LagUID);
            List<Guid> readyMags = new List<Guid>();

            using (ICardholdersRepository cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
                foreach (Guid magUID in magUIDs)
                {
                    // For each group, checks whether any cardholder in it has a first card linked
                    // to this controller.
                    bool anyCardholderWithCard = cardholdersRepository.Query(p => p.SecurityGroupUID != null && p.SecurityGroupUID.Value == magUID
                                                                         && p.Cards.Any()
                                                                         && p.Cards.First().Controllers_Cards.Any(q => q.ControllerUID == controllerUID),
                                                                         Cardholder.CardsName + Card.Controllers_CardsName)
                                                     .Any();

                    // Groups with no such cardholder are collected as ready.
                    if (!anyCardholderWithCard)
                        readyMags.Add(magUID);
                }
        }

        /// <summary>
        /// Distinct non-null relay UIDs from the lag's units for this reader; empty when the reader
        /// is not in the lag or none of its units has a relay.
        /// </summary>
        private static List<Guid> GetRelayUIDsForAGsReader(Guid readerUID, AccessGroup lag)
        {
            return lag.AccessGroupUnits.Where(p => p.ReaderUID == readerUID && p.RelayUID.HasValue).Select(q => q.RelayUID.Value).Distinct().ToList();
        }

        /// <summary>
        /// Compares the reflex's output links with the requested relays as sets: same count and
        /// every link found among the requested relays.
        /// </summary>
        private static bool IsLocalReflexIdentical(LiftLocalReflex reflex, IEnumerable<Guid> relayUIDs)
        {
            var reflexRelayUIDs = reflex.LiftLocalReflexes_Outputs.Select(p => p.OutputUID).OrderBy(q => q).ToList();
            if (reflexRelayUIDs.Count != relayUIDs.Count())
                return false;

            foreach (Guid guid in reflexRelayUIDs)
            {
                if (!relayUIDs.Contains(guid))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Only the relay list decides; the reflex itself is not inspected, so any reflex whose
        /// reader has no requested relay is no longer needed.
        /// </summary>
        private static bool IsLocalReflexNoMoreNeeded(LiftLocalReflex reflex, IEnumerable<Guid> requestedRelayUIDs)
        {
            return !requestedRelayUIDs.Any();
        }


        /// <summary>
        /// Prepare LocalReflexes And Save Them
        /// </summary>
        /// <param name="readersUidsWithoutReflexes">List of readers without reflexes</param>
        /// <param name="units">List of units in mag</param>
        /// <param name="fullReaders">Reader with UID Dictionary</param>
        /// <param name="controllerNetworkReflexDictionary">ControllerUID - NetworkObject Dictionary</param>
        /// <param name="reflexesToAdd">Results, list of reflexes to add</param>
        private static void PrepareNewLocalReflexAndSaveThem(IEnumerable<Guid> readersUidsWithoutReflexes, List<AccessGroupUnit> units, IReadOnlyDictionary<Guid, Reader> fullReaders,
            IReadOnlyDictionary<Guid, LiftNetworkReflex> controllerNetworkReflexDictionary, List<LiftLocalReflex> reflexesToAdd)
        {
            // Each reader UID must be a key of fullReaders, and its controller must have an entry
            // in controllerNetworkReflexDictionary; otherwise the indexers throw.
            foreach (Guid readersWithoutReflex in readersUidsWithoutReflexes)
            {
                // Relay UIDs stay nullable here, so a unit with no relay adds a null entry, and no
                // output UID can match it.
                List<Guid?> relayUIDs = units.Where(q => readersWithoutReflex == q.ReaderUID).Select(q => q.RelayUID).Distinct().ToList();

                Reader reader = fullReaders[readersWithoutReflex];
                LiftLocalReflex reflex = new LiftLocalReflex
                {
                    ReaderUID = readersWithoutReflex,
                    Name = "Lift_" + reader.Name,
                    ReaderNumber = (byte)reader.Number,
                    LiftNetworkReflexUID = controllerNetworkReflexDictionary[reader.ControllerUID].UID
                };

                // Same 49-character tail trim as for network reflex names.
                if (reflex.Name.Length >= 50)
                    reflex.Name = reflex.Name.Substring(reflex.Name.Length - 49);

                List<Guid> outputUIDs;
                using (var outputRepository = _repositoryFactory.CreateOutputRepository())
                    outputUIDs =
                        outputRepository.Query(p => p.ControllerUID == reader.ControllerUID)
                                        .Select(q => q.UID)
                                        .ToList();
                
                // Only outputs that belong to the reader's own controller and are also requested
                // relays get link rows; relays on other controllers are ignored.
                outputUIDs.ForEach(p =>
                {
                    if (relayUIDs.Contains(p))
                        reflex.LiftLocalReflexes_Outputs.Add(new LiftLocalReflexes_Outputs { LiftLocalReflexUID = reflex.UID, OutputUID = p });
                });

                reflexesToAdd.Add(reflex);
            }
            // Inserts the whole result list, including anything the caller placed in it
            // beforehand; callers here pass a fresh empty list.
            _liftReflexRepository.InsertAll(reflexesToAdd);
        }

        /// <summary>
        /// Returns the update list without any entry that is also in the delete list.
        /// </summary>
        private static List<LiftNetworkReflex> UpdateNetworkReflexesFromLocal(IEnumerable<LiftLocalReflex> reflexesToDelete,
            List<LiftNetworkReflex> networkReflexesToUpdate, IEnumerable<LiftNetworkReflex> networkReflexesToDelete)
        {
            List<Guid> reflexUIDsToDelete = reflexesToDelete.Select(p => p.UID).ToList();
            networkReflexesToUpdate = networkReflexesToUpdate.Except(networkReflexesToDelete).ToList();
            return networkReflexesToUpdate;
        }

        /// <summary>
        /// For each group that has at least one lift access group, only the first one found is
        /// processed, in DownloadAnyway mode.
        /// </summary>
        public static IEnumerable<LiftJob> GetLiftJobsAfterMagCreation(List<SecurityGroup> mags)
        {
            List<LiftJob> jobs = new List<LiftJob>();

            if (!mags.Any())
                return jobs;

            foreach (var mag in mags.Where(p => p.AccessGroups.Any(q => q.IsLiftAccessGroup)))
            {
                LiftJob job = ManageChangesInLagAndGetJob(mag.AccessGroups.First(p => p.IsLiftAccessGroup));

                if (job != null)
                    jobs.Add(job);
            }

            return jobs;
        }

        /// <summary>
        /// Update keeps unchanged reflexes out of the job, DeleteMags removes every reflex of the
        /// lag, and DownloadAnyway resends every reflex that is not deleted.
        /// </summary>
        public enum UpdateType
        {
            Update,
            DeleteMags,
            DownloadAnyway
        }
    }
}
