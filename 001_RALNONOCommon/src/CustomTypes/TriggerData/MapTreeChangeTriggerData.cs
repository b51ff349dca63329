/*
 * Describes one map tree change: an action, optional dragged-parent, target-parent and current
 * identifiers, a new name and a workstation name.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class MapTreeChangeTriggerData
    {
        public MapTreeChangeAction Action { get; set; }
        public Guid? DraggedParentUID { get; set; }
        public Guid? TargetParentUID { get; set; }
        public Guid? CurrentUID { get; set; }
        public string NewName { get; set; }
        public string WorkStationName { get; set; }
    }
}
