namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public partial class FingerprintPlaceholder : object {
    }
}
