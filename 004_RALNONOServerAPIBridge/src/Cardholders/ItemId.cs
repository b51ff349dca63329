namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Compon" +
        "ents")]
    public partial class ItemId : NotifierObject {
        
        private string _nameField;
        
        private System.Guid _uidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _uid {
            get {
                return this._uidField;
            }
            set {
                this._uidField = value;
            }
        }
    }
}
