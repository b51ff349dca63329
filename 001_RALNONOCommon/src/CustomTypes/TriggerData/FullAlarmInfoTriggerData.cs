using System.Collections.Generic;
using System.Runtime.Serialization;
using RALNONO.Common.Entities;
using RALNONO.Common.ExtentedEntities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    /// <summary>
    /// Get collection of new/update/deleted alarms and alarm states from server
    /// </summary>
    [DataContract]
    [KnownType(typeof(AlarmState))]
    public class FullAlarmInfoTriggerData
    {
        /// <summary>
        /// Starts with an empty list, so a payload with nothing new serializes as an empty
        /// collection rather than null.
        /// </summary>
        public FullAlarmInfoTriggerData()
        {
            List = new List<FullAlarmInfo>();
        }

        [DataMember]
        public List<FullAlarmInfo> List { get; set; }
    }
}
