namespace RALNONO.Server.API.Bridge.Cardholders {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Template", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Template {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Collections.Generic.List<Profiles_TemplatesAuthorizations> Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private System.Guid UIDField;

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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Profiles_TemplatesAuthorizations> Profiles_TemplatesAuthorizations {
            get {
                return this.Profiles_TemplatesAuthorizationsField;
            }
            set {
                this.Profiles_TemplatesAuthorizationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded {
            get {
                return this.Profiles_TemplatesAuthorizationsIsLoadedField;
            }
            set {
                this.Profiles_TemplatesAuthorizationsIsLoadedField = value;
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
