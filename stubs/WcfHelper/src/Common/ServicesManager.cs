// Stand-in for the outside library WcfHelper: hosts this server's services with ServiceHost at the configured addresses.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace WcfHelper.Common
{
    public class ServicesManager : IServicesManager
    {
        public static IServicesManager Default { get; } = new ServicesManager();

        private readonly ConcurrentDictionary<Type, ServiceHost> _hosts = new ConcurrentDictionary<Type, ServiceHost>();

        /// <summary>The types of the services hosted in this process.</summary>
        internal static IEnumerable<Type> LoadedServiceTypes => ((ServicesManager)Default)._hosts.Keys;

        public void LoadService<T>(TransferMode transferMode = TransferMode.Streamed)
        {
            var self = XmlServicesConfiguration.Instance.SelfDefinition;
            var bindingTypes = new List<BindingType>();
            if (self.UseNetTcp) bindingTypes.Add(BindingType.NetTcp);
            if (self.UseHttp) bindingTypes.Add(BindingType.Http);
            if (self.UseNamePipe) bindingTypes.Add(BindingType.Pipe);

            ServiceHost host = null;
            try
            {
                host = new ServiceHost(typeof(T), bindingTypes.Select(b => new Uri(self.GetBaseAddress(b))).ToArray());
                var contracts = typeof(T).GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)).ToList();
                foreach (var bindingType in bindingTypes)
                {
                    // One binding for all the contracts of a transport, so that they share one listener.
                    var binding = Bindings.Create(bindingType, transferMode);
                    foreach (var contract in contracts)
                    {
                        host.AddServiceEndpoint(contract, binding, contract.Name);
                    }
                }

                if (self.AddMexEndpoints)
                {
                    host.Description.Behaviors.Add(new ServiceMetadataBehavior());
                    host.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexTcpBinding(), "mex");
                }

                if (typeof(IRegisterService).IsAssignableFrom(typeof(T)))
                {
                    ((IRegisterService)Activator.CreateInstance(typeof(T))).Register();
                }

                AddHost(typeof(T), host);
            }
            catch (Exception exception)
            {
                // One service that cannot be hosted does not keep the others from loading.
                Console.Error.WriteLine($"WcfHelper: cannot host {typeof(T).FullName}: {exception}");
                host?.Abort();
            }
        }

        public string GetServiceAddress<T>(BindingType bindingType) =>
            XmlServicesConfiguration.Instance.SelfDefinition.GetBaseAddress(bindingType) + typeof(T).Name;

        public void AddHost(Type serviceType, ServiceHost host)
        {
            host.Open();
            _hosts[serviceType] = host;
        }
    }
}
