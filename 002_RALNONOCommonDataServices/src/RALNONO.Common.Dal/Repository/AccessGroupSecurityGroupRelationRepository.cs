/*
 * Lists the readers used by the units of every access group linked to one MAG.
 */
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class AccessGroupSecurityGroupRelationRepository : RepositoryBase<AccessGroups_SecurityGroups>, IAccessGroupsSecurityGroupsRelationsRepository
    {

        public List<Guid> GetReaderUIDsOfMagUID(Guid magUID)
        {
            // Distinct keeps a reader used by several of the MAG's groups once.
            return (from ags in Context.Set<AccessGroups_SecurityGroups>()
                    where ags.SecurityGroupUID == magUID
                    join u in Context.Set<AccessGroupUnit>() on ags.AccessGroupUID equals u.AccessGroupUID
                    select u.ReaderUID).Distinct().ToList();
        }
    }
}
