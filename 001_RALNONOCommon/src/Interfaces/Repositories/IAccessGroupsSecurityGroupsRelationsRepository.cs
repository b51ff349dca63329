/*
 * Storage of links between access groups and security groups, with a lookup of reader identifiers
 * by mag identifier.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{

    public interface IAccessGroupsSecurityGroupsRelationsRepository : IRepository<AccessGroups_SecurityGroups> {
        List<Guid> GetReaderUIDsOfMagUID(Guid magUID);
    }
}
