/*
 * An empty class with no properties, whose parameterless constructor does nothing.
 */
using static RALNONO.Common.Collective.Enums.GalaxyEnums;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData.Galaxy
{
    public class GalaxyToLogTriggerData
    {
        public GalaxyToLogTriggerData()
        {
        }
    }
}
