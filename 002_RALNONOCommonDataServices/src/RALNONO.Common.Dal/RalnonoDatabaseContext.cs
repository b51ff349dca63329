/*
 * Maps the main database for Entity Framework 6 over a mix of DTO classes and entities. The static
 * constructor turns off database initialization before any instance exists, and the constructors
 * pick the connection. OnModelCreating builds the model: the shared rules of
 * RalnonoModel.Configure come first. This context then drops the entity classes whose DTO
 * namesakes it uses and states keys, one-to-one links, the customized-field hierarchy, the
 * area-reader links and the composite keys of the site views. The using aliases above decide which
 * of two same-named classes each DbSet holds.
 */
using System.Data.Entity;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.DTO;
using Actions_Groups = RALNONO.Common.Entities.DTO.Actions_Groups;
using Department = RALNONO.Common.Entities.DTO.Department;
using CustomizedField = RALNONO.Common.Entities.DTO.CustomizedField;
using ManualEvent = RALNONO.Common.Entities.DTO.ManualEvent;
using GridReportTemplate = RALNONO.Common.Entities.DTO.GridReportTemplate;
using NetwokAgent = RALNONO.Common.Entities.DTO.NetwokAgent;
using Reader = RALNONO.Common.Entities.DTO.Reader;
using Area = RALNONO.Common.Entities.DTO.Area;
using GR_Action = RALNONO.Common.Entities.GR_Action;
using GR_Reflex = RALNONO.Common.Entities.GR_Reflex;
using Network = RALNONO.Common.Entities.Network;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// The main database (SQL Server) through Entity Framework 6, code first over the plain
    /// classes of RALNONO.Common.Entities.DTO (and the entities that the services read with it).
    /// The connection string is the provider part of the "RALNONODataEntities" entry of the
    /// configuration file.
    /// </summary>
    public class RalnonoDatabaseContext : StoreContext
    {
        /// <summary>
        /// Runs once for the type, before the first instance; a null initializer means Entity
        /// Framework neither creates, migrates nor checks the database when this context first
        /// connects.
        /// </summary>
        static RalnonoDatabaseContext()
        {
            // The database and its schema come from the product's SQL scripts, never from the model.
            System.Data.Entity.Database.SetInitializer<RalnonoDatabaseContext>(null);
        }

        /// <summary>
        /// Reads the "RALNONODataEntities" entry: an Entity Framework style entry gives its
        /// provider part, any other is used as it stands, and an absent entry gives null.
        /// </summary>
        public RalnonoDatabaseContext()
            : this(ProviderConnectionString.Of("RALNONODataEntities"))
        {
        }

        /// <summary>
        /// Passes the given connection string to StoreContext unchanged, without the configuration
        /// file.
        /// </summary>
        public RalnonoDatabaseContext(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Unaliased names such as Cardholder come from whichever of the two imported namespaces
        /// defines them, since a name in both would be ambiguous; the aliases fix the rest to the
        /// DTO classes, except GR_Action, GR_Reflex and Network, which are fixed to the entities.
        /// </summary>
        public DbSet<Actions_Groups> Actions_Groups { get; set; }
        public DbSet<Area> Areas { get; set; }
        public DbSet<Cardholder> Cardholders { get; set; }
        public DbSet<CustomizedField> CustomizedFields { get; set; }
        public DbSet<Department> Departments { get; set; }
        public DbSet<GenericInformation> GenericInformations { get; set; }
        public DbSet<GR_Action> GR_Action { get; set; }
        public DbSet<GR_Reflex> GR_Reflex { get; set; }
        public DbSet<GridReportTemplate> GridReportTemplates { get; set; }
        public DbSet<Input> Inputs { get; set; }
        public DbSet<LogicalView> LogicalViews { get; set; }
        public DbSet<ManualEvent> ManualEvents { get; set; }
        public DbSet<NetwokAgent> NetwokAgents { get; set; }
        public DbSet<Network> Networks { get; set; }
        public DbSet<Reader> Readers { get; set; }
        public DbSet<ReportsTemplates> ReportsTemplates { get; set; }
        public DbSet<SecurityLevel> SecurityLevels { get; set; }
        /// <summary>
        /// The View_ types have no UID, and RalnonoModel leaves them out of its join-table keys, so
        /// each one's key comes only from its HasKey line in OnModelCreating; a new view set needs
        /// one there too.
        /// </summary>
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

        /// <summary>
        /// Entity Framework calls this once per context type and caches the model, so every
        /// instance shares the model built on first use.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Shared rules first: UID keys, join-table keys, no one-to-many cascade delete and the
            // ignored helper types; every line after this adds to them.
            RalnonoModel.Configure(modelBuilder);
            // This context reads these tables through the DTO classes, so the entities of the same
            // names stay out of its model (a model holds one type per simple name).
            modelBuilder.Ignore<RALNONO.Common.Entities.Actions_Groups>();
            modelBuilder.Ignore<RALNONO.Common.Entities.Area>();
            modelBuilder.Ignore<RALNONO.Common.Entities.CustomizedField>();
            modelBuilder.Ignore<RALNONO.Common.Entities.Department>();
            modelBuilder.Ignore<RALNONO.Common.Entities.GridReportTemplate>();
            modelBuilder.Ignore<RALNONO.Common.Entities.ManualEvent>();
            modelBuilder.Ignore<RALNONO.Common.Entities.NetwokAgent>();
            // Adding a DTO alias for another table means adding its entity namesake to this list.
            modelBuilder.Ignore<RALNONO.Common.Entities.Reader>();
            // So is the reader's biometric record: its Reader is the entity, which this model leaves out.
            modelBuilder.Ignore<RALNONO.Common.Entities.BioDevReader>();
            // A cardholder's biometric record, customized fields and personal details share its key.
            modelBuilder.Entity<RALNONO.Common.Entities.BioDevCardholder>().HasRequired(p => p.Cardholder).WithOptional(p => p.BioDevCardholder);
            // These repeat RalnonoModel's one-to-one mappings: the dependent row takes the
            // cardholder's UID as its key and can't exist without it, while a cardholder may have
            // none.
            modelBuilder.Entity<CardholderCustomizedField>().HasRequired(p => p.Cardholder).WithOptional(p => p.CardholderCustomizedField);
            modelBuilder.Entity<CardholderPersonalDetail>().HasRequired(p => p.Cardholder).WithOptional(p => p.CardholderPersonalDetail);
            // RalnonoModel's convention keys only System.Guid properties named UID; these lines
            // name the UID key of each type directly.
            modelBuilder.Entity<ReportsTemplates>().HasKey(p => p.UID);
            modelBuilder.Entity<Actions_Groups>().HasKey(p => p.UID);
            modelBuilder.Entity<CustomizedField>().HasKey(p => p.UID);
            // The kinds of customized field share the table, told apart by its Discriminator column.
            modelBuilder.Entity<RALNONO.Common.Entities.DTO.Types.CustomizedTypes.StringCustomizedField>();
            // With no discriminator mapping given, EF6 stores each class's name in the
            // Discriminator column, so renaming one of these classes changes which rows it reads.
            modelBuilder.Entity<RALNONO.Common.Entities.DTO.Types.CustomizedTypes.BooleanCustomizedField>();
            modelBuilder.Entity<RALNONO.Common.Entities.DTO.Types.CustomizedTypes.DateTimeCustomizedField>();
            modelBuilder.Entity<RALNONO.Common.Entities.DTO.Types.CustomizedTypes.NumberCustomizedField>();
            modelBuilder.Entity<Department>().HasKey(p => p.UID);
            modelBuilder.Entity<GridReportTemplate>().HasKey(p => p.UID);
            modelBuilder.Entity<ManualEvent>().HasKey(p => p.UID);
            modelBuilder.Entity<NetwokAgent>().HasKey(p => p.UID);
            modelBuilder.Entity<Reader>().HasKey(p => p.UID);
            modelBuilder.Entity<Area>().HasKey(p => p.UID);
            // Example: a reader with FromAreaUID A and ToAreaUID B is in A.OutReaders and
            // B.InReaders; both keys are optional, so a reader may border one area or none.
            modelBuilder.Entity<Area>().HasMany(p => p.InReaders).WithOptional(p => p.InArea).HasForeignKey(p => p.ToAreaUID);
            modelBuilder.Entity<Area>().HasMany(p => p.OutReaders).WithOptional(p => p.OutArea).HasForeignKey(p => p.FromAreaUID);
            // Area-to-site sharing runs through the View_SiteAreas_Sharings rows, AreaUID to
            // SiteUID, with no navigation back from the site.
            modelBuilder.Entity<Area>().HasMany(p => p.SharedSites).WithMany()
                .Map(m => m.ToTable("View_SiteAreas_Sharings").MapLeftKey("AreaUID").MapRightKey("SiteUID"));
            // Named outright because EF6 would otherwise pluralize the class name into the table
            // name, and the key column is id rather than UID.
            modelBuilder.Entity<LogicalView>().ToTable("LogicalView").HasKey(p => p.id);
            modelBuilder.Entity<GenericInformation>().HasKey(p => p.UID);
            // Each view row is one (site, item) pair, so the two UIDs identify it; the order of
            // the anonymous type's members sets the key order.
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
        }
    }
}
