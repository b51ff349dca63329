/*
 * Links a visit identifier and a visit-visitor identifier to a list of associated cardholder
 * identifiers. The constructor creates that list empty so entries can be added directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class CardholderVisitorTriggerData
    {
        public CardholderVisitorTriggerData()
        {
            AssociatedCardholders = new List<Guid>();
        }

        [DataMember]
        public List<Guid> AssociatedCardholders { get; set; }

        public Guid VisitUID { get; set; }

        public Guid VisitVisitorUID { get; set; }
    }
}
