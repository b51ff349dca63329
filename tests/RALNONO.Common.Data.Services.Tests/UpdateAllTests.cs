/*
 * Checks that RepositoryBase.UpdateAll saves each entity of a self-tracking graph in the state its
 * own change tracker holds. A context subclass records those states in SaveChanges instead of
 * writing rows. A DbConfiguration fixes the SQL Server manifest token, so Entity Framework needs
 * no server to learn its version.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class UpdateAllTests
    {
        [Fact]
        public void An_update_saves_each_entity_of_the_graph_in_the_state_that_its_change_tracker_holds()
        {
            var cardholder = new Cardholder();
            var changed = new Card();
            var removed = new Card();
            cardholder.Cards.Add(changed);
            cardholder.Cards.Add(removed);
            // Accepting changes on all three entities sets the baseline, so only the edits made
            // after it are tracked.
            cardholder.AcceptChanges();
            changed.AcceptChanges();
            removed.AcceptChanges();
            var added = new Card();
            cardholder.Cards.Add(added);
            // A card taken out of the collection is expected to be saved as Modified with
            // CardholderUID null, so the link is cut rather than the card deleted.
            cardholder.Cards.Remove(removed);
            changed.Description = "changed";
            var context = new SavedStatesContext();

            new RepositoryBase<Cardholder>(context).UpdateAll(new[] { cardholder }, true);

            Assert.Equal(EntityState.Modified, context.SavedStates[cardholder]);
            Assert.Equal(EntityState.Modified, context.SavedStates[changed]);
            Assert.Equal(EntityState.Added, context.SavedStates[added]);
            Assert.Equal(EntityState.Modified, context.SavedStates[removed]);
            Assert.Null(removed.CardholderUID);
        }

        /// <summary>The main database's context, whose save records the state of each entity instead of writing it.</summary>
        private class SavedStatesContext : RALNONODataEntities
        {
            /// <summary>
            /// Keys are compared by reference, so entities that override Equals still get one entry
            /// each.
            /// </summary>
            public readonly Dictionary<object, EntityState> SavedStates = new Dictionary<object, EntityState>(ObjectReferenceEqualityComparer.Default);

            static SavedStatesContext()
            {
                // A null initializer means no database initialization is tried for this context.
                // The static constructor runs before the first instance is made.
                System.Data.Entity.Database.SetInitializer<SavedStatesContext>(null);
            }

            public SavedStatesContext()
                : base("Data Source=.")
            {
            }

            /// <summary>
            /// Replaces the save without calling the base, so nothing is written. It records the
            /// state of each tracked entry and returns 0 as the row count.
            /// </summary>
            public override int SaveChanges()
            {
                foreach (var entry in ChangeTracker.Entries())
                {
                    SavedStates[entry.Entity] = entry.State;
                }

                return 0;
            }
        }
    }

    /// <summary>EF's configuration in these tests (App.config): SQL Server 2008 without asking a server.</summary>
    public class NoServerConfiguration : DbConfiguration
    {
        public NoServerConfiguration()
        {
            // The resolver answers "2008" for any connection, so Entity Framework does not open
            // one to ask the server for its version.
            SetManifestTokenResolver(new SqlServer2008());
        }

        private class SqlServer2008 : IManifestTokenResolver
        {
            public string ResolveManifestToken(DbConnection connection)
            {
                return "2008";
            }
        }
    }
}
