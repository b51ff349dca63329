// Stand-in for the outside library WcfHelper: what hosts this server's services.
using System;
using System.ServiceModel;

namespace WcfHelper.Common
{
    public interface IServicesManager
    {
        /// <summary>Hosts the service at this server's addresses, one endpoint for each of its service contracts.</summary>
        /// <param name="transferMode">How its net.tcp endpoints carry the messages: as its clients do.</param>
        void LoadService<T>(TransferMode transferMode = TransferMode.Streamed);

        string GetServiceAddress<T>(BindingType bindingType);

        /// <summary>Opens a host built by the caller and keeps it with the others.</summary>
        void AddHost(Type serviceType, ServiceHost host);
    }
}
