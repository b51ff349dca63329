using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using log4net;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    /// <summary>
    /// Writes the events of the controllers, the users and the server into the journal database,
    /// and carries an alarm's acknowledgement or confirmation to the alarm events that came before.
    /// </summary>
    public class JournalRepository : IJournalRepository, IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(JournalRepository));

        /// <summary>The journal tables that DeleteOldLogs trims, newest rows kept.</summary>
        private static readonly string[] LogTables =
        {
            "AccessEventsLogs", "AlarmEventsLogs", "CommEventsLogs", "TechnicalEventsLogs", "GeneralEventsLogs", "GalaxyEventsLogs", "UserManualEventsLogs"
        };

        private readonly JournalEntities _context;

        public JournalRepository()
        {
            _context = new JournalEntities();
        }

        public void InsertAccessEvent(AccessEventsLog accessEventsLog)
        {
            _context.AccessEventsLogs.Add(accessEventsLog);
            _context.SaveChanges();
        }

        public void InsertTechnicalEvent(TechnicalEventsLog technicalEventsLog)
        {
            _context.TechnicalEventsLogs.Add(technicalEventsLog);
            _context.SaveChanges();
        }

        public void InsertAlarmEvent(AlarmEventsLog alarmEventsLog)
        {
            _context.AlarmEventsLogs.Add(alarmEventsLog);
            _context.SaveChanges();
        }

        public void InsertCommEvent(CommEventsLog commEventsLog)
        {
            _context.CommEventsLogs.Add(commEventsLog);
            _context.SaveChanges();
        }

        public void InsertUserManualEvent(UserManualEventsLog userManualEventsLog)
        {
            _context.UserManualEventsLogs.Add(userManualEventsLog);
            _context.SaveChanges();
        }

        public void InsertGalaxyEvent(GalaxyEventsLog galaxyEventsLog)
        {
            _context.GalaxyEventsLogs.Add(galaxyEventsLog);
            _context.SaveChanges();
        }

        public void InsertGeneralEvent(GeneralEventsLog generalEventsLog)
        {
            _context.GeneralEventsLogs.Add(generalEventsLog);
            _context.SaveChanges();
        }

        public IQueryable<ExtendedUnionEvent> GetUnionEvents()
        {
            return _context.ExtendedUnionEvents;
        }

        /// <summary>
        /// Marks confirmed every earlier event of the alarm that is not yet confirmed, and returns
        /// their UIDs.
        /// </summary>
        public IEnumerable<Guid> PropagateConfimToPrecedentEvents(Guid alarmUID)
        {
            var events = _context.AlarmEventsLogs.Where(p => p.AlarmUID == alarmUID && p.IsConfirmed != true).ToList();
            events.ForEach(p => p.IsConfirmed = true);
            _context.SaveChanges();
            return events.Select(p => p.UID).ToList();
        }

        /// <summary>
        /// Marks acknowledged every earlier event of the alarm that is neither acknowledged nor
        /// confirmed, and returns their UIDs.
        /// </summary>
        public IEnumerable<Guid> PropagateAcknowledgeToPrecedentEvents(Guid alarmUID)
        {
            var events = _context.AlarmEventsLogs.Where(p => p.AlarmUID == alarmUID && p.IsAcknowledged != true && p.IsConfirmed != true).ToList();
            events.ForEach(p => p.IsAcknowledged = true);
            _context.SaveChanges();
            return events.Select(p => p.UID).ToList();
        }

        /// <summary>
        /// Confirms every event of the given alarms that is not yet confirmed; returns the alarms
        /// confirmed and the sites that own them.
        /// </summary>
        public Tuple<IEnumerable<Guid>, IEnumerable<Guid>> PropagateAllConfirm(IEnumerable<Guid> alarmUIDs)
        {
            var alarms = alarmUIDs.ToList();
            var events = _context.AlarmEventsLogs.Where(p => p.IsConfirmed != true && alarms.Contains(p.AlarmUID)).ToList();
            events.ForEach(p => p.IsConfirmed = true);
            _context.SaveChanges();
            return Tuple.Create<IEnumerable<Guid>, IEnumerable<Guid>>(
                events.Select(p => p.AlarmUID).Distinct().ToList(),
                events.Select(p => p.OwnerSiteUID).Distinct().ToList());
        }

        /// <summary>Keeps the newest numberToKeep rows of each journal table and deletes the rest.</summary>
        public void DeleteOldLogs(int numberToKeep, string siteName)
        {
            foreach (var table in LogTables)
            {
                var deleted = _context.Database.ExecuteSqlCommand(
                    "DELETE FROM [" + table + "] WHERE [UID] NOT IN (SELECT TOP (@keep) [UID] FROM [" + table + "] ORDER BY [DateTime] DESC)",
                    new SqlParameter("@keep", numberToKeep));
                _logger.InfoFormat("{0} old rows deleted from {1} ({2})", deleted, table, siteName);
            }
        }

        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
