/*
 * Carries display details for one reader: its site, network and controller names, plus the
 * controller's UID and purpose.
 */
namespace RALNONO.Common.CustomTypes.Components
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ThinReaderDetails : ItemId
    {
        public ThinReaderDetails(string name, Guid uid) : base(name, uid)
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
        public byte ControllerPurpose { get; set; }
    }
}
