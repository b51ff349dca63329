namespace RALNONO.Server.API.Bridge.Inputs
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class User
    {
        
        private System.Guid ApiKeyField;
        
        private CardholderPersonalDetail CardholderPersonalDetailField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CultureNameField;
        
        private string EmailField;
        
        private bool EnableApiField;
        
        private InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private bool IsLoadLayoutOnLoginField;
        
        private bool IsSuperUserField;
        
        private System.Nullable<short> LastMapLeftField;
        
        private System.Nullable<short> LastMapTopField;
        
        private System.Nullable<System.Guid> LastMapUIDField;
        
        private System.Nullable<decimal> LastMapZoomField;
        
        private byte LastRecentlyUsedCategoryField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string PasswordField;
        
        private System.Nullable<System.DateTime> PasswordLastUpdateField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SerializedLayoutField;
        
        private bool ShouldPasswordBeReplacedField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private string UserNameField;
        
        private Users_Passwords[] Users_PasswordsField;
        
        private bool Users_PasswordsIsLoadedField;
        
        private Visit[] VisitsField;
        
        private bool VisitsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ApiKey
        {
            get
            {
                return this.ApiKeyField;
            }
            set
            {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderPersonalDetail CardholderPersonalDetail
        {
            get
            {
                return this.CardholderPersonalDetailField;
            }
            set
            {
                this.CardholderPersonalDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get
            {
                return this.CardholderUIDField;
            }
            set
            {
                this.CardholderUIDField = value;
            }
        }
        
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
        public string CultureName
        {
            get
            {
                return this.CultureNameField;
            }
            set
            {
                this.CultureNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.EmailField;
            }
            set
            {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableApi
        {
            get
            {
                return this.EnableApiField;
            }
            set
            {
                this.EnableApiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups
        {
            get
            {
                return this.InputGroupsField;
            }
            set
            {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded
        {
            get
            {
                return this.InputGroupsIsLoadedField;
            }
            set
            {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadLayoutOnLogin
        {
            get
            {
                return this.IsLoadLayoutOnLoginField;
            }
            set
            {
                this.IsLoadLayoutOnLoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuperUser
        {
            get
            {
                return this.IsSuperUserField;
            }
            set
            {
                this.IsSuperUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapLeft
        {
            get
            {
                return this.LastMapLeftField;
            }
            set
            {
                this.LastMapLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapTop
        {
            get
            {
                return this.LastMapTopField;
            }
            set
            {
                this.LastMapTopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastMapUID
        {
            get
            {
                return this.LastMapUIDField;
            }
            set
            {
                this.LastMapUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LastMapZoom
        {
            get
            {
                return this.LastMapZoomField;
            }
            set
            {
                this.LastMapZoomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastRecentlyUsedCategory
        {
            get
            {
                return this.LastRecentlyUsedCategoryField;
            }
            set
            {
                this.LastRecentlyUsedCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PasswordLastUpdate
        {
            get
            {
                return this.PasswordLastUpdateField;
            }
            set
            {
                this.PasswordLastUpdateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs
        {
            get
            {
                return this.RelatedUIDsField;
            }
            set
            {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedLayout
        {
            get
            {
                return this.SerializedLayoutField;
            }
            set
            {
                this.SerializedLayoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldPasswordBeReplaced
        {
            get
            {
                return this.ShouldPasswordBeReplacedField;
            }
            set
            {
                this.ShouldPasswordBeReplacedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites
        {
            get
            {
                return this.SitesField;
            }
            set
            {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded
        {
            get
            {
                return this.SitesIsLoadedField;
            }
            set
            {
                this.SitesIsLoadedField = value;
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
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Users_Passwords[] Users_Passwords
        {
            get
            {
                return this.Users_PasswordsField;
            }
            set
            {
                this.Users_PasswordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Users_PasswordsIsLoaded
        {
            get
            {
                return this.Users_PasswordsIsLoadedField;
            }
            set
            {
                this.Users_PasswordsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visit[] Visits
        {
            get
            {
                return this.VisitsField;
            }
            set
            {
                this.VisitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisitsIsLoaded
        {
            get
            {
                return this.VisitsIsLoadedField;
            }
            set
            {
                this.VisitsIsLoadedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profile
    {
        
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
        public bool IsAdmin
        {
            get
            {
                return this.IsAdminField;
            }
            set
            {
                this.IsAdminField = value;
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
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_AccessGroups[] Profiles_AccessGroups
        {
            get
            {
                return this.Profiles_AccessGroupsField;
            }
            set
            {
                this.Profiles_AccessGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_AccessGroupsIsLoaded
        {
            get
            {
                return this.Profiles_AccessGroupsIsLoadedField;
            }
            set
            {
                this.Profiles_AccessGroupsIsLoadedField = value;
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
        public string[] RelatedUIDs
        {
            get
            {
                return this.RelatedUIDsField;
            }
            set
            {
                this.RelatedUIDsField = value;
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
        public Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Users_Passwords", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Users_Passwords
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CommentsField;
        
        private string PasswordField;
        
        private System.Guid UIDField;
        
        private System.DateTime UpdateDateField;
        
        private User UserField;
        
        private System.Guid UserUIDField;
        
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
        public string Comments
        {
            get
            {
                return this.CommentsField;
            }
            set
            {
                this.CommentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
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
        public System.DateTime UpdateDate
        {
            get
            {
                return this.UpdateDateField;
            }
            set
            {
                this.UpdateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User User
        {
            get
            {
                return this.UserField;
            }
            set
            {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserUID
        {
            get
            {
                return this.UserUIDField;
            }
            set
            {
                this.UserUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZones_GlobalReflexes
    {
        
        private System.Guid AlarmZoneUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private InputGroup InputGroupField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZoneUID
        {
            get
            {
                return this.AlarmZoneUIDField;
            }
            set
            {
                this.AlarmZoneUIDField = value;
            }
        }
        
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
        public GR_Reflex GR_Reflex
        {
            get
            {
                return this.GR_ReflexField;
            }
            set
            {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalReflexName
        {
            get
            {
                return this.GlobalReflexNameField;
            }
            set
            {
                this.GlobalReflexNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GlobalReflexUID
        {
            get
            {
                return this.GlobalReflexUIDField;
            }
            set
            {
                this.GlobalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup InputGroup
        {
            get
            {
                return this.InputGroupField;
            }
            set
            {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_InputGroups
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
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
        public InputGroup InputGroup
        {
            get
            {
                return this.InputGroupField;
            }
            set
            {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID
        {
            get
            {
                return this.InputGroupUIDField;
            }
            set
            {
                this.InputGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile
        {
            get
            {
                return this.ProfileField;
            }
            set
            {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID
        {
            get
            {
                return this.ProfileUIDField;
            }
            set
            {
                this.ProfileUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Reflex
    {
        
        private System.Nullable<System.Guid> ActionsGroupUIDField;
        
        private AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private bool IsActiveField;
        
        private System.Nullable<bool> IsExecutedByControllerField;
        
        private System.Nullable<bool> IsExecutedByPCSoftwareField;
        
        private string NameField;
        
        private string OwnerSiteNameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SerilizedDataField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ActionsGroupUID
        {
            get
            {
                return this.ActionsGroupUIDField;
            }
            set
            {
                this.ActionsGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes
        {
            get
            {
                return this.AlarmZones_GlobalReflexesField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded
        {
            get
            {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set
            {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName
        {
            get
            {
                return this.AssemblyQualifiedNameField;
            }
            set
            {
                this.AssemblyQualifiedNameField = value;
            }
        }
        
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
        public GR_ActionsGroup GR_ActionsGroup
        {
            get
            {
                return this.GR_ActionsGroupField;
            }
            set
            {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByController
        {
            get
            {
                return this.IsExecutedByControllerField;
            }
            set
            {
                this.IsExecutedByControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByPCSoftware
        {
            get
            {
                return this.IsExecutedByPCSoftwareField;
            }
            set
            {
                this.IsExecutedByPCSoftwareField = value;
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
        public string OwnerSiteName
        {
            get
            {
                return this.OwnerSiteNameField;
            }
            set
            {
                this.OwnerSiteNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return this.OwnerSiteUIDField;
            }
            set
            {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs
        {
            get
            {
                return this.RelatedUIDsField;
            }
            set
            {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerilizedData
        {
            get
            {
                return this.SerilizedDataField;
            }
            set
            {
                this.SerilizedDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
        {
            get
            {
                return this.SiteField;
            }
            set
            {
                this.SiteField = value;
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
        public System.Nullable<System.Guid> WeeklyProgramUID
        {
            get
            {
                return this.WeeklyProgramUIDField;
            }
            set
            {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_ActionsGroup
    {
        
        private Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups
        {
            get
            {
                return this.Actions_GroupsField;
            }
            set
            {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded
        {
            get
            {
                return this.Actions_GroupsIsLoadedField;
            }
            set
            {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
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
        public GR_Reflex[] GR_Reflex
        {
            get
            {
                return this.GR_ReflexField;
            }
            set
            {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded
        {
            get
            {
                return this.GR_ReflexIsLoadedField;
            }
            set
            {
                this.GR_ReflexIsLoadedField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Actions_Groups
    {
        
        private System.Guid ActionUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Action GR_ActionField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private System.Guid GroupUIDField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID
        {
            get
            {
                return this.ActionUIDField;
            }
            set
            {
                this.ActionUIDField = value;
            }
        }
        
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
        public GR_Action GR_Action
        {
            get
            {
                return this.GR_ActionField;
            }
            set
            {
                this.GR_ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup
        {
            get
            {
                return this.GR_ActionsGroupField;
            }
            set
            {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID
        {
            get
            {
                return this.GroupUIDField;
            }
            set
            {
                this.GroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
    }
}
