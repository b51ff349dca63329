/*
 * Describes one controller command by its number, parameter string, time, controller name,
 * controller identifier and event identifier. It also exposes related identifiers through
 * IRelatedUIDs.
 */
using System;
using RALNONO.Common.Collective.Interfaces;
using System.Collections.ObjectModel;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ControllerCommandTriggerData : IRelatedUIDs
    {
        public int CommandNumber { get; set; }
        public string CommandParameters { get; set; }
        public DateTime Time { get; set; }
        public string ControllerName { get; set; }
        public Guid ControllerUID { get; set; }
        public Guid EventUID { get; set; }
        /// <summary>
        /// Initialized inline, so the collection is not null after construction unless a caller
        /// assigns null.
        /// </summary>
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
    }
}
