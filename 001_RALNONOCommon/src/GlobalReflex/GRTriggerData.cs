// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.GlobalReflex.GR
{
    /// <summary>What a running reflex hands to its triggers: the reflex and when it ran.</summary>
    [DataContract]
    public class GRTriggerData
    {
        [DataMember]
        public Guid ReflexUID { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }
    }
}
