/*
 * Site repository with one extra call, UpdateSiteName, keyed only by the site UID.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ISiteRepository : IRepository<Site>, IDisposable
    {
        void UpdateSiteName(Guid uid);
    }
}
