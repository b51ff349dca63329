/*
 * Checks whether the "NM" network monitor service can be reached by getting a proxy from the
 * service locator and calling PingNM on it. The check reports true on a completed ping and false
 * on any exception, and it is used by the inherited connection-manager logic.
 */
using RALNONO.Common.CustomTypes.Core;
using RALNONO.NetworksAgent.API.Monitor;
using System;
using WcfHelper.Common;

namespace RALNONO.Common.Data.Services.Managers
{
    public class ServerToNmConnectionManager : BaseServerConnectionManager, IServerToNmConnectionManager
    {
        public ServerToNmConnectionManager()
        {
            // The same 60 is set for both connected and disconnected states, so the base class's
            // polling delay does not change when the connection state flips.
            TimerDelayWhenConnected = 60;
            TimerDelayWhenDisconnected = 60;
        }

        protected INetworkMonitor NetworkProxy => RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM", false, false, null, null);

        public override void ProceedWhenServerIsBack()
        {
            base.ProceedWhenServerIsBack();
        }

        protected override bool GetServerConnection()
        {
            var result = false;
            // Any exception from getting the proxy or from the ping is swallowed, so result stays
            // false.
            try
            {
                var proxy = NetworkProxy;
                proxy.PingNM();
                RalnonoServiceLocator.ReleaseProxy(proxy);
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
