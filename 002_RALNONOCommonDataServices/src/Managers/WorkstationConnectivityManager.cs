/*
 * Tracks, per manager UID, whether a client workstation has answered a connection test.
 * UpdateSessionInfo asks the network monitor proxy to test the connection and records a pending
 * entry with flag 0. ClientInfoArrived marks the entry answered with flag 1, and CloseSession
 * removes it. A time trigger calls ManageMaintenance every 60 seconds to drop entries pending for
 * more than 120 seconds.
 */
namespace RALNONO.Common.Data.Services.Managers
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using RALNONO.NetworksAgent.API.Monitor;
    using RALNONO.Common.Triggers.ToClient;

    using RxTriggers.SignalR.Common;
    using RxTriggers.SignalR.Common.Entities;
    using RxTriggers.SignalR.Common.Triggers;
    using WcfHelper.Common;



    /// <summary>
    /// Workstation Connectivity Manager.
    /// </summary>
    public class WorkstationConnectivityManager
    {
        /// <summary>
        /// The trigger disposable. 
        /// </summary>
        private IDisposable _triggerDisposable;

        /// <summary>
        /// The sanity trigger. 
        /// </summary>
        private readonly ITrigger _sanityTrigger;

        /// <summary>
        /// The _instance.
        /// </summary>
        private static WorkstationConnectivityManager _instance;

        /// <summary>
        /// The network proxy.
        /// </summary>
        protected INetworkMonitor NetworkProxy
        {
            get
            {
                // Each read returns a proxy from the service locator; callers release it with
                // ReleaseProxy after use, as UpdateSessionInfo does.
                return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM", false, false, null, null);
            }
        }

        /// <summary>
        /// The _dictionary.
        /// </summary>
        protected ConcurrentDictionary<Guid, Tuple<DateTime, byte>> _dictionary = new ConcurrentDictionary<Guid, Tuple<DateTime, byte>>();

        //Workstation Connectivity Manager - constructor ======================================
        protected WorkstationConnectivityManager()
        {
            // The first tick fires 60 seconds after construction and then every 60 seconds; the
            // subscription is kept in _triggerDisposable.
            var triggerOnInterval = new TimeTrigger
                                        {
                                            Name = "WorkstationConnectivityManager",
                                            Interval = TimeSpan.FromSeconds(60),
                                            StartTime = DateTime.Now + TimeSpan.FromSeconds(60)
                                        };
            _triggerDisposable = triggerOnInterval.Subscribe(p => ManageMaintenance());

            _sanityTrigger = TriggersCenter.GetTriggerByType(typeof(SanityTestClientTrigger), true);
        }

        /// <summary>
        /// The manage maintenance.
        /// </summary>
        protected void ManageMaintenance()
        {
            ManageConnectionFromNmToGui();
        }

        /// <summary>
        /// The manage connection from NM to GUI.
        /// </summary>
        protected void ManageConnectionFromNmToGui()
        {
            Tuple<DateTime, byte> temp;
            var dateCheck = DateTime.Now;
            // Only pending entries whose timestamp is more than 120 seconds old are removed.
            // Example: an entry pending since t=0 survives the tick at t=60 and is removed at the
            // next tick past t=120.
            var deleteList = _dictionary.Where(p => p.Value.Item2 == 0 && p.Value.Item1 < dateCheck - TimeSpan.FromSeconds(120)).Select(q=>q.Key).ToList();
            if (!deleteList.Any()) return;
            deleteList.ForEach(p => _dictionary.TryRemove(p, out temp));
        }

        //Workstation Connectivity Manager - properties  ======================================
        public static WorkstationConnectivityManager Instance
        {
            get
            {
                return _instance;
            }
        }

        //Workstation Connectivity Manager - methodes  ======================================
        public static void Start()
        {
            // Each call replaces the instance; Instance returns null until the first call.
            _instance = new WorkstationConnectivityManager();
        }

        public void UpdateSessionInfo(Guid managerUID)
        {
            Tuple<DateTime, byte> managerTimeObject;
            // Read before the test call, so the TryUpdate below compares against this snapshot.
            _dictionary.TryGetValue(managerUID, out managerTimeObject);
            var sessionProxy = NetworkProxy;
            sessionProxy.TestConnectionToClient(managerUID);
            RalnonoServiceLocator.ReleaseProxy(sessionProxy);

            // A new UID is added as pending with the current time; TryAdd simply fails if another
            // thread added it first.
            if (!_dictionary.ContainsKey(managerUID))
            {
                _dictionary.TryAdd(managerUID, new Tuple<DateTime, byte>(DateTime.Now, 0));
                return;
            }

            // An answered entry is reset to pending with a fresh time. An already pending entry
            // keeps its first timestamp, so repeated tests do not postpone its removal.
            if (managerTimeObject != null && managerTimeObject.Item2 != 0)
            {
                _dictionary.TryUpdate(managerUID, new Tuple<DateTime, byte>(DateTime.Now, 0),
                        managerTimeObject);
            }
        }

        public void ClientInfoArrived(Guid managerUID)
        {
            // Adds or overwrites the entry as answered with the current time, whether or not a
            // test was pending.
            _dictionary.AddOrUpdate(managerUID, new Tuple<DateTime, byte>(DateTime.Now, 1), (guid, tuple) => new Tuple<DateTime, byte>(DateTime.Now, 1));
        }

        public void CloseSession(Guid sessionUID)
        {
            Tuple<DateTime, byte> temp;
            _dictionary.TryRemove(sessionUID, out temp);
        }
    }
}
