namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Runtime.Serialization.DataContractAttribute(Name="ItemId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public partial class ItemId : NotifierObject {
    }
}
