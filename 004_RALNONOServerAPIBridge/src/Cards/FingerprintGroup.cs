namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=
        true)]
    public partial class FingerprintGroup {
        
        private System.Guid CardholderUIDField;
        
        private System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> FingerprintsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> Fingerprints {
            get {
                return this.FingerprintsField;
            }
            set {
                this.FingerprintsField = value;
            }
        }
    }
}
