using System.Configuration;
using System.Data.Entity;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;

namespace RALNONO.Journal.Dal
{
    /// <summary>
    /// The journal database (SQL Server) through Entity Framework 6. ConnectionString starts as the
    /// "Journal8Db" entry of the configuration file and may be pointed at another journal (the
    /// archive) by the caller; a journal database that does not exist yet is created from the
    /// model on first use.
    /// </summary>
    public class Journal8Db : StoreContext
    {
        public static string ConnectionString = ConfigurationManager.ConnectionStrings["Journal8Db"]?.ConnectionString;

        public Journal8Db()
            : this(ConnectionString)
        {
        }

        public Journal8Db(string connectionString)
            : base(connectionString)
        {
        }

        public DbSet<AccessEventsLog> AccessEventsLogs { get; set; }
        public DbSet<AlarmEventsLog> AlarmEventsLogs { get; set; }
        public DbSet<CommEventsLog> CommEventsLogs { get; set; }
        public DbSet<ExtendedUnionEvent> ExtendedUnionEvents { get; set; }
        public DbSet<GalaxyEventsLog> GalaxyEventsLogs { get; set; }
        public DbSet<GeneralEventsLog> GeneralEventsLogs { get; set; }
        public DbSet<TechnicalEventsLog> TechnicalEventsLogs { get; set; }
        public DbSet<UserManualEventsLog> UserManualEventsLogs { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            RalnonoModel.Configure(modelBuilder);
        }
    }
}
