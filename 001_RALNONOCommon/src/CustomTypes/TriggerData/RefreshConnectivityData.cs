using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    /// <summary>
    /// One entity's new connectivity, as the network agent reports it: the entity type
    /// (assembly-qualified name) and the result (the entity's UID and whether it is connected).
    /// </summary>
    [DataContract]
    public class RefreshConnectivityData
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public Tuple<Guid, bool> Result { get; set; }
    }
}
