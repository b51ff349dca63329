namespace RALNONO.Server.API.Bridge.Site {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OriginalValuesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="OriginalValues", KeyName="Name", ValueName="OriginalValue")]
    public partial class OriginalValuesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
}
