/*
 * Holds a single instance, created by Start, that subscribes to the NVR message trigger under this
 * service's own configured name. The subscription is made in the constructor, so Start must run
 * before any messages are delivered, and Instance is null until then.
 */
using System;
using RALNONO.Common.Entities.DTO;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Triggers;
using WcfHelper.Common;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    public class NvrManager
    {
        private static NvrManager _instance;

        private readonly ITrigger _messageTrigger = TriggersCenter.GetTriggerByType(typeof(NvrMessageTrigger), true);

        protected NvrManager()
        {
            _messageTrigger.Subscribe(ManageMessage, XmlServicesConfiguration.Instance.SelfDefinition.Name);
        }

        private void ManageMessage(TriggerData triggerData)
        {
            
        }

        private void CreateTelnetConnection(VideoConfiguration nvrConfiguration)
        {

        }

        public static NvrManager Instance
        {
            get { return _instance; }
        }

        public static void Start()
        {
            _instance = new NvrManager();
        }
    }
}
