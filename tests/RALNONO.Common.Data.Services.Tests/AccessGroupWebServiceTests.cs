/*
 * Checks that the access group service's private conflict check refuses a lift group in one case
 * only: a stored lift group drives one of its relays from a different reader. The check is called
 * by reflection on a service built without its constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class AccessGroupWebServiceTests
    {
        /// <summary>
        /// Each row gives whether the stored unit uses the same reader, and whether the check must
        /// refuse. The same reader is no conflict; another reader is.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void A_lift_group_is_refused_when_another_lift_group_drives_one_of_its_relays_from_another_reader(bool sameReader, bool refused)
        {
            var relay = new Output { UID = Guid.NewGuid(), Name = "Floor 3" };
            var reader = new Reader { UID = Guid.NewGuid(), Name = "Lift A" };
            var otherReader = sameReader ? reader : new Reader { UID = Guid.NewGuid(), Name = "Lift B" };
            var savedGroup = new AccessGroup { UID = Guid.NewGuid(), Name = "Staff floors", AccessGroupType = 1 };
            var savedUnit = new AccessGroupUnit { UID = Guid.NewGuid(), AccessGroupUID = savedGroup.UID, ReaderUID = otherReader.UID, RelayUID = relay.UID, AccessGroup = savedGroup, Reader = otherReader, Output = relay };
            var group = new AccessGroup { UID = Guid.NewGuid(), Name = "Visitor floors", AccessGroupType = 1 };
            group.AccessGroupUnits.Add(new AccessGroupUnit { UID = Guid.NewGuid(), ReaderUID = reader.UID, RelayUID = relay.UID });

            var service = (AccessGroupWebService)FormatterServices.GetUninitializedObject(typeof(AccessGroupWebService));
            // The field is looked up on the base type, because reflection on the derived type does
            // not return a base class's private fields.
            typeof(BaseWebService<AccessGroup>).GetField("_repositoryFactory", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, new InterfaceFake<IRepositoryFactory>()
                    .On("get_CreateAccessGroupUnitRepository", args => new Func<IAccessGroupUnitRepository>(() => new InterfaceFake<IAccessGroupUnitRepository>().OnQuery(() => new[] { savedUnit }).Object))
                    .Object);
            var response = new ServiceResponse();

            var conflict = (bool)typeof(AccessGroupWebService).GetMethod("CheckLagReaderConflict", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(service, new object[] { group, response });

            Assert.Equal(refused, conflict);
            // On refusal, the single error names the other reader, the shared relay and the stored
            // group, in that order. Otherwise no error is added.
            Assert.Equal(refused ? new[] { "Lift B", "Floor 3", "Staff floors" } : null, response.ErrorMessages.SingleOrDefault()?.ErrorParams);
        }
    }
}
