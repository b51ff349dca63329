/*
 * Checks that when the valid time of a cardholder's only limited scheduled MAG expires,
 * CompleteScheduledOperation deletes that assignment and writes the cardholder back with its
 * limited flag cleared. The service's private _repository answers queries with a fresh assignment
 * until DeleteAll has removed it. The private _repositoryFactory on its base class hands out a
 * cardholder repository that records what UpdateExtendedStatusForCardholders receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Enums;
using RALNONO.Common.Interfaces.Repositories;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class ScheduledMagWebServiceTests
    {
        [Fact]
        public void The_expiry_of_a_cardholders_last_limited_assignment_clears_the_cardholders_limited_flag()
        {
            var cardholder = new Cardholder { LastName = "Scheduled" };
            // The flag starts set, so the assertion can only pass if the service clears it.
            cardholder.SetScheduledMagLimitFlag();
            var limitedMag = new SecurityGroup { HasReaderWithLimitedBadge = true };
            var assignmentUID = Guid.NewGuid();
            var deleted = false;
            // Each read gives new objects, as the store does.
            Func<IEnumerable<ScheduledMAG>> storedAssignments = () => deleted ? new ScheduledMAG[0] : new[]
            {
                new ScheduledMAG(assignmentUID) { CardholderUID = cardholder.UID, SecurityGroup = limitedMag, ScheduledStatus = ScheduledEntityStatus.Downloaded }
            };
            var written = new List<Cardholder>();
            var service = new ScheduledMagWebService();
            // DeleteAll sets deleted only when its list includes this assignment's UID; after that
            // the query answers with no rows.
            typeof(ScheduledMagWebService).GetField("_repository", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, new InterfaceFake<IScheduledMagRepository>()
                .OnQuery(storedAssignments)
                .On("DeleteAll", args => { deleted = ((IEnumerable<ScheduledMAG>)args[0]).Any(p => p.UID == assignmentUID); return null; })
                .Object);
            var cardholders = new InterfaceFake<ICardholdersRepository>()
                .OnQuery(() => new[] { cardholder })
                .On("UpdateExtendedStatusForCardholders", args => { written.AddRange((IEnumerable<Cardholder>)args[0]); return null; })
                .Object;
            // The field sits on the base class, so it is looked up on BaseType; the factory's
            // CreateCardholdersRepository property gives a function that returns the same fake
            // each time.
            typeof(ScheduledMagWebService).BaseType.GetField("_repositoryFactory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, new InterfaceFake<IRepositoryFactory>()
                .On("get_CreateCardholdersRepository", args => new Func<ICardholdersRepository>(() => cardholders))
                .Object);

            service.CompleteScheduledOperation(new ScheduleManagerTriggerData { Operation = ScheduleManagerOperation.ValidTimeExpired, EntityUids = new[] { assignmentUID } });

            Assert.True(deleted);
            // Assert.Single also fails if the cardholder was written more than once or not at all.
            Assert.False(Assert.Single(written).HasLimitedScheduledMag);
        }
    }
}
