/*
 * Builds the Entity Framework 6 model of the main database and reaches it through StoreContext's
 * store-command members. The static constructor switches off database initialization before any
 * instance exists. The parameterless constructor takes its connection string from the
 * configuration. OnModelCreating lays out the model once: the shared RalnonoModel configuration
 * first, then composite keys for the sharing views, then the entity types that the repositories
 * reach only through Set<T>(). The DbSet properties are the sets queried by name, and
 * SP_GetCountOfValidCardholdersWithCards wraps one stored procedure as a query that runs at once.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using RALNONO.Common.Dal;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// The main database (SQL Server) through Entity Framework 6, over the self-tracking entities
    /// of RALNONO.Common.Entities: the context of the repositories, of the query service and of
    /// the older services. The connection string is the provider part of the
    /// "RALNONODataEntities" entry of the configuration file.
    /// </summary>
    public class RALNONODataEntities : StoreContext
    {
        /// <summary>
        /// Runs once per application domain, before the first context is made. With a null
        /// initializer, Entity Framework never creates, migrates or checks the database against the
        /// model, so the schema must already match what OnModelCreating describes.
        /// </summary>
        static RALNONODataEntities()
        {
            System.Data.Entity.Database.SetInitializer<RALNONODataEntities>(null);
        }

        /// <summary>
        /// Chains to the string constructor, so both ways of making a context hand their connection
        /// string to StoreContext's base constructor.
        /// </summary>
        public RALNONODataEntities()
            : this(ProviderConnectionString.Of("RALNONODataEntities"))
        {
        }

        public RALNONODataEntities(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Each DbSet's type also enters the model by convention. Registering the same type again
        /// in OnModelCreating, as with Area or Card, returns the same configuration rather than a
        /// second entity.
        /// </summary>
        public DbSet<AccessGroup> AccessGroups { get; set; }
        public DbSet<Area> Areas { get; set; }
        public DbSet<Card> Cards { get; set; }
        public DbSet<Cardholder> Cardholders { get; set; }
        public DbSet<Controller> Controllers { get; set; }
        public DbSet<GR_Reflex> GR_Reflex { get; set; }
        public DbSet<Input> Inputs { get; set; }
        public DbSet<InputGroup> InputGroups { get; set; }
        public DbSet<NetwokAgent> NetwokAgents { get; set; }
        public DbSet<Network> Networks { get; set; }
        public DbSet<Reader> Readers { get; set; }
        public DbSet<ReportsTemplate> ReportsTemplates { get; set; }
        public DbSet<Site> Sites { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<VideoConfiguration> VideoConfigurations { get; set; }
        /// <summary>
        /// These views have no UID, so each one needs the composite key that OnModelCreating gives
        /// it.
        /// </summary>
        public DbSet<View_SiteAreas_Sharings> View_SiteAreas_Sharings { get; set; }
        public DbSet<View_SiteControllers_Sharings> View_SiteControllers_Sharings { get; set; }
        public DbSet<View_SiteHolidays_Sharings> View_SiteHolidays_Sharings { get; set; }
        public DbSet<View_SiteInputGroups_Sharings> View_SiteInputGroups_Sharings { get; set; }
        public DbSet<View_SiteInputs_Sharings> View_SiteInputs_Sharings { get; set; }
        public DbSet<View_SiteReaders_Sharings> View_SiteReaders_Sharings { get; set; }
        public DbSet<View_SiteNetworks_Sharings> View_SiteNetworks_Sharings { get; set; }
        public DbSet<View_SiteOutputs_Sharings> View_SiteOutputs_Sharings { get; set; }
        public DbSet<View_SiteOutputs_OwnedByAndShareds> View_SiteOutputs_OwnedByAndShareds { get; set; }
        public DbSet<View_SiteInputs_OwnedByAndShareds> View_SiteInputs_OwnedByAndShareds { get; set; }
        public DbSet<View_SiteReaders_OwnedByAndShareds> View_SiteReaders_OwnedByAndShareds { get; set; }
        public DbSet<View_SiteControllers_OwnedByAndShareds> View_SiteControllers_OwnedByAndShareds { get; set; }
        public DbSet<View_SiteAssets_OwnedByAndShareds> View_SiteAssets_OwnedByAndShareds { get; set; }

        /// <summary>The database's count of valid cardholders that hold a card (stored procedure SP_GetCountOfValidCardholdersWithCards).</summary>
        public IEnumerable<int?> SP_GetCountOfValidCardholdersWithCards()
        {
            // SqlQuery<int?> maps the single column of each result row to an int?, so a NULL count
            // comes back as a null element. ToList runs the procedure at once, so the result does
            // not depend on the context staying open. A procedure returning one row of 42 yields a
            // list holding 42.
            return Database.SqlQuery<int?>("EXEC [SP_GetCountOfValidCardholdersWithCards]").ToList();
        }

        /// <summary>
        /// Entity Framework caches the model per context type, so this runs once per application
        /// domain. Its result serves every later instance, whatever connection string that instance
        /// was given.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Applied first, so the calls after it build on the shared configuration.
            RalnonoModel.Configure(modelBuilder);
            // Each view row pairs one site with one item, so the pair is the key. Rows of one
            // query with the same pair are materialized as a single object.
            modelBuilder.Entity<View_SiteAreas_Sharings>().HasKey(p => new { p.SiteUID, p.AreaUID });
            modelBuilder.Entity<View_SiteControllers_Sharings>().HasKey(p => new { p.SiteUID, p.ControllerUID });
            modelBuilder.Entity<View_SiteHolidays_Sharings>().HasKey(p => new { p.SiteUID, p.HolidayUID });
            modelBuilder.Entity<View_SiteInputGroups_Sharings>().HasKey(p => new { p.SiteUID, p.InputGroupUID });
            modelBuilder.Entity<View_SiteInputs_Sharings>().HasKey(p => new { p.SiteUID, p.InputUID });
            modelBuilder.Entity<View_SiteReaders_Sharings>().HasKey(p => new { p.SiteUID, p.ReaderUID });
            modelBuilder.Entity<View_SiteNetworks_Sharings>().HasKey(p => new { p.SiteUID, p.NetworkUID });
            modelBuilder.Entity<View_SiteOutputs_Sharings>().HasKey(p => new { p.SiteUID, p.OutputUID });
            modelBuilder.Entity<View_SiteOutputs_OwnedByAndShareds>().HasKey(p => new { p.SiteUID, p.OutputUID });
            modelBuilder.Entity<View_SiteInputs_OwnedByAndShareds>().HasKey(p => new { p.SiteUID, p.InputUID });
            modelBuilder.Entity<View_SiteReaders_OwnedByAndShareds>().HasKey(p => new { p.SiteUID, p.ReaderUID });
            modelBuilder.Entity<View_SiteControllers_OwnedByAndShareds>().HasKey(p => new { p.SiteUID, p.ControllerUID });
            modelBuilder.Entity<View_SiteAssets_OwnedByAndShareds>().HasKey(p => new { p.SiteUID, p.AssetUID });
            // The entities that the repositories reach through Set<T>() only; those without a UID are keyed on their key members.
            modelBuilder.Entity<AccessGroup>();
            // A type left out here and absent from the DbSets would make Set<T>() throw, because
            // it would not be part of the model.
            modelBuilder.Entity<AccessGroupUnit>();
            modelBuilder.Entity<AccessGroups_SecurityGroups>();
            modelBuilder.Entity<AlarmState>();
            modelBuilder.Entity<AlarmZones_GlobalReflexes>();
            modelBuilder.Entity<Area>();
            modelBuilder.Entity<BioDevCardholder>();
            modelBuilder.Entity<BioDevFace>();
            modelBuilder.Entity<BioDevFingerprint>();
            modelBuilder.Entity<BioDevReader>();
            modelBuilder.Entity<Card>();
            modelBuilder.Entity<CardFormat>();
            modelBuilder.Entity<Cardholder>();
            modelBuilder.Entity<CardholderCustomizedField>();
            modelBuilder.Entity<CardholderPersonalDetail>();
            modelBuilder.Entity<CardholderType>();
            modelBuilder.Entity<CardholdersGrid>();
            modelBuilder.Entity<Controller>();
            // This type has no UID: there is one row per controller type and purpose, so that pair
            // is the key.
            modelBuilder.Entity<ControllerPurposeConfig>().HasKey(p => new { p.ControllerType, p.Purpose });
            modelBuilder.Entity<Controllers_AccessWeeklyPrograms>();
            modelBuilder.Entity<Controllers_Cards>();
            modelBuilder.Entity<Controllers_DailyPrograms>();
            modelBuilder.Entity<Controllers_EventWeeklyPrograms>();
            modelBuilder.Entity<Controllers_Holidays>();
            modelBuilder.Entity<Controllers_InputGroups>();
            modelBuilder.Entity<Controllers_Reflexes>();
            modelBuilder.Entity<CustomizedField>();
            modelBuilder.Entity<DailyProgram>();
            modelBuilder.Entity<Department>();
            // A row is told apart only by all six columns together, so rows equal in all six would
            // be read as one object.
            modelBuilder.Entity<DownloadJobView>().HasKey(p => new { p.ControllerUID, p.CardLocation, p.CardUID, p.ReaderUID, p.AccessGroupUnitUID, p.ControllerStatus });
            modelBuilder.Entity<GR_Action>();
            modelBuilder.Entity<GR_ActionsGroup>();
            modelBuilder.Entity<GR_Reflex>();
            modelBuilder.Entity<GridReportTemplate>();
            modelBuilder.Entity<Holiday>();
            modelBuilder.Entity<Input>();
            modelBuilder.Entity<InputGroup>();
            modelBuilder.Entity<LiftLocalReflex>();
            modelBuilder.Entity<LiftLocalReflexes_Outputs>();
            modelBuilder.Entity<LiftNetworkReflex>();
            modelBuilder.Entity<LocalReflex>();
            modelBuilder.Entity<LocalReflexes_Outputs>();
            modelBuilder.Entity<NetwokAgent>();
            modelBuilder.Entity<Network>();
            modelBuilder.Entity<Output>();
            modelBuilder.Entity<PersistedJob>();
            modelBuilder.Entity<Profile>();
            modelBuilder.Entity<Profiles_AccessGroups>();
            modelBuilder.Entity<Profiles_InputGroups>();
            modelBuilder.Entity<Profiles_SecurityGroups>();
            modelBuilder.Entity<Profiles_ScreensAuthorization>();
            modelBuilder.Entity<Reader>();
            modelBuilder.Entity<ReaderFunction>();
            modelBuilder.Entity<ScheduledAdditionalReader>();
            modelBuilder.Entity<ScheduledMAG>();
            modelBuilder.Entity<SecurityGroup>();
            modelBuilder.Entity<SecurityLevel>();
            modelBuilder.Entity<Site>();
            modelBuilder.Entity<User>();
            modelBuilder.Entity<Users_Passwords>();
            modelBuilder.Entity<VideoConfiguration>();
            // Keyed on the reader alone, so the view is taken to hold at most one row per reader.
            modelBuilder.Entity<View_ActiveScenarioReaders>().HasKey(p => p.ReaderUID);
            modelBuilder.Entity<View_BioInfoFromCards>().HasKey(p => new { p.CardUID, p.ReaderUID });
            // Seventeen columns form the key, so rows of the view are merged only when they agree
            // in every one of them, card, reader and flags alike.
            modelBuilder.Entity<View_CardControllerMessage>().HasKey(p => new { p.CardUID, p.CardholderUID, p.CardCode, p.ReaderUID, p.NeedEscort, p.IsSupervisor, p.ActualAntipassbackLevel, p.NoAntiPassback, p.KeepCardOnMotorizedReader, p.GrantAccessForSupervisor, p.NoAccessDuringHoliday, p.MessageIsWaiting, p.ResetAPBLevelWhenDownload, p.PinCode, p.PersonalCrisisLevel, p.CardStatus, p.CardholderStatus });
            modelBuilder.Entity<View_CardholderControllerPersonalWP>().HasKey(p => new { p.CardholderUID, p.ControllerUID });
            modelBuilder.Entity<View_Cardholders_Controllers>().HasKey(p => new { p.CardholderUID, p.ControllerUID });
            // One row per cardholder and reader pair, which the key enforces when rows are read.
            modelBuilder.Entity<View_DownloadCardholdersToBioReaders>().HasKey(p => new { p.CardholderUID, p.ReaderUID });
            modelBuilder.Entity<View_FilteredCardholderController>().HasKey(p => new { p.CardholderUID, p.ControllerUID });
            modelBuilder.Entity<View_InputGroupJob>();
            modelBuilder.Entity<View_LiftNetworkReflexCardholders>();
            modelBuilder.Entity<View_MissingDpFromMags>();
            modelBuilder.Entity<View_MissingWpFromMags>();
            modelBuilder.Entity<Visit>();
            modelBuilder.Entity<Visits_Visitors>();
            modelBuilder.Entity<WeeklyProgram>();
        }
    }
}
