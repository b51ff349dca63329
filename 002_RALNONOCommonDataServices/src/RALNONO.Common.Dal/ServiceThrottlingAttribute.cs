/*
 * Lets a WCF service class set its own throttling limits through an attribute. WCF calls the three
 * IServiceBehavior methods while the host opens. The first two do nothing. Validate finds the
 * description's ServiceThrottlingBehavior, adding one if there is none, and overwrites its three
 * limits with the attribute's values.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace RALNONO.Common.Dal
{
    /// <summary>Sets the WCF throttling of the service that carries it when the service is hosted.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceThrottlingAttribute : Attribute, IServiceBehavior
    {
        /// <summary>
        /// Left unset, each limit stays 0, and Validate still copies that 0 over the behavior's
        /// value.
        /// </summary>
        public int MaxConcurrentCalls { get; set; }

        public int MaxConcurrentSessions { get; set; }

        public int MaxConcurrentInstances { get; set; }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // An existing throttling behavior is reused, so these limits replace any set before it
            // and no second behavior is added.
            var throttling = serviceDescription.Behaviors.Find<ServiceThrottlingBehavior>();
            if (throttling == null)
            {
                throttling = new ServiceThrottlingBehavior();
                serviceDescription.Behaviors.Add(throttling);
            }

            throttling.MaxConcurrentCalls = MaxConcurrentCalls;
            throttling.MaxConcurrentSessions = MaxConcurrentSessions;
            throttling.MaxConcurrentInstances = MaxConcurrentInstances;
        }
    }
}
