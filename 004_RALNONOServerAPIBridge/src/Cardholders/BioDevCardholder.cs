namespace RALNONO.Server.API.Bridge.Cardholders {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevCardholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevCardholder : object {
        
        private System.Collections.Generic.List<BioDevFingerprint> BioDevFingerprintsField;

        private bool BioDevFingerprintsIsLoadedField;

        private string BioUIDField;

        private Cardholder CardholderField;

        private System.Collections.Generic.List<Card> CardsField;

        private ObjectChangeTracker ChangeTrackerField;

        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BioDevFingerprint> BioDevFingerprints {
            get {
                return this.BioDevFingerprintsField;
            }
            set {
                this.BioDevFingerprintsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BioDevFingerprintsIsLoaded {
            get {
                return this.BioDevFingerprintsIsLoadedField;
            }
            set {
                this.BioDevFingerprintsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BioUID {
            get {
                return this.BioUIDField;
            }
            set {
                this.BioUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Card> Cards {
            get {
                return this.CardsField;
            }
            set {
                this.CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
}
