using System;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using Microsoft.EntityFrameworkCore;

namespace RALNONO.Server.API.DAL
{
    /// <summary>
    /// The API's read side of the RALNONO database: one set per table that the controllers and
    /// services query. Writes go through the Bridge to the RALNONO server.
    /// </summary>
    public class Am8ApiDbContext : DbContext
    {
        static Am8ApiDbContext()
        {
            // The tables keep date and time without a zone ("datetime"), as the entities declare.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
        }

        public Am8ApiDbContext(DbContextOptions<Am8ApiDbContext> options) : base(options)
        {
        }

        public DbSet<API_AccessGroup> API_AccessGroups { get; set; }
        public DbSet<API_AlarmState> API_AlarmStates { get; set; }
        public DbSet<API_AlarmZone> API_AlarmZones { get; set; }
        public DbSet<API_Area> API_Areas { get; set; }
        public DbSet<API_Cardholder> API_Cardholder { get; set; }
        public DbSet<API_CardholderCustomizedField> API_CardholderCustomizedField { get; set; }
        public DbSet<API_CardholderPersonalDetail> API_CardholderPersonalDetail { get; set; }
        public DbSet<API_CardholderType> API_CardholderTypes { get; set; }
        public DbSet<API_Card> API_Cards { get; set; }
        public DbSet<API_Controller> API_Controllers { get; set; }
        public DbSet<API_CustomizedField> API_CustomizedFields { get; set; }
        public DbSet<API_Department> API_Department { get; set; }
        public DbSet<API_GenericInformation> API_GenericInformations { get; set; }
        public DbSet<API_Input> API_Inputs { get; set; }
        public DbSet<API_LocalReflex> API_LocalReflexes { get; set; }
        public DbSet<API_ManualEvent> API_ManualEvents { get; set; }
        public DbSet<API_Network> API_Networks { get; set; }
        public DbSet<API_Profiles_ScreensAuthorization> API_Profiles_ScreensAuthorizations { get; set; }
        public DbSet<API_Reader> API_Readers { get; set; }
        public DbSet<API_ScheduledAdditionalReader> API_ScheduledAdditionalReaders { get; set; }
        public DbSet<API_ScheduledMAG> API_ScheduledMags { get; set; }
        public DbSet<API_SecurityGroup> API_SecurityGroup { get; set; }
        public DbSet<API_Site> API_Sites { get; set; }
        public DbSet<API_WeeklyProgram> API_WeeklyPrograms { get; set; }
        public DbSet<API_Output> Api_Outputs { get; set; }
        public DbSet<API_User> Api_Users { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Composite key of profile and screen (its [Key, Column(Order)] pair).
            modelBuilder.Entity<API_Profiles_ScreensAuthorization>().HasKey(p => new { p.ProfileUID, p.ScreenName });
        }
    }
}
