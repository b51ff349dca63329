/*
 * Runs SQL Server backups and restores for the main database and the journal database, and
 * schedules a weekly automatic backup of both. The public backup methods pick a file name, then
 * run the backup on a pool thread. They report progress through ActionTaskManager and record a
 * general event through a shared trigger. Both backup methods share one lock, so backups on an
 * instance run one at a time. Restore uses SMO: it puts the database in single-user mode, restores
 * with retries, then returns it to multi-user mode. Start must be called before Instance is used,
 * and constructing the instance arms the backup timers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Triggers.FromControllers;
using RALNONO.Common.ToolClasses;
using log4net;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using ConnectionSettings = Microsoft.SqlServer.Management.Common.ConnectionSettings;
using Database = Microsoft.SqlServer.Management.Smo.Database;
using Server = Microsoft.SqlServer.Management.Smo.Server;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Data.Services.Services;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>
    /// Singleton created only by Start; the protected constructor keeps other callers from building
    /// instances with their own timers.
    /// </summary>
    public class BackupManager
    {
        #region Variables and Properties

        /// <summary>
        /// Set by Start and read by Instance; stays null until Start runs.
        /// </summary>
        protected static BackupManager _instance;
        internal static ILog _logger = LogManager.GetLogger(typeof(BackupManager));
        /// <summary>
        /// Weekly trigger created only after the first offset trigger fires, so it is null until
        /// then.
        /// </summary>
        private TimeTrigger _scheduledTimer;
        private TimeTrigger _offsetTimer;
        private static readonly ITrigger _generalEventTrigger = TriggersCenter.GetTriggerByType(typeof(GeneralEventTrigger), true);

        /// <summary>
        /// Subscription handles for the two triggers; the offset handle is disposed by its own
        /// handler on first fire.
        /// </summary>
        private IDisposable _scheduledTimerObject = null;
        private IDisposable _offsetTimerObject = null;
        /// <summary>
        /// Templates whose #### and @@@@ markers are replaced with the escaped database name and
        /// file path before execution. INIT makes each run overwrite any existing backup sets in
        /// the target file.
        /// </summary>
        private const string BackupDbCommand = @"BACKUP DATABASE [####] TO DISK = N'@@@@' WITH NOFORMAT, INIT, NAME = N'Amadeus8Db-Full Database Backup', SKIP, NOREWIND, NOUNLOAD, STATS = 10";
        private const string BackupJournalCommand = @"BACKUP DATABASE [####] TO DISK = N'@@@@' WITH NOFORMAT, INIT, NAME = N'Am8Journal-Full Database Backup', SKIP, NOREWIND, NOUNLOAD, STATS = 10";
        /// <summary>
        /// Static flag set by RestoreDatabase and read by CompletionStatusInPercent, so it is
        /// shared across every restore in the process.
        /// </summary>
        public static bool WorkingOnJournal = false;
        /// <summary>
        /// Shared by InsideBackupDatabase and InsideBackupJournal, so a manual backup and the
        /// automatic backup on this instance never overlap.
        /// </summary>
        private object _lock = new object();
        #endregion

        #region Init

        protected BackupManager()
        {
            InitializeTimers();
        }

        /// <summary>
        /// Each call builds a new instance, and the constructor schedules a new pair of timers.
        /// </summary>
        public static void Start()
        {
            _instance = new BackupManager();
        }

        public static BackupManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new InvalidOperationException("---BackupManager was not Started");
                }
                return _instance;
            }
        }
        #endregion

        #region Services

        /// <summary>
        /// Returns at once; the outcome is reported only through the task messages and the general
        /// event. The file name is built before Task.Run, so its timestamp is the time of the call.
        /// </summary>
        public void BackupDatabase(bool beforeRestore, LogEventGeneralSubType subTypeOperation, Guid userOrGlobalReflexUID, string userOrGlobalReflexName, string userFirstName, string userLastName)
        {
            string fileName = GetDefaultDatabaseBackupName(beforeRestore);
            Guid taskUID = Guid.NewGuid();
            Task.Run(() =>
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpDatabase"), SystemTaskProgressType.Started);
                InsideBackupDatabase(fileName);
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpDatabase"), SystemTaskProgressType.Finished);
                AddGeneralEvent(LogEventTypeGeneral.BackupDatabase, subTypeOperation, userOrGlobalReflexUID, userOrGlobalReflexName, userFirstName, userLastName);
            }).ContinueWith(x =>
            {
                _logger.Error("-------------Unable to backup DATABASE - ", x.Exception);
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpDatabase"), SystemTaskProgressType.Error);
                AddGeneralEvent(LogEventTypeGeneral.BackupDatabaseFailed, subTypeOperation, userOrGlobalReflexUID, userOrGlobalReflexName, userFirstName, userLastName, x.Exception);

            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Same flow as BackupDatabase, but it uses the journal database name, the journal backup
        /// command and the journal event types.
        /// </summary>
        public void BackupJournal(bool beforeRestore, LogEventGeneralSubType subTypeOperation, Guid userOrGlobalReflexUID, string userOrGlobalReflexName, string userFirstName, string userLastName)
        {
            string fileName = GetDefaultJournalBackupName(beforeRestore);
            Guid taskUID = Guid.NewGuid();
            Task.Run(() =>
            {
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpJournal"), SystemTaskProgressType.Started);
                InsideBackupJournal(fileName);
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpJournal"), SystemTaskProgressType.Finished);
                AddGeneralEvent(LogEventTypeGeneral.BackupJournal, subTypeOperation, userOrGlobalReflexUID, userOrGlobalReflexName, userFirstName, userLastName);
            }).ContinueWith(x =>
            {
                _logger.Error("-------------Unable to backup JOURNAL - ", x.Exception);
                ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("BackingUpJournal"), SystemTaskProgressType.Error);
                AddGeneralEvent(LogEventTypeGeneral.BackupJournalFailed, subTypeOperation, userOrGlobalReflexUID, userOrGlobalReflexName, userFirstName, userLastName, x.Exception);

            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Returns only a file name, with no directory. With beforeRestore true and a database
        /// named Main, it gives "Main_BeforeRestore_" followed by year-month-day-hour-minute-second
        /// and ".BAK". The hh field is the 12-hour clock hour.
        /// </summary>
        public string GetDefaultDatabaseBackupName(bool beforeRestore)
        {
            string databaseName = ConnectionStringUpdater.GetDatabaseName();
            string backupName = beforeRestore ? string.Format("{0}_BeforeRestore_{1:yyyy-MM-dd-hh-mm-ss}.BAK", databaseName, DateTime.Now) : string.Format("{0}_{1:yyyy-MM-dd-hh-mm-ss}.BAK", databaseName, DateTime.Now);
            return backupName;
        }
        public string GetDefaultJournalBackupName(bool beforeRestore)
        {
            string databaseName = ConnectionStringUpdater.GetJournalDatabaseName();
            string backupName = beforeRestore ? string.Format("{0}_BeforeRestore_{1:yyyy-MM-dd-hh-mm-ss}.BAK", databaseName, DateTime.Now) : string.Format("{0}_{1:yyyy-MM-dd-hh-mm-ss}.BAK", databaseName, DateTime.Now);
            return backupName;
        }

        /// <summary>
        /// Asks the SQL Server instance for its default backup folder through SMO, using Windows or
        /// SQL login as the connection info says. The credentials are set only when integrated
        /// security is off.
        /// </summary>
        public string GetBackupDirectory()
        {
            ServerConnectionInfo info = ConnectionStringUpdater.GetDatabaseConnectionInfo();
            var sqlServerInfo = new ServerConnection(info.ServerName)
            {
                DatabaseName = info.DatabaseName,
                LoginSecure = info.IsIntegratedSecurity,
            };

            if (!info.IsIntegratedSecurity)
            {
                sqlServerInfo.Login = info.UserName;
                sqlServerInfo.Password = info.Password;
            }

            var sqlServer = new Server(sqlServerInfo);
            var result = sqlServer.BackupDirectory;
            return result;
        }

        /// <summary>
        /// Same connection setup as GetBackupDirectory, but it reads the instance's install data
        /// directory instead.
        /// </summary>
        public string GetInstallDataDirectory()
        {
            ServerConnectionInfo info = ConnectionStringUpdater.GetDatabaseConnectionInfo();
            var sqlServerInfo = new ServerConnection(info.ServerName)
            {
                DatabaseName = info.DatabaseName,
                LoginSecure = info.IsIntegratedSecurity,
            };

            if (!info.IsIntegratedSecurity)
            {
                sqlServerInfo.Login = info.UserName;
                sqlServerInfo.Password = info.Password;
            }

            var sqlServer = new Server(sqlServerInfo);
            var result = sqlServer.InstallDataDirectory;
            return result;
        }

        #endregion
        /// <summary>
        /// All errors are caught inside the task, so the caller never sees them. If the database
        /// backup throws, the journal backup is skipped and an Error progress message is sent; no
        /// general event is recorded.
        /// </summary>
        public void AutomaticBackupAllDatabases()
        {
            Task.Run(() =>
            {
                Guid taskUID = Guid.NewGuid();
                try
                {
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("AutomaticBackupOfDatabase"), SystemTaskProgressType.Started);
                    _logger.Info(@"------------------");
                    _logger.Info(@"------Automatic-Backup Started----------");
                    _logger.Info(@"Backing up Database......");
                    // Fixed file names, so each automatic run replaces the previous automatic
                    // backup in the server's backup folder.
                    string path = GetBackupDirectory() + @"\RALNONO_Auto.bak";
                    InsideBackupDatabase(path);
                    _logger.Info(@"Backing up Database - COMPLETE");
                    _logger.Info(@"Backing up Database......");
                    path = GetBackupDirectory() + @"\RALNONOJournal_Auto.bak";
                    InsideBackupJournal(path);
                    _logger.Info(@"Backing up Database - COMPLETE");
                    _logger.Info(@"------Automatic-Backup Completed----------");
                    _logger.Info(@"------------------");
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("AutomaticBackupOfDatabase"), SystemTaskProgressType.Finished);
                }
                catch (Exception ex)
                {
                    _logger.Error(@"-----------Unable to MAKE BACKUP!!!-----------", ex);
                    ActionTaskManager.SendMessageTask(taskUID, new TranslatableData("AutomaticBackupOfDatabase"), SystemTaskProgressType.Error);
                }
            });
        }

        /// <summary>
        /// Runs synchronously on the caller's thread. It picks the journal or main connection info
        /// from isJournal and records that choice in WorkingOnJournal for the progress handler.
        /// </summary>
        public void RestoreDatabase(string fileName, bool isJournal)
        {
            ServerConnectionInfo info = isJournal ? ConnectionStringUpdater.GetJournalConnectionInfo() : ConnectionStringUpdater.GetDatabaseConnectionInfo();
            WorkingOnJournal = isJournal;
            //restore
            var restore = new Restore()
            {
                Database = info.DatabaseName,
                Action = RestoreActionType.Database,
            };
            // ReplaceDatabase lets the restore overwrite the existing database. NoRecovery false
            // leaves it online once the restore ends.
            restore.Devices.AddDevice(fileName, DeviceType.File);
            restore.ReplaceDatabase = true;
            restore.NoRecovery = false;
            restore.PercentComplete += CompletionStatusInPercent;
            restore.Complete += Restore_Completed;
            ServerConnection connection = GetNewServerConnection(info);
            Server sqlServer = new Server(connection);
            // Restore needs exclusive access, so other sessions are cut off: their open
            // transactions are rolled back immediately when the database is switched to
            // single-user mode.
            var database = sqlServer.Databases[info.DatabaseName];
            database.Refresh();
            if (database.UserAccess != DatabaseUserAccess.Single)
            {
                database.UserAccess = DatabaseUserAccess.Single;
                database.Alter(TerminationClause.RollbackTransactionsImmediately);
                database.Refresh();
            }

            int retryCount = 0;
            bool success = false;
            Exception restoreError = null;
            // The restore is tried up to 3 times, 1 second apart. If every attempt fails, the
            // method still goes on to reopen the database to multiple users, then throws the last
            // attempt's exception.
            while (retryCount < 3 && !success)
            {
                try
                {
                    _logger.Info("------ TRYING RESTORE -------------------");
                    var sqlServer2 = new Server(connection);//Have to reset this. odd as it is.
                    restore.SqlRestore(sqlServer2);

                    success = true;
                    _logger.Info("------ RESTORE SEEMS TO HAVE SUCCEED -------------------");
                }
                catch (Exception ex)
                {
                    restoreError = ex;
                    retryCount++;
                    _logger.Warn("Exception in Restore", ex);
                    Thread.Sleep(1000);
                    _logger.WarnFormat("Retrying {0}...", retryCount);
                }
            }
            bool restored = success;
            retryCount = 0;
            success = false;
            // Returns the database to multi-user mode whether or not the restore worked, trying up
            // to 8 times, 1 second apart. If all eight attempts fail, only the warnings are logged
            // and no exception is raised for this step.
            while (retryCount < 8 && !success)
            {
                try
                {
                    database = sqlServer.Databases[info.DatabaseName];
                    database.Refresh();
                    database.UserAccess = DatabaseUserAccess.Multiple;
                    database.Alter(TerminationClause.RollbackTransactionsImmediately);
                    database.Refresh();
                    success = true;
                    break;
                }
                catch (Exception ex)
                {
                    retryCount++;
                    _logger.Warn("Exception in DatabaseUserAccess.Multiple", ex);
                    Thread.Sleep(1000);
                    _logger.WarnFormat("Retrying {0}...", retryCount);
                }
            }
            connection.Disconnect();
            // Throws only after the disconnect, so a failed restore still leaves the connection
            // closed and the access-mode reset attempted.
            if (!restored)
            {
                throw restoreError;
            }
        }

        /// <summary>
        /// Standalone way to put a database back in multi-user mode, with up to 3 attempts 1 second
        /// apart. The connection info is fetched again on each attempt.
        /// </summary>
        public void RestoreDatabaseToMultiUser(bool isJournal)
        {
            int retryCount = 0;
            bool success = false;
            // Starts as an unconnected placeholder, so the Disconnect at the end always has an
            // object even if GetNewServerConnection never succeeded. Failures after three attempts
            // are only logged.
            var connection = new ServerConnection();
            while (retryCount < 3 && !success)
            {
                try
                {
                    ServerConnectionInfo info = isJournal ? ConnectionStringUpdater.GetJournalConnectionInfo() : ConnectionStringUpdater.GetDatabaseConnectionInfo();
                    connection = GetNewServerConnection(info);
                    Server sqlServer = new Server(connection);
                    var database = sqlServer.Databases[info.DatabaseName];
                    database.Refresh();
                    if (database.UserAccess != DatabaseUserAccess.Multiple)
                    {
                        database.UserAccess = DatabaseUserAccess.Multiple;
                        database.Alter(TerminationClause.RollbackTransactionsImmediately);
                        database.Refresh();
                    }
                    success = true;
                }
                catch (Exception ex)
                {
                    retryCount++;
                    _logger.Warn("Exception in DatabaseUserAccess.Multiple", ex);
                    Thread.Sleep(1000);
                    _logger.WarnFormat("Retrying {0}...", retryCount);
                }
            }
            connection.Disconnect();
        }

        /// <summary>
        /// Restore progress handler; it logs percentages for the main database only, because of the
        /// WorkingOnJournal check.
        /// </summary>
        private static void CompletionStatusInPercent(object sender, PercentCompleteEventArgs args)
        {
            if (WorkingOnJournal == false)
            {
                _logger.InfoFormat(@"Completing ({0}%) of Restore", args.Percent);
            }
        }

        /// <summary>
        /// Builds an SMO connection to the server alone. Unlike the directory lookups, it sets no
        /// database name. SQL credentials are applied only when integrated security is off.
        /// </summary>
        private ServerConnection GetNewServerConnection(ServerConnectionInfo info)
        {
            var connection = new ServerConnection(info.ServerName) { LoginSecure = info.IsIntegratedSecurity };
            if (!info.IsIntegratedSecurity)
            {
                connection.Password = info.Password;
                connection.Login = info.UserName;
            }
            return connection;
        }

        private static void Backup_Completed(object sender, ServerMessageEventArgs args)
        {
        }

        /// <summary>
        /// Called by SMO when the restore ends. Server messages carried in args.Error are logged at
        /// Info level, and every link of the chain is null-checked.
        /// </summary>
        private static void Restore_Completed(object sender, ServerMessageEventArgs args)
        {
            _logger.Info("-------------Hurray...Restore completed.--------------");
            if (args != null && args.Error != null && args.Error.Message != null)
            {
                _logger.Info(args.Error.Message);
            }
        }

        /// <summary>
        /// Runs the BACKUP statement over a plain SqlConnection inside the shared lock. The command
        /// keeps the ADO.NET default timeout of 30 seconds.
        /// </summary>
        private void InsideBackupDatabase(string fileName)
        {
            lock (_lock)
            {
                string connectionString = ConnectionStringUpdater.GetPureEntityConnectionStringWithDataPrefix();
                var connection = new SqlConnection(connectionString);
                string dbName = ConnectionStringUpdater.GetDatabaseName();
                // Doubling ] keeps the name inside its brackets, so a]b becomes [a]]b]. Doubling '
                // does the same for the file path inside the N'...' literal.
                string cmd = BackupDbCommand.Replace("####", dbName?.Replace("]", "]]"));
                cmd = cmd.Replace("@@@@", fileName?.Replace("'", "''"));
                connection.Open();
                var command = new SqlCommand(cmd, connection);
                int records = command.ExecuteNonQuery();
                connection.Close();
                _logger.InfoFormat("Backup database comnplete - {0} lines", records);
            }
        }

        /// <summary>
        /// Journal version of InsideBackupDatabase. It allows 600 seconds for the command and logs
        /// the connection string with the password removed.
        /// </summary>
        private void InsideBackupJournal(string fileName)
        {
            lock (_lock)
            {
                string connectionString = ConnectionStringUpdater.GetPureJournalConnectionString();
                // The "Data " prefix is added to the string returned by
                // GetPureJournalConnectionString. That prefixed string is used both to connect and
                // as the source of the logged copy.
                connectionString = "Data " + connectionString;
                var loggedConnectionString = new SqlConnectionStringBuilder(connectionString);
                // Only the logged copy loses the Password key; the string used to connect keeps
                // it.
                loggedConnectionString.Remove("Password");
                _logger.InfoFormat(@"CONNECTION STRING={0}", loggedConnectionString.ConnectionString);
                var connection = new SqlConnection(connectionString);
                string dbName = ConnectionStringUpdater.GetJournalDatabaseName();
                string cmd = BackupJournalCommand.Replace("####", dbName?.Replace("]", "]]"));
                cmd = cmd.Replace("@@@@", fileName?.Replace("'", "''"));
                connection.Open();
                var command = new SqlCommand(cmd, connection) { CommandTimeout = 600 };
                int records = command.ExecuteNonQuery();
                connection.Close();
                _logger.InfoFormat("Backup journal database comnplete - {0} lines", records);
            }
        }
        /// <summary>
        /// First backup is delayed by the offset NextScheduleDelay computes from now, Saturday and
        /// 02:00:00.533. After that, backups repeat every 7 days from the moment the first one
        /// fires.
        /// </summary>
        private void InitializeTimers()
        {
            TimeSpan backupTime = TimeSpan.Parse("02:00:00.533");
            DateTime now = DateTime.Now;
            TimeSpan offset = now.NextScheduleDelay(DayOfWeek.Saturday, backupTime);
            _offsetTimer = new TimeTrigger { Interval = offset, StartTime = DateTime.Now + offset };
            _offsetTimerObject = _offsetTimer.Subscribe(cc =>
            {
                // The handler disposes its own subscription first, so the offset trigger is acted
                // on once. This relies on _offsetTimerObject having been assigned by the time the
                // trigger fires.
                _offsetTimerObject.Dispose();
                AutomaticBackupAllDatabases();
                _scheduledTimer = new TimeTrigger { Interval = TimeSpan.FromDays(7), StartTime = DateTime.Now + TimeSpan.FromDays(7) };
                _scheduledTimerObject = _scheduledTimer.Subscribe(
                    c => AutomaticBackupAllDatabases()
                    , "");
            }, "");
        }

        /// <summary>
        /// Creates new General Event and fires signal to all clients
        /// </summary>
        public void AddGeneralEvent(LogEventTypeGeneral eventType, LogEventGeneralSubType subTypeOrigin, Guid userOrGlobalReflexUID, string userOrGlobalReflexName, string userFirstName, string userLastName, Exception exception = null)
        {
            // Names go into the event only for user-originated operations; any other origin
            // records empty first and last names.
            string orderUserFirstName = subTypeOrigin == LogEventGeneralSubType.User ? userFirstName : string.Empty;
            string orderUserLastName = subTypeOrigin == LogEventGeneralSubType.User ? userLastName : string.Empty;
            // The event is built with subtype NA, while the real origin is stored separately as a
            // byte in OperationSubType. Both the event and the trigger data are tied to the
            // multi-site root site UID.
            _generalEventTrigger.Fire(new TriggerData
            {
                Data = new GeneralEventsLog(eventType, exception, LogEventGeneralSubType.NA, "")
                {
                    OwnerType = 7,
                    UserUID = userOrGlobalReflexUID,
                    UserFirstName = orderUserFirstName,
                    UserLastName = orderUserLastName,
                    OperationSubType = (byte)subTypeOrigin,
                    UserOrGlobalReflexName = userOrGlobalReflexName,
                    OwnerSiteUID = Guids.MultiSiteRootSiteUID,
                    OwnerSiteName = UserHelper.GetSiteName(Guids.MultiSiteRootSiteUID),
                    RelatedUIDs = new ObservableCollection<string>()
                    {
                        Guids.MultiSiteRootSiteUID.ToString(),
                    }
                },
                RelatedUIDs = new List<string>()
                {
                    Guids.MultiSiteRootSiteUID.ToString(),
                }
            });
        }
    }
}
