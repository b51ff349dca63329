/*
 * Checks that PropagateAllConfirm confirms only the alarm events whose AlarmUID is listed, and
 * returns the listed alarm UIDs and their owner sites. The repository's private _context is
 * replaced by a journal context whose save writes nothing and whose AlarmEventsLogs set runs
 * queries over two in-memory rows. The entities the repository changes are therefore the same
 * objects the test then inspects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using RALNONO.Common.Dal;
using RALNONO.Common.Dal.Repository;
using RALNONO.Common.Entities;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class JournalRepositoryTests
    {
        [Fact]
        public void Confirming_all_alarms_confirms_the_events_of_the_listed_alarms_only()
        {
            var listed = new AlarmEventsLog { UID = Guid.NewGuid(), AlarmUID = Guid.NewGuid(), OwnerSiteUID = Guid.NewGuid(), IsConfirmed = false };
            var other = new AlarmEventsLog { UID = Guid.NewGuid(), AlarmUID = Guid.NewGuid(), OwnerSiteUID = Guid.NewGuid(), IsConfirmed = false };
            var journal = new SavedJournal();
            journal.AlarmEventsLogs = new InMemorySet<AlarmEventsLog>(new[] { listed, other });
            var repository = new JournalRepository();
            typeof(JournalRepository).GetField("_context", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(repository, journal);

            var confirmed = repository.PropagateAllConfirm(new[] { listed.AlarmUID });

            // Item1 holds the confirmed alarm UIDs and Item2 the owner sites of their events; the
            // unlisted alarm must appear in neither.
            Assert.Equal(new[] { listed.AlarmUID }, confirmed.Item1);
            Assert.Equal(new[] { listed.OwnerSiteUID }, confirmed.Item2);
            Assert.True(listed.IsConfirmed);
            Assert.False(other.IsConfirmed);
        }

        /// <summary>The journal's context, whose save writes nothing.</summary>
        private class SavedJournal : JournalEntities
        {
            public override int SaveChanges()
            {
                return 0;
            }
        }

        /// <summary>A set of the journal over rows in memory.</summary>
        private class InMemorySet<T> : DbSet<T>, IQueryable<T>, IQueryable
            where T : class
        {
            /// <summary>
            /// The explicit IQueryable and IEnumerable members forward to this LINQ to Objects
            /// queryable, so queries written against the DbSet run over the given rows instead of a
            /// database.
            /// </summary>
            private readonly IQueryable<T> _rows;

            public InMemorySet(IEnumerable<T> rows)
            {
                _rows = rows.AsQueryable();
            }

            Expression IQueryable.Expression => _rows.Expression;

            Type IQueryable.ElementType => _rows.ElementType;

            IQueryProvider IQueryable.Provider => _rows.Provider;

            IEnumerator<T> IEnumerable<T>.GetEnumerator() => _rows.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => _rows.GetEnumerator();
        }
    }
}
