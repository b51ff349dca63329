/*
 * A process-wide store of pending card messages per controller, kept in a concurrent dictionary
 * that all callers share. Add groups incoming messages by controller and appends them. Get hands
 * out a copy, and Delete and Clear drop entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Dal
{
    /// <summary>
    /// The card messages waiting to be sent, per controller: filled for a MAG's controllers and
    /// read, then emptied, controller by controller.
    /// </summary>
    internal static class CardControllerMessageTable
    {
        private static readonly ConcurrentDictionary<Guid, List<View_CardControllerMessage>> _messages = new ConcurrentDictionary<Guid, List<View_CardControllerMessage>>();

        public static void Add(IEnumerable<View_CardControllerMessage> messages)
        {
            // Messages with no ControllerUID are dropped; three messages for controller A and one
            // for B make two groups.
            foreach (var group in messages.Where(p => p.ControllerUID != null).GroupBy(p => p.ControllerUID.Value))
            {
                // An existing list is replaced by a new concatenated list, not changed in place,
                // so lists already returned by Get stay as they were.
                _messages.AddOrUpdate(group.Key, group.ToList(), (key, list) => list.Concat(group).ToList());
            }
        }

        public static List<View_CardControllerMessage> Get(Guid controllerUID)
        {
            // A controller with no entry yields a new empty list, not null.
            return _messages.TryGetValue(controllerUID, out var list) ? list.ToList() : new List<View_CardControllerMessage>();
        }

        public static void Delete(Guid controllerUID)
        {
            _messages.TryRemove(controllerUID, out _);
        }

        public static List<Guid> Controllers()
        {
            return _messages.Keys.ToList();
        }

        public static void Clear()
        {
            _messages.Clear();
        }
    }
}
