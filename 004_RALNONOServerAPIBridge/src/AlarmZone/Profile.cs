#pragma warning disable 1591

namespace RALNONO.Server.API.Bridge.AlarmZone
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profile
    {

        private ObjectChangeTracker ChangeTrackerField;

        private Department[] DepartmentsField;

        private bool DepartmentsIsLoadedField;

        private string DescriptionField;

        private bool IsSecurityGroupEditorField;

        private byte ManagementAuthorizationField;

        private string NameField;

        private Profiles_InputGroups[] Profiles_InputGroupsField;

        private bool Profiles_InputGroupsIsLoadedField;

        private Profiles_ScreensAuthorization[] Profiles_ScreensAuthorizationField;

        private bool Profiles_ScreensAuthorizationIsLoadedField;

        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;

        private bool Profiles_SecurityGroupsIsLoadedField;

        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;

        private bool Profiles_TemplatesAuthorizationsIsLoadedField;

        private byte SecurityAuthorizationField;

        private byte SetupAuthorizationField;

        private System.Guid UIDField;

        private User[] UsersField;

        private bool UsersIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department[] Departments
        {
            get
            {
                return this.DepartmentsField;
            }
            set
            {
                this.DepartmentsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded
        {
            get
            {
                return this.DepartmentsIsLoadedField;
            }
            set
            {
                this.DepartmentsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityGroupEditor
        {
            get
            {
                return this.IsSecurityGroupEditorField;
            }
            set
            {
                this.IsSecurityGroupEditorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManagementAuthorization
        {
            get
            {
                return this.ManagementAuthorizationField;
            }
            set
            {
                this.ManagementAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_InputGroups[] Profiles_InputGroups
        {
            get
            {
                return this.Profiles_InputGroupsField;
            }
            set
            {
                this.Profiles_InputGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_InputGroupsIsLoaded
        {
            get
            {
                return this.Profiles_InputGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_InputGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_ScreensAuthorization[] Profiles_ScreensAuthorization
        {
            get
            {
                return this.Profiles_ScreensAuthorizationField;
            }
            set
            {
                this.Profiles_ScreensAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_ScreensAuthorizationIsLoaded
        {
            get
            {
                return this.Profiles_ScreensAuthorizationIsLoadedField;
            }
            set
            {
                this.Profiles_ScreensAuthorizationIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_SecurityGroups[] Profiles_SecurityGroups
        {
            get
            {
                return this.Profiles_SecurityGroupsField;
            }
            set
            {
                this.Profiles_SecurityGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded
        {
            get
            {
                return this.Profiles_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_SecurityGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded
        {
            get
            {
                return this.Profiles_TemplatesAuthorizationsIsLoadedField;
            }
            set
            {
                this.Profiles_TemplatesAuthorizationsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SecurityAuthorization
        {
            get
            {
                return this.SecurityAuthorizationField;
            }
            set
            {
                this.SecurityAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SetupAuthorization
        {
            get
            {
                return this.SetupAuthorizationField;
            }
            set
            {
                this.SetupAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users
        {
            get
            {
                return this.UsersField;
            }
            set
            {
                this.UsersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded
        {
            get
            {
                return this.UsersIsLoadedField;
            }
            set
            {
                this.UsersIsLoadedField = value;
            }
        }
    }
}

#pragma warning restore 1591
