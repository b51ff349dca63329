using System.Data.Entity;
using System.Linq;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.Entities;
using RALNONO.Common.ExtentedEntities;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// What every context of the product's databases maps the same way: the entities' change
    /// tracking state is kept in memory only, and tables are named as the entity sets.
    /// </summary>
    internal static class RalnonoModel
    {
        public static void Configure(DbModelBuilder modelBuilder)
        {
            modelBuilder.Ignore<ObjectChangeTracker>();
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.OneToManyCascadeDeleteConvention>();
            // The tables are keyed on their UID column.
            modelBuilder.Properties<System.Guid>().Where(p => p.Name == "UID").Configure(p => p.IsKey());
            // The tables that join two others have no UID: they are keyed on their ...UID columns
            // (the views get their keys from the contexts).
            modelBuilder.Types().Where(t => t.GetProperty("UID") == null && t.Name.Contains("_") && !t.Name.StartsWith("View_"))
                .Configure(c => c.HasKey(c.ClrType.GetProperties()
                    .Where(p => p.PropertyType == typeof(System.Guid) && p.Name.EndsWith("UID"))
                    .Select(p => p.Name)));
            // The records that extend a cardholder or a reader are its dependents: they share its UID.
            modelBuilder.Entity<BioDevCardholder>().HasRequired(p => p.Cardholder).WithOptional(p => p.BioDevCardholder);
            modelBuilder.Entity<CardholderPersonalDetail>().HasRequired(p => p.Cardholder).WithOptional(p => p.CardholderPersonalDetail);
            modelBuilder.Entity<CardholderCustomizedField>().HasRequired(p => p.Cardholder).WithOptional(p => p.CardholderCustomizedField);
            modelBuilder.Entity<BioDevReader>().HasRequired(p => p.Reader).WithOptional(p => p.BioDevReader);
            // A cardholder's fingerprints travel with it to the biometric readers; they are no table.
            modelBuilder.Ignore<FingerprintGroup>();
            modelBuilder.Ignore<FingerprintPlaceholder>();
            // A network's address object is read from its address column; it is no table.
            modelBuilder.Ignore<System.Net.IPAddress>();
            // The extended infos wrap entities for the screens; they are no tables.
            modelBuilder.Ignore<ExtendedInputInfo>();
            modelBuilder.Ignore<ExtendedOutputInfo>();
            modelBuilder.Ignore<ExtendedReaderInfo>();
            modelBuilder.Ignore<InputWithIo>();
            modelBuilder.Ignore<OutputWithIo>();
        }
    }
}
