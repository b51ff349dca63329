// A count out of a total, as the diagnostic screen shows it (data contract as 004's clients declare it).
using System.Runtime.Serialization;
using RALNONO.Common.Collective.BaseClasses;

namespace RALNONO.Common.Collective.Helpers
{
    [DataContract]
    public class FromTotal : NotifierObject
    {
        [DataMember]
        public int From { get; set; }

        [DataMember]
        public int Total { get; set; }
    }
}
