/*
 * Seeds a recent and a three-hour-old access event, a recent alarm and an offline controller, then
 * recomputes the expected counts from the same stores and checks that the first StatusUpdate an
 * EventsHub connection receives matches them. The counts are read back rather than hard-coded
 * because the fixture is shared across the "api" collection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // TimedHostedService counts the last hour's access events and alarms and the disconnected controllers,
    // and pushes them to the EventsHub's clients.
    [Collection("api")]
    public class StatusUpdateTests
    {
        private readonly ApiFixture _api;

        public StatusUpdateTests(ApiFixture api)
        {
            _api = api;
        }

        [Fact]
        public async Task HubClientsReceiveTheCountsOfTheDatabase()
        {
            _api.Seed((db, j) =>
            {
                j.Add(new API_AccessEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now });
                // Three hours old, so it falls outside the 60-minute window below and must not be
                // counted.
                j.Add(new API_AccessEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now.AddHours(-3) });
                j.Add(new API_AlarmEventLog { UID = Guid.NewGuid(), DateTime = DateTime.Now });
                db.Add(new API_Controller { UID = Guid.NewGuid(), Name = "Offline", IsConnected = false, Status = (Interface.Entities.Enums.API_ControllerStatus)1 });
            });
            int access = 0, alarms = 0, disconnected = 0;
            // Seed is reused here only to read both stores into locals for the assertions.
            _api.Seed((db, j) =>
            {
                var from = DateTime.Now.AddMinutes(-60);
                access = j.AccessEventsLogs.Count(e => e.DateTime > from);
                alarms = j.AlarmEventsLogs.Count(e => e.DateTime > from);
                // Status 1 matches the seeded controller, so it is included.
                disconnected = db.API_Controllers.Count(c => !c.IsConnected && (int)c.Status == 1);
            });

            var received = new TaskCompletionSource<API_StatusUpdate>();
            var connection = _api.EventsHubConnection();
            // TrySetResult keeps only the first update; later pushes are ignored instead of
            // throwing.
            connection.On<API_StatusUpdate>("StatusUpdate", update => received.TrySetResult(update));
            await connection.StartAsync();
            try
            {
                // Fails with a timeout if no update arrives within 15 seconds.
                var update = await received.Task.WaitAsync(TimeSpan.FromSeconds(15));

                Assert.Equal(access, update.LastAccessEvents);
                Assert.Equal(alarms, update.LastAlarms);
                Assert.Equal(disconnected, update.DisconnectedControllers);
                // 60 equals the minute window used for the expected counts.
                Assert.Equal(60, update.Interval);
            }
            finally
            {
                await connection.DisposeAsync();
            }
        }
    }
}
