using System.Data.Entity;
using RALNONO.Common.Entities;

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
        }
    }
}
