namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=
                true)]
    public partial class CardholderType {
        
        private Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DefaultBPTemplateField;
        
        private string TypeNameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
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
        public string DefaultBPTemplate {
            get {
                return this.DefaultBPTemplateField;
            }
            set {
                this.DefaultBPTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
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
