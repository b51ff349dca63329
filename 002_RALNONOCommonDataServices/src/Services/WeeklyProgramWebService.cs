/*
 * Serves create, update and delete requests for weekly programs and reports problems for each
 * program as ErrorData in a ServiceResponse. Each write path first filters the incoming programs
 * (by name rules for insert and update, by references from other entities for delete), then writes
 * only the approved ones through Repository and pushes a client cache refresh. Updates also fire a
 * shared GR cache trigger, then either start a save action task or build download jobs for the
 * controllers linked to the programs through event or access links. Lookups in other tables use
 * short-lived repositories from _repositoryFactory, while Repository lives as long as the service
 * instance.
 */
using RALNONO.Aspects;
using RALNONO.Common.Attributes.Validation;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.DTO;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.Contracts;
using System.Linq;
using System.ServiceModel.Activation;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IWeeklyProgramWebService)), AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class WeeklyProgramWebService : BaseWebService<WeeklyProgram>, IWeeklyProgramWebService, IRegisterService, INamesCheckable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WeeklyProgramWebService));
        /// <summary>
        /// Resolved once when the type is initialised and shared by all instances;
        /// UpdateWeeklyPrograms fires it with the approved programs after every successful write.
        /// </summary>
        private static readonly ITrigger _updateWeeklyProgramGrCacheTrigger = TriggersCenter.GetTriggerByType(typeof(UpdateWeeklyProgramGrCacheTrigger), true);

        public WeeklyProgramWebService()
            : base(_logger)
        {
            // Repository serves the program table for the whole life of this instance; methods
            // that read other tables open their own repositories in using blocks.
            Repository = new WeeklyProgramRepository();
        }

        public WeeklyProgramRepository Repository { get; set; }

        public ServiceResponse DeleteWeeklyPrograms(IEnumerable<WeeklyProgram> weeklyPrograms)
        {
            var result = new ServiceResponse();
            // The relation check runs before CheckEntitiesIfChangesAreAllowed, so programs still
            // referenced elsewhere never reach that check and are never deleted; their "in use"
            // errors are already in the response.
            WebServiceHelper.PrepareServiceResponse(result, weeklyPrograms, "~~~Delete weekly program <{0}>", "~~~Delete <{0}> weekly programs");

            var approvedWeeklyPrograms = CheckWeeklyProgramForRelations(weeklyPrograms, result);
            var checkResult = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(approvedWeeklyPrograms, result);
            // A failed check returns at once, so nothing in the batch is deleted, not even
            // programs that passed the relation check.
            if (!checkResult)
                return result;
            try
            {
                // Every approved program is marked as deleted before DeleteAll, which gets the
                // same list.
                approvedWeeklyPrograms.ForEach(wp => wp.MarkAsDeleted());

                Repository.DeleteAll(approvedWeeklyPrograms);

                // The client cache refresh only runs after DeleteAll returns without throwing; on
                // an exception the catch adds one Fatal error for the whole batch.
                SendClientCacheUpdate(approvedWeeklyPrograms, RefreshElementType.Delete);
            }
            catch (Exception ex)
            {
                _logger.Warn(@"Exception into DeleteWeeklyPrograms ", ex);
                result.Add(new ErrorData
                {
                    ErrorType = ErrorType.Fatal,
                    Message = @"~~~Another workstation / screen prevent the server from deleting a weekly program. Close the window and try again."
                });
            }
            return result;
        }

        public List<string> GetAllNames(Guid detectUID)
        {
            // Returns every program name except the one whose UID is detectUID, so a program being
            // edited is not reported as clashing with its own stored name.
            return Repository.Query((WeeklyProgram wp) => wp.UID != detectUID).Select((WeeklyProgram wp) => wp.Name).ToList();
        }

        public ServiceResponse InsertWeeklyPrograms(IEnumerable<WeeklyProgram> weeklyPrograms)
        {
            var result = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(result, weeklyPrograms, "CreateWeeklyProgram_0_", "Create_0_WeeklyPrograms");

            // Unlike delete and update, insert calls no CheckEntitiesIfChangesAreAllowed; the name
            // check is the only filter.
            var approvedWeeklyPrograms = CheckWeeklyProgramsForName(weeklyPrograms, result);
            try
            {
                // When every program was rejected by the name check, nothing is written and the
                // response carries only the name errors.
                if (approvedWeeklyPrograms.Any())
                {
                    Repository.InsertAll(approvedWeeklyPrograms);

                    // The capacity check counts rows after the insert, so the new programs are
                    // included in the total it compares against the controller maximum.
                    CheckMaximumWpIsReachedForAnyController(result);
                    SendClientCacheUpdate(approvedWeeklyPrograms, RefreshElementType.Insert);

                    // Each successful insert starts a WeeklyProgramSave action task with a fresh
                    // task UID for the approved programs.
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), approvedWeeklyPrograms, ActionTaskType.WeeklyProgramSave, ActionTypeStep.Start);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(@"Exception into InsertWeeklyPrograms ", ex);

                result.Add(new ErrorData
                {
                    ErrorType = ErrorType.Fatal,
                    Message = @"~~~Another workstation / screen prevent the server from creating the weekly program. Close this window without saving and try again."
                });
            }

            return result;            
        }

        /// <summary>
        /// Returns the programs that pass the name rules; each rejected program is marked unchanged
        /// and gets an ErrorData keyed by its UID.
        /// </summary>
        private IList<WeeklyProgram> CheckWeeklyProgramsForName(IEnumerable<WeeklyProgram> weeklyPrograms, ServiceResponse response)
        {
            List<WeeklyProgram> approvedWeeklyPrograms = new List<WeeklyProgram>();

            // Loads name, UID and owner site of every stored program once, so the loop below makes
            // no further database calls.
            var existingWeeklyProgramNamesUids = Repository.Query(r => true)
                .Select(r => new Tuple<string, Guid, Guid>(r.Name, r.UID, r.OwnerSiteUID))
                .ToList();

            foreach (var weeklyProgram in weeklyPrograms)
            {
                if (string.IsNullOrWhiteSpace(weeklyProgram.Name))
                {
                    weeklyProgram.MarkAsUnchanged();
                    // The caption is only switched to "SavingInput" when the request holds a
                    // single program, so a one-item save shows an input-style caption for the
                    // missing name.
                    if (weeklyPrograms.Count() == 1)
                    {
                        response.CaptionFormatString = "SavingInput";
                    }
                    response.ErrorMessages.Add(new ErrorData { SenderUid = weeklyProgram.UID, Message = "WeeklyProgramNameIsRequired", ErrorParams = new string[] { weeklyProgram.Name } });
                }
                else if (existingWeeklyProgramNamesUids.Any(t => t.Item1 == weeklyProgram.Name && t.Item2 != weeklyProgram.UID && t.Item3 == weeklyProgram.OwnerSiteUID))
                {
                    weeklyProgram.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData { Message = "_0_NameWasAlreadyDefinedAndWillNotBeSaved", ErrorParams = new string[] { weeklyProgram.Name }, SenderType = typeof(WeeklyProgram).AssemblyQualifiedName, SenderUid = weeklyProgram.UID });
                }
                else
                {
                    approvedWeeklyPrograms.Add(weeklyProgram);
                }
            }
            return approvedWeeklyPrograms;
        }

        /// <summary>
        /// Adds one error, with Guid.Empty as sender, when the stored program count equals the
        /// maximum from GetMaximumNumberOfWeeklyProgramsForAllControllers; with the response still
        /// successful it is a Warning, otherwise Fatal.
        /// </summary>
        private void CheckMaximumWpIsReachedForAnyController(ServiceResponse response)
        {
            // Counts all stored programs, not just those of one site or controller.
            var excistingItemsNumber = Repository.Query(p => true).Count();
            var totalWeekPrograms = GetMaximumNumberOfWeeklyProgramsForAllControllers();
            // The test is for equality, so the error appears only when the total lands exactly on
            // the maximum.
            if (excistingItemsNumber == totalWeekPrograms)
            {
                var errorType = response.IsSuccessfullyCompleted ? ErrorType.Warning : ErrorType.Fatal;

                response.Add(new ErrorData
                {
                    Message = "TotalNumberOfWeeklyProgramsReachedTheMaxiumumCapacityInSomeOfTheControllers",
                    SenderType = typeof(WeeklyProgram).AssemblyQualifiedName,
                    ErrorParams = new string[0],
                    ErrorType = errorType,
                    SenderUid = Guid.Empty
                });
            }
        }

        /// <summary>
        /// The limit depends only on which controller types exist. Example: types {Mega, MegaV2}
        /// give MaxAccessWeeklyProgramMega; {Mega} plus any other type gives
        /// MaxAccessWeeklyProgram; with no controllers both flags stay false and
        /// MaxAccessWeeklyProgram is returned.
        /// </summary>
        public int GetMaximumNumberOfWeeklyProgramsForAllControllers()
        {
            var controllerTypes = ControllerWebServiceHelper.GetTypesForExistingControllers();
            bool hasMegaController = false;
            bool hasEliteMiniController = false;
            foreach (var contorllerType in controllerTypes)
            {
                // Mega and MegaV2 only set the Mega flag; every other type sets
                // hasEliteMiniController, so one non-Mega controller is enough to use the general
                // limit.
                if (contorllerType == ControllerType.Mega || contorllerType == ControllerType.MegaV2)
                {
                    hasMegaController = true;
                    continue;
                }
                hasEliteMiniController = true;
            }
            var totalWeekPrograms = Constants.MaxAccessWeeklyProgram;
            if (hasMegaController && !hasEliteMiniController)
            {
                totalWeekPrograms = Constants.MaxAccessWeeklyProgramMega;
            }
            return totalWeekPrograms;
        }

        public void Register()
        {
            // Makes this service known to UniqueNameAttribute under the key
            // "WeeklyProgramNameComparer"; GetAllNames comes from the INamesCheckable interface
            // this class implements.
            UniqueNameAttribute.AddRepository("WeeklyProgramNameComparer", this);
        }

        public ServiceResponse UpdateWeeklyPrograms(IEnumerable<WeeklyProgram> weeklyPrograms, bool forceDownload = false)
        {
            var result = new ServiceResponse();
            // The name check runs before PrepareServiceResponse here, the reverse of the order
            // used in InsertWeeklyPrograms.
            var approvedWeeklyPrograms = CheckWeeklyProgramsForName(weeklyPrograms, result).ToList();

            // UIDs are taken from every submitted program, including ones the name check rejected,
            // so ManageForceDownload looks up controller links for the whole request.
            var uids = weeklyPrograms.Select(p => p.UID).ToList();

            WebServiceHelper.PrepareServiceResponse(result, weeklyPrograms, "SavingTheWeeklyProgram_0_", "Saving_0_WeeklyPrograms");

            var checkResult = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(approvedWeeklyPrograms, result);
            if (!checkResult)
                return result;
            // With forceDownload set, ManageForceDownload can end the call early with an error;
            // when it returns false the update goes on as usual.
            if (forceDownload && ManageForceDownload(uids, approvedWeeklyPrograms, result))
                return result;
            try
            {
                // Evaluated before UpdateAll writes the changes, and kept so the branch below can
                // use the result after the write.
                var doTheNewEntityNeedToDownload = DoTheNewEntitiesNeedToDownload(approvedWeeklyPrograms);

                Repository.UpdateAll(entities: approvedWeeklyPrograms, lastCallerComputer: null, clientUID: null);
                // Update uses the Insert refresh type for the client cache, as
                // InsertWeeklyPrograms does.
                SendClientCacheUpdate(approvedWeeklyPrograms, RefreshElementType.Insert);

                _updateWeeklyProgramGrCacheTrigger.Fire(new TriggerData() { Data = new WeeklyProgramGrCacheTriggerData() { WeeklyPrograms = approvedWeeklyPrograms } });

                // Either a download to linked controllers through SendUpdateToNM or a plain save
                // action task is sent, never both; forceDownload chooses the download even when
                // the check above said none is needed.
                if (doTheNewEntityNeedToDownload || forceDownload)
                {
                    SendUpdateToNM(approvedWeeklyPrograms);
                }
                else
                {
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), approvedWeeklyPrograms, ActionTaskType.WeeklyProgramSave, ActionTypeStep.Start);
                }

            }
            catch (Exception ex)
            {
                _logger.Warn(@"Exception into UpdateWeeklyPrograms ", ex);

                result.Add(new ErrorData
                {
                    ErrorType = ErrorType.Fatal,
                    Message = @"~~~Another workstation / screen prevent the server from saving the weekly program. Close this window without saving and try again."
                });
            }
            return result;
        }

        public WeeklyProgram GetWeeklyProgram(Guid wpUID)
        {
            // Opens a separate repository for this lookup instead of using Repository; the result
            // is null when no program has that UID.
            using (var repository = _repositoryFactory.CreateWeeklyProgramRepository())
                return repository.Query(w => w.UID == wpUID).FirstOrDefault();
        }

        /// <summary>
        /// Returns true if it sent the response earlier and we must stop from further execution of caller code
        /// </summary>
        private bool ManageForceDownload(List<Guid> uids, List<WeeklyProgram> weeklyProgramsToUpdate, ServiceResponse response)
        {
            // Check if this weekly program reflects on any controller
            bool isWPMeet = false;
            // Access links are checked first; event links are only queried when no access link was
            // found.
            using (var accessWP = _repositoryFactory.CreateControllersAccessWeeklyProgramRepository())
                isWPMeet = accessWP.Query(p => uids.Contains(p.WeeklyProgramUID)).Any();

            if (!isWPMeet)
                using (var eventWP = _repositoryFactory.CreateControllersEventWeeklyProgramRepository())
                    isWPMeet = eventWP.Query(p => uids.Contains(p.WeeklyProgramUID)).Any();

            if (!isWPMeet)
            {
                // Only a request that left exactly one approved program stops the update here;
                // with zero or several approved programs and no links it returns false and the
                // save goes on.
                if (weeklyProgramsToUpdate.Count == 1)
                {
                    var singleWP = weeklyProgramsToUpdate.First();
                    // The program's name is marked translatable only when its UID is
                    // WeeklyProgram.AlwaysWpGuid or WeeklyProgram.NeverUID.
                    var isObsoleteWeeklyProgram = singleWP.UID == WeeklyProgram.AlwaysWpGuid || singleWP.UID == WeeklyProgram.NeverUID;
                    response.Add(new ErrorData
                    {
                        Message = "TheWeeklyProgram_0_IsNotActiveToAnyController_ItCannotBeDownloaded",
                        ErrorParams = new string[] { singleWP.Name },
                        ParametersAreTranslatable = isObsoleteWeeklyProgram,
                        SenderType = typeof(DailyProgram).AssemblyQualifiedName,
                        SenderUid = singleWP.UID
                    });
                    return true;
                }
                // Esle - Nothing to do. It already has been sent to the place it must go, for sure  
            }
            return false;
        }

        #region Inherited

        protected override IEnumerable<WeeklyProgram> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            // Loads the programs whose UIDs are in uids from Repository; UIDs with no stored
            // program are simply missing from the list.
            var result = Repository.Query(p => uids.Contains(p.UID)).ToList();
            return result;
        }

        #endregion

        #region Helper methods

        private List<WeeklyProgram> CheckWeeklyProgramForRelations(IEnumerable<WeeklyProgram> weeklyPrograms, ServiceResponse response)
        {
            var approvedWeeklyPrograms = new List<WeeklyProgram>();
            // Each related table gets its own repository, and all of them are disposed together
            // when the per-program checks finish.
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            using (var weeklyProgramsRepository = _repositoryFactory.CreateReaderRepository())
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            using (var outputRepository = _repositoryFactory.CreateOutputRepository())
            using (var localReflexRepository = _repositoryFactory.CreateLocalReflexRepository())
            using (var accessUnitsRepository = _repositoryFactory.CreateAccessGroupUnitRepository())
            using (var globalReflexRepository = _repositoryFactory.CreateGR_ReflexRepository())
            {
                weeklyPrograms.ForEach(wp =>
                    {
                        var cardholder = cardholderRepository.Query(c => c.PersonalWeeklyProgramUID == wp.UID).Any();
                        // The repository here comes from CreateReaderRepository, so this query
                        // looks for readers that point at the program.
                        var weekly = weeklyProgramsRepository.Query(r => r.WeeklyProgramUID == wp.UID).Any();
                        var input = inputRepository.Query(i => i.WeeklyProgramUID == wp.UID).Any();
                        var output = outputRepository.Query(o => o.WeeklyProgramUID == wp.UID).Any();
                        var localReflex = localReflexRepository.Query(lr => lr.WeeklyProgramUID == wp.UID).Any();
                        var accessUnits = accessUnitsRepository.Query(agu => agu.WeeklyProgramUID == wp.UID).Any();
                        // The global reflex table is queried only when no other table has a
                        // reference, so globalReflex ends up true whenever any of the seven tables
                        // refers to the program.
                        var globalReflex = false;
                        if (!cardholder && !weekly && !input && !output && !localReflex && !accessUnits)
                            globalReflex = globalReflexRepository.Query(gr => gr.WeeklyProgramUID == wp.UID).Any();
                        else
                            globalReflex = true;
                        // Programs in use get one error each and stay out of the approved list;
                        // the rest continue to the scheduled-reader check below.
                        if (globalReflex)
                        {
                            response.Add(new ErrorData
                            {
                                Message = "~~~The Weekly Program <{0}> is in use",
                                ErrorParams = new string[] { wp.Name },
                                SenderType = typeof(WeeklyProgram).AssemblyQualifiedName,
                                SenderUid = wp.UID
                            });
                        }
                        else
                        {
                            approvedWeeklyPrograms.Add(wp);
                        }
                    });
            }

            if (approvedWeeklyPrograms.Any())
            {
                var uids = approvedWeeklyPrograms.Select(p => p.UID);
                List<ScheduledAdditionalReader> dependendWeeklyPrograms;
                using (var wpReaderRepository = _repositoryFactory.CreateScheduledAdditionalReaderRepository())
                {
                    // Second pass: finds scheduled additional reader rows whose nullable WPUID
                    // points at an approved program; rows with a null WPUID are skipped.
                    dependendWeeklyPrograms = wpReaderRepository.Query(p => p.WPUID != null && uids.Contains(p.WPUID.Value),ScheduledAdditionalReader.CardholderName).ToList();
                }

                if (dependendWeeklyPrograms.Any())
                {
                    var dependendCardholderIds = dependendWeeklyPrograms.Select(p => p.CardholderUID).Distinct().ToList();
                    var dependendCardholders = new List<Cardholder>();
                    foreach (var uid in dependendCardholderIds)
                    {
                        // One cardholder is taken per distinct CardholderUID, from the first
                        // matching row, so a cardholder with several rows is named once.
                        var cardholder = dependendWeeklyPrograms.First(p => p.CardholderUID == uid).Cardholder;
                        dependendCardholders.Add(cardholder);
                    }

                    var wpUIDs = dependendWeeklyPrograms.Select(p => p.WPUID).Distinct().ToList();
                    var foundWpList = approvedWeeklyPrograms.Where(p => wpUIDs.Contains(p.UID)).ToList();

                    var errorParams = new string[2];
                    // All affected cardholder names are joined into one comma-separated parameter
                    // shared by a single message for the batch.
                    errorParams[1] = string.Join(", ", dependendCardholders.Select(p => p.Name));

                    //one message for all weeekly programs
                    string errorMessage = "";

                    //if there are multiple wps
                    var firstWp = foundWpList.First();
                    // Example: two affected programs give ErrorParams ["2", "X, Y"] with the count
                    // message; one program gives [its name, "X, Y"] with the single-program
                    // message. SenderUid is always the first affected program.
                    if (foundWpList.Count > 1)
                    {
                        errorParams[0] = $"{foundWpList.Count}";
                        errorMessage = "_0_WeeklyProgramsAreInUseBy_1_ForAdditionalScheduledReaders";
                    }
                    else
                    {
                        //if there is only one wp
                        errorParams[0] = $"{firstWp.Name}";
                        errorMessage = "_0_IsInUseBy_1_ForAdditionalScheduledReaders";
                    }

                    response.Add(new ErrorData
                    {
                        Message = errorMessage,
                        ErrorParams = errorParams,
                        SenderType = typeof(WeeklyProgram).AssemblyQualifiedName,
                        SenderUid = firstWp.UID
                    });

                    // Programs used by scheduled readers are removed from the approved list, so
                    // delete never reaches them.
                    approvedWeeklyPrograms = approvedWeeklyPrograms.Except(foundWpList).ToList();
                }
            }
            return approvedWeeklyPrograms;
        }

        private Guid GenerateDailyProgramIfNeeded(IList<WeeklyProgram> weeklyPrograms)
        {
            Guid dailyProgramUID = Guid.Empty;
            var dailyProgramUIDs = new List<Guid>();
            // Gathers the daily program UID of each weekday, the holiday and both special days for
            // every program, then removes duplicates.
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.MonUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.TueUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.WedUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.ThuUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.FriUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.SatUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.SunUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.HolidayUID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.Special1UID).ToList());
            dailyProgramUIDs.AddRange(weeklyPrograms.Select(p => p.Special2UID).ToList());
            dailyProgramUIDs = dailyProgramUIDs.Distinct().ToList();
            // The returned value is the Guid.Empty set at the start; SendUpdateToNM uses it as the
            // dependency of the access job when no event job is sent.
            return dailyProgramUID;
        }

        [TaskThread]
        private void SendUpdateToNM(IEnumerable<WeeklyProgram> weeklyPrograms)
        {
            Contract.Assume(weeklyPrograms != null);

            // The input is copied to a list once, so later filters work on a fixed sequence.
            var weeklyProgramsList = weeklyPrograms.ToList();

            var dailyProgramUID = GenerateDailyProgramIfNeeded(weeklyProgramsList);

            var weeklyProgramUIDs = weeklyProgramsList.Select(p => p.UID).ToList();
            List<Guid> foundEwpControllerUIDs, foundAwpControllerUIDs;
            List<Guid> foundEwpUIDs, foundAwpUIDs;
            using (var repository = _repositoryFactory.CreateControllersEventWeeklyProgramRepository())
            {
                // Each link table is queried twice, once for the linked program UIDs and once for
                // the linked controller UIDs, each list without duplicates.
                foundEwpUIDs = repository.Query(p => weeklyProgramUIDs.Contains(p.WeeklyProgramUID)).Select(q => q.WeeklyProgramUID).Distinct().ToList();
                foundEwpControllerUIDs = repository.Query(p => weeklyProgramUIDs.Contains(p.WeeklyProgramUID)).Select(q => q.ControllerUID).Distinct().ToList();
            }
            using (var repository = _repositoryFactory.CreateControllersAccessWeeklyProgramRepository())
            {
                foundAwpUIDs = repository.Query(p => weeklyProgramUIDs.Contains(p.WeeklyProgramUID)).Select(q => q.WeeklyProgramUID).Distinct().ToList();
                foundAwpControllerUIDs = repository.Query(p => weeklyProgramUIDs.Contains(p.WeeklyProgramUID)).Select(q => q.ControllerUID).Distinct().ToList();
            }

            List<Controller> foundEwpControllers, foundAwpControllers;
            using (var repository = _repositoryFactory.CreateControllerRepository())
            {
                // Controllers are loaded by the UIDs found in each link table; a UID with no
                // stored controller leaves no entry.
                foundEwpControllers = repository.Query(p => foundEwpControllerUIDs.Contains(p.UID)).Distinct().ToList();
                foundAwpControllers = repository.Query(p => foundAwpControllerUIDs.Contains(p.UID)).Distinct().ToList();
            }
            // Only programs with at least one link of a kind take part in that kind's job, and a
            // program with both kinds of link is in both lists.
            var ewp = weeklyProgramsList.Where(p => foundEwpUIDs.Contains(p.UID)).ToList();
            var awp = weeklyProgramsList.Where(p => foundAwpUIDs.Contains(p.UID)).ToList();
            var eGrTime = false;
            if (ewp.Any() && foundEwpControllers.Any())
            {
                var jobUID = Guid.NewGuid();
                // The job gets the whole list of event programs and the whole list of their
                // controllers, not matched one to one.
                var job = new WeeklyProgramsJob { WeeklyPrograms = ewp, Controllers = foundEwpControllers, JobActionType = JobActionType.Create, IsEventWeeklyProgram = true, JobUID = jobUID };
                StartTaskForEntitiesAndSendJob(job, ActionTaskType.WeeklyProgramCreate, ewp);
                // The event job's UID takes the place of dailyProgramUID, so an access job sent
                // below depends on this event job.
                dailyProgramUID = job.JobUID;
                eGrTime = true;
                _logger.InfoFormat(@"{1} EWP were sent to {0} controller(s)", foundEwpControllers.Count(), ewp.Count());
            }
            else
            {
                _logger.Info(@"No Event Weekly Program to Download to Controllers");
            }

            //in case we have access weekly programs to download to controllers
            if (awp.Any() && foundAwpControllers.Any())
            {
                var jobUID = Guid.NewGuid();
                var actionTaskUID = Guid.NewGuid();
                // When an event job already started a task, no second task is started for the
                // access programs, though ProcessJob below still gets a new action task UID.
                if (!eGrTime)
                    StartTaskForEntitiesWithTask(actionTaskUID, jobUID, ActionTaskType.WeeklyProgramCreate, awp);

                // DependOn is the event job's UID when one was sent in this call, otherwise the
                // value returned by GenerateDailyProgramIfNeeded.
                var job = new WeeklyProgramsJob { WeeklyPrograms = awp, Controllers = foundAwpControllers, DependOn = dailyProgramUID, JobActionType = JobActionType.Create, JobUID = jobUID };
                // Unlike the event branch, the access job is handed to WebServiceHelper.ProcessJob
                // together with its controller list.
                WebServiceHelper.ProcessJob(actionTaskUID, job, foundAwpControllers, ActionTaskType.WeeklyProgramCreate);
                _logger.InfoFormat(@"{1} AWP were sent to {0} controller(s)", foundAwpControllers.Count(), awp.Count());
            }
            else
            {
                _logger.Info(@"No Access Weekly Program to Download to Controllers");
            }
        }
        #endregion
    }
}
