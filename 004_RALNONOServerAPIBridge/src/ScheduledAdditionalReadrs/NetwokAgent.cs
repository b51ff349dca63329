namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.Runtime.Serialization.DataContractAttribute(Name="NetwokAgent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class NetwokAgent : object {
    }
}
