// Stand-in for the outside library WcfHelper: the kinds of transport a server can be reached by.
using System.Runtime.Serialization;

namespace WcfHelper.Common
{
    [DataContract]
    public enum BindingType
    {
        [EnumMember] Http = 0,
        [EnumMember] NetTcp = 1,
        [EnumMember] Msmq = 2,
        [EnumMember] Pipe = 3,
    }
}
