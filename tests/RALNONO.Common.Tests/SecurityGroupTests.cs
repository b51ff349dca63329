// The order of a security group's access groups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using Xunit;

namespace RALNONO.Common.Tests
{
    public class SecurityGroupTests
    {
        /// <summary>
        /// An in-memory repository. Query filters Relations with the compiled filter and ignores
        /// includes, DeleteAll records its entities in Deleted, and the members this test does not
        /// reach throw.
        /// </summary>
        private class RelationsRepository : IAccessGroupsSecurityGroupsRelationsRepository
        {
            public List<AccessGroups_SecurityGroups> Relations = new List<AccessGroups_SecurityGroups>();
            public List<AccessGroups_SecurityGroups> Deleted = new List<AccessGroups_SecurityGroups>();
            public int? CommandTimeout { get; set; }
            public IEnumerable<AccessGroups_SecurityGroups> Query(Expression<Func<AccessGroups_SecurityGroups, bool>> filter, params string[] includes) => Relations.Where(filter.Compile()).ToList();
            public void DeleteAll(IEnumerable<AccessGroups_SecurityGroups> entities, bool dontAudit = false) => Deleted.AddRange(entities);
            public string GetName(AccessGroups_SecurityGroups entity) => throw new NotImplementedException();
            public void InsertAll(IEnumerable<AccessGroups_SecurityGroups> entities, bool dontAudit = false) => throw new NotImplementedException();
            public void UpdateAll(IEnumerable<AccessGroups_SecurityGroups> entities, bool dontAudit = false, string userName = null, Guid? userUID = null) => throw new NotImplementedException();
            public List<Guid> GetReaderUIDsOfMagUID(Guid magUID) => throw new NotImplementedException();
            public void Dispose() { }
        }

        [Fact]
        public void DeleteRemovedAccessGroups_ReadsADoorOrderWithoutTrailingSeparator()
        {
            // Three access groups linked to one security group: one in the door order, one in the
            // lift order and one in neither.
            Guid door = Guid.NewGuid(), lift = Guid.NewGuid(), removed = Guid.NewGuid();
            // The door order is a bare UID without a separator, while the lift order ends with
            // ';'. Both are expected to be read, so only the third group counts as removed.
            var group = new SecurityGroup { AccessGroupsOrder = door.ToString(), LiftAccessGroupsOrder = lift + ";" };
            var repository = new RelationsRepository();
            foreach (var uid in new[] { door, lift, removed })
            {
                // The rows use the group's UID as it stands, so a filter on that security group
                // finds all three.
                repository.Relations.Add(new AccessGroups_SecurityGroups { SecurityGroupUID = group.UID, AccessGroupUID = uid });
            }

            group.DeleteRemovedAccessGroups(repository);

            // Exactly one relation is expected to be deleted: the one for the group named in
            // neither order.
            Assert.Equal(removed, Assert.Single(repository.Deleted).AccessGroupUID);
        }
    }
}
