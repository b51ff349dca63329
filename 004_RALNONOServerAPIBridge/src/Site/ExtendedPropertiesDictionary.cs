namespace RALNONO.Server.API.Bridge.Site {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ExtendedPropertiesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ExtendedProperties", KeyName="Name", ValueName="ExtendedProperty")]
    public partial class ExtendedPropertiesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
}
