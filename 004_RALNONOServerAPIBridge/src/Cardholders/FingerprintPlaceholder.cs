namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public class FingerprintPlaceholder {
        
        private BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private BioFingerprintStatus StatusField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint Fingerprint {
            get {
                return this.FingerprintField;
            }
            set {
                this.FingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                this.IsDirtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioFingerprintStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
}
