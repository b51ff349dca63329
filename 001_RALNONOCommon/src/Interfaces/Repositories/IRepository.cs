/*
 * Declares the generic contract that the entity repositories here extend: batch insert, update and
 * delete over sequences, filtering by expression with named includes, and a nullable command
 * timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IRepository<TEntity> : IDisposable
    {
        int? CommandTimeout { get; set; }

        void DeleteAll(IEnumerable<TEntity> entities, bool dontAudit=false);

        string GetName(TEntity entity);

        void InsertAll(IEnumerable<TEntity> entities, bool dontAudit=false);
        /// <summary>
        /// The includes are passed as a params array, so a caller may list none, one or many.
        /// </summary>
        IEnumerable<TEntity> Query(Expression<Func<TEntity, bool>> filter, params String[] includes);

        void UpdateAll(IEnumerable<TEntity> entities, bool dontAudit = false, string userName = null, Guid? userUID = null);
    }
}
