/*
 * Returns the departments for one site or, when no site or the multi-site root is given, for every
 * site the calling user can reach, always leaving out the organization-chart entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities.DTO;
using RALNONO.Contracts.WebServices;

namespace RALNONO.Common.Data.Services.Services
{
    public class Organization8WebService : LiteBaseWebService, IOrganization8WebService
    {
        public IList<Department> GetOrganizations(Guid? ownerSiteUID = null)
        {
            IEnumerable<Guid> siteUIDs;
            if (ownerSiteUID.HasValue && ownerSiteUID.Value != Guids.MultiSiteRootSiteUID)
            {
                siteUIDs = new List<Guid> { ownerSiteUID.Value };
            }
            else
            {
                siteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID, false);
            }

            using (var context = new RalnonoDatabaseContext())
            {
                // Proxy creation is turned off so plain entities come back, since the context is
                // disposed before the caller uses the list.
                context.Configuration.ProxyCreationEnabled = false;
                return context.Departments
                    .Where(p => siteUIDs.Contains(p.OwnerSiteUID) && p.UID != Guids.OrganizationChart)
                    .ToList();
            }
        }
    }
}
