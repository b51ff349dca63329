using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// A row of the view View_CardholdersByAreas: a cardholder (UID), the area it is in and when it entered it.
    /// </summary>
    [DataContract]
    public class View_CardholdersByArea
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid AreaUID { get; set; }

        [DataMember]
        public DateTime? LastAreaDate { get; set; }
    }
}
