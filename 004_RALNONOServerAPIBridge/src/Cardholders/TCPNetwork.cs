namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Runtime.Serialization.DataContractAttribute(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class TCPNetwork : Network {
    }
}
