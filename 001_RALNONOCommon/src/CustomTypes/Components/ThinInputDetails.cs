/*
 * Carries display details for one input: its site, network and controller names, the controller's
 * UID and type number, and MaxNumbers, all serialized as data-contract members.
 */
namespace RALNONO.Common.CustomTypes.Components
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ThinInputDetails : ItemId
    {
        public ThinInputDetails(string name, Guid uid) : base(name, uid)
        {
            
        }

        [DataMember]
        public string SiteName { get; set; }

        [DataMember]
        public string NetworkName { get; set; }

        [DataMember]
        public string ControllerName { get; set; }

        [DataMember]
        public Guid ControllerUID { get; set; }

        [DataMember]
        public short ControllerTypeNumber { get; set; }

        [DataMember]
        public int MaxNumbers { get; set; }
    }
}
