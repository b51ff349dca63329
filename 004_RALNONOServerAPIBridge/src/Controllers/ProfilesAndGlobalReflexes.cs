namespace RALNONO.Server.API.Bridge.Controllers
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profile
    {
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsSecurityGroupEditorField;
        
        private byte ManagementAuthorizationField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profiles_InputGroups[] Profiles_InputGroupsField;
        
        private bool Profiles_InputGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profiles_ScreensAuthorization[] Profiles_ScreensAuthorizationField;
        
        private bool Profiles_ScreensAuthorizationIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profiles_SecurityGroups[] Profiles_SecurityGroupsField;
        
        private bool Profiles_SecurityGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private byte SecurityAuthorizationField;
        
        private byte SetupAuthorizationField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.Controllers.User[] UsersField;
        
        private bool UsersIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.Department[] Departments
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
        public RALNONO.Server.API.Bridge.Controllers.Profiles_InputGroups[] Profiles_InputGroups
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
        public RALNONO.Server.API.Bridge.Controllers.Profiles_ScreensAuthorization[] Profiles_ScreensAuthorization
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
        public RALNONO.Server.API.Bridge.Controllers.Profiles_SecurityGroups[] Profiles_SecurityGroups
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
        public RALNONO.Server.API.Bridge.Controllers.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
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
        public RALNONO.Server.API.Bridge.Controllers.User[] Users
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AlarmZones_GlobalReflexes
    {
        
        private System.Guid AlarmZoneUIDField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Controllers.InputGroup InputGroupField;
        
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
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.GR_Reflex GR_Reflex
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
        public RALNONO.Server.API.Bridge.Controllers.InputGroup InputGroup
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_InputGroups
    {
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profile ProfileField;
        
        private System.Guid ProfileUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.InputGroup InputGroup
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
        public RALNONO.Server.API.Bridge.Controllers.Profile Profile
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Reflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_Reflex
    {
        
        private System.Nullable<System.Guid> ActionsGroupUIDField;
        
        private RALNONO.Server.API.Bridge.Controllers.AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexesField;
        
        private bool AlarmZones_GlobalReflexesIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.GR_ActionsGroup GR_ActionsGroupField;
        
        private bool IsActiveField;
        
        private System.Nullable<bool> IsExecutedByControllerField;
        
        private System.Nullable<bool> IsExecutedByPCSoftwareField;
        
        private string NameField;
        
        private string SerilizedDataField;
        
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
        public RALNONO.Server.API.Bridge.Controllers.AlarmZones_GlobalReflexes[] AlarmZones_GlobalReflexes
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
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.GR_ActionsGroup GR_ActionsGroup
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_ActionsGroup
    {
        
        private RALNONO.Server.API.Bridge.Controllers.Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Controllers.GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.Actions_Groups[] Actions_Groups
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
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.GR_Reflex[] GR_Reflex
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Actions_Groups
    {
        
        private System.Guid ActionUIDField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.GR_Action GR_ActionField;
        
        private RALNONO.Server.API.Bridge.Controllers.GR_ActionsGroup GR_ActionsGroupField;
        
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
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.GR_Action GR_Action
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
        public RALNONO.Server.API.Bridge.Controllers.GR_ActionsGroup GR_ActionsGroup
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_Action
    {
        
        private RALNONO.Server.API.Bridge.Controllers.Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private string NameField;
        
        private string SerializedDataField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.Actions_Groups[] Actions_Groups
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
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public string SerializedData
        {
            get
            {
                return this.SerializedDataField;
            }

            set
            {
                this.SerializedDataField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_ScreensAuthorization
    {
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScreenAuthorizationField;
        
        private string ScreenNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.Profile Profile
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
        public byte ScreenAuthorization
        {
            get
            {
                return this.ScreenAuthorizationField;
            }

            set
            {
                this.ScreenAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenName
        {
            get
            {
                return this.ScreenNameField;
            }

            set
            {
                this.ScreenNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_TemplatesAuthorizations
    {
        
        private byte AttachedDocsTabEditorField;
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private byte ExceptionsTabEditorField;
        
        private byte GeneralTabAuthorizationField;
        
        private byte LocationTabEditorField;
        
        private byte PersonalTabEditorField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScheduleAGTabEditorField;
        
        private RALNONO.Server.API.Bridge.Controllers.Template TemplateField;
        
        private System.Guid TemplateUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AttachedDocsTabEditor
        {
            get
            {
                return this.AttachedDocsTabEditorField;
            }

            set
            {
                this.AttachedDocsTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public byte ExceptionsTabEditor
        {
            get
            {
                return this.ExceptionsTabEditorField;
            }

            set
            {
                this.ExceptionsTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GeneralTabAuthorization
        {
            get
            {
                return this.GeneralTabAuthorizationField;
            }

            set
            {
                this.GeneralTabAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LocationTabEditor
        {
            get
            {
                return this.LocationTabEditorField;
            }

            set
            {
                this.LocationTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalTabEditor
        {
            get
            {
                return this.PersonalTabEditorField;
            }

            set
            {
                this.PersonalTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.Profile Profile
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
        public byte ScheduleAGTabEditor
        {
            get
            {
                return this.ScheduleAGTabEditorField;
            }

            set
            {
                this.ScheduleAGTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.Template Template
        {
            get
            {
                return this.TemplateField;
            }

            set
            {
                this.TemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TemplateUID
        {
            get
            {
                return this.TemplateUIDField;
            }

            set
            {
                this.TemplateUIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Template", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Template
    {
        
        private RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Controllers.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Controllers.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.Controllers.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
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
}
