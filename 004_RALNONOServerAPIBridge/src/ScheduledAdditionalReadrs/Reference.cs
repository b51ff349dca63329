namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class SecurityGroup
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
        
        private LiftNetworkReflex[] LiftNetworkReflexesField;
        
        private LiftNetworkReflex[] LiftNetworkReflexes1Field;
        
        private bool LiftNetworkReflexes1IsLoadedField;
        
        private bool LiftNetworkReflexesIsLoadedField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Profiles_SecurityGroups[] Profiles_SecurityGroupsField;
        
        private bool Profiles_SecurityGroupsIsLoadedField;
        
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
            get {
                return this.AccessGroupsOrderField;
            }
            set {
                this.AccessGroupsOrderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups
        {
            get {
                return this.AccessGroups_SecurityGroupsField;
            }
            set {
                this.AccessGroups_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded
        {
            get {
                return this.AccessGroups_SecurityGroupsIsLoadedField;
            }
            set {
                this.AccessGroups_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey
        {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders
        {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department[] Departments
        {
            get {
                return this.DepartmentsField;
            }
            set {
                this.DepartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded
        {
            get {
                return this.DepartmentsIsLoadedField;
            }
            set {
                this.DepartmentsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasReaderWithLimitedBadge
        {
            get {
                return this.HasReaderWithLimitedBadgeField;
            }
            set {
                this.HasReaderWithLimitedBadgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnyTimeAnyWhere
        {
            get {
                return this.IsAnyTimeAnyWhereField;
            }
            set {
                this.IsAnyTimeAnyWhereField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAppliedToVisitor
        {
            get {
                return this.IsAppliedToVisitorField;
            }
            set {
                this.IsAppliedToVisitorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupsOrder
        {
            get {
                return this.LiftAccessGroupsOrderField;
            }
            set {
                this.LiftAccessGroupsOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes
        {
            get {
                return this.LiftNetworkReflexesField;
            }
            set {
                this.LiftNetworkReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftNetworkReflex[] LiftNetworkReflexes1
        {
            get {
                return this.LiftNetworkReflexes1Field;
            }
            set {
                this.LiftNetworkReflexes1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexes1IsLoaded
        {
            get {
                return this.LiftNetworkReflexes1IsLoadedField;
            }
            set {
                this.LiftNetworkReflexes1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftNetworkReflexesIsLoaded
        {
            get {
                return this.LiftNetworkReflexesIsLoadedField;
            }
            set {
                this.LiftNetworkReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_SecurityGroups[] Profiles_SecurityGroups
        {
            get {
                return this.Profiles_SecurityGroupsField;
            }
            set {
                this.Profiles_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_SecurityGroupsIsLoaded
        {
            get {
                return this.Profiles_SecurityGroupsIsLoadedField;
            }
            set {
                this.Profiles_SecurityGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs
        {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs1
        {
            get {
                return this.ScheduledMAGs1Field;
            }
            set {
                this.ScheduledMAGs1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGs1IsLoaded
        {
            get {
                return this.ScheduledMAGs1IsLoadedField;
            }
            set {
                this.ScheduledMAGs1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded
        {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
        {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites
        {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded
        {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Card", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Card
    {
        
        private string CardCodeField;
        
        private Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Cards[] Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsNewField;
        
        private bool IsVirtualField;
        
        private bool IsWrongField;
        
        private ReaderFunction ReaderFunctionField;
        
        private System.Guid ReaderFunctionUIDField;
        
        private byte StatusField;
        
        private byte TechnologyTypeField;
        
        private System.Guid UIDField;
        
        private string WrongDataInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCode
        {
            get {
                return this.CardCodeField;
            }
            set {
                this.CardCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID
        {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Cards[] Controllers_Cards
        {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded
        {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNew
        {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVirtual
        {
            get {
                return this.IsVirtualField;
            }
            set {
                this.IsVirtualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWrong
        {
            get {
                return this.IsWrongField;
            }
            set {
                this.IsWrongField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReaderFunction ReaderFunction
        {
            get {
                return this.ReaderFunctionField;
            }
            set {
                this.ReaderFunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderFunctionUID
        {
            get {
                return this.ReaderFunctionUIDField;
            }
            set {
                this.ReaderFunctionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TechnologyType
        {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo
        {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioTemplate", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioTemplate
    {
        
        private System.Nullable<byte> AdminLevelField;
        
        private System.Nullable<byte> BioContentField;
        
        private System.Nullable<byte> BioIndexField;
        
        private Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte[] CorrambField;
        
        private string DescriptionField;
        
        private System.Nullable<byte> DuressFingerField;
        
        private System.Nullable<byte> EnrollementReaderField;
        
        private System.Nullable<byte> FingerField;
        
        private byte[] FingerPrintImageField;
        
        private byte[] IhcoreField;
        
        private byte[] InphaseField;
        
        private System.Nullable<bool> IsDeletedField;
        
        private byte[] IvcoreField;
        
        private string NameField;
        
        private byte[] NoiseLevelField;
        
        private System.Nullable<long> OwnerField;
        
        private System.Nullable<long> PasswordField;
        
        private System.Nullable<byte> QuantityField;
        
        private System.Nullable<byte> ScheduleField;
        
        private string SecurityLevelField;
        
        private System.Nullable<byte> SecurityThresholdField;
        
        private System.Nullable<byte> SensorVersionField;
        
        private System.Nullable<byte> TempXoffsetField;
        
        private System.Nullable<byte> TempYoffsetField;
        
        private System.Nullable<long> TemplateIDField;
        
        private System.Nullable<byte> TemplateVersionField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AdminLevel
        {
            get {
                return this.AdminLevelField;
            }
            set {
                this.AdminLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioContent
        {
            get {
                return this.BioContentField;
            }
            set {
                this.BioContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioIndex
        {
            get {
                return this.BioIndexField;
            }
            set {
                this.BioIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID
        {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Corramb
        {
            get {
                return this.CorrambField;
            }
            set {
                this.CorrambField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> DuressFinger
        {
            get {
                return this.DuressFingerField;
            }
            set {
                this.DuressFingerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> EnrollementReader
        {
            get {
                return this.EnrollementReaderField;
            }
            set {
                this.EnrollementReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Finger
        {
            get {
                return this.FingerField;
            }
            set {
                this.FingerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FingerPrintImage
        {
            get {
                return this.FingerPrintImageField;
            }
            set {
                this.FingerPrintImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ihcore
        {
            get {
                return this.IhcoreField;
            }
            set {
                this.IhcoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Inphase
        {
            get {
                return this.InphaseField;
            }
            set {
                this.InphaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsDeleted
        {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ivcore
        {
            get {
                return this.IvcoreField;
            }
            set {
                this.IvcoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] NoiseLevel
        {
            get {
                return this.NoiseLevelField;
            }
            set {
                this.NoiseLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Owner
        {
            get {
                return this.OwnerField;
            }
            set {
                this.OwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Password
        {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Quantity
        {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Schedule
        {
            get {
                return this.ScheduleField;
            }
            set {
                this.ScheduleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityLevel
        {
            get {
                return this.SecurityLevelField;
            }
            set {
                this.SecurityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SecurityThreshold
        {
            get {
                return this.SecurityThresholdField;
            }
            set {
                this.SecurityThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SensorVersion
        {
            get {
                return this.SensorVersionField;
            }
            set {
                this.SensorVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempXoffset
        {
            get {
                return this.TempXoffsetField;
            }
            set {
                this.TempXoffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempYoffset
        {
            get {
                return this.TempYoffsetField;
            }
            set {
                this.TempYoffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TemplateID
        {
            get {
                return this.TemplateIDField;
            }
            set {
                this.TemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TemplateVersion
        {
            get {
                return this.TemplateVersionField;
            }
            set {
                this.TemplateVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledMAG", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ScheduledMAG
    {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string NameField;
        
        private System.Guid OriginSecurityGroupUIDField;
        
        private System.Guid OwnerSiteUIDField;
        
        private System.Guid ScheduledSecurityGroupUIDField;
        
        private SecurityGroup SecurityGroupField;
        
        private SecurityGroup SecurityGroup1Field;
        
        private Site SiteField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID
        {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FromDateValid
        {
            get {
                return this.FromDateValidField;
            }
            set {
                this.FromDateValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OriginSecurityGroupUID
        {
            get {
                return this.OriginSecurityGroupUIDField;
            }
            set {
                this.OriginSecurityGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ScheduledSecurityGroupUID
        {
            get {
                return this.ScheduledSecurityGroupUIDField;
            }
            set {
                this.ScheduledSecurityGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup
        {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup1
        {
            get {
                return this.SecurityGroup1Field;
            }
            set {
                this.SecurityGroup1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site
        {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status
        {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ToDateValid
        {
            get {
                return this.ToDateValidField;
            }
            set {
                this.ToDateValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Visit
    {
        
        private Cardholder CardholderField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CommentsField;
        
        private string DescriptionField;
        
        private System.DateTime EndDateTimeField;
        
        private System.Nullable<System.Guid> HostCardholderUIDField;
        
        private string HostEmailField;
        
        private string HostFirstNameField;
        
        private string HostLastNameField;
        
        private string HostPhoneField;
        
        private bool IsLoggedInUserTheHostField;
        
        private bool IsMeetingField;
        
        private System.Nullable<bool> IsNeedEscortField;
        
        private bool IsSingleDayVisitField;
        
        private System.Guid LoggedInUserUIDField;
        
        private string MeetingLocationField;
        
        private string NameField;
        
        private System.DateTime StartDateTimeField;
        
        private System.Guid UIDField;
        
        private User UserField;
        
        private System.DateTime VisitDateTimeField;
        
        private byte VisitStatusField;
        
        private Visits_Visitors[] Visits_VisitorsField;
        
        private bool Visits_VisitorsIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments
        {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDateTime
        {
            get {
                return this.EndDateTimeField;
            }
            set {
                this.EndDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> HostCardholderUID
        {
            get {
                return this.HostCardholderUIDField;
            }
            set {
                this.HostCardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostEmail
        {
            get {
                return this.HostEmailField;
            }
            set {
                this.HostEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostFirstName
        {
            get {
                return this.HostFirstNameField;
            }
            set {
                this.HostFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostLastName
        {
            get {
                return this.HostLastNameField;
            }
            set {
                this.HostLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostPhone
        {
            get {
                return this.HostPhoneField;
            }
            set {
                this.HostPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoggedInUserTheHost
        {
            get {
                return this.IsLoggedInUserTheHostField;
            }
            set {
                this.IsLoggedInUserTheHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMeeting
        {
            get {
                return this.IsMeetingField;
            }
            set {
                this.IsMeetingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsNeedEscort
        {
            get {
                return this.IsNeedEscortField;
            }
            set {
                this.IsNeedEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSingleDayVisit
        {
            get {
                return this.IsSingleDayVisitField;
            }
            set {
                this.IsSingleDayVisitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LoggedInUserUID
        {
            get {
                return this.LoggedInUserUIDField;
            }
            set {
                this.LoggedInUserUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeetingLocation
        {
            get {
                return this.MeetingLocationField;
            }
            set {
                this.MeetingLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDateTime
        {
            get {
                return this.StartDateTimeField;
            }
            set {
                this.StartDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User User
        {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime VisitDateTime
        {
            get {
                return this.VisitDateTimeField;
            }
            set {
                this.VisitDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte VisitStatus
        {
            get {
                return this.VisitStatusField;
            }
            set {
                this.VisitStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visits_Visitors[] Visits_Visitors
        {
            get {
                return this.Visits_VisitorsField;
            }
            set {
                this.Visits_VisitorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visits_VisitorsIsLoaded
        {
            get {
                return this.Visits_VisitorsIsLoadedField;
            }
            set {
                this.Visits_VisitorsIsLoadedField = value;
            }
        }
    }
}
