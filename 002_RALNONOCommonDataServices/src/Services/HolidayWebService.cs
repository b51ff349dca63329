/*
 * Exposes holiday create, update, delete and download operations as a web service over a holiday
 * repository. Insert and update pass each incoming batch through a chain of checks: blank names,
 * duplicate names per site, a per-type day quota, date overlap with stored holidays, and reversed
 * dates. Each check adds its rejects to the shared ServiceResponse and hands the survivors to the
 * next. Holidays flagged for propagation are copied to other sites whose calendars have no
 * overlapping holiday, and RootFatherHolidayUID links those copies to their parent for later
 * propagated edits and deletions. Saved changes go to client caches and to the weekly-program
 * cache trigger, and are sent on as a download or delete task that SpecialCompleteTask finishes.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RALNONO.NetworksAgent.API.DTO;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Threading.Tasks;
using log4net;
using RALNONO.Aspects.Activity.Aspects;

namespace RALNONO.Common.Data.Services.Services {
    /// <summary>
    /// Holiday-specific web service: the repository factory, client notifications and task plumbing
    /// come from BaseWebService, while this class adds the validation chain and the propagation of
    /// holidays between sites.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[TriggerActivity]
	public class HolidayWebService : BaseWebService<Holiday>, IHolidayWebService {
        /// <summary>
        /// Shared logger, also handed to the base constructor, so base and derived code log under
        /// this type.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(HolidayWebService));
        /// <summary>
        /// Resolved once for the type and fired after every insert, update and delete, so the
        /// weekly-program cache receives the affected holidays or their UIDs.
        /// </summary>
        private static readonly ITrigger _updateWeeklyProgramGrCacheTrigger = TriggersCenter.GetTriggerByType(typeof(UpdateWeeklyProgramGrCacheTrigger), true);

        /// <summary>
        /// Created per service instance from the base class's repository factory; every holiday
        /// query and write in this class goes through it.
        /// </summary>
        internal readonly IHolidayRepository _repository;

        public HolidayWebService() : base(_logger) {
            _repository = _repositoryFactory.CreateHolidayRepository();
        }

        #region Public Methods
        /// <summary>
        /// Resets every holiday whose UpdateStatus is non-zero back to zero, saves them in one
        /// batch and refreshes the client caches with them; when none is marked, nothing is written
        /// or sent.
        /// </summary>
        public void UnlockAllHolidays() {
            var holidays = _repository.Query(h => h.UpdateStatus != 0);
            if (holidays.Any()) {
                foreach (var h in holidays) {
                    h.UpdateStatus = 0;
                }
                _repository.UpdateAll(holidays);
                WebServiceHelper.SendClientCacheUpdate(holidays, RefreshElementType.SiteElements);
            }
        }

        /// <summary>
        /// Sends every stored holiday as one full job with all three HolidayFlag bits set, whatever
        /// types are present; nothing is validated, so the returned response carries no errors.
        /// </summary>
        public ServiceResponse DownloadAllHolidays() {
            var response = new ServiceResponse();
            var jobUID = Guid.NewGuid();
            var holidays = _repository.Query(p => true).ToList();
            var job = new FullHolidayJob {
                JobUID = jobUID, 
                HolidayFlag = HolidayFlag.NoDeferral | HolidayFlag.LocalDeferral | HolidayFlag.LinkRelease, 
                VisualHolidays = holidays.ToList()
            };
            // Registers a Download_AllHolidays task for the holidays and dispatches the job under
            // it; its completion is handled in SpecialCompleteTask.
            StartTaskForEntitiesAndSendJob(job, ActionTaskType.Download_AllHolidays, holidays, "");
            return response;
        }

        /// <summary>
        /// Deletion happens in two phases. Here the holidays are only marked Deleted and saved, and
        /// a Delete_AllHolidays task is started; the rows and their Controllers_Holidays links are
        /// removed in SpecialCompleteTask when that task completes.
        /// </summary>
        public ServiceResponse DeleteHolidays(IEnumerable<Holiday> holidays) {
            Contract.Assert(holidays != null);
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, holidays, "DeleteHoliday_0_", "Delete_0_Holidays");

            if (!holidays.Any()) {
                _logger.Warn("No holidays to delete");
                return response;
            }
            // Starts from a copy of the input, so propagated copies can be appended while the
            // input itself is enumerated below.
            var holidaysToDelete = holidays.ToList();
            foreach (var holiday in holidays) {
                // When the caller asks for propagated deletion, stored copies whose
                // RootFatherHolidayUID points at this holiday are deleted too. Only rows with
                // FromPropagation set match, so a copy that went through
                // ManagePropagationForUpdate is not reached.
                if (holiday.DeletePropagated) {
                    var propagatedHolidays = _repository.Query(p => p.FromPropagation && p.RootFatherHolidayUID != null && p.RootFatherHolidayUID.Value == holiday.UID);
                    holidaysToDelete.AddRange(propagatedHolidays);
                }
            }

            // Each holiday is marked Deleted and modified so UpdateAll persists the status;
            // clients get the list with the DeletedSiteElements refresh type.
            foreach (var holiday in holidaysToDelete) {
                holiday.UpdateStatus = (byte) UpdateStatusType.Deleted;
                holiday.MarkAsModified();
            }
            _repository.UpdateAll(holidaysToDelete);
            SendClientCacheUpdate(holidaysToDelete, RefreshElementType.DeletedSiteElements, false, false);
            SendTaskAndNM(holidaysToDelete, true);
            // The cache trigger gets only the UIDs to drop, while insert and update pass the
            // holiday objects themselves.
            _updateWeeklyProgramGrCacheTrigger.Fire(new TriggerData { Data = new WeeklyProgramGrCacheTriggerData {HolidayUidsToDelete = holidaysToDelete.Select(t => t.UID).ToList() } });
            return response;
        }

        /// <summary>
        /// Validates the batch, adds propagated copies for holidays flagged IsPropagatedToSites,
        /// and inserts all survivors with status Inserted. It then notifies clients and the cache
        /// trigger and starts a download task. Rejected holidays are only reported in the response;
        /// the rest of the batch is still inserted.
        /// </summary>
        public ServiceResponse InsertHolidays(IEnumerable<Holiday> holidays) {
            Contract.Assert(holidays != null);
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, holidays, "CreateHoliday_0_", "Create_0_Holidays");
            if (!holidays.Any()) {
                _logger.Info("No holidays to insert");
                return response;
            }
            // A single blank name aborts the whole batch, whereas the later checks drop only the
            // offending holidays.
            if (IsAnyNameNotValid(holidays, response)) {
                return response;
            }
            // Sites and the full holiday table are loaded once and shared by every check and by
            // propagation, so checks compare against stored rows, not against other members of the
            // batch.
            var allSites = UserHelper.GetAllSites();
            var allHolidays = _repository.Query(p => true).ToList();
            // Each check consumes the previous check's survivors, so quota is counted only for
            // holidays that passed the name check; insert=true selects the insert wording for
            // overlap errors.
            var remainingHolidays = CheckHolidaysForNames(holidays, allHolidays, response);
            remainingHolidays = CheckHolidayQuota(allSites, remainingHolidays, allHolidays, response, false);
            remainingHolidays = CheckHolidayForOverlapped(remainingHolidays, allHolidays, response, true);
            remainingHolidays = CheckHolidayDateSanity(remainingHolidays, response);
            // A separate list, so propagated clones can be appended while remainingHolidays keeps
            // only the holidays the caller sent.
            var addedHolidays = remainingHolidays.ToList();

            var allSitesUids = allSites.Select(p => p.UID).ToList();
            foreach (var h in remainingHolidays) {
                // Clones are added to addedHolidays, not remainingHolidays, so the collection
                // being enumerated is not changed inside the loop.
                if (h.IsPropagatedToSites) {
                    AddNewPropagatedHolidays(allSitesUids, h, allHolidays, response, allSites, addedHolidays);
                }
            }
            if (addedHolidays.Any()) {
                foreach (var holiday in addedHolidays) {
                    holiday.UpdateStatus = (byte)UpdateStatusType.Inserted;
                }
                _repository.InsertAll(addedHolidays);
                SendClientCacheUpdate(addedHolidays, RefreshElementType.SiteElements, false, false);
                // Sites come only from the caller's holidays. The notification runs on a
                // background task, so the response returns without waiting for it.
                var sites = remainingHolidays.SelectMany(i => i.Sites);
                Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.SiteElements));
                _updateWeeklyProgramGrCacheTrigger.Fire(new TriggerData
                {
                    Data = new WeeklyProgramGrCacheTriggerData
                    {
                        Holidays = addedHolidays,
                    }
                });
                // Started last, after the insert, with every added holiday including the
                // propagated copies.
                SendTaskAndNM(addedHolidays);
            }
            return response;
        }

        /// <summary>
        /// Creates one clone of the holiday for every site other than its owner, skipping sites
        /// that already hold an overlapping holiday. The skipped site names are reported in one
        /// Info message, and the clones go into addedHolidays for the caller to save.
        /// </summary>
        private void AddNewPropagatedHolidays(List<Guid> siteUIDs, Holiday holiday, List<Holiday> allHolidays, ServiceResponse response, List<Site> allSites, List<Holiday> addedHolidays) {
            var sites = siteUIDs.Except(new[] { holiday.OwnerSiteUID }).ToList();
            // Two ranges overlap when either start falls inside the other range, bounds included.
            // Example: a holiday on days 5–9 against a stored 9–12 holiday on another site
            // overlaps, because 9 lies in 5..9, so that site is skipped; a stored 10–12 holiday
            // would not overlap.
            var nonPropagableSiteUIDs =
                    allHolidays.Where(
                        p =>
                        ((holiday.FromDate >= p.FromDate && holiday.FromDate <= p.ToDate) ||
                         (p.FromDate >= holiday.FromDate && p.FromDate <= holiday.ToDate)) &&
                        holiday.OwnerSiteUID != p.OwnerSiteUID).Select(p => p.OwnerSiteUID).Distinct().ToList();
            if (nonPropagableSiteUIDs.Any()) {
                response.Add(new ErrorData {
                    SenderUid = holiday.UID,
                    SenderType = AssemblyNameHelper.Holiday,
                    ErrorType = ErrorType.Info,
                    Message = @"TheFollowingOrganizationsWillNotReceiveTheHoliday_0_BecauseTheDateSpecifiedAlreadyHasAHolidayInTheOrganizations’Calendar__1_",
                    ErrorParams = new[] { holiday.Name, string.Join(", ", allSites.Where(p => nonPropagableSiteUIDs.Contains(p.UID)).Select(p => p.Name)) }
                });
            }
            sites = sites.Except(nonPropagableSiteUIDs).ToList();
            foreach (var uid in sites) {
                // Tracking is off while UID, owner and the propagation fields are rewritten, then
                // back on with the clone marked as added. FromPropagation plus
                // RootFatherHolidayUID is what propagated delete and update look for;
                // IsPropagatedToSites is cleared so the clone is not propagated again on insert.
                var nh = holiday.Clone();
                nh.StopTracking();
                nh.UID = Guid.NewGuid();
                nh.OwnerSiteUID = uid;
                nh.FromPropagation = true;
                nh.IsPropagatedToSites = false;
                nh.RootFatherHolidayUID = holiday.UID;
                nh.StartTracking();
                nh.MarkAsAdded();
                addedHolidays.Add(nh);
            }
        }

        /// <summary>
        /// Runs when a holiday task completes, after the base handling. A Delete_AllHolidays task
        /// finally removes the holidays marked Deleted, deleting the Controllers_Holidays link rows
        /// that reference them first. Any other task type moves the holidays to status Updated.
        /// Both paths push the result to all clients.
        /// </summary>
        [HolidaySuperTaskCompletedAspect]
        public override void SpecialCompleteTask(ActionTaskType type, CompleteTaskTriggerData completeTaskTriggerData) {
            _logger.InfoFormat("Entering SpecialCompleteTask({0})", type);
            base.SpecialCompleteTask(type, completeTaskTriggerData);

            var entities = RetrieveEntitiesFromTaskTriggerData(completeTaskTriggerData);
            if (type == ActionTaskType.Delete_AllHolidays) {
                using (var repo = _repositoryFactory.CreateControllersHolidayRepository()) {
                    var list = new List<Controllers_Holidays>();
                    foreach (var entity in entities) {
                        entity.MarkAsDeleted();
                        var uid = entity.UID;
                        // The UID is copied to a local so the query captures a plain Guid rather
                        // than the loop entity.
                        var hols = repo.Query(p => p.holidayUID == uid).ToList();
                        foreach (var hol in hols) {
                            hol.MarkAsDeleted();
                            list.Add(hol);
                        }
                    }
                    // Link rows gathered across all entities are deleted in one call before the
                    // holidays themselves.
                    repo.DeleteAll(list, true);
                }
                _repository.DeleteAll(entities, true);
                WebServiceHelper.SendUpdateToAllClients(entities, RefreshElementType.SiteElements, true);
            } else {
                foreach (var entity in entities) {
                    entity.UpdateStatus = (byte)UpdateStatusType.Updated;
                    entity.MarkAsModified();
                }
                _repository.UpdateAll(entities);
                WebServiceHelper.SendUpdateToAllClients(entities, RefreshElementType.SiteElements, true);
            }
        }

        /// <summary>
        /// Runs the same checks as insert, with the update wording for overlaps, saves the
        /// survivors, and for each holiday either creates new propagated copies or pushes the edit
        /// down to existing ones. A download task is sent when DoTheNewEntitiesNeedToDownload says
        /// so, when copies were created, or when forceDowload is set.
        /// </summary>
        public ServiceResponse UpdateHolidays(IEnumerable<Holiday> holidays, bool forceDowload = false) {
            Contract.Assert(holidays != null);
            var response = new ServiceResponse();
            WebServiceHelper.PrepareServiceResponse(response, holidays, "SaveHoliday_0_", "Save_0_Holidays");
            if (!holidays.Any()) {
                _logger.Info("No holidays to update");
                return response;
            }
            if (IsAnyNameNotValid(holidays, response)) {
                return response;
            }
            var allSites = UserHelper.GetAllSites();
            var allSitesUids = allSites.Select(p => p.UID).ToList();
            var allHolidays = _repository.Query(p => true).ToList();
            // Each check skips stored rows with the holiday's own UID, so an edit is not rejected
            // for clashing with its own stored name, dates or day count.
            var holidaysForUpdate = CheckHolidaysForNames(holidays, allHolidays, response);
            holidaysForUpdate = CheckHolidayQuota(allSites, holidaysForUpdate, allHolidays, response, false);
            holidaysForUpdate = CheckHolidayForOverlapped(holidaysForUpdate, allHolidays, response, false);
            holidaysForUpdate = CheckHolidayDateSanity(holidaysForUpdate, response);

            var addedHolidays = new List<Holiday>();
            if (holidaysForUpdate.Any()) {
                var remainingHolidays = holidaysForUpdate.ToList();
                bool newDownloadNeeded = DoTheNewEntitiesNeedToDownload(holidaysForUpdate);
                // Iterates a snapshot because ManagePropagationForUpdate appends updated copies to
                // holidaysForUpdate during the loop; the appended copies are not revisited here.
                foreach (var remainingHoliday in holidaysForUpdate.ToList()) {
                    remainingHoliday.UpdateStatus = (byte) UpdateStatusType.Updated;

                    // Copies are created only on the switch from not propagated (stored row) to
                    // propagated (incoming). A holiday that was already propagated, or one with no
                    // stored row, takes the update path.
                    var oldHoliday = allHolidays.FirstOrDefault(p => p.UID == remainingHoliday.UID);
                    if (oldHoliday != null && !oldHoliday.IsPropagatedToSites && remainingHoliday.IsPropagatedToSites) {
                        AddNewPropagatedHolidays(allSitesUids, remainingHoliday, allHolidays, response, allSites, addedHolidays);
                    } else {
                        ManagePropagationForUpdate(remainingHoliday, allHolidays, response, allSites, holidaysForUpdate);
                    }
                }

                // New copies are inserted with status Inserted and force the download branch
                // below.
                if (addedHolidays.Any()) {
                    newDownloadNeeded = true;
                    addedHolidays.ForEach(p => p.UpdateStatus = (byte)UpdateStatusType.Inserted);
                    _repository.InsertAll(addedHolidays);
                }

                // Re-read after the loop so the saved list also holds copies appended by
                // ManagePropagationForUpdate.
                remainingHolidays = holidaysForUpdate.ToList();
                _repository.UpdateAll(remainingHolidays);
                // Union drops duplicates, so a holiday present in both lists is sent once.
                var modifiedHolidays = remainingHolidays.Union(addedHolidays).ToList();

                SendClientCacheUpdate(modifiedHolidays, RefreshElementType.SiteElements, false, false);
                var sites = holidaysForUpdate.SelectMany(i => i.Sites);
                Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.SiteElements));
                _updateWeeklyProgramGrCacheTrigger.Fire(new TriggerData { Data = new WeeklyProgramGrCacheTriggerData{Holidays = modifiedHolidays} });
                // Without a download, the status is reset to WithoutStatus and saved a second
                // time. Clients are refreshed again with that status, and an
                // Update_AllHolidaysWithoutSentEverywhere action is sent in place of the job.
                if (newDownloadNeeded || forceDowload) {
                    SendTaskAndNM(modifiedHolidays);
                } else {
                    foreach (var hol in remainingHolidays) {
                        hol.UpdateStatus = (byte) UpdateStatusType.WithoutStatus;
                    }
                    _repository.UpdateAll(remainingHolidays);
                    SendClientCacheUpdate(remainingHolidays, RefreshElementType.SiteElements, true, false);
                    ActionTaskManager.SendNewAction(Guid.NewGuid(), remainingHolidays, ActionTaskType.Update_AllHolidaysWithoutSentEverywhere);
                }
            }
            return response;
        }

        /// <summary>
        /// When the caller set UpdatePropagated, copies the edited holiday's name, description,
        /// dates, yearly flag and type onto every stored copy it propagated. A copy whose new dates
        /// would overlap another holiday on its own site is dropped and reported as Info. The
        /// others go through the quota check, with failures also as Info, and survivors are
        /// appended to the caller's update list.
        /// </summary>
        private void ManagePropagationForUpdate(Holiday remainingHoliday, List<Holiday> allHolidays, ServiceResponse response, List<Site> allSites,
                                                List<Holiday> remainingHolidays) {
            // The edited holiday is saved as not coming from propagation, so after this edit it no
            // longer matches the FromPropagation filters used by propagated delete and update of
            // its parent.
            remainingHoliday.FromPropagation = false;
            if (remainingHoliday.UpdatePropagated) {
                // Cleared so the stored row does not keep the request; each update that should
                // reach the copies must set it again.
                remainingHoliday.UpdatePropagated = false;
                var sonList =
                    allHolidays.Where(
                        p => p.FromPropagation && p.RootFatherHolidayUID == remainingHoliday.UID).ToList();
                // Iterates a copy because overlapping copies are removed from sonList inside the
                // loop.
                foreach (var holiday in sonList.ToList()) {
                    holiday.Name = remainingHoliday.Name;
                    holiday.Description = remainingHoliday.Description;
                    holiday.FromDate = remainingHoliday.FromDate;
                    holiday.ToDate = remainingHoliday.ToDate;
                    holiday.IsEachYear = remainingHoliday.IsEachYear;
                    holiday.HolidayType = remainingHoliday.HolidayType;
                    // Uses the same inclusive either-start-inside overlap test, limited to the
                    // copy's own site and excluding the copy itself. The fields were already
                    // overwritten above, so the test sees the new dates.
                    bool overlapsAnother = allHolidays.Any(
                        p => p.OwnerSiteUID == holiday.OwnerSiteUID && p.UID != holiday.UID && (
                            holiday.FromDate >= p.FromDate && holiday.FromDate <= p.ToDate ||
                            p.FromDate >= holiday.FromDate && p.FromDate <= holiday.ToDate));
                    if (overlapsAnother) {
                        sonList.Remove(holiday);
                        response.Add(new ErrorData {
                            SenderUid = holiday.UID,
                            SenderType = AssemblyNameHelper.Holiday,
                            ErrorType = ErrorType.Info,
                            Message = "TheHoliday_0_FromTheOrganization_1_WillNotBeUpdatedDueToAnotherHolidayAlreadyEnteredOnTheSameDate_",
                            ErrorParams = new[] { holiday.Name, allSites.First(p => p.UID == holiday.OwnerSiteUID).Name }
                        });
                    }
                }
                // Quota is checked per owner site of the copies, and failures are reported as Info
                // rather than Error.
                sonList = CheckHolidayQuota(allSites, sonList, allHolidays, response, true);
                remainingHolidays.AddRange(sonList);
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Returns the stored holidays whose UID is in uids; UIDs with no stored row are simply
        /// absent from the result.
        /// </summary>
        protected override IEnumerable<Holiday> GetEntitiesFromUIDs(IEnumerable<Guid> uids) {
            var entities = _repository.Query(p => uids.Contains(p.UID)).ToList();
            return entities;
        }

        #region Private Methods

        /// <summary>
        /// Checks one site's batch against a per-type day quota. Used days are summed per
        /// HolidayType from the site's stored holidays, leaving out any whose UID is in the batch,
        /// so an edited holiday is not counted with both its old and new length. Each batch holiday
        /// is tested alone against that same total, so batch members are not added to each other.
        /// Failures are Error, or Info when quotaAsInfo is set.
        /// </summary>
        private List<Holiday> CheckHolidayQuotaForSite(Site site, IEnumerable<Holiday> holidays, List<Holiday> allHolidays, ServiceResponse response, bool quotaAsInfo = false) {
            var checkedHoliday = new List<Holiday>();
            List<Holiday> updHolidays = allHolidays.ToList();

            var holUIDs = holidays.Select(p => p.UID).ToList();
            var updHolUIDs = updHolidays.Select(p => p.UID).ToList();
            var filteredUIDs = updHolUIDs.Where(q => !holUIDs.Contains(q)).ToList();
            var updHolidaysFiltered = updHolidays.Where(p => filteredUIDs.Contains(p.UID)).ToList();

            // Indexed by the HolidayType byte, so types must fall in 0–2. Both ends of a range
            // count: a holiday from day 10 to day 12 adds 12 − 10 + 1 = 3 days.
            TimeSpan[] daysSummary = { TimeSpan.FromDays(0), TimeSpan.FromDays(0), TimeSpan.FromDays(0) };
            foreach (var holiday in updHolidaysFiltered) {
                daysSummary[holiday.HolidayType] += holiday.ToDate - holiday.FromDate + TimeSpan.FromDays(1);
            }

            // Truncated to whole days, so any fractional part of a total is dropped.
            var totalDays = new[] { (int)daysSummary[0].TotalDays, (int)daysSummary[1].TotalDays, (int)daysSummary[2].TotalDays };

            // Logging only; these counts include the batch holidays even though totalDays excludes
            // them.
            foreach (HolidayType usedType in Enum.GetValues(typeof(HolidayType))) {
                var count = updHolidays.Count(p => p.HolidayType == (byte)usedType);
                _logger.DebugFormat("{2}-Total days before changes: {0}. Total holiday periods: {1}", totalDays[(byte)usedType], count, usedType.ToString());
            }

            var assemblyType = typeof(Holiday).AssemblyQualifiedName;
            foreach (var holiday in holidays) {
                var type = holiday.HolidayType;
                // Example: with 18 days of that type already used, a 4-day holiday is rejected if
                // MaximumHolidayDays is below 22.
                if (totalDays[type] + holiday.GetTotalAmountOfDays() > Constants.MaximumHolidayDays) {
                    response.Add(new ErrorData {
                        SenderUid = holiday.UID,
                        SenderType = assemblyType,
                        ErrorType = quotaAsInfo ? ErrorType.Info : ErrorType.Error,
                        Message = "_0_ExceedTheTotalHolidayAllowedQuotaFor_1_",
                        ErrorParams = new[] { holiday.Name, Enum.GetName(typeof(HolidayType), holiday.HolidayType), site.Name }
                    });
                } else {
                    checkedHoliday.Add(holiday);
                }
            }
            return checkedHoliday;
        }

        /// <summary>
        /// Splits the batch by owner site and checks each site only against that site's stored
        /// holidays. Every owner site must be in allSites, since First throws when none matches.
        /// Survivors from all sites are concatenated in group order.
        /// </summary>
        private List<Holiday> CheckHolidayQuota(List<Site> allSites, IEnumerable<Holiday> holidays, List<Holiday> allHolidays, ServiceResponse response, bool quotaAsInfo = false) {
            var checkedHoliday = new List<Holiday>();
            foreach (var holidaysBySiteGroup in holidays.GroupBy(p => p.OwnerSiteUID)) {
                var ownerSiteUID = holidaysBySiteGroup.Key;
                var ownerSite = allSites.First(p => p.UID == ownerSiteUID);
                checkedHoliday.AddRange(CheckHolidayQuotaForSite(ownerSite, holidaysBySiteGroup.ToList(),
                                                                 allHolidays.Where(p => p.OwnerSiteUID == ownerSiteUID).ToList(),
                                                                 response, quotaAsInfo));
            }
            return checkedHoliday;
        }

        /// <summary>
        /// Rejects the whole batch when any holiday's name is null, empty or whitespace. The single
        /// error names the first holiday of the batch, not necessarily the blank one, and sets the
        /// response caption.
        /// </summary>
        private bool IsAnyNameNotValid(IEnumerable<Holiday> holidays, ServiceResponse response) {
            if (holidays.Any(p => string.IsNullOrWhiteSpace(p.Name))) {
                response.CaptionFormatString = "SavingHoliday";
                response.Add(new ErrorData {
                    SenderType = typeof(Holiday).AssemblyQualifiedName,
                    Message = "HolidayNameIsRequired",
                    SenderUid = holidays.First().UID
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the job flag from the types in the batch. NoDeferral is the start value, so it is
        /// always set; Holding adds LocalDeferral and Propagated adds LinkRelease. Example: one
        /// Holding and one Propagated holiday give NoDeferral | LocalDeferral | LinkRelease. Other
        /// type values are ignored.
        /// </summary>
        private HolidayFlag CheckHolidayTypes(IEnumerable<Holiday> holidays) {
            var flag = HolidayFlag.NoDeferral;
            foreach (var holiday in holidays) {
                var type = (HolidayType)holiday.HolidayType;
                switch (type) {
                        case HolidayType.Local: flag = flag | HolidayFlag.NoDeferral;
                        break;
                    case HolidayType.Holding: flag = flag | HolidayFlag.LocalDeferral;
                        break;
                    case HolidayType.Propagated: flag = flag | HolidayFlag.LinkRelease;
                        break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Rejects a holiday when a stored holiday on the same owner site has exactly the same name
        /// (case-sensitive) and a different UID, unless the holiday sets AllowInsertSameName.
        /// Rejected holidays are marked unchanged. Names are compared only with stored rows, not
        /// within the batch.
        /// </summary>
        private List<Holiday> CheckHolidaysForNames(IEnumerable<Holiday> holidays, List<Holiday> allHolidays, ServiceResponse response) {
            var checkHolidays = new List<Holiday>();
            var holNameNotAllowedItemList = allHolidays.Select(c => new Tuple<string, Guid, Guid>(c.Name, c.UID, c.OwnerSiteUID)).ToList();
            var senderType = AssemblyNameHelper.Holiday;
            foreach (var holiday in holidays) {
                if (holNameNotAllowedItemList.Any(t => t.Item1 == holiday.Name && t.Item2 != holiday.UID && t.Item3 == holiday.OwnerSiteUID && !holiday.AllowInsertSameName)) {
                    holiday.MarkAsUnchanged();
                    response.Add(new ErrorData {
                        SenderUid = holiday.UID,
                        SenderType = senderType,
                        ErrorType = ErrorType.Error,
                        Message = "_0_AlreadyExists",
                        ErrorParams = new[] { holiday.Name }
                    });
                } else {
                    checkHolidays.Add(holiday);
                }

            }
            return checkHolidays;
        }

        /// <summary>
        /// Rejects holidays whose start is after their end; equal dates pass as a one-day holiday.
        /// </summary>
        private List<Holiday> CheckHolidayDateSanity(IEnumerable<Holiday> holidays, ServiceResponse response) {
            var holidaysToSave = new List<Holiday>();
            var senderType = AssemblyNameHelper.Holiday;
            foreach (var holiday in holidays) {
                if (holiday.FromDate > holiday.ToDate) {
                    response.Add(new ErrorData {
                        SenderUid = holiday.UID,
                        SenderType = senderType,
                        ErrorType = ErrorType.Error,
                        Message = "InvalidDateIntervalFor_0_",
                        ErrorParams = new[] { holiday.Name }
                    });
                } else {
                    holidaysToSave.Add(holiday);
                }
            }
            return holidaysToSave;
        }

        /// <summary>
        /// Drops each batch holiday that overlaps a stored holiday on the same owner site. Stored
        /// rows whose UID is in the batch are skipped, so an edit is not compared with its own old
        /// version. The insert flag only selects the message wording.
        /// </summary>
        private List<Holiday> CheckHolidayForOverlapped(IEnumerable<Holiday> holidays, List<Holiday> allHolidays, ServiceResponse response, bool insert) {
            var holidaysToSave = new List<Holiday>();
            var holidaysToTest = holidays.ToList();
            var senderType = AssemblyNameHelper.Holiday;
            var message = insert ? "TheNewHoliday_0_Overlaps_1_ItWillNotBeSaved" : "TheHoliday_0_Overlaps_1_TheChangesWillNotBeSaved";
            var holidaysToCheck = allHolidays.Where(h => !holidaysToTest.Select(p => p.UID).Contains(h.UID)).ToList();
            foreach (var prevHoliday in holidaysToCheck) {
                // The inner loop runs over a snapshot so a rejected holiday can be removed from
                // holidaysToTest. Once removed it is not tested against later stored holidays, so
                // each rejected holiday is reported once.
                foreach (var h in holidaysToTest.ToList()) {
                    // First branch: the stored holiday starts inside the batch holiday's range;
                    // second: the batch holiday starts inside the stored range. Example: stored
                    // 5–9 and new 8–12 match the second branch, since 8 lies in 5..9. The error's
                    // SenderUid is the stored holiday, with the batch holiday's name first.
                    if (prevHoliday.FromDate >= h.FromDate && prevHoliday.FromDate <= h.ToDate && prevHoliday.OwnerSiteUID == h.OwnerSiteUID) {
                        holidaysToTest.Remove(h);
                        response.Add(new ErrorData {
                            SenderUid = prevHoliday.UID,
                            SenderType = senderType,
                            ErrorType = ErrorType.Error,
                            Message = message,
                            ErrorParams = new[] { h.Name, prevHoliday.Name }
                        });
                        
                    } else if (h.FromDate >= prevHoliday.FromDate && h.FromDate <= prevHoliday.ToDate && prevHoliday.OwnerSiteUID == h.OwnerSiteUID) {
                        holidaysToTest.Remove(h);
                        response.Add(new ErrorData {
                            SenderUid = prevHoliday.UID,
                            SenderType = senderType,
                            ErrorType = ErrorType.Error,
                            Message = message,
                            ErrorParams = new[] { h.Name, prevHoliday.Name }
                        });
                    }
                }
            }
            holidaysToSave.AddRange(holidaysToTest);
            return holidaysToSave;
        }

        /// <summary>
        /// Re-sends a Download_AllHolidays action for a completed task's entities under the same
        /// task UID. Errors are logged rather than thrown, and the finally block releases the
        /// task's entry in _disposables on both paths.
        /// </summary>
        private void CompleteDownloadingHolidays(CompleteTaskTriggerData completeTaskTriggerData) {
            var taskUid = completeTaskTriggerData.TaskUID;
            try {
                _logger.Debug("Entering CompleteDownloadingDailyProgram");
                var entities = RetrieveEntitiesFromTaskTriggerData(completeTaskTriggerData);
                ActionTaskManager.SendNewAction(taskUid, entities, ActionTaskType.Download_AllHolidays);
            } catch (Exception ex) {
                _logger.Error(ex);
            } finally {
                _disposables.Release(taskUid);
            }
        }

        /// <summary>
        /// Builds the job and starts it under a new job UID. Delete selects Delete_AllHolidays,
        /// which SpecialCompleteTask turns into actual row deletion; otherwise Download_AllHolidays
        /// is used.
        /// </summary>
        private void SendTaskAndNM(IEnumerable<Holiday> holidays, bool delete = false, HolidayType? downloadType = null) {
            var jobUID = Guid.NewGuid();
            var taskType = delete ? ActionTaskType.Delete_AllHolidays : ActionTaskType.Download_AllHolidays;
            var job = GetHolidayJob(jobUID, holidays, delete, downloadType);
            StartTaskForEntitiesAndSendJob(job, taskType, holidays, "");
        }

        /// <summary>
        /// Takes the flag from the batch's types and, when downloadType is given, makes sure that
        /// type's bit is set too, so a job can carry the bit of a type absent from the batch. A
        /// downloadType other than the three known values throws ArgumentOutOfRangeException.
        /// </summary>
        public FullHolidayJob GetHolidayJob(Guid jobUID, IEnumerable<Holiday> holidays, bool delete, HolidayType? downloadType) {
            var flag = CheckHolidayTypes(holidays);
            if (downloadType != null) {
                switch (downloadType.Value) {
                    case HolidayType.Local:
                        if (!flag.HasFlag(HolidayFlag.NoDeferral)) {
                            flag = flag.PlusFlag(HolidayFlag.NoDeferral);
                        }
                        break;
                    case HolidayType.Holding:
                        if (!flag.HasFlag(HolidayFlag.LocalDeferral)) {
                            flag = flag.PlusFlag(HolidayFlag.LocalDeferral);
                        }
                        break;
                    case HolidayType.Propagated:
                        if (!flag.HasFlag(HolidayFlag.LinkRelease)) {
                            flag = flag.PlusFlag(HolidayFlag.LinkRelease);
                        }
                        break;
                    default: throw new ArgumentOutOfRangeException("downloadType");
                }
            }

            var visualHolidays = holidays.ToList();
            var job = new FullHolidayJob
            {
                JobUID = jobUID,
                HolidayFlag = flag,
                VisualHolidays = visualHolidays.ToList()
            };
            return job;
        }
    }
    #endregion Private Methods
}
