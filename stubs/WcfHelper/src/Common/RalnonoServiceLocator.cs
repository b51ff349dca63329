// Stand-in for the outside library WcfHelper: gives client proxies to the services of the configured servers.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace WcfHelper.Common
{
    public static class RalnonoServiceLocator
    {
        /// <summary>The name by which a caller means this server itself.</summary>
        private const string SelfName = "self";

        private static readonly ConcurrentDictionary<string, object> _cachedProxies = new ConcurrentDictionary<string, object>();

        /// <summary>A proxy to the server that hosts <typeparamref name="T"/>: this one if it does, else the first other server that is not a workstation.</summary>
        public static T GetProxy<T>() => GetProxy<T>(true, true);

        public static T GetProxy<T>(bool useCache, bool throwIfMissing = true)
        {
            var configuration = XmlServicesConfiguration.Instance;
            var server = ServicesManager.LoadedServiceTypes.Any(typeof(T).IsAssignableFrom)
                ? configuration.SelfDefinition
                : configuration.Servers.FirstOrDefault(s => !s.IsSame(configuration.SelfDefinition) && s.Role != "GUI");
            return GetProxy<T>(server, useCache, throwIfMissing);
        }

        /// <param name="serverName">A server's name in the configuration, or "self".</param>
        /// <param name="useCache">Give the proxy made earlier for the same service while it is usable.</param>
        /// <param name="throwIfMissing">Throw when no server has that name; otherwise give null.</param>
        /// <param name="binding">Replaces the binding of the server's transport.</param>
        /// <param name="address">Replaces the service's address at that server.</param>
        public static T GetProxy<T>(string serverName, bool useCache = true, bool throwIfMissing = true, Binding binding = null, EndpointAddress address = null)
        {
            var configuration = XmlServicesConfiguration.Instance;
            var server = string.Equals(serverName, SelfName, StringComparison.OrdinalIgnoreCase)
                ? configuration.SelfDefinition
                : configuration.Servers.FirstOrDefault(s => s.Name == serverName);
            return GetProxy<T>(server, useCache, throwIfMissing, binding, address);
        }

        public static T GetProxy<T>(ServerDefinition server, bool useCache = true, bool throwIfMissing = true) =>
            GetProxy<T>(server, useCache, throwIfMissing, null, null);

        private static T GetProxy<T>(ServerDefinition server, bool useCache, bool throwIfMissing, Binding binding, EndpointAddress address)
        {
            if (server == null)
            {
                if (throwIfMissing)
                {
                    throw new InvalidOperationException($"No configured server hosts {typeof(T).Name}");
                }

                return default(T);
            }

            address = address ?? new EndpointAddress(server.GetBaseAddress(server.BindingType) + typeof(T).Name);
            binding = binding ?? Bindings.Create(server.BindingType);
            if (!useCache)
            {
                return CreateChannel<T>(binding, address);
            }

            var key = typeof(T).AssemblyQualifiedName + "|" + address.Uri;
            var proxy = _cachedProxies.AddOrUpdate(
                key,
                k => CreateChannel<T>(binding, address),
                (k, cached) => IsUsable(cached) ? cached : CreateChannel<T>(binding, address));
            return (T)proxy;
        }

        private static T CreateChannel<T>(Binding binding, EndpointAddress address)
        {
            var factory = new ChannelFactory<T>(binding, address);
            var channel = factory.CreateChannel();
            ((ICommunicationObject)channel).Closed += (sender, args) => factory.Abort();
            ((ICommunicationObject)channel).Faulted += (sender, args) => factory.Abort();
            return channel;
        }

        /// <summary>An instance of the service of this process that implements <typeparamref name="T"/>.</summary>
        public static T GetService<T>()
        {
            var serviceType = ServicesManager.LoadedServiceTypes.FirstOrDefault(typeof(T).IsAssignableFrom)
                ?? throw new InvalidOperationException($"No loaded service implements {typeof(T).Name}");
            return (T)Activator.CreateInstance(serviceType);
        }

        /// <summary>Closes a proxy that this locator gave, except a shared one that still works; anything else is left as it is.</summary>
        public static void ReleaseProxy(object proxy)
        {
            if (!(proxy is ICommunicationObject channel))
            {
                return;
            }

            var shared = _cachedProxies.Where(p => ReferenceEquals(p.Value, proxy)).ToList();
            if (shared.Any() && IsUsable(proxy))
            {
                return;
            }

            foreach (var cached in shared)
            {
                _cachedProxies.TryRemove(cached.Key, out _);
            }

            try
            {
                if (channel.State == CommunicationState.Faulted)
                {
                    channel.Abort();
                }
                else
                {
                    channel.Close();
                }
            }
            catch (CommunicationException)
            {
                channel.Abort();
            }
            catch (TimeoutException)
            {
                channel.Abort();
            }
        }

        private static bool IsUsable(object proxy)
        {
            var state = ((ICommunicationObject)proxy).State;
            return state == CommunicationState.Created || state == CommunicationState.Opening || state == CommunicationState.Opened;
        }
    }
}
