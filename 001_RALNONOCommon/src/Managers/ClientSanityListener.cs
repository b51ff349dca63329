/*
 * Holds a single process-wide listener that exists only after Start runs. Before that, Instance
 * returns null. Once created, the listener looks up the trigger for SanityNmToClientTrigger and
 * can reach the system web service through Proxy.
 */
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers.ToClient;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel.Channels;
using WcfHelper.Common;

namespace RALNONO.Common.Managers
{
    public class ClientSanityListener
    {
        private static ClientSanityListener _instance;
        /// <summary>
        /// The trigger is looked up once, when the instance is constructed during Start. Each call
        /// to Start builds a new instance and looks the trigger up again.
        /// </summary>
        private readonly ITrigger _trigger = TriggersCenter.GetTriggerByType(typeof(SanityNmToClientTrigger), true);
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ClientSanityListener));

        protected ClientSanityListener()
        {
        }

        public static ClientSanityListener Instance => _instance;

        /// <summary>
        /// No proxy is cached, so every read of this property asks the service locator again for
        /// the "NM" proxy.
        /// </summary>
        protected ISystemWebService Proxy => RalnonoServiceLocator.GetProxy<ISystemWebService>("NM");

        public static void Start()
        {
            _instance = new ClientSanityListener();
        }
    }
}
