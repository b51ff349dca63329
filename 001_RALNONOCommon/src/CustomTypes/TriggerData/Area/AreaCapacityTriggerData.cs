/*
 * Holds a list that pairs area identifiers with a capacity state; the constructor creates it empty
 * so entries can be added without a null check.
 */
using System;
using System.Collections.Generic;
using static RALNONO.Common.Collective.Enums.AreaEnums;

namespace RALNONO.Common.CustomTypes.TriggerData.Area
{
    public class AreaCapacityTriggerData
    {
        public AreaCapacityTriggerData()
        {
            AreaUIDs = new List<Tuple<Guid, AreaCapacityState>>();
        }

        public List<Tuple<Guid, AreaCapacityState>> AreaUIDs { get; set; }
    }
}
