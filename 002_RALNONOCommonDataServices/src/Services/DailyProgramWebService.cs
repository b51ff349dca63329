/*
 * Handles deleting, inserting and updating daily programs: it checks them, saves them through the
 * daily program repository, refreshes client caches and then records an action task or sends a
 * download job. Insert and update first reject the whole batch if any name is blank, then drop
 * programs whose name clashes with another stored program of the same owner site. Update also
 * checks that changes are allowed, fires the weekly program cache trigger and decides between a
 * controller download job and a plain action task. Delete refuses any program that a weekly
 * program still references. The repository created in the constructor serves every method; the
 * logger and trigger are static and shared.
 */
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.Activation;
using System.ComponentModel.Composition;
using RALNONO.Common.Collective.ErrorHelpers;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.ActionTaskProceeder;
using RALNONO.Common.CustomTypes.Threading;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using log4net;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Services
{
    [Export(typeof(IDailyProgramWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class DailyProgramWebService : BaseWebService<DailyProgram>, IDailyProgramWebService
    {
        #region  Declaration

        /// <summary>
        /// Shared by all instances and also handed to the base constructor.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DailyProgramWebService));
        /// <summary>
        /// Looked up once per type; fired after each update so weekly program caches receive the
        /// changed daily programs.
        /// </summary>
        private static readonly ITrigger _updateWeeklyProgramGrCacheTrigger = TriggersCenter.GetTriggerByType(typeof(UpdateWeeklyProgramGrCacheTrigger), true);
        internal readonly IDailyProgramRepository _repository;

        #endregion

        #region ctor

        public DailyProgramWebService()
            : base(_logger)
        {
            // Uses the factory the base class exposes, so it must be available by the time this
            // constructor body runs.
            _repository = _repositoryFactory.CreateDailyProgramRepository();
        }

        #endregion

        #region public

        /// <summary>
        /// Deletes only the programs that no weekly program references. Referenced ones are marked
        /// unchanged and reported, while the others still go ahead. Example: deleting A (unused)
        /// and B (Tuesday slot of some weekly program) collects A for deletion and adds one in-use
        /// error for B.
        /// </summary>
        public ServiceResponse DeleteDailyPrograms(IEnumerable<DailyProgram> dailyPrograms)
        {
            ServiceResponse response = Response;
            var dailyProgramsToDelete = new List<DailyProgram>();
            using (var wpRepo = _repositoryFactory.CreateWeeklyProgramRepository())
            {
                foreach (var dailyProgram in dailyPrograms)
                {
                    // Copied into a local so the query expression compares against a plain value.
                    var dailyProgramUID = dailyProgram.UID;
                    // All ten slots are checked, the seven weekdays plus Holiday, Special1 and
                    // Special2; one match in any of them blocks the delete.
                    var foundWeeklyProgramThatIsUsingThisDP = wpRepo.Query(c => c.SunUID == dailyProgramUID
                                                                                 || c.MonUID == dailyProgramUID
                                                                                 || c.TueUID == dailyProgramUID 
                                                                                 || c.WedUID == dailyProgramUID
                                                                                 || c.ThuUID == dailyProgramUID 
                                                                                 || c.FriUID == dailyProgramUID
                                                                                 || c.SatUID == dailyProgramUID 
                                                                                 || c.HolidayUID == dailyProgramUID
                                                                                 || c.Special1UID == dailyProgramUID 
                                                                                 || c.Special2UID == dailyProgramUID).FirstOrDefault();
                    if (foundWeeklyProgramThatIsUsingThisDP == null)
                    {
                        dailyProgram.MarkAsDeleted();
                        dailyProgramsToDelete.Add(dailyProgram);
                    }
                    else
                    {
                        // The error is recorded but the loop continues, so later programs are
                        // still examined.
                        response.ErrorOccurred = true;
                        response.ErrorType = ServiceResponseErrorType.SystemError;
                        response.Add(new ErrorData { SenderUid = dailyProgram.UID, SenderType = dailyProgram.GetType().AssemblyQualifiedName, Message = "_0_IsInUseAndCannotBeDeleted", ErrorParams = new []{dailyProgram.Name} });
                        dailyProgram.MarkAsUnchanged();
                    }
                }
            }

            // If the permission check fails, none of the free programs are deleted and only the
            // response with its errors is returned.
            var isDeleteAllowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(dailyProgramsToDelete, response, false);
            if (!isDeleteAllowed)
                return response;
            _repository.DeleteAll(dailyProgramsToDelete);

            // Clients are told only about programs that were actually deleted.
            SendClientCacheUpdate(dailyProgramsToDelete, RefreshElementType.Delete);

            return response;
        }

        public ServiceResponse InsertDailyPrograms(IEnumerable<DailyProgram> dailyPrograms)
        {
            var response = Response;

            // A single blank name rejects the entire batch before anything is saved.
            if (IsAnyNameNotValid(dailyPrograms, response))
                return response;

            // Name clashes are filtered one by one; the rest of the batch is still inserted.
            var dailyProgramsToSave = CheckDailyProgramsForName(dailyPrograms, response);
            if (!dailyProgramsToSave.Any())
                return response;

            if (dailyProgramsToSave.Any())
            {
                _repository.InsertAll(dailyProgramsToSave);

                SendClientCacheUpdate(dailyProgramsToSave, RefreshElementType.Insert);
                var taskId = Guid.NewGuid();
                // A fresh task id is generated for every call.
                ActionTaskManager.SendNewAction(taskId, dailyProgramsToSave, ActionTaskType.DailyProgram, ActionTypeStep.Created);
            }
            return response;
        }

        /// <summary>
        /// Saves the programs, then decides whether controllers must receive them. A download job
        /// is sent when the changes require one or when forceDownload is set; otherwise only a
        /// created action is recorded.
        /// </summary>
        public ServiceResponse UpdateDailyPrograms(IEnumerable<DailyProgram> dailyPrograms, bool forceDownload = false)
        {
            var response = Response;

            if (IsAnyNameNotValid(dailyPrograms, response))
                return response;

            var dailyProgramsToSave = CheckDailyProgramsForName(dailyPrograms, response);
            if (!dailyProgramsToSave.Any())
                return response;

            // Materialized once, because the list is enumerated several times below.
            var dailyProgramsList = dailyProgramsToSave.ToList();
            if (!dailyProgramsList.Any()) return response;

            var uids = dailyProgramsList.Select(p => p.UID).ToList();
            var isUpdateAllowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(dailyProgramsList, response, false);
            if (!isUpdateAllowed)
                return response;

            // Captured before UpdateAll and used at the end to choose between a download job and
            // an action task.
            var doTheNewEntitiesNeedToDownload = DoTheNewEntitiesNeedToDownload(dailyProgramsList);

            _repository.UpdateAll(dailyProgramsList);

            SendClientCacheUpdate(dailyProgramsList, RefreshElementType.Insert);

            _updateWeeklyProgramGrCacheTrigger.Fire(new TriggerData { Data = new WeeklyProgramGrCacheTriggerData { DailyPrograms = dailyProgramsList } });

            bool anyControllerIsAssignedToThis;
            using (var cDp = _repositoryFactory.CreateControllersDailyProgramRepository())
            {
                // True if any controller link exists for any of the saved programs, not
                // necessarily for all of them.
                anyControllerIsAssignedToThis = cDp.Query(p => uids.Contains(p.DailyProgramUID)).Any();
            }

            // When a forced download targets a single program with no controller link, an
            // explanatory message is returned and neither a job nor an action task is sent. With
            // two or more programs, control falls through to SendUpdateToNM, which handles the
            // missing links itself.
            if (!anyControllerIsAssignedToThis && forceDownload)
            {
                if (dailyProgramsList.Count == 1)
                {
                    var dp = dailyProgramsList.First();
                    // The built-in Always and Never programs get translatable name parameters.
                    var isBasic = dp.UID == DailyProgram.AlwaysUID || dp.UID == DailyProgram.NeverUID;
                    response.Add(new ErrorData { Message = "TheDailyProgram_0_IsNotActiveToAnyController_ItCannotBeDownloaded", ErrorParams = new []{ dp.Name }, ParametersAreTranslatable = isBasic, SenderType = typeof(DailyProgram).AssemblyQualifiedName, SenderUid = dp.UID });
                    return response;
                }
            }


            if (doTheNewEntitiesNeedToDownload || forceDownload) //if there is a change, then send UPDATE job to NetworksManager
            {
                SendUpdateToNM(dailyProgramsList);
            }
            else
            {
                // No download is needed, so only the created action is recorded.
                ActionTaskManager.SendNewAction(Guid.NewGuid(), dailyProgramsList, ActionTaskType.DailyProgram, ActionTypeStep.Created);
            }
            return response;
        }


        #endregion

        #region private

        /// <summary>
        /// Loads name, UID and owner site of every stored program once, then keeps each input
        /// program unless its name is blank or matches a stored program with another UID at the
        /// same owner site. Example: "Night" for site S is rejected if a different UID already
        /// holds "Night" at S; the same name at another site is kept. Excluding the program's own
        /// UID lets an update keep its current name. Names are compared only with stored rows.
        /// </summary>
        private IList<DailyProgram> CheckDailyProgramsForName(IEnumerable<DailyProgram> dailyPrograms, ServiceResponse response)
        {
            var dailyProgramsToSave = new List<DailyProgram>();
            var allProgsFromDb = _repository.Query(r => true).Select(r => new Tuple<string, Guid, Guid>(r.Name, r.UID, r.OwnerSiteUID)).ToList();

            foreach (var dailyProgram in dailyPrograms)
            {
                if (string.IsNullOrWhiteSpace(dailyProgram.Name))
                {
                    dailyProgram.MarkAsUnchanged();
                    // The caption is set only when exactly one program was submitted.
                    if (dailyPrograms.Count() == 1)
                    {
                        response.CaptionFormatString = "SavingInput";
                    }
                    response.ErrorMessages.Add(new ErrorData { SenderUid = dailyProgram.UID, Message = "DailyProgramNameIsRequired", ErrorParams = new []{dailyProgram.Name} });
                }
                else if (allProgsFromDb.Any(t => t.Item1 == dailyProgram.Name && t.Item2 != dailyProgram.UID && t.Item3 == dailyProgram.OwnerSiteUID))
                {
                    dailyProgram.MarkAsUnchanged();
                    response.ErrorMessages.Add(new ErrorData { Message = "_0_NameWasAlreadyDefinedAndWillNotBeSaved", ErrorParams = new []{ dailyProgram.Name }, SenderType = typeof(DailyProgram).AssemblyQualifiedName, SenderUid = dailyProgram.UID });
                }
                else
                {
                    dailyProgramsToSave.Add(dailyProgram);
                }
            }
            return dailyProgramsToSave;
        }

        /// <summary>
        /// Lets the base class reload stored entities by their UIDs.
        /// </summary>
        protected override IEnumerable<DailyProgram> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var entities = _repository.Query(p => uids.Contains(p.UID)).ToList();
            return entities;
        }

        /// <summary>
        /// Queries the controller link table twice, once for the distinct linked program UIDs and
        /// once for the distinct controller UIDs. If either is empty, it records a created action
        /// instead and logs this. Otherwise it loads each controller and sends one Edited job
        /// carrying the linked programs and every controller found.
        /// </summary>
        private void SendUpdateToNM(IEnumerable<DailyProgram> dailyPrograms)
        {
            var dpUIDs = dailyPrograms.Select(p => p.UID).ToList();
            List<Guid> foundDpUIDs;
            List<Guid> controllerUIDs;
            using (var cDp = _repositoryFactory.CreateControllersDailyProgramRepository())
            {
                foundDpUIDs = cDp.Query(p => dpUIDs.Contains(p.DailyProgramUID)).Select(q => q.DailyProgramUID).Distinct().ToList();
                controllerUIDs = cDp.Query(p => dpUIDs.Contains(p.DailyProgramUID)).Select(q => q.ControllerUID).Distinct().ToList();
            }

            if (!controllerUIDs.Any() || !foundDpUIDs.Any())
            {
                ActionTaskManager.SendNewAction(Guid.NewGuid(), dailyPrograms, ActionTaskType.DailyProgram, ActionTypeStep.Created);
                _logger.Info("No Daily Program to update into the Controllers");
                return;
            }

            var controllers = new List<Controller>();

            using (var c = _repositoryFactory.CreateControllerRepository())
            {
                foreach (var uid in controllerUIDs)
                {
                    var controller = c.Query(p => p.UID == uid).FirstOrDefault();
                    if (controller == null)
                    {
                        // An unknown controller UID is logged and skipped rather than aborting the
                        // job.
                        _logger.Error("Daily Program was connected to some unknown Controller");
                        continue;
                    }
                    controllers.Add(controller);
                }
            }
            // Programs without any controller link are left out of the job.
            var dailyProgramsForSend = dailyPrograms.Where(p => foundDpUIDs.Contains(p.UID)).ToList();
            if (dailyProgramsForSend.Any())
            {
                var jobUID = Guid.NewGuid();
                StartTaskForEntitiesAndSendJob(new NetworksAgent.API.DTO.DailyProgramsJob { JobUID = jobUID, DailyPrograms = dailyProgramsForSend, Controllers = controllers, JobActionType = JobActionType.Edited }, ActionTaskType.DailyProgramDownload, dailyProgramsForSend);
            }
        }

        /// <summary>
        /// Returns true if any program has a blank name. The error names the first program's UID,
        /// not necessarily the blank one. On empty input Any is false, so First is never reached.
        /// </summary>
        private bool IsAnyNameNotValid(IEnumerable<DailyProgram> dailyPrograms, ServiceResponse response)
        {
            if (dailyPrograms.Any(p => string.IsNullOrWhiteSpace(p.Name)))
            {
                response.CaptionFormatString = "SaveDailyProgram_0_";
                response.Add(new ErrorData { SenderType = typeof(DailyProgram).AssemblyQualifiedName, Message = "DailyProgramNameIsRequired", SenderUid = dailyPrograms.First().UID });
                return true;
            }
            return false;
        }
        #endregion
    }
}
