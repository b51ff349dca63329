using System;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.EntityFrameworkCore;

namespace RALNONO.Server.API.DAL
{
    /// <summary>
    /// The API's read side of the RALNONO journal: the event logs.
    /// </summary>
    public class Am8JournalApiDbContext : DbContext
    {
        static Am8JournalApiDbContext()
        {
            // The tables keep date and time without a zone ("datetime"), as the entities declare.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public Am8JournalApiDbContext(DbContextOptions<Am8JournalApiDbContext> options) : base(options)
        {
        }

        public DbSet<API_AccessEventLog> AccessEventsLogs { get; set; }
        public DbSet<API_AlarmEventLog> AlarmEventsLogs { get; set; }
        public DbSet<API_AuditEventLog> AuditEventsLogs { get; set; }
        public DbSet<API_CommEventLog> CommEventsLogs { get; set; }
        public DbSet<API_ExtendedUnionEvent> ExtendedUnionEvents { get; set; }
        public DbSet<API_GeneralEventLog> GeneralEventsLogs { get; set; }
        public DbSet<API_TechnicalEventLog> TechnicalEventsLogs { get; set; }
        public DbSet<API_UserManualEventLog> UserManualEventsLogs { get; set; }
    }
}
