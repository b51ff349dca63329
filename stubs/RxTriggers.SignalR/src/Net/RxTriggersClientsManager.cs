// Stand-in for the outside library RxTriggers.SignalR: the connections to other processes' trigger servers; here the subscribed trigger types only get their in-process triggers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;

namespace RxTriggers.SignalR.Net.Client
{
    public class RxTriggersClientsManager
    {
        private readonly ConcurrentDictionary<string, RxTriggersClient> _clients = new ConcurrentDictionary<string, RxTriggersClient>();

        public static RxTriggersClientsManager Instance { get; } = new RxTriggersClientsManager();

        public RxTriggersClient this[string name] => _clients[name];

        /// <summary>Registers the client of the trigger server at <paramref name="url"/>; no connection is made.</summary>
        public static Task AddClientAsync(string name, string url, string hubName, bool autoReconnect, bool startNow)
        {
            Instance._clients[name] = new RxTriggersClient();
            return Task.CompletedTask;
        }
    }

    public class RxTriggersClient
    {
        /// <summary>Resolves each trigger type by its assembly-qualified name and makes its trigger in this process.</summary>
        public Task SubscribeToTriggers(string[] triggerTypeNames, IEnumerable<string> relatedUIDs)
        {
            foreach (var typeName in triggerTypeNames)
            {
                var type = Type.GetType(typeName, true);
                if (!typeof(ITrigger).IsAssignableFrom(type))
                {
                    throw new ArgumentException($"{typeName} is not a trigger", nameof(triggerTypeNames));
                }

                TriggersCenter.GetTriggerByType(type);
            }

            return Task.CompletedTask;
        }
    }
}
