/*
 * Checks that moving two controllers from two different networks to a third in one
 * UpdateControllers call makes the network manager reload all three networks. The service's
 * non-public Repository property gets a fake that answers Query from the stored rows. The network
 * manager fake goes into the service locator's static proxy cache under the key for the NM server,
 * whose definition is added to the shared XML configuration; both are taken out again in the
 * finally block. The assertion runs once the background transfer has reloaded three networks and
 * tried to connect, or after ten seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.NetworksAgent.API.Monitor;
using WcfHelper.Common;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class ControllerWebServiceTests
    {
        /// <summary>The network manager as the service locator gives it: its contract on a channel.</summary>
        public interface INetworkMonitorChannel : INetworkMonitor, ICommunicationObject
        {
        }

        [Fact]
        public void Controllers_moved_together_from_two_networks_to_a_third_reload_both_networks_they_left()
        {
            Guid north = Guid.NewGuid(), south = Guid.NewGuid(), target = Guid.NewGuid();
            var active = (byte)ControllerStatus.Active;
            var stored = new[]
            {
                new Controller { Name = "North", Address = 1, NetworkUID = north, Status = active },
                new Controller { Name = "South", Address = 2, NetworkUID = south, Status = active }
            };
            // The moved copies keep each stored controller's UID, name, address and status and
            // differ only in NetworkUID, so the service sees two controllers leave north and south
            // for target.
            var moved = stored.Select(c => new Controller(c.UID) { Name = c.Name, Address = c.Address, NetworkUID = target, Status = active }).ToArray();

            var service = new ControllerWebService();
            typeof(ControllerWebService).GetProperty("Repository", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, new InterfaceFake<IControllersRepository>().OnQuery(() => stored).On("UpdateAll", args => null).Object);

            var reloaded = new ConcurrentBag<Guid>();
            var connecting = new ManualResetEventSlim();
            INetworkMonitorChannel networkManager = null;
            // The variable is declared before the fake is built so that the Equals answer can
            // compare against the finished proxy: it is true only for the fake itself.
            networkManager = new InterfaceFake<INetworkMonitorChannel>()
                .On("get_State", args => CommunicationState.Opened)
                .On("Equals", args => ReferenceEquals(args[0], networkManager))
                .On("UpdateTransferControllersToAnotherNetwork", args => null)
                .On("TryToConnectAsync", args => { connecting.Set(); return Task.FromResult(0); })
                .On("ReloadNetwork", args => { reloaded.Add((Guid)args[0]); return null; })
                .Object;

            // The network manager ("NM") is reached through the locator's shared proxy, here the fake.
            var servers = XmlServicesConfiguration.Instance.Servers;
            var nm = new ServerDefinition { Name = "NM", Address = "localhost", BindingType = BindingType.NetTcp, NetTcpPort = 8765 };
            var proxies = (ConcurrentDictionary<string, object>)typeof(RalnonoServiceLocator).GetField("_cachedProxies", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The key is the contract's assembly-qualified name, a bar, and the endpoint URI that
            // the NM definition above describes (net.tcp, localhost, port 8765).
            var key = typeof(INetworkMonitor).AssemblyQualifiedName + "|" + new EndpointAddress("net.tcp://localhost:8765/NM/INetworkMonitor").Uri;
            servers.Add(nm);
            proxies[key] = networkManager;
            try
            {
                CardholderWebServiceTests.WithServices(() =>
                {
                    service.UpdateControllers(moved, false, new string[0]);

                    // The transfer runs in the background after the answer; its connection attempt is
                    // awaited too, so that it meets the fake and not a proxy to nowhere.
                    SpinWait.SpinUntil(() => reloaded.Count >= 3 && connecting.IsSet, TimeSpan.FromSeconds(10));
                }, new InterfaceFake<ISystemWebService>().On("IsSystemOperationRunning", args => WaitingOperationType.None).Object);
            }
            finally
            {
                // Removing the cache entry and the server definition restores the shared static
                // state, so later tests in the process do not reach this fake.
                proxies.TryRemove(key, out _);
                servers.Remove(nm);
            }

            // Both sides are sorted because the bag's order depends on thread timing; a fourth or
            // repeated reload, or a timeout with fewer, fails here.
            Assert.Equal(new[] { north, south, target }.OrderBy(g => g), reloaded.OrderBy(g => g));
        }
    }
}
