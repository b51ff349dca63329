namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profile {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsAdminField;
        
        private bool IsSecurityGroupEditorField;
        
        private byte ManagementAuthorizationField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Profiles_AccessGroups[] Profiles_AccessGroupsField;
        
        private bool Profiles_AccessGroupsIsLoadedField;
        
        private Profiles_InputGroups[] Profiles_InputGroupsField;
        
        private bool Profiles_InputGroupsIsLoadedField;
        
        private Profiles_ScreensAuthorization[] Profiles_ScreensAuthorizationField;
        
        private bool Profiles_ScreensAuthorizationIsLoadedField;
        
        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;
        
        private bool Profiles_SecurityGroupsIsLoadedField;
        
        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private string[] RelatedUIDsField;
        
        private byte SecurityAuthorizationField;
        
        private byte SetupAuthorizationField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        private User[] UsersField;
        
        private bool UsersIsLoadedField;
        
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
        public Department[] Departments {
            get {
                return this.DepartmentsField;
            }
            set {
                this.DepartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded {
            get {
                return this.DepartmentsIsLoadedField;
            }
            set {
                this.DepartmentsIsLoadedField = value;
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
        public bool IsAdmin {
            get {
                return this.IsAdminField;
            }
            set {
                this.IsAdminField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityGroupEditor {
            get {
                return this.IsSecurityGroupEditorField;
            }
            set {
                this.IsSecurityGroupEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManagementAuthorization {
            get {
                return this.ManagementAuthorizationField;
            }
            set {
                this.ManagementAuthorizationField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_AccessGroups[] Profiles_AccessGroups {
            get {
                return this.Profiles_AccessGroupsField;
            }
            set {
                this.Profiles_AccessGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_AccessGroupsIsLoaded {
            get {
                return this.Profiles_AccessGroupsIsLoadedField;
            }
            set {
                this.Profiles_AccessGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups {
            get {
                return this.Profiles_InputGroupsField;
            }
            set {
                this.Profiles_InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded {
            get {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set {
                this.Profiles_InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_ScreensAuthorization[] Profiles_ScreensAuthorization {
            get {
                return this.Profiles_ScreensAuthorizationField;
            }
            set {
                this.Profiles_ScreensAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_ScreensAuthorizationIsLoaded {
            get {
                return this.Profiles_ScreensAuthorizationIsLoadedField;
            }
            set {
                this.Profiles_ScreensAuthorizationIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_SecurityGroups[] Profiles_SecurityGroups {
            get {
                return this.Profiles_SecurityGroupsField;
            }
            set {
                this.Profiles_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded {
            get {
                return this.Profiles_SecurityGroupsIsLoadedField;
            }
            set {
                this.Profiles_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations {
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SecurityAuthorization {
            get {
                return this.SecurityAuthorizationField;
            }
            set {
                this.SecurityAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SetupAuthorization {
            get {
                return this.SetupAuthorizationField;
            }
            set {
                this.SetupAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users {
            get {
                return this.UsersField;
            }
            set {
                this.UsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded {
            get {
                return this.UsersIsLoadedField;
            }
            set {
                this.UsersIsLoadedField = value;
            }
        }
    }
}
