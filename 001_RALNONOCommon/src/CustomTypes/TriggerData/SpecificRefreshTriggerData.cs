/*
 * Names a workstation, an entity type name and one entity identifier.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class SpecificRefreshTriggerData
    {
        public string WorstationName { get; set; }
        public string EntityTypeName { get; set; }
        public Guid EntityUID { get; set; }
    }
}
