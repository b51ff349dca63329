/*
 * Carries a single maintenance operation type value.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class MaintenanceTriggerData
    {
        public MaintenanceOperationType Operation { get; set; }
    }
}
