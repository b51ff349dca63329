/*
 * Holds a list of ThinArea items, created empty by the constructor so callers can append without
 * first checking for null.
 */
using System.Collections.Generic;
using RALNONO.Common.Collective.Data;

namespace RALNONO.Common.CustomTypes.TriggerData.Area
{
    public class AreaCountTriggerData
    {
        public AreaCountTriggerData()
        {
            Areas = new List<ThinArea>();
        }

        public List<ThinArea> Areas { get; set; }
    }
}
