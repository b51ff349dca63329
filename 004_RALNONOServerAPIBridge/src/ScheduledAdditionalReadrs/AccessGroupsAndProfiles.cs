namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs


{
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenarios_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CrisisLevelScenarios_Readers
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.CrisisLevelScenario CrisisLevelScenarioField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid ScenarioUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public byte CrisisLevel
        {
            get
            {
                return this.CrisisLevelField;
            }
            set
            {
                this.CrisisLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.CrisisLevelScenario CrisisLevelScenario
        {
            get
            {
                return this.CrisisLevelScenarioField;
            }
            set
            {
                this.CrisisLevelScenarioField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID
        {
            get
            {
                return this.ReaderUIDField;
            }
            set
            {
                this.ReaderUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ScenarioUID
        {
            get
            {
                return this.ScenarioUIDField;
            }
            set
            {
                this.ScenarioUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LiftLocalReflex
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.LiftNetworkReflex LiftNetworkReflexField;
        
        private System.Guid LiftNetworkReflexUIDField;
        
        private short MemoryLocationField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Reader ReaderField;
        
        private byte ReaderNumberField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Controllers_Reflexes[] Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs
        {
            get
            {
                return this.LiftLocalReflexes_OutputsField;
            }
            set
            {
                this.LiftLocalReflexes_OutputsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexes_OutputsIsLoaded
        {
            get
            {
                return this.LiftLocalReflexes_OutputsIsLoadedField;
            }
            set
            {
                this.LiftLocalReflexes_OutputsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.LiftNetworkReflex LiftNetworkReflex
        {
            get
            {
                return this.LiftNetworkReflexField;
            }
            set
            {
                this.LiftNetworkReflexField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftNetworkReflexUID
        {
            get
            {
                return this.LiftNetworkReflexUIDField;
            }
            set
            {
                this.LiftNetworkReflexUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation
        {
            get
            {
                return this.MemoryLocationField;
            }
            set
            {
                this.MemoryLocationField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Reader Reader
        {
            get
            {
                return this.ReaderField;
            }
            set
            {
                this.ReaderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ReaderNumber
        {
            get
            {
                return this.ReaderNumberField;
            }
            set
            {
                this.ReaderNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID
        {
            get
            {
                return this.ReaderUIDField;
            }
            set
            {
                this.ReaderUIDField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroup
    {
        
        private byte AccessGroupTypeField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;
        
        private bool AccessGroups_SecurityGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private bool CreateAlsoMagField;
        
        private string DataField;
        
        private string DescriptionField;
        
        private bool IsAnyTimeAnyWhereField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string SelfWeeklyProgramNameField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Site SiteField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessGroupType
        {
            get
            {
                return this.AccessGroupTypeField;
            }
            set
            {
                this.AccessGroupTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroupUnit[] AccessGroupUnits
        {
            get
            {
                return this.AccessGroupUnitsField;
            }
            set
            {
                this.AccessGroupUnitsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded
        {
            get
            {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set
            {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
        {
            get
            {
                return this.AccessGroups_SecurityGroupsField;
            }
            set
            {
                this.AccessGroups_SecurityGroupsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded
        {
            get
            {
                return this.AccessGroups_SecurityGroupsIsLoadedField;
            }
            set
            {
                this.AccessGroups_SecurityGroupsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public bool CreateAlsoMag
        {
            get
            {
                return this.CreateAlsoMagField;
            }
            set
            {
                this.CreateAlsoMagField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Data
        {
            get
            {
                return this.DataField;
            }
            set
            {
                this.DataField = value;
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
        public bool IsAnyTimeAnyWhere
        {
            get
            {
                return this.IsAnyTimeAnyWhereField;
            }
            set
            {
                this.IsAnyTimeAnyWhereField = value;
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
        public string SelfWeeklyProgramName
        {
            get
            {
                return this.SelfWeeklyProgramNameField;
            }
            set
            {
                this.SelfWeeklyProgramNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Site Site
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroups_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroups_SecurityGroups
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroup AccessGroupField;
        
        private System.Guid AccessGroupUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private bool NotInUseField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.SecurityGroup SecurityGroupField;
        
        private System.Guid SecurityGroupUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.AccessGroup AccessGroup
        {
            get
            {
                return this.AccessGroupField;
            }
            set
            {
                this.AccessGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID
        {
            get
            {
                return this.AccessGroupUIDField;
            }
            set
            {
                this.AccessGroupUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.SecurityGroup SecurityGroup
        {
            get
            {
                return this.SecurityGroupField;
            }
            set
            {
                this.SecurityGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SecurityGroupUID
        {
            get
            {
                return this.SecurityGroupUIDField;
            }
            set
            {
                this.SecurityGroupUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_SecurityGroups
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsProfileEditsGrantingSecurityGroupAuthorizationField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.SecurityGroup SecurityGroupField;
        
        private System.Guid SecurityGroupUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public bool IsProfileEditsGrantingSecurityGroupAuthorization
        {
            get
            {
                return this.IsProfileEditsGrantingSecurityGroupAuthorizationField;
            }
            set
            {
                this.IsProfileEditsGrantingSecurityGroupAuthorizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile Profile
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.SecurityGroup SecurityGroup
        {
            get
            {
                return this.SecurityGroupField;
            }
            set
            {
                this.SecurityGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SecurityGroupUID
        {
            get
            {
                return this.SecurityGroupUIDField;
            }
            set
            {
                this.SecurityGroupUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profile", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profile
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsAdminField;
        
        private bool IsSecurityGroupEditorField;
        
        private byte ManagementAuthorizationField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_InputGroups[] Profiles_InputGroupsField;
        
        private bool Profiles_InputGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_ScreensAuthorization[] Profiles_ScreensAuthorizationField;
        
        private bool Profiles_ScreensAuthorizationIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_SecurityGroups[] Profiles_SecurityGroupsField;
        
        private bool Profiles_SecurityGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private byte SecurityAuthorizationField;
        
        private byte SetupAuthorizationField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Site SiteField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.User[] UsersField;
        
        private bool UsersIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Department[] Departments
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_InputGroups[] Profiles_InputGroups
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_ScreensAuthorization[] Profiles_ScreensAuthorization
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_SecurityGroups[] Profiles_SecurityGroups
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Site Site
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.User[] Users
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_InputGroups
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile ProfileField;
        
        private System.Guid ProfileUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.InputGroup InputGroup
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile Profile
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_ScreensAuthorization
    {
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScreenAuthorizationField;
        
        private string ScreenNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile Profile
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_TemplatesAuthorizations
    {
        
        private byte AttachedDocsTabEditorField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTrackerField;
        
        private byte ExceptionsTabEditorField;
        
        private byte GeneralTabAuthorizationField;
        
        private byte LocationTabEditorField;
        
        private byte PersonalTabEditorField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScheduleAGTabEditorField;
        
        private RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Template TemplateField;
        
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.ObjectChangeTracker ChangeTracker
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Profile Profile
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
        public RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs.Template Template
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
}
