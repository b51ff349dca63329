namespace RALNONO.Server.API.Bridge.Inputs
{
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroupUnit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AccessGroupUnit
    {

        private AccessGroup AccessGroupField;

        private System.Guid AccessGroupUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private byte CrisisLevelField;

        private Output OutputField;

        private Reader ReaderField;

        private System.Guid ReaderUIDField;

        private System.Nullable<System.Guid> RelayUIDField;

        private string SelfAccessGroupNameField;

        private string SelfControllerNameField;

        private string SelfNetworkNameField;

        private int SelfReaderFunctionIDsField;

        private string SelfReaderNameField;

        private string SelfRelayNameField;

        private string SelfWeeklyProgramNameField;

        private System.Guid UIDField;

        private WeeklyProgram WeeklyProgramField;

        private System.Guid WeeklyProgramUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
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
        public Output Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader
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
        public System.Nullable<System.Guid> RelayUID
        {
            get
            {
                return this.RelayUIDField;
            }
            set
            {
                this.RelayUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfAccessGroupName
        {
            get
            {
                return this.SelfAccessGroupNameField;
            }
            set
            {
                this.SelfAccessGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName
        {
            get
            {
                return this.SelfControllerNameField;
            }
            set
            {
                this.SelfControllerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName
        {
            get
            {
                return this.SelfNetworkNameField;
            }
            set
            {
                this.SelfNetworkNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SelfReaderFunctionIDs
        {
            get
            {
                return this.SelfReaderFunctionIDsField;
            }
            set
            {
                this.SelfReaderFunctionIDsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName
        {
            get
            {
                return this.SelfReaderNameField;
            }
            set
            {
                this.SelfReaderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfRelayName
        {
            get
            {
                return this.SelfRelayNameField;
            }
            set
            {
                this.SelfRelayNameField = value;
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
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledAdditionalReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ScheduledAdditionalReader
    {

        private Cardholder CardholderField;

        private System.Guid CardholderUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private bool DirectDeleteField;

        private System.Nullable<System.DateTime> FromDateValidField;

        private string NameField;

        private System.Guid OwnerSiteUIDField;

        private Reader ReaderField;

        private System.Guid ReaderUIDField;

        private string[] RelatedUIDsField;

        private string SelfCardholderNameField;

        private string SelfReaderNameField;

        private string SelfWeeklyProgramNameField;

        private Site SiteField;

        private byte StatusField;

        private System.Nullable<System.DateTime> ToDateValidField;

        private System.Guid UIDField;

        private System.Nullable<System.Guid> WPUIDField;

        private bool WasChangedByUserField;

        private WeeklyProgram WeeklyProgramField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.CardholderField;
            }
            set
            {
                this.CardholderField = value;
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
        public bool DirectDelete
        {
            get
            {
                return this.DirectDeleteField;
            }
            set
            {
                this.DirectDeleteField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FromDateValid
        {
            get
            {
                return this.FromDateValidField;
            }
            set
            {
                this.FromDateValidField = value;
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
        public Reader Reader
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
        public string SelfCardholderName
        {
            get
            {
                return this.SelfCardholderNameField;
            }
            set
            {
                this.SelfCardholderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName
        {
            get
            {
                return this.SelfReaderNameField;
            }
            set
            {
                this.SelfReaderNameField = value;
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
        public byte Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ToDateValid
        {
            get
            {
                return this.ToDateValidField;
            }
            set
            {
                this.ToDateValidField = value;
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
        public System.Nullable<System.Guid> WPUID
        {
            get
            {
                return this.WPUIDField;
            }
            set
            {
                this.WPUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WasChangedByUser
        {
            get
            {
                return this.WasChangedByUserField;
            }
            set
            {
                this.WasChangedByUserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return this.WeeklyProgramField;
            }
            set
            {
                this.WeeklyProgramField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AccessGroup
    {

        private byte AccessGroupTypeField;

        private AccessGroupUnit[] AccessGroupUnitsField;

        private bool AccessGroupUnitsIsLoadedField;

        private AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;

        private bool AccessGroups_SecurityGroupsIsLoadedField;

        private string ApiKeyField;

        private ObjectChangeTracker ChangeTrackerField;

        private bool CreateAlsoMagField;

        private string DataField;

        private string DescriptionField;

        private bool IsAnyTimeAnyWhereField;

        private LiftNetworkReflex[] LiftNetworkReflexesField;

        private bool LiftNetworkReflexesIsLoadedField;

        private string NameField;

        private System.Guid OwnerSiteUIDField;

        private Profiles_AccessGroups[] Profiles_AccessGroupsField;

        private bool Profiles_AccessGroupsIsLoadedField;

        private string[] RelatedUIDsField;

        private string SelfWeeklyProgramNameField;

        private Site SiteField;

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
        public AccessGroupUnit[] AccessGroupUnits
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
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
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
        public string ApiKey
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
        public LiftNetworkReflex[] LiftNetworkReflexes
        {
            get
            {
                return this.LiftNetworkReflexesField;
            }
            set
            {
                this.LiftNetworkReflexesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded
        {
            get
            {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set
            {
                this.LiftNetworkReflexesIsLoadedField = value;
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroups_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AccessGroups_SecurityGroups
    {

        private AccessGroup AccessGroupField;

        private System.Guid AccessGroupUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private bool NotInUseField;

        private SecurityGroup SecurityGroupField;

        private System.Guid SecurityGroupUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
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
        public SecurityGroup SecurityGroup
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_AccessGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_AccessGroups
    {

        private AccessGroup AccessGroupField;

        private byte AccessGroupTypeField;

        private System.Guid AccessGroupUIDField;

        private ObjectChangeTracker ChangeTrackerField;

        private Profile ProfileField;

        private System.Guid ProfileUIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup AccessGroup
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class SecurityGroup
    {

        private string AccessGroupsOrderField;

        private AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;

        private bool AccessGroups_SecurityGroupsIsLoadedField;

        private string ApiKeyField;

        private Cardholder[] CardholdersField;

        private bool CardholdersIsLoadedField;

        private ObjectChangeTracker ChangeTrackerField;

        private Department[] DepartmentsField;

        private bool DepartmentsIsLoadedField;

        private string DescriptionField;

        private bool HasReaderWithLimitedBadgeField;

        private bool IsAnyTimeAnyWhereField;

        private bool IsAppliedToVisitorField;

        private string LiftAccessGroupsOrderField;

        private string NameField;

        private System.Guid OwnerSiteUIDField;

        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;

        private bool Profiles_SecurityGroupsIsLoadedField;

        private string[] RelatedUIDsField;

        private ScheduledMAG[] ScheduledMAGsField;

        private ScheduledMAG[] ScheduledMAGs1Field;

        private bool ScheduledMAGs1IsLoadedField;

        private bool ScheduledMAGsIsLoadedField;

        private Site SiteField;

        private Site[] SitesField;

        private bool SitesIsLoadedField;

        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessGroupsOrder
        {
            get
            {
                return this.AccessGroupsOrderField;
            }
            set
            {
                this.AccessGroupsOrderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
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
        public string ApiKey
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
        public Cardholder[] Cardholders
        {
            get
            {
                return this.CardholdersField;
            }
            set
            {
                this.CardholdersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get
            {
                return this.CardholdersIsLoadedField;
            }
            set
            {
                this.CardholdersIsLoadedField = value;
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
        public bool HasReaderWithLimitedBadge
        {
            get
            {
                return this.HasReaderWithLimitedBadgeField;
            }
            set
            {
                this.HasReaderWithLimitedBadgeField = value;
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
        public bool IsAppliedToVisitor
        {
            get
            {
                return this.IsAppliedToVisitorField;
            }
            set
            {
                this.IsAppliedToVisitorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupsOrder
        {
            get
            {
                return this.LiftAccessGroupsOrderField;
            }
            set
            {
                this.LiftAccessGroupsOrderField = value;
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
        public ScheduledMAG[] ScheduledMAGs
        {
            get
            {
                return this.ScheduledMAGsField;
            }
            set
            {
                this.ScheduledMAGsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs1
        {
            get
            {
                return this.ScheduledMAGs1Field;
            }
            set
            {
                this.ScheduledMAGs1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGs1IsLoaded
        {
            get
            {
                return this.ScheduledMAGs1IsLoadedField;
            }
            set
            {
                this.ScheduledMAGs1IsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded
        {
            get
            {
                return this.ScheduledMAGsIsLoadedField;
            }
            set
            {
                this.ScheduledMAGsIsLoadedField = value;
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
    }
}
