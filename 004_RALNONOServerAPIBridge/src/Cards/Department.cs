namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Department", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=
        true)]
    public partial class Department {
        
        private Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.Guid> DefaultMultipleAccessGroupUIDField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid ParentUIDField;
        
        private Profile[] ProfilesField;
        
        private bool ProfilesIsLoadedField;
        
        private SecurityGroup SecurityGroupField;
        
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
        public System.Nullable<System.Guid> DefaultMultipleAccessGroupUID {
            get {
                return this.DefaultMultipleAccessGroupUIDField;
            }
            set {
                this.DefaultMultipleAccessGroupUIDField = value;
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
        public System.Guid ParentUID {
            get {
                return this.ParentUIDField;
            }
            set {
                this.ParentUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile[] Profiles {
            get {
                return this.ProfilesField;
            }
            set {
                this.ProfilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfilesIsLoaded {
            get {
                return this.ProfilesIsLoadedField;
            }
            set {
                this.ProfilesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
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
