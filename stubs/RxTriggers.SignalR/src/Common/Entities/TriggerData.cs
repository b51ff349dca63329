// Stand-in for the outside library RxTriggers.SignalR: the data that a trigger carries to its subscribers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RxTriggers.SignalR.Common.Entities
{
    public class TriggerData
    {
        /// <summary>Types, beside the usual ones, that Data may hold when it is sent to other processes.</summary>
        public static List<Type> KnownTypes { get; } = new List<Type>();

        public object Data { get; set; }

        public List<string> RelatedUIDs { get; set; } = new List<string>();

        /// <summary>Names of the clients that must not receive this data, separated by ';'.</summary>
        public string ExcludeClientsRaw { get; set; }

        public IEnumerable<string> ExcludeClients =>
            (ExcludeClientsRaw ?? string.Empty).Split(';').Where(s => !string.IsNullOrEmpty(s));

        public string TriggerName { get; set; }

        /// <summary>Called by each named subscriber once it has handled the data: whether it succeeded, its name, and its error.</summary>
        public Action<bool, string, Exception> Callback { get; set; }

        public string DataTypeName => Data?.GetType().FullName;

        internal bool IsExcluded(string clientName) =>
            !string.IsNullOrEmpty(clientName) && ExcludeClients.Contains(clientName);

        public override string ToString() => Data?.ToString() ?? string.Empty;
    }
}
