/*
 * Maps child identifiers under a controller to their state, in four dictionaries: inputs, readers,
 * relays and GxGroupDictionary. Each value is a tuple whose first item is a Guid and whose second
 * is a ControllerStatusForChild. Only input entries add a third item, an AlarmStateForInput. The
 * constructor creates all four dictionaries empty, so adds and lookups work without null checks.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.ControllerEnums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ControllerStateChangedForChildrenTriggerData
    {
        public ControllerStateChangedForChildrenTriggerData()
        {
            InputDictionary = new Dictionary<Guid, Tuple<Guid, ControllerStatusForChild, AlarmStateForInput>>();
            ReaderDictionary = new Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>>();
            RelayDictionary = new Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>>();
            GxGroupDictionary = new Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>>();
        }

        public Dictionary<Guid, Tuple<Guid, ControllerStatusForChild, AlarmStateForInput>> InputDictionary { get; set; }
        public Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>> ReaderDictionary { get; set; }
        public Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>> RelayDictionary { get; set; }
        public Dictionary<Guid, Tuple<Guid, ControllerStatusForChild>> GxGroupDictionary { get; set; }
    }
}
