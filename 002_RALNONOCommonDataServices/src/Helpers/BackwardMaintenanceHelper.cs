/*
 * Schedules daily housekeeping for the server: it trims the journal log table, deletes and ages
 * job records, removes old split-log files and folders, and shrinks two SQL Server databases.
 * Start builds the single instance and four 24-hour TimeTriggers whose subscriptions call the
 * cleanup methods. They first run at the next 04:00, 04:10, 04:15 and 04:20. Settings are read
 * from the app config on each run, so a changed value takes effect on the next run, and several
 * steps can be switched off with a zero or false value. Database shrinks report success or failure
 * through the shared general-event trigger.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Contracts.Backward;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>
    /// Holds one instance, created by Start and exposed through Instance.
    /// </summary>
    public class BackwardMaintenanceHelper
    {
        #region METHODS

        /// <summary>
        /// Must run once before Instance is used. Calling it again replaces _instance and creates a
        /// further set of triggers without disposing the earlier subscriptions.
        /// </summary>
        public static void Start()
        {
            _instance = new BackwardMaintenanceHelper();

            // Only the time of day of this literal matters, and GetFirstTimeToRun turns it into
            // the next 04:00 from now.
            DateTime firstTimeToRun = _instance.GetFirstTimeToRun(new DateTime(2009, 06, 22, 04, 00, 00));

            _instance._timeTriggerLogs = new TimeTrigger
            {
                Name = "Maintenance Trigger LOGS",
                Interval = TimeSpan.FromHours(24),
                StartTime = firstTimeToRun
            };
            _instance._timeTriggerLogs.Subscribe(cc => _instance.DeleteOldLogs());

            firstTimeToRun = _instance.GetFirstTimeToRun(new DateTime(2009, 06, 22, 04, 10, 00));

            _instance._timeTriggerJobs = new TimeTrigger
            {
                Name = "Maintenance Trigger JOBS",
                Interval = TimeSpan.FromHours(24),
                StartTime = firstTimeToRun
            };
            // This trigger deletes jobs older than JOBS_DELETION_TIME_IN_MINUTES (1440 minutes,
            // one day), not the configured hours that PeriodDeleteOldJobs uses.
            _instance._timeTriggerJobs.Subscribe(cc => _instance.DeleteOldJobs(JOBS_DELETION_TIME_IN_MINUTES));

            // Reuses the jobs start time plus five minutes, so split-log cleanup first runs at the
            // next 04:15.
            _instance._timeTriggerSplitLogs = new TimeTrigger
            {
                Name = "Maintenance Split Logs",
                Interval = TimeSpan.FromHours(24),
                StartTime = firstTimeToRun + TimeSpan.FromMinutes(5)
            };
            _instance._timeTriggerSplitLogsSubscriber=_instance._timeTriggerSplitLogs.Subscribe(cc => _instance.DeleteOldSplitLogs());

            firstTimeToRun = _instance.GetFirstTimeToRun(new DateTime(2009, 06, 22, 04, 20, 00));

            _instance._timeTriggerShrinkDatabase = new TimeTrigger
            {
                Name = "Shrink Databases",
                Interval = TimeSpan.FromHours(24),
                StartTime = firstTimeToRun
            };
            _instance._timeTriggerShrinkDatabase.Subscribe(cc => _instance.ShrinkDatabases());
        }

        /// <summary>
        /// Runs both shrinks in turn, each gated by its own boolean config flag that defaults to
        /// true. The outer catch covers the config reads, because ShrinkDatabase and ShrinkJournal
        /// catch their own failures.
        /// </summary>
        public void ShrinkDatabases()
        {   
            try
            {
                bool shrinkDatabase = AppConfigHelper.GetKeyValueOrDefault("ShrinkDatabase", true);
                if (!shrinkDatabase)
                {
                    _logger.Info("The feature 'ShrinkDatabase' was disabled by Config file");
                }
                else
                {
                    _logger.Info("---------ShrinkDatabase ------");        
                    ShrinkDatabase();
                }

                bool shrinkJournal = AppConfigHelper.GetKeyValueOrDefault("ShrinkJournal", true);
                if (!shrinkJournal)
                {
                    _logger.Info("The feature 'ShrinkJournal' was disabled by Config file");
                }
                else
                {
                    _logger.Info("---------ShrinkJournal ------");
                    ShrinkJournal();
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to run 'ShrinkDatabases' ",ex);
            }

        }

        /// <summary>
        /// Removes split-log files, and then whole communication-log folders with their contents,
        /// whose last access is older than the configured hours (default 24 * 90 = 2160 hours, 90
        /// days). Errors are logged, not thrown.
        /// </summary>
        private void DeleteOldSplitLogs()
        {
            try
            {
                 int numberOfHours = AppConfigHelper.GetKeyValueOrDefault("DeleteOldSplitLogsOlderThanHours", 24 * 90);
                 DirectoryInfo directoryInfo = new DirectoryInfo(SplitHelper.GetSplitLogsFolder());
                if (!directoryInfo.Exists)
                {
                    return;
                }
                // The cutoff is recomputed for each file from DateTime.Now, and only files
                // directly in the folder are checked, not subfolders.
                directoryInfo.GetFiles().Where(f => f.LastAccessTime < DateTime.Now.AddHours(-numberOfHours)).ForEach(f => f.Delete());

                // If the split logs folder was missing, the early return above means this folder
                // is not visited either.
                directoryInfo = new DirectoryInfo(SplitHelper.GetSplitCommunicationLogsFolder());
                if (!directoryInfo.Exists)
                {
                    return;
                }
                // Delete(true) removes each matching directory recursively.
                directoryInfo.GetDirectories().Where(d => d.LastAccessTime < DateTime.Now.AddHours(-numberOfHours)).ForEach(f =>f.Delete(true));
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("Error Delete Split logs: {0}",ex));
            }
        }

        /// <summary>
        /// Has the journal repository delete old log rows, passing the RemainingOldLogs count
        /// (default 50000) and the root site's name, and a value of 0 turns the step off. There is
        /// no try/catch here, so repository errors propagate to the caller.
        /// </summary>
        public void DeleteOldLogs()
        {
            _logger.Info("---------DeleteOldLogs ------");
            
            int remainingOldLogs = AppConfigHelper.GetKeyValueOrDefault("RemainingOldLogs", 50000);
            if (remainingOldLogs == 0)
            {
                _logger.Info("The feature 'DeleteOldLogs' was disabled by Config file");
                return;
            }
            using (var repo=new JournalRepository())
            {
                repo.DeleteOldLogs(remainingOldLogs, UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID));
            }
        }

        /// <summary>
        /// Jobs are first marked past after MarkPastJobsOlderThanHours (default 4) and then deleted
        /// after DeleteJobsOlderThanHours (default 2). Hours become minutes, for example 4 gives
        /// 240 and 2 gives 120, and a zero value skips that step.
        /// </summary>
        public void PeriodDeleteOldJobs()
        {
            int jobsOlderThanHours = AppConfigHelper.GetKeyValueOrDefault("DeleteJobsOlderThanHours", 2);
            int pastJobsOlderThanHours = AppConfigHelper.GetKeyValueOrDefault("MarkPastJobsOlderThanHours", 2 * 2);

            if (pastJobsOlderThanHours != 0)
            {
                MarkJobsAsPast(pastJobsOlderThanHours * 60);
            }

            if (jobsOlderThanHours != 0)
            {
                DeleteOldJobs(jobsOlderThanHours * 60);
            }
        }

        /// <summary>
        /// Selects jobs that are not Pending, whose status is below PreDoneOffsetPast and whose
        /// FirstPersistTime is before the cutoff. It then adds PAST_STATUS_OFFSET to each status,
        /// for example 3 becomes 259, and saves them all in one UpdateAll.
        /// </summary>
        private void MarkJobsAsPast(int numberOfMinutesToMakePast)
        {
            _logger.Info(string.Format("---------MarkJobsAsPast({0} minutes past) ------", numberOfMinutesToMakePast));
            
            using (IJobRepository jobRepository = _repositoryFactory.CreateJobRepository())
            {
                DateTime old = DateTime.Now - TimeSpan.FromMinutes(numberOfMinutesToMakePast);
                // The cast reaches the generic IRepository<PersistedJob> Query and UpdateAll
                // members on the job repository.
                List<PersistedJob> jobsToMakePast =
                    ((IRepository<PersistedJob>)jobRepository).Query(p => p.Status != (int) JobStatus.Pending && 
                            p.Status < (int) JobStatus.PreDoneOffsetPast
                            && p.FirstPersistTime<old).ToList();
                // Skips the update call when nothing matched.
                if (jobsToMakePast.Any())
                {
                    jobsToMakePast.ForEach(p => p.Status += PAST_STATUS_OFFSET);
                    ((IRepository<PersistedJob>)jobRepository).UpdateAll(jobsToMakePast);
                }
            }
        }

        /// <summary>
        /// Shared by the daily trigger and PeriodDeleteOldJobs. The repository does the deletion,
        /// given the minute count and the root site name, and errors are not caught here.
        /// </summary>
        public void DeleteOldJobs(int numberOfMinutes)
        {
            _logger.Info(string.Format("---------DeleteOldJobs({0}) ------", numberOfMinutes));

            using (IJobRepository jobRepository = _repositoryFactory.CreateJobRepository())
            {
                jobRepository.DeleteOldJobs(numberOfMinutes, UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID));
            }
        }

        /// <summary>
        /// Returns the next moment whose time of day equals historicTime's, ignoring its date.
        /// Example: with now at 05:30 and a target of 04:00 the difference is -1:30, plus 24 hours
        /// gives 22:30, so the result is tomorrow at 04:00. With now at 03:00 the difference is
        /// +1:00, which gives today at 04:00. An exact match returns now itself.
        /// </summary>
        private DateTime GetFirstTimeToRun(DateTime historicTime)
        {
            DateTime dtNow = DateTime.Now;
            var timeToday = dtNow.TimeOfDay;
            TimeSpan historicTimeSpan = historicTime.TimeOfDay;
            TimeSpan dtNextTime = historicTimeSpan.Subtract(timeToday);
            if (dtNextTime < TimeSpan.FromHours(0))
            {
                dtNextTime += TimeSpan.FromHours(24);
            }
            return dtNow + dtNextTime;
        }

        /// <summary>
        /// Reads the 'ShrinkDatabase' key as an integer (default 24). Only zero is acted on, and it
        /// skips the shrink; any other value shrinks at once.
        /// </summary>
        public void PeriodShrinkDatabase()
        {
            int periodShrinkDatabase = AppConfigHelper.GetKeyValueOrDefault("ShrinkDatabase", 24);
            if (periodShrinkDatabase == 0)
            {
                _logger.Info("The feature 'PeriodShrinkDatabase' was disabled by Config file");
                return;
            }
            ShrinkDatabase();
        }

        /// <summary>
        /// Connects with the 'AC8' connection string, runs DBCC SHRINKDATABASE(0), where 0 means
        /// the connection's current database, and then fires DatabaseShrink. Any exception,
        /// including a missing connection string, is logged and fires DatabaseShrinkFailed.
        /// </summary>
        public void ShrinkDatabase()
        {
            try
            {
                var settings = ConfigurationManager.ConnectionStrings;
                string conn = settings["AC8"].ConnectionString;

                using (SqlConnection con = new SqlConnection(conn))
                {
                    con.Open();
                    using(SqlCommand command=new SqlCommand("DBCC SHRINKDATABASE(0)", con))
                    {
                        command.ExecuteNonQuery();
                    }
                    con.Close();

                    SendGeneralEvent(LogEventTypeGeneral.DatabaseShrink);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to SHRINK JOURNAL", ex);
                SendGeneralEvent(LogEventTypeGeneral.DatabaseShrinkFailed);
            }
        }

        /// <summary>
        /// Publishes a GeneralEventsLog of the given type, owned by the multi-site root site with a
        /// trivial subtype. The root site UID is listed both on the log and on the trigger data.
        /// </summary>
        private void SendGeneralEvent(LogEventTypeGeneral eventType)
        {
            string siteName = UserHelper.GetSiteName(Constants.Guids.MultiSiteRootSiteUID);
            _generalEventTrigger.Fire(new TriggerData
            {
                Data = new GeneralEventsLog(eventType)
                {
                    OwnerSiteUID = Constants.Guids.MultiSiteRootSiteUID,
                    OperationSubType = (byte)OperationSubType.Trivial,
                    OwnerSiteName = siteName,
                    RelatedUIDs = new ObservableCollection<string> { Constants.Guids.MultiSiteRootSiteUID.ToString() }
                },
                RelatedUIDs = new List<string>() { Constants.Guids.MultiSiteRootSiteUID.ToString() }
            });
        }
        
        /// <summary>
        /// Same pattern as PeriodShrinkDatabase, reading the 'ShrinkJournal' key as an integer
        /// where zero skips the shrink.
        /// </summary>
        public void PeriodShrinkJournal()
        {
            int periodShrinkJournal = AppConfigHelper.GetKeyValueOrDefault("ShrinkJournal", 24);
            if (periodShrinkJournal == 0)
            {
                _logger.Info("The feature 'PeriodShrinkJournal' was disabled by Config file");
                return;
            }
            ShrinkJournal();
        }

        /// <summary>
        /// Shrinks the database behind the 'Journal8Db' connection string. Here the success event
        /// is fired after the connection is disposed, and failures fire
        /// DatabaseJournalShrinkFailed.
        /// </summary>
        public void ShrinkJournal()
        {
            try
            {
                var settings = ConfigurationManager.ConnectionStrings;
                string conn = settings["Journal8Db"].ConnectionString;

                using (SqlConnection con = new SqlConnection(conn))
                {
                    con.Open();
                    using (SqlCommand command = new SqlCommand("DBCC SHRINKDATABASE(0)", con))
                    {
                        command.ExecuteNonQuery();
                    }
                  
                    con.Close();
                }

                SendGeneralEvent(LogEventTypeGeneral.DatabaseJournalShrink);
            }
            catch (Exception ex)
            {
                _logger.Warn("Unable to SHRINK JOURNAL", ex);
                SendGeneralEvent(LogEventTypeGeneral.DatabaseJournalShrinkFailed);
            }
        }

        #endregion
                 
        #region FIELDS

        /// <summary>
        /// One day in minutes, the age used by the daily jobs trigger.
        /// </summary>
        private const int JOBS_DELETION_TIME_IN_MINUTES = 24 * 60;
        /// <summary>
        /// Added to a job's status to mark it past, as MarkJobsAsPast does.
        /// </summary>
        private const int PAST_STATUS_OFFSET = 256;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(BackwardMaintenanceHelper));
        /// <summary>
        /// Static, so one trigger lookup is shared by the type.
        /// </summary>
        private static readonly ITrigger _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(Triggers.FromControllers.GeneralEventTrigger));
        /// <summary>
        /// Protected, so instances come from Start or from derived types.
        /// </summary>
        protected BackwardMaintenanceHelper()
        {
            _repositoryFactory= new RepositoryFactory();
        }

        private readonly IRepositoryFactory _repositoryFactory;
        /// <summary>
        /// Set by Start and read through Instance.
        /// </summary>
        private static BackwardMaintenanceHelper _instance;

        private TimeTrigger _timeTriggerLogs;
        private TimeTrigger _timeTriggerJobs;
        private TimeTrigger _timeTriggerSplitLogs;
        private TimeTrigger _timeTriggerShrinkDatabase;
        /// <summary>
        /// The subscription handle for the split-logs trigger; what Subscribe returns for the other
        /// triggers is not kept.
        /// </summary>
        private IDisposable _timeTriggerSplitLogsSubscriber;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Null until Start has run.
        /// </summary>
        public static BackwardMaintenanceHelper Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion
    }
}
