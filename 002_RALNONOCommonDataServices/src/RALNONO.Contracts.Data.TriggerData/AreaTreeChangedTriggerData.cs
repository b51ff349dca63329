using System;
using System.Collections.Generic;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;
using Area = RALNONO.Common.Entities.DTO.Area;

namespace RALNONO.Contracts.Data.TriggerData
{
    /// <summary>A change of the area tree, for the clients that show it.</summary>
    public class AreaTreeChangedTriggerData
    {
        public AreaTreeChangeType AreaTreeChangeType { get; set; }

        public Area Area { get; set; }

        public List<Area> AreasToUpdate { get; set; }

        public Guid? OldParentUID { get; set; }

        public string WorkStationName { get; set; }
    }
}
