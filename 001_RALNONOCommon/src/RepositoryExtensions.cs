// The write forms of IRepository<T> that the web services call with named options; the repositories save each write at once, so these hand on to the plain writes.
using System;
using System.Collections.Generic;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common
{
    public static class RepositoryExtensions
    {
        /// <summary>
        /// Inserts the entities. The repositories save every write at once, and keep the
        /// identifiers and the change state that the entities carry, so the options ask for
        /// nothing more.
        /// </summary>
        public static void InsertAll<TEntity>(this IRepository<TEntity> repository, IEnumerable<TEntity> entities, bool dontAudit = false,
            bool saveChanges = true, bool generateIdentifier = true, bool persistChangeState = false)
        {
            repository.InsertAll(entities, dontAudit);
        }

        /// <summary>Updates the entities; see InsertAll for the options.</summary>
        public static void UpdateAll<TEntity>(this IRepository<TEntity> repository, IEnumerable<TEntity> entities, bool dontAudit = false,
            bool persistChangeState = false)
        {
            repository.UpdateAll(entities, dontAudit);
        }

        /// <summary>Updates the entities for the calling computer and client, which the audit does not record.</summary>
        public static void UpdateAll<TEntity>(this IRepository<TEntity> repository, IEnumerable<TEntity> entities, string lastCallerComputer,
            Guid? clientUID, bool dontAudit = false)
        {
            repository.UpdateAll(entities, dontAudit);
        }

        /// <summary>Deletes the entities; see InsertAll for the options.</summary>
        public static void DeleteAll<TEntity>(this IRepository<TEntity> repository, IEnumerable<TEntity> entities, bool dontAudit = false,
            bool saveChanges = true, bool autoSave = true)
        {
            repository.DeleteAll(entities, dontAudit);
        }
    }
}
