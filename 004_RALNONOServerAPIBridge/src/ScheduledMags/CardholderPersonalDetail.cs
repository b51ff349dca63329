namespace RALNONO.Server.API.Bridge.ScheduledMags {

    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderPersonalDetail", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class CardholderPersonalDetail : object {
    }
}
