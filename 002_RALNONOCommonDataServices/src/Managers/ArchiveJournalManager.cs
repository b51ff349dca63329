/*
 * Moves older journal events into an archive database when the archive option is on and the live
 * journal holds more events than a configured limit. ArchiveLogs reads the options and lets
 * GetTargetDbName decide whether to archive and into which database, which may create a new
 * timestamp-named one. It then runs the SP_MoveToArchive stored procedure and reports the outcome
 * as a general event. Every query goes through ExecuteSqlQuery or CreateDb, and both set the
 * static Journal8Db.ConnectionString to the database being touched before opening a context, so
 * that string is shared state left pointing at the last database used. Start must run before
 * Instance returns anything but null.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Triggers.FromControllers;
using RALNONO.Journal.Dal;
using RALNONO.Common.Dal;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

namespace RALNONO.Common.Data.Services.Managers
{
    public class ArchiveJournalManager
    {
        #region Fields

        private static ArchiveJournalManager _instance;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(BackwardMaintenanceHelper));

        private static readonly ITrigger _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(GeneralEventTrigger));

        #endregion

        #region Property

        /// <summary>
        /// Null until Start has been called.
        /// </summary>
        public static ArchiveJournalManager Instance { get => _instance;  }
        #endregion

        #region Methods

        /// <summary>
        /// Creates the instance on the first call only; later calls leave it unchanged.
        /// </summary>
        public static void Start()
        {
            if (_instance == null)
                _instance = new ArchiveJournalManager();
        }

        /// <summary>
        /// Does nothing when the archive option is off or when GetTargetDbName returns false. That
        /// covers both a journal under the limit and a failure while choosing the target.
        /// </summary>
        public void ArchiveLogs()
        {
            var archiveJournalChecked = UsedOptionClasses.JournalArchiveGroup.Instance.ArchiveJournal.Value;

            if (archiveJournalChecked)
            {
                _logger.Info($"---------Start Archiving Journal ------");

                var currentJournalDb = ConnectionStringUpdater.GetJournalDatabaseName();

                var daysToKeep = UsedOptionClasses.JournalArchiveGroup.Instance.DaysToKeep.Value;

                // Besides choosing the target, this call may create the archive database.
                var transferToNewDb = GetTargetDbName(currentJournalDb, out string targethDbName);    

                if (transferToNewDb)
                {
                    _logger.Info($"---------Moving data from {currentJournalDb} Journal to {targethDbName} Journal------");
                    try
                    {
                        // DaysToKeep is cast to int and passed as the procedure's cutOffDays.
                        ExecuteSpMoveToArchive(currentJournalDb, targethDbName, (int)daysToKeep);
                    }
                    catch (Exception)
                    {
                        SendGeneralEvent(LogEventTypeGeneral.JournalArchiveError);
                        // Returning here skips the completion log line and the
                        // JournalArchiveComplete event.
                        return;
                    }
                    _logger.Info($"---------Archiving Journal complete------");
                    SendGeneralEvent(LogEventTypeGeneral.JournalArchiveComplete);
                }
            }
        }

        /// <summary>
        /// Returns true with a target only when the source holds more events than the limit. When
        /// archives of the source already exist, the newest is checked by a nested call with
        /// previousCheck set: if that archive is under the limit it is reused, otherwise a fresh
        /// archive is created from its base name. On the top-level call, a source under the limit
        /// returns false. Any exception is logged, reported as JournalArchiveError and also returns
        /// false.
        /// </summary>
        private bool GetTargetDbName(string sourceDbName,out string targetDbName, bool previousCheck = false)
        {
            targetDbName = string.Empty;
            try
            {

                // The limit counts event rows, not bytes. A SizeOfEachBackup of 2 gives 2,000,000,
                // so archiving starts at 2,000,001 rows in ExtendedUnionEvents.
                var maxDbSize = UsedOptionClasses.JournalArchiveGroup.Instance.SizeOfEachBackup.Value * 1000000;
                // After a failed query ExecuteSqlQuery returns null, so FirstOrDefault throws and
                // the catch below handles it.
                var countOfEvents = ExecuteSqlQuery<int>(sourceDbName, $"SELECT COUNT(1) FROM ExtendedUnionEvents").FirstOrDefault();
                if (maxDbSize < countOfEvents)
                {


                    var archiveExist = CheckForArchiveDb(sourceDbName);

                    if (archiveExist)
                    {                        
                        // Picks the matching database with the highest database_id; the pattern is
                        // built the same way as in CheckForArchiveDb.
                        var archiveQuery = "SELECT top(1) name FROM sys.databases where name like @pattern " +
                            "order by database_id desc";

                        targetDbName = ExecuteSqlQuery<string>(sourceDbName, archiveQuery,
                            new SqlParameter("@pattern", sourceDbName.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "[_]%")).FirstOrDefault();

                        // Example: source Journal with archive Journal_<stamp> under the limit
                        // makes the nested call return that archive. If the archive is over the
                        // limit, the nested call strips its stamp, builds a new Journal_<stamp>
                        // name and creates it.
                        var recheck = GetTargetDbName(targetDbName, out var newTargetDbName, true);

                        if (recheck)
                        {
                            targetDbName = newTargetDbName;
                            // If the nested call returns false, execution falls through to the
                            // return true below, with the newest archive name kept as the target.
                            return true;
                        }
                    }
                    else
                    {
                        // Builds a base name so that archiving an archive does not stack
                        // timestamps.
                        var targetNameCleaner = string.Empty;

                        if (sourceDbName.Contains("_"))
                        {
                            var splitedName = sourceDbName.Split('_');
                            // Only a last segment that parses exactly as yyyyMMddHHmm counts as a
                            // timestamp. For example, Site_Journal keeps its full name, while
                            // Site_Journal_<12-digit stamp> is reduced to Site_Journal.
                            var parsed = DateTime.TryParseExact(splitedName[splitedName.Length - 1], "yyyyMMddHHmm",
                                new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None,
                                out var val);

                            if (parsed)
                            {
                                // Rejoins every segment except the last with underscores; the
                                // Substring below drops the trailing one.
                                for (int i = 0; i < splitedName.Length - 1; i++)
                                {
                                    targetNameCleaner += splitedName[i] + "_";

                                }

                                targetNameCleaner = targetNameCleaner.Substring(0, targetNameCleaner.Length - 1);
                            }
                            else
                            {
                                targetNameCleaner = sourceDbName;
                            }
                           

                        }
                        else
                        {
                            targetNameCleaner = sourceDbName;
                        }

                        // Uses local time at minute resolution, so two archives made from the same
                        // base in the same minute get the same name.
                        targetDbName = $"{targetNameCleaner}_{DateTime.Now.ToString("yyyyMMddHHmm")}";
  

                        _logger.Info($"-------- Target DB Name {targetDbName} ------");

                        // CreateDb logs its own errors without throwing, so this method still
                        // returns true after a failed creation.
                        CreateDb(targetDbName);

                    }
                    return true;
                }

                // Set only by the nested call: an archive under the limit becomes the target
                // itself.
                if (previousCheck)
                {
                    targetDbName = sourceDbName;
                    return true;
                }

            }
            catch (Exception ex)
            {
                _logger.Error($"Error during Archive DB creation: {ex}");
                SendGeneralEvent(LogEventTypeGeneral.JournalArchiveError);
            }

            return false;
        }

        /// <summary>
        /// Opens a context on the new name and runs a count on AccessEventsLogs. The count is
        /// discarded; the query only serves to reach the database. Journal8Db.ConnectionString is
        /// left pointing at dbName.
        /// </summary>
        private void CreateDb(string dbName)
        {
            try
            {
                Journal8Db.ConnectionString = ConnectionStringUpdater.GetJournalConnectionString(dbName);

                using (var context = new Journal8Db(Journal8Db.ConnectionString))
                {
                    var accessEvents = context.AccessEventsLogs.Count();
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error during Archive DB creation: {ex}");
            }
        }

        /// <summary>
        /// The static connection string is set before the context is constructed, so the order of
        /// these two steps matters. Returns the rows, or null after any logged error, and callers
        /// apply FirstOrDefault to the result.
        /// </summary>
        private List<T> ExecuteSqlQuery<T>(string dbName, string sql, params object[] parameters)
        {           
            try
            {
                Journal8Db.ConnectionString = ConnectionStringUpdater.GetJournalConnectionString(dbName);
                using (var context = new Journal8Db())
                {
                    _logger.Debug($"Query- {sql} start");
                    // Ten minutes, in seconds.
                    context.Database.CommandTimeout = 60 * 10;
                    var result = context.Database.SqlQuery<T>(sql, parameters)
                        .ToList();
                    _logger.Debug($"Query- {sql} END");
                    return result;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error execute query logs: {ex}");
            }

            return null;
        }

        /// <summary>
        /// Runs the procedure through the JournalEntities context with both database names and the
        /// cutoff in days. The command timeout is 1200 seconds, or twenty minutes.
        /// </summary>
        private void ExecuteSpMoveToArchive(string sourceDb,string targetDb,int cutOffDays)
        {
            try
            {
                var sourceDbParameter = new ObjectParameter("sourceDb", sourceDb);
                var targetDbParameter = new ObjectParameter("targetDb", targetDb);
                var cutOffDaysParameter = new ObjectParameter("cutOffDays", cutOffDays);

                using (var context = new JournalEntities())
                {
                    _logger.Info($"SP_MoveToArchive - Archiving journal start, sourceDb:{sourceDb}, " +
                        $"targetDb: {targetDb},cutOffDays:{cutOffDays}");
                    context.CommandTimeout = 120 * 10;
                    // Errors are logged and rethrown, so ArchiveLogs reports JournalArchiveError
                    // after a failed move.
                    context.ExecuteFunction("SP_MoveToArchive", sourceDbParameter, targetDbParameter, cutOffDaysParameter);
                    _logger.Info($"SP_MoveToArchive - Archiving journal end");
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"Error during transfer in SP_MoveToArchive : {ex}");
                throw;
            }
        }

        /// <summary>
        /// Returns true when at least one database other than dbName matches. For dbName Journal
        /// the pattern is Journal[_]%, which matches Journal_&lt;stamp&gt; but not JournalOld. The
        /// query runs on dbName's connection.
        /// </summary>
        private bool CheckForArchiveDb(string dbName)
        {
            var query = "SELECT count(name) FROM sys.databases where name like @pattern " +
                "AND name != @name";
            // Uses dbName followed by a literal "_" and any suffix in LIKE, with wildcard
            // characters in dbName matched literally.
            var countArchive = ExecuteSqlQuery<int>(dbName, query,
                new SqlParameter("@pattern", dbName.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]") + "[_]%"),
                new SqlParameter("@name", dbName)).FirstOrDefault();

            if (countArchive > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fires the event through the shared GeneralEventTrigger with OperationSubType 1. The
        /// event is owned by and related to the multi-site root site, whose name is looked up on
        /// each call.
        /// </summary>
        private void SendGeneralEvent(LogEventTypeGeneral eventType)
        {
            var siteName = UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID);

            _generalEventTrigger.Fire(new TriggerData
            {
                Data = new GeneralEventsLog(eventType)
                {
                    OwnerSiteUID = Guids.MultiSiteRootSiteUID,
                    OperationSubType = 1,
                    OwnerSiteName = siteName,
                    RelatedUIDs = new ObservableCollection<string>()
                    {
                        Guids.MultiSiteRootSiteUID.ToString()
                    }
                },
                RelatedUIDs = new List<string>() { Guids.MultiSiteRootSiteUID.ToString() }
            });
        }

        #endregion
    }
}
