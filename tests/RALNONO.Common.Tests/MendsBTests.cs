// Timed zone durations, job results read back from JSON and the order of a security group's access groups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using Xunit;
using static RALNONO.Common.Collective.Enums.AlarmZoneEnums;

namespace RALNONO.Common.Tests
{
    public class MendsBTests
    {
        public class PlainJobResult : JobResult
        {
        }

        [Fact]
        public void AdaptDurationTimeForDownload_KeepsTheHoursOfTheRemainder()
        {
            var start = new DateTime(2024, 1, 1, 10, 0, 0);
            var zone = new InputGroup
            {
                ActionType = AlarmZoneActionType.TemporaryManualWithDuration,
                LastOperationDateTime = start,
                ManualActionDurationMinutes = 120,
                ManualActionDurationSeconds = 0
            };

            zone.AdaptDurationTimeForDownload(start.AddMinutes(30));

            Assert.Equal((short)90, zone.ManualActionDurationMinutes);
        }

        [Fact]
        public void JobResultConverter_ReadsChildResultsAsTheirOwnType()
        {
            var result = new PlainJobResult();
            result.ChildsResults.Add(new PlainJobResult());
            var settings = new JsonSerializerSettings { Converters = { new JobResultConverter() } };

            var read = JsonConvert.DeserializeObject<JobResult>(JsonConvert.SerializeObject(result), settings);

            Assert.IsType<PlainJobResult>(Assert.Single(read.ChildsResults));
        }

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
            Guid door = Guid.NewGuid(), lift = Guid.NewGuid(), removed = Guid.NewGuid();
            var group = new SecurityGroup { AccessGroupsOrder = door.ToString(), LiftAccessGroupsOrder = lift + ";" };
            var repository = new RelationsRepository();
            foreach (var uid in new[] { door, lift, removed })
            {
                repository.Relations.Add(new AccessGroups_SecurityGroups { SecurityGroupUID = group.UID, AccessGroupUID = uid });
            }

            group.DeleteRemovedAccessGroups(repository);

            Assert.Equal(removed, Assert.Single(repository.Deleted).AccessGroupUID);
        }
    }
}
