namespace RALNONO.Server.API.Bridge.Cardholders {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardFormat", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardFormat : object {
        
        private short CardCodeLengthField;
        
        private byte CardCodePositionField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsSystemCardField;
        
        private System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private short SiteCodeLengthField;
        
        private short SiteCodePositionField;
        
        private string SiteCodeValueField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CardCodeLength {
            get {
                return this.CardCodeLengthField;
            }
            set {
                this.CardCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CardCodePosition {
            get {
                return this.CardCodePositionField;
            }
            set {
                this.CardCodePositionField = value;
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
        public bool IsSystemCard {
            get {
                return this.IsSystemCardField;
            }
            set {
                this.IsSystemCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<RALNONO.Server.API.Bridge.Cardholders.Reader> Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodeLength {
            get {
                return this.SiteCodeLengthField;
            }
            set {
                this.SiteCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodePosition {
            get {
                return this.SiteCodePositionField;
            }
            set {
                this.SiteCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCodeValue {
            get {
                return this.SiteCodeValueField;
            }
            set {
                this.SiteCodeValueField = value;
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
