namespace RALNONO.Server.API.Bridge.Site {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsAddedToCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="AddedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="AddedObjects")]
    public partial class ObjectsAddedToCollectionProperties : System.Collections.Generic.Dictionary<string, ObjectList> {
    }
}
