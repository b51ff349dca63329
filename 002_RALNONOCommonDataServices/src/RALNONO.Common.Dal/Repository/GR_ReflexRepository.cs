/*
 * Adds a site name lookup to the RepositoryBase operations for GR_Reflex entities.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class GR_ReflexRepository : RepositoryBase<GR_Reflex>, IGR_ReflexRepository
    {

        /// <summary>
        /// Reads only the Name column and returns null when no site has that UID.
        /// </summary>
        public string GetSiteName(Guid uid)
        {
            return Context.Sites.Where(p => p.UID == uid).Select(p => p.Name).FirstOrDefault();
        }
    }
}
