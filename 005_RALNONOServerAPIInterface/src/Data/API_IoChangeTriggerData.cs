/*
 * Snapshot of I/O states keyed by GUID: digital inputs, logical input states, outputs, and special
 * inputs grouped per outer GUID.
 */
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.Collections.Generic;

namespace RALNONO.Server.API.Interface.Data
{
    public class API_IoChangeTriggerData
    {
        /// <summary>
        /// All four dictionaries start empty so callers can add entries without null checks; the
        /// public setters can still replace them, including with null.
        /// </summary>
        public API_IoChangeTriggerData()
        {
            InputStatuses = new Dictionary<Guid, API_DigitalInputStatus>();
            InpuLogicaltStatuses = new Dictionary<Guid, API_InputLogicalStatus>();
            OutputStatuses = new Dictionary<Guid, API_DigitalOutputStatus>();
            SpecialInputStatusesPerControllerDictionary = new Dictionary<Guid, Dictionary<Guid, API_DigitalInputStatus>>();
        }
        public Dictionary<Guid, API_InputLogicalStatus> InpuLogicaltStatuses { get; set; }
        public Dictionary<Guid, API_DigitalInputStatus> InputStatuses { get; set; }
        public Dictionary<Guid, API_DigitalOutputStatus> OutputStatuses { get; set; }
        /// <summary>
        /// Outer key selects a group and the inner dictionary maps input GUIDs to statuses.
        /// </summary>
        public Dictionary<Guid, Dictionary<Guid, API_DigitalInputStatus>> SpecialInputStatusesPerControllerDictionary { get; set; }
    }
}
