namespace RALNONO.Server.API.Bridge.ScheduledMags {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public class FingerprintGroup {
        
        private System.Guid CardholderUIDField;

        private global::System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> FingerprintsField;
        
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
        public global::System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> Fingerprints {
            get {
                return this.FingerprintsField;
            }
            set {
                this.FingerprintsField = value;
            }
        }
    }
}
