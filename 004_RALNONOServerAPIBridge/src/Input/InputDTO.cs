namespace RALNONO.Server.API.Bridge.Input {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AlarmZones_GlobalReflexes {
        
        private System.Guid AlarmZoneUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private InputGroup InputGroupField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZoneUID {
            get {
                return this.AlarmZoneUIDField;
            }
            set {
                this.AlarmZoneUIDField = value;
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
        public GR_Reflex GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalReflexName {
            get {
                return this.GlobalReflexNameField;
            }
            set {
                this.GlobalReflexNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GlobalReflexUID {
            get {
                return this.GlobalReflexUIDField;
            }
            set {
                this.GlobalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_InputGroups {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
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
        public InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InputGroupUID {
            get {
                return this.InputGroupUIDField;
            }
            set {
                this.InputGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Reflex {
        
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
        public System.Nullable<System.Guid> ActionsGroupUID {
            get {
                return this.ActionsGroupUIDField;
            }
            set {
                this.ActionsGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes {
            get {
                return this.AlarmZones_GlobalReflexesField;
            }
            set {
                this.AlarmZones_GlobalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmZones_GlobalReflexesIsLoaded {
            get {
                return this.AlarmZones_GlobalReflexesIsLoadedField;
            }
            set {
                this.AlarmZones_GlobalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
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
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByController {
            get {
                return this.IsExecutedByControllerField;
            }
            set {
                this.IsExecutedByControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExecutedByPCSoftware {
            get {
                return this.IsExecutedByPCSoftwareField;
            }
            set {
                this.IsExecutedByPCSoftwareField = value;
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
        public string OwnerSiteName {
            get {
                return this.OwnerSiteNameField;
            }
            set {
                this.OwnerSiteNameField = value;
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerilizedData {
            get {
                return this.SerilizedDataField;
            }
            set {
                this.SerilizedDataField = value;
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
        public System.Nullable<System.Guid> WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_ActionsGroup {
        
        private Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Actions_Groups {
        
        private System.Guid ActionUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private GR_Action GR_ActionField;
        
        private GR_ActionsGroup GR_ActionsGroupField;
        
        private System.Guid GroupUIDField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID {
            get {
                return this.ActionUIDField;
            }
            set {
                this.ActionUIDField = value;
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
        public GR_Action GR_Action {
            get {
                return this.GR_ActionField;
            }
            set {
                this.GR_ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID {
            get {
                return this.GroupUIDField;
            }
            set {
                this.GroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class GR_Action {
        
        private Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string NameField;
        
        private string SerializedDataField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedData {
            get {
                return this.SerializedDataField;
            }
            set {
                this.SerializedDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Holiday", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Holiday {
        
        private bool AllowInsertSameNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Holidays[] Controllers_HolidaysField;
        
        private bool Controllers_HolidaysIsLoadedField;
        
        private bool DeletePropagatedField;
        
        private string DescriptionField;
        
        private System.DateTime FromDateField;
        
        private bool FromPropagationField;
        
        private byte HolidayTypeField;
        
        private bool IsEachYearField;
        
        private bool IsPropagatedToSitesField;
        
        private bool IsSharedField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private System.Nullable<System.Guid> RootFatherHolidayUIDField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.DateTime ToDateField;
        
        private System.Guid UIDField;
        
        private bool UpdatePropagatedField;
        
        private byte UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowInsertSameName {
            get {
                return this.AllowInsertSameNameField;
            }
            set {
                this.AllowInsertSameNameField = value;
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
        public Controllers_Holidays[] Controllers_Holidays {
            get {
                return this.Controllers_HolidaysField;
            }
            set {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded {
            get {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeletePropagated {
            get {
                return this.DeletePropagatedField;
            }
            set {
                this.DeletePropagatedField = value;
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
        public System.DateTime FromDate {
            get {
                return this.FromDateField;
            }
            set {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromPropagation {
            get {
                return this.FromPropagationField;
            }
            set {
                this.FromPropagationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType {
            get {
                return this.HolidayTypeField;
            }
            set {
                this.HolidayTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEachYear {
            get {
                return this.IsEachYearField;
            }
            set {
                this.IsEachYearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPropagatedToSites {
            get {
                return this.IsPropagatedToSitesField;
            }
            set {
                this.IsPropagatedToSitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RootFatherHolidayUID {
            get {
                return this.RootFatherHolidayUIDField;
            }
            set {
                this.RootFatherHolidayUIDField = value;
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
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ToDate {
            get {
                return this.ToDateField;
            }
            set {
                this.ToDateField = value;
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
        public bool UpdatePropagated {
            get {
                return this.UpdatePropagatedField;
            }
            set {
                this.UpdatePropagatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ManualEvent {
        
        private string ApiKeyField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private bool ShowOnDashboardField;
        
        private Site SiteField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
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
        public bool ShowOnDashboard {
            get {
                return this.ShowOnDashboardField;
            }
            set {
                this.ShowOnDashboardField = value;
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
    }
}
