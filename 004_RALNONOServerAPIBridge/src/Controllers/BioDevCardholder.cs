using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevCardholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevCardholder : object
    {
        private BioDevFingerprint[] genericBioDevFingerprintsField;
        
        private bool genericBioDevFingerprintsIsLoadedField;
        
        private string genericBioUIDField;
        
        private Cardholder genericCardholderField;
        
        private Card[] genericCardsField;
        
        private ObjectChangeTracker genericChangeTrackerField;
        
        private System.Guid genericUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint[] BioDevFingerprints
        {
            get
            {
                return this.genericBioDevFingerprintsField;
            }
            set
            {
                this.genericBioDevFingerprintsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BioDevFingerprintsIsLoaded
        {
            get
            {
                return this.genericBioDevFingerprintsIsLoadedField;
            }
            set
            {
                this.genericBioDevFingerprintsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BioUID
        {
            get
            {
                return this.genericBioUIDField;
            }
            set
            {
                this.genericBioUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.genericCardholderField;
            }
            set
            {
                this.genericCardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] Cards
        {
            get
            {
                return this.genericCardsField;
            }
            set
            {
                this.genericCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.genericChangeTrackerField;
            }
            set
            {
                this.genericChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.genericUIDField;
            }
            set
            {
                this.genericUIDField = value;
            }
        }
    }
}
