namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LocalReflexes_Outputs : object {
    }
}
