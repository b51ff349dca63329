using RALNONO.Common.Data.Services.Services;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class SiteRepository : RepositoryBase<Site>, ISiteRepository
    {

        /// <summary>Writes the site's current name into the names that the owned entities keep of their site.</summary>
        public void UpdateSiteName(Guid uid)
        {
            var name = Context.Sites.Where(p => p.UID == uid).Select(p => p.Name).FirstOrDefault();
            Context.Database.ExecuteSqlCommand("UPDATE [GR_Reflex] SET [OwnerSiteName] = {0} WHERE [OwnerSiteUID] = {1}", name, uid);
        }
    }
}
