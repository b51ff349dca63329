/*
 * Provides generic data access for one entity type over an Entity Framework context that each
 * instance holds and disposes. Reads go through Query. InsertAll, UpdateAll and DeleteAll each
 * call SaveChanges and then audit through AuditHelper, naming entities with GetName and taking the
 * site from the first entity's OwnerSiteUID. UpdateAll also takes self-tracking entity graphs: it
 * attaches them, replays each graph entity's recorded state and only then marks the given entities
 * Modified.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.Common.Audit;
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// A repository of one entity set of the main database: queries come back as materialized
    /// lists, so the repository may be disposed before they are read; writes are saved at once and
    /// audited unless the caller says not to.
    /// </summary>
    public class RepositoryBase<TEntity> : IRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Shared with derived repositories for their own queries and raw SQL. Dispose disposes it
        /// whichever constructor supplied it.
        /// </summary>
        protected readonly RALNONODataEntities Context;

        /// <summary>
        /// Creates a fresh context, so each repository made this way has its own change tracker.
        /// </summary>
        public RepositoryBase()
            : this(new RALNONODataEntities())
        {
        }

        public RepositoryBase(RALNONODataEntities context)
        {
            Context = context;
        }

        protected DbSet<TEntity> Set => Context.Set<TEntity>();

        /// <summary>
        /// Reads and writes the context's own CommandTimeout; nothing is stored in the repository.
        /// </summary>
        public int? CommandTimeout
        {
            get { return Context.CommandTimeout; }
            set { Context.CommandTimeout = value; }
        }

        /// <summary>
        /// Applies each include path in turn and treats a null includes array as none. Results are
        /// untracked, so editing them changes nothing until they are passed to UpdateAll.
        /// </summary>
        public virtual IEnumerable<TEntity> Query(Expression<Func<TEntity, bool>> filter, params string[] includes)
        {
            IQueryable<TEntity> query = Set.AsNoTracking();
            foreach (var include in includes ?? new string[0])
            {
                query = query.Include(include);
            }

            return query.Where(filter).ToList();
        }

        public virtual void InsertAll(IEnumerable<TEntity> entities, bool dontAudit = false)
        {
            // Adds all entities, saves once, then audits them as Create. If SaveChanges throws,
            // nothing is audited.
            var list = entities.ToList();
            Set.AddRange(list);
            Context.SaveChanges();
            Audit(list, AuditOperations.Create, dontAudit);
        }

        public virtual void UpdateAll(IEnumerable<TEntity> entities, bool dontAudit = false, string userName = null, Guid? userUID = null)
        {
            var list = entities.ToList();
            // A snapshot, compared by reference, of the entities the context already tracks, so
            // that ApplyChangeTrackers touches only the graphs attached by this call.
            var tracked = new HashSet<object>(Context.ChangeTracker.Entries().Select(e => e.Entity), ObjectReferenceEqualityComparer.Default);
            foreach (var entity in list)
            {
                // Attach brings each entity's reachable graph into the context as Unchanged.
                Set.Attach(entity);
            }

            // Must run after the attaches, so the graphs are in the change tracker, and before the
            // Modified marks below, so those marks win for the given entities.
            ApplyChangeTrackers(tracked);
            foreach (var entity in list)
            {
                // Marks each given entity Modified whatever its own tracker says, so all of its
                // properties are written.
                Context.Entry(entity).State = EntityState.Modified;
            }

            Context.SaveChanges();
            // When both a user name and a user UID are given, the audit is written for that user
            // and the generic audit is skipped.
            if (!dontAudit && userName != null && userUID.HasValue)
            {
                AuditHelper.AuditCollectionForUser(list, GetName, AuditOperations.Save, userUID.Value.ToString(), userName, OwnerSiteUID(list), null);
                return;
            }

            Audit(list, AuditOperations.Save, dontAudit);
        }

        public virtual void DeleteAll(IEnumerable<TEntity> entities, bool dontAudit = false)
        {
            // Attaching first lets entities read untracked elsewhere be removed by key, and
            // RemoveRange then marks them Deleted.
            var list = entities.ToList();
            foreach (var entity in list)
            {
                Set.Attach(entity);
            }

            Set.RemoveRange(list);
            Context.SaveChanges();
            Audit(list, AuditOperations.Delete, dontAudit);
        }

        public virtual string GetName(TEntity entity)
        {
            // Uses a public Name property when one exists and holds a string. Otherwise, or when
            // the name is null, it returns the entity type's name, and derived classes may
            // override this.
            var name = typeof(TEntity).GetProperty("Name")?.GetValue(entity) as string;
            return name ?? typeof(TEntity).Name;
        }

        /// <summary>
        /// After this no query can run on this repository, so it must not be used again.
        /// </summary>
        public void Dispose()
        {
            Context.Dispose();
        }

        /// <summary>
        /// Saves each entity of the attached graphs (all but those in alreadyTracked) in the state
        /// that its own change tracker holds, as self-tracking entities are saved; the entities
        /// that were removed from the graphs' collections are attached too. An entity whose
        /// tracking is off has recorded nothing and stays as attached.
        /// </summary>
        private void ApplyChangeTrackers(ICollection<object> alreadyTracked)
        {
            // Only entities that implement IObjectWithChangeTracker and were not tracked before
            // this call are inspected.
            var graph = Context.ChangeTracker.Entries().Select(e => e.Entity).Where(e => !alreadyTracked.Contains(e)).OfType<IObjectWithChangeTracker>().ToList();
            // Objects removed from collection properties are attached when detached, so the next
            // loop can apply their own recorded state as well.
            foreach (var removed in graph.SelectMany(e => e.ChangeTracker.ObjectsRemovedFromCollectionProperties.Values.SelectMany(v => v)).ToList())
            {
                if (Context.Entry(removed).State == EntityState.Detached)
                {
                    Context.Set(removed.GetType()).Attach(removed);
                }
            }

            // Entries are re-read after the attaches above so removed objects are included, and
            // ToList avoids changing states while the tracker is being enumerated.
            foreach (var entry in Context.ChangeTracker.Entries().Where(e => !alreadyTracked.Contains(e.Entity)).ToList())
            {
                var tracker = (entry.Entity as IObjectWithChangeTracker)?.ChangeTracker;
                if (tracker != null && tracker.ChangeTrackingEnabled)
                {
                    // Added, Deleted and Modified carry over, and any other recorded state becomes
                    // Unchanged.
                    entry.State = tracker.State == ObjectState.Added ? EntityState.Added
                        : tracker.State == ObjectState.Deleted ? EntityState.Deleted
                        : tracker.State == ObjectState.Modified ? EntityState.Modified
                        : EntityState.Unchanged;
                }
            }
        }

        private void Audit(IList<TEntity> entities, AuditOperations operation, bool dontAudit)
        {
            // Skips auditing when asked or when there is nothing to audit. This guard also keeps
            // OwnerSiteUID from reading the first item of an empty list.
            if (dontAudit || entities.Count == 0)
            {
                return;
            }

            AuditHelper.AuditCollection(entities, GetName, operation, OwnerSiteUID(entities), null);
        }

        private static Guid OwnerSiteUID(IEnumerable<TEntity> entities)
        {
            // Reads the site by reflection from the first entity only. A type without
            // OwnerSiteUID, or a value that is not a Guid such as a null Guid?, gives Guid.Empty.
            var property = typeof(TEntity).GetProperty("OwnerSiteUID");
            var value = property == null ? null : property.GetValue(entities.First());
            return value is Guid guid ? guid : Guid.Empty;
        }
    }
}
