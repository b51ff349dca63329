// An area's counters as the area triggers carry them: capacity, current and total count, and the total before the change.
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Data
{
    [DataContract]
    public class ThinArea
    {
        public ThinArea(Guid uid, int capacity, int currentCount, int totalCount, int oldTotalCount)
        {
            UID = uid;
            Capacity = capacity;
            CurrentCount = currentCount;
            TotalCount = totalCount;
            OldTotalCount = oldTotalCount;
        }

        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public int Capacity { get; set; }

        [DataMember]
        public int CurrentCount { get; set; }

        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public int OldTotalCount { get; set; }
    }
}
