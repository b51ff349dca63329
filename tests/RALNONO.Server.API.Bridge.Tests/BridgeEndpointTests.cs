using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using RALNONO.Server.API.Bridge;
using RALNONO.Server.API.Bridge.AlarmZone;
using RALNONO.Server.API.Bridge.Cardholders;
using RALNONO.Server.API.Bridge.Cards;
using RALNONO.Server.API.Bridge.Controllers;
using RALNONO.Server.API.Bridge.CustomizedField;
using RALNONO.Server.API.Bridge.Diagnostic;
using RALNONO.Server.API.Bridge.DiagnosticScreen;
using RALNONO.Server.API.Bridge.Input;
using RALNONO.Server.API.Bridge.License;
using RALNONO.Server.API.Bridge.ManualEvent;
using RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs;
using RALNONO.Server.API.Bridge.ScheduledMags;
using RALNONO.Server.API.Bridge.Site;
using RALNONO.Server.API.Bridge.SoftwareWebService;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using RALNONO.Server.API.Interface.Entities.Enums;
using Xunit;

namespace RALNONO.Server.API.Bridge.Tests
{
    /// <summary>
    /// Each repository must open its net.tcp channel at baseServerUrl + its service name. A plain
    /// socket on this machine stands where the server would be and records the address (the
    /// "via") that the client's connection preamble names.
    /// </summary>
    public class BridgeEndpointTests : IClassFixture<BridgeEndpointTests.PreambleListener>
    {
        public sealed class PreambleListener : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly ConcurrentQueue<string> Preambles = new ConcurrentQueue<string>();
            public int Port { get; }

            public PreambleListener()
            {
                _listener.Start();
                Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
                Task.Run(AcceptLoop);
            }

            private async Task AcceptLoop()
            {
                while (true)
                {
                    TcpClient client;
                    try { client = await _listener.AcceptTcpClientAsync(); }
                    catch (Exception) { return; }
                    using (client)
                    {
                        // The client sends its preamble in pieces, then waits for an answer that
                        // never comes: read until it stays quiet.
                        var buffer = new byte[1024];
                        int total = 0, read;
                        client.ReceiveTimeout = 2000;
                        try
                        {
                            while (total < buffer.Length && (read = client.GetStream().Read(buffer, total, buffer.Length - total)) > 0)
                            {
                                total += read;
                                client.ReceiveTimeout = 300;
                            }
                        }
                        catch (Exception) { }
                        Preambles.Enqueue(Encoding.UTF8.GetString(buffer, 0, total));
                    }
                }
            }

            public void Dispose() => _listener.Stop();
        }

        private readonly PreambleListener _server;

        public BridgeEndpointTests(PreambleListener server) => _server = server;

        private static readonly Guid AnyUid = Guid.NewGuid();

        public static IEnumerable<object[]> Repositories() => new[]
        {
            Row("IAlarmStateWebService", (c, l, h) => new AlarmStateBridgeRepository(c, l, h).AcknowledgeAllAsync(AnyUid, DateTime.Now)),
            Row("IAlarmZoneWebService", (c, l, h) => new AlarmZonesBridgeRepository(c, l, h).ReturnToWeeklyProgramAsync(AnyUid, new API_AlarmZone())),
            Row("ICardholderWebService", (c, l, h) => new CardholdersBridgeRepository(c, l, h).DeleteCardholderAsync(AnyUid, false)),
            Row("ICardWebService", (c, l, h) => new CardsBridgeRepository(c, l, h).DeleteCardAsync(new API_Card())),
            Row("IControllerWebService", (c, l, h) => new ControllerBridgeRepository(c, l, h).InitializeController(AnyUid)),
            Row("ICustomizedFieldWebService", (c, l, h) => new CustomizedFieldsBridgeRepository(c, l, h).DeleteCustomizedFieldAsync(new API_CustomizedField())),
            Row("IDiagnosticWebService", (c, l, h) => new DiagnosticBridgeRepository(c, l, h).OpenOrCloseAllDoorRelays(API_RelayControlType.Normal)),
            Row("IDiagnosticScreenWebService", (c, l, h) => new DiagnosticScreenBridgeRepository(c, l, h).GetAllInputsStatus()),
            Row("IInputWebService", (c, l, h) => new InputBridgeRepository(c, l, h).BypassInputAsync(AnyUid, true, AnyUid)),
            Row("ILicenseService", (c, l, h) => new LicenseBridgeRepository(c, l, h).GetLiceseWebClients()),
            Row("IManualEventWebService", (c, l, h) => new ManualEventBridgeRepository(c, l, h).FireManualEvent(AnyUid)),
            Row("IScheduledAdditionalReaderWebService", (c, l, h) => new ScheduledAdditionalReadersBridgeRepository(c, l, h).DeleteScheduledReaders(new API_ScheduledAdditionalReader())),
            Row("IScheduledMagWebService", (c, l, h) => new ScheduledMagsBridgeRepository(c, l, h).DeleteScheduledMagsAsync(new API_ScheduledMAG())),
            Row("ISiteWebService", (c, l, h) => new SiteBridgeRepository(c, l, h).StartAllPolling(AnyUid)),
            Row("ISoftwareWebService", (c, l, h) => new SoftwareBridgeRepository(c, l, h).GetWorkstations()),
        };

        private static object[] Row(string service, Func<IConfiguration, ILoggerFactory, IHttpContextAccessor, Task> call)
            => new object[] { service, call };

        [Theory]
        [MemberData(nameof(Repositories))]
        public async Task Repository_calls_the_server_at_baseServerUrl_plus_its_service_name(string service, Func<IConfiguration, ILoggerFactory, IHttpContextAccessor, Task> call)
        {
            var configuration = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["baseServerUrl"] = $"net.tcp://127.0.0.1:{_server.Port}/RALNONOServer/" })
                .Build();
            var user = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("name", "api-user"), new Claim("uid", Guid.NewGuid().ToString()) }, "Basic"));
            var httpContext = new HttpContextAccessor { HttpContext = new DefaultHttpContext { User = user } };
            string expected = $"net.tcp://127.0.0.1:{_server.Port}/RALNONOServer/{service}";

            try
            {
                await call(configuration, NullLoggerFactory.Instance, httpContext).WaitAsync(TimeSpan.FromSeconds(30));
            }
            catch (Exception)
            {
                // The socket closes after the preamble, so the call itself fails; only the address counts here.
            }

            // The preamble's via record: 0x02, the address's length, the address.
            Assert.Contains(_server.Preambles, p => p.Contains("\u0002" + (char)expected.Length + expected));
        }
    }
}
