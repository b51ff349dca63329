/*
 * Fetches one entity by identifier, for any reference type implementing IEntity.
 */
using System;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Interfaces
{
    public interface IGetSingleItem
    {
        TEntity GetItem<TEntity>(Guid uid) where TEntity : class, IEntity;

    }
}
