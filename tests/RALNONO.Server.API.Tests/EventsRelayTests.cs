/*
 * Opens an EventsHub client and waits until the hub's periodic StatusUpdate reaches it. It then
 * posts an access event to api/Events/access and expects the same UID, card code and reader name
 * back through AccessEventArrived. Two TaskCompletionSources turn the hub callbacks into awaitable
 * tasks, each awaited with a 15-second limit so that a missing message fails the test instead of
 * hanging it.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.Journal;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace RALNONO.Server.API.Tests
{
    // EventsController relays each event posted to it to every EventsHub client.
    [Collection("api")]
    public class EventsRelayTests
    {
        private readonly ApiFixture _api;

        public EventsRelayTests(ApiFixture api)
        {
            _api = api;
        }

        [Fact]
        public async Task PostedAccessEventReachesTheHubClients()
        {
            var ready = new TaskCompletionSource<bool>();
            var received = new TaskCompletionSource<API_AccessEventLog>();
            var connection = _api.EventsHubConnection();
            // The hub's timed status push shows that this client is among its clients.
            connection.On<API_StatusUpdate>("StatusUpdate", update => ready.TrySetResult(true));
            connection.On<API_AccessEventLog>("AccessEventArrived", e => received.TrySetResult(e));
            // The handlers are registered before StartAsync, so no message arriving right after
            // the connection opens is missed.
            await connection.StartAsync();
            try
            {
                await ready.Task.WaitAsync(TimeSpan.FromSeconds(15));
                var uid = Guid.NewGuid();
                var body = "{\"UID\":\"" + uid + "\",\"CardCode\":\"7A7A01\",\"ReaderName\":\"Front\"}";

                // The event is posted by a client without credentials, and the test expects 200.
                var response = await _api.CreateClient().PostAsync("api/Events/access", new StringContent(body, Encoding.UTF8, "application/json"));

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var arrived = await received.Task.WaitAsync(TimeSpan.FromSeconds(15));
                Assert.Equal(uid, arrived.UID);
                Assert.Equal("7A7A01", arrived.CardCode);
                Assert.Equal("Front", arrived.ReaderName);
            }
            finally
            {
                // Disposed in finally so that a failed assertion or a timeout still closes the hub
                // connection.
                await connection.DisposeAsync();
            }
        }
    }
}
