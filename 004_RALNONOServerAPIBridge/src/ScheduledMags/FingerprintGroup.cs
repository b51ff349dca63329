namespace RALNONO.Server.API.Bridge.ScheduledMags {

    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public partial class FingerprintGroup : object {
    }
}
