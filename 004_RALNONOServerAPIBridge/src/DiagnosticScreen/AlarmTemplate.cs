namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmTemplate", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmTemplate : object {
    }
}
