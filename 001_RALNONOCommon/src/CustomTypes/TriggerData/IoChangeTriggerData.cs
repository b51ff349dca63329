/*
 * Collects input, logical input and output statuses keyed by identifier, plus per-controller
 * dictionaries of special input statuses.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Collective.Enums;
using System.Collections.ObjectModel;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class IoChangeTriggerData : IRelatedUIDs
    {
        public IoChangeTriggerData()
        {
            InputStatuses = new Dictionary<Guid, DigitalInputStatus>();
            InpuLogicaltStatuses = new Dictionary<Guid, InputLogicalStatus>();
            OutputStatuses = new Dictionary<Guid, DigitalOutputStatus>();
            // Only the outer dictionary is created here, so each inner per-controller dictionary
            // must be created before entries are added to it.
            SpecialInputStatusesPerControllerDictionary = new Dictionary<Guid, Dictionary<Guid, DigitalInputStatus>>();
        }

        public Dictionary<Guid, InputLogicalStatus> InpuLogicaltStatuses { get; set; }

        public Dictionary<Guid, DigitalInputStatus> InputStatuses { get; set; }

        public Dictionary<Guid, DigitalOutputStatus> OutputStatuses { get; set; }

        public Dictionary<Guid, Dictionary<Guid, DigitalInputStatus>> SpecialInputStatusesPerControllerDictionary { get; set; }

        /// <summary>
        /// Initialized inline rather than in the constructor, but both ways leave every collection
        /// non-null after construction.
        /// </summary>
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
    }
}
