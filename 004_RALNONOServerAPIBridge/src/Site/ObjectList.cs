namespace RALNONO.Server.API.Bridge.Site {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectList", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ObjectValue")]
    public partial class ObjectList : System.Collections.Generic.List<object> {
    }
}
