namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Cardholders.ItemId))]
    public class NotifierObject {
    }
}
