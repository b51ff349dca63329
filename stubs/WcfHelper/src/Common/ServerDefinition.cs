// Stand-in for the outside library WcfHelper: where a server of the system is and how it is reached.
using System;
using System.Runtime.Serialization;

namespace WcfHelper.Common
{
    [DataContract]
    public class ServerDefinition
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Address { get; set; }
        [DataMember] public string Role { get; set; }
        [DataMember] public BindingType BindingType { get; set; }
        [DataMember] public bool UseNetTcp { get; set; }
        [DataMember] public int NetTcpPort { get; set; }
        [DataMember] public bool UseHttp { get; set; }
        [DataMember] public int HttpPort { get; set; }
        [DataMember] public bool UseNamePipe { get; set; }
        [DataMember] public bool UseMSMQ { get; set; }
        [DataMember] public bool AddMexEndpoints { get; set; }

        public bool IsSame(ServerDefinition other) =>
            other != null
            && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase)
            && string.Equals(Address, other.Address, StringComparison.OrdinalIgnoreCase);

        /// <summary>The address under which this server's services stand for the given transport.</summary>
        internal string GetBaseAddress(BindingType bindingType)
        {
            switch (bindingType)
            {
                case BindingType.NetTcp: return $"net.tcp://{Address}:{NetTcpPort}/{Name}/";
                case BindingType.Pipe: return $"net.pipe://localhost/{Name}/";
                case BindingType.Http: return $"http://{Address}:{HttpPort}/{Name}/";
                default: throw new NotSupportedException($"Binding {bindingType} is not supported");
            }
        }
    }
}
