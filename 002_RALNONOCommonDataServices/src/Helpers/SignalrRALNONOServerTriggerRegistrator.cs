/*
 * Opens two background trigger subscriptions over SignalR, one to the network monitor server for
 * the types in nmTypes and one to a watchdog server for the types in watchdogTypes. Each
 * connection runs in its own Task.Run that Init neither awaits nor observes, so Init returns at
 * once and any failure stays inside its task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.FromControllers;
using RALNONO.Common.Triggers.Galaxy;
using RALNONO.Common.Triggers.ToClient;
using RALNONO.Aspects.Helpers;
using RxTriggers.SignalR.Net.Client;
using RALNONO.Common.Collective.CommonTriggers;

namespace RALNONO.Common.Data.Services.Helpers
{
    public static class SignalrRALNONOServerTriggerRegistrator
    {
        /// <summary>
        /// Trigger types the "NM" client subscribes to by assembly-qualified name; a trigger type
        /// from the network monitor is requested only if it is listed here.
        /// </summary>
        private static Type[] nmTypes =
        {
            typeof (AccessTrigger), typeof (AlarmTrigger), typeof (TechnicalTrigger), typeof (CommTrigger), typeof (SystemUpdateTrigger),
            typeof (ResultTrigger), typeof (TransitionStateTrigger), typeof (CompletePollingOperationTrigger), typeof (BackConnectionManagementTrigger),
            typeof (ServerLifeInfoTrigger), typeof (FreeJobResultTrigger), typeof (PendingUpdateTrigger),
            typeof (ManagedExceptionTrigger), typeof (ControllerCommandTrigger),typeof (ControllerConnectivityTrigger),
            typeof(IoChangeTrigger), typeof(SanityTestTrigger), typeof(ScheduleManagerTrigger), typeof(JobMonitorTrigger),
            typeof(BioReaderConnectivityTrigger), typeof(GalaxyInputGroupStateChangedTrigger), typeof(BioEventTrigger), typeof(GalaxyZoneChangeTrigger),
            typeof(GalaxyEventTrigger), typeof(GalaxyOpenCloseChangeTrigger), typeof(GalaxyDiscardOperationTrigger), typeof(LicenseCheckTrigger),
            typeof(GeneralEventTrigger), typeof(AuditClientTrigger), typeof(TableErrorManagementTrigger), typeof(CardholderAreaTrigger)
        };

        /// <summary>
        /// Only CloseGuiTrigger is requested from the watchdog server.
        /// </summary>
        private static Type[] watchdogTypes =
        {
            typeof(CloseGuiTrigger)
        };

        public static void Init()
        {
          Task.Run(async () =>
            {
                // Falls back to the localhost address when the config key is absent.
                var nmSignalR = AppConfigHelper.GetKeyValueOrDefault("nmServerRxAddress", "http://localhost:4567");
                // The client is registered under the name "NM", which the indexer lookup two lines
                // below depends on, and awaiting it ensures the client exists before subscribing.
                await RxTriggersClientsManager.AddClientAsync("NM", nmSignalR, "RxTriggersHub", true, true);
                var typeNames = nmTypes.Select(s => s.AssemblyQualifiedName).ToArray();
                await RxTriggersClientsManager.Instance["NM"].SubscribeToTriggers(typeNames, null);
            });

            Task.Run(async () =>
                {
                    var wdSignalR = AppConfigHelper.GetKeyValueOrDefault("wdServerRxAddress", "http://localhost:5656");
                    // Same sequence as the NM task, with the client registered under the name
                    // "Watchdog".
                    await RxTriggersClientsManager.AddClientAsync("Watchdog", wdSignalR, "RxTriggersHub", true, true);
                    var typeNames = watchdogTypes.Select(s => s.AssemblyQualifiedName).ToArray();
                    await RxTriggersClientsManager.Instance["Watchdog"].SubscribeToTriggers(typeNames, null);
                });
        }
    }
}
