/*
 * Carries pairs of sender identifiers with two sender type strings, refresh flags, an old status
 * type and a refresh element type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class MultiUidTriggerData
    {
        [DataMember]
        public List<Tuple<Guid, Guid>> SenderUIDs { get; set; }

        [DataMember]
        public bool AutomaticRefresh { get; set; }

        [DataMember]
        public UpdateStatusType OldStatusType { get; set; }

        [DataMember]
        public bool PropagateAnywhere { get; set; }

        [DataMember]
        public RefreshElementType RefreshType { get; set; }

        [DataMember]
        public string SenderType1 { get; set; }

        [DataMember]
        public string SenderType2 { get; set; }
    }
}
