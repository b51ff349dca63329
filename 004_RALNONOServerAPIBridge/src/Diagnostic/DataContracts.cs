namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Template", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Template : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingZone", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ParkingZone : object {
        
        private System.Nullable<int> ActualFreePlacesField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsFullField;
        
        private LogicalZones_Readers[] LogicalZones_ReadersField;
        
        private bool LogicalZones_ReadersIsLoadedField;
        
        private System.Nullable<int> MaxNumOfPlacesField;
        
        private string NameField;
        
        private ParkingLot ParkingLotField;
        
        private System.Guid ParkingLotUIDField;
        
        private ParkingUserGroup ParkingUserGroupField;
        
        private System.Guid ParkingUserGroupUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfFullUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfNotFullUIDField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualFreePlaces {
            get {
                return this.ActualFreePlacesField;
            }
            set {
                this.ActualFreePlacesField = value;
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
        public Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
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
        public bool IsFull {
            get {
                return this.IsFullField;
            }
            set {
                this.IsFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogicalZones_Readers[] LogicalZones_Readers {
            get {
                return this.LogicalZones_ReadersField;
            }
            set {
                this.LogicalZones_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogicalZones_ReadersIsLoaded {
            get {
                return this.LogicalZones_ReadersIsLoadedField;
            }
            set {
                this.LogicalZones_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxNumOfPlaces {
            get {
                return this.MaxNumOfPlacesField;
            }
            set {
                this.MaxNumOfPlacesField = value;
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
        public ParkingLot ParkingLot {
            get {
                return this.ParkingLotField;
            }
            set {
                this.ParkingLotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingLotUID {
            get {
                return this.ParkingLotUIDField;
            }
            set {
                this.ParkingLotUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingUserGroup ParkingUserGroup {
            get {
                return this.ParkingUserGroupField;
            }
            set {
                this.ParkingUserGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingUserGroupUID {
            get {
                return this.ParkingUserGroupUIDField;
            }
            set {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfFullUID {
            get {
                return this.ProcessToActivateIfFullUIDField;
            }
            set {
                this.ProcessToActivateIfFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfNotFullUID {
            get {
                return this.ProcessToActivateIfNotFullUIDField;
            }
            set {
                this.ProcessToActivateIfNotFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingLot", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ParkingLot : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private ParkingZone[] ParkingZonesField;
        
        private bool ParkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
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
        public ParkingZone[] ParkingZones {
            get {
                return this.ParkingZonesField;
            }
            set {
                this.ParkingZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded {
            get {
                return this.ParkingZonesIsLoadedField;
            }
            set {
                this.ParkingZonesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalZones_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LogicalZones_Readers : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsAccessGrantedWhenFullField;
        
        private System.Guid LogicalZoneUIDField;
        
        private ParkingZone ParkingZoneField;
        
        private System.Guid ReaderUIDField;
        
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
        public bool IsAccessGrantedWhenFull {
            get {
                return this.IsAccessGrantedWhenFullField;
            }
            set {
                this.IsAccessGrantedWhenFullField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID {
            get {
                return this.ReaderUIDField;
            }
            set {
                this.ReaderUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public partial class FingerprintPlaceholder : object {
        
        private BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private BioFingerprintStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint Fingerprint {
            get {
                return this.FingerprintField;
            }
            set {
                this.FingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                this.IsDirtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioFingerprintStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenario", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class CrisisLevelScenario : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsActiveField;
        
        private string NameField;
        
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
        public CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
            get {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded {
            get {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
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
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetwokAgent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class NetwokAgent : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<int> CurrentMngByGroupIDField;
        
        private System.Nullable<int> CurrentPCIDField;
        
        private System.Nullable<System.DateTime> HeartBeatDateField;
        
        private int IDField;
        
        private System.Nullable<int> IsBackupField;
        
        private System.Nullable<int> MainGroupIDField;
        
        private string NameField;
        
        private Network[] NetworksField;
        
        private bool NetworksIsLoadedField;
        
        private System.Nullable<System.Guid> PcUIDField;
        
        private string PollingPathField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        private System.Nullable<int> UdpListenPortField;
        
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
        public System.Nullable<int> CurrentMngByGroupID {
            get {
                return this.CurrentMngByGroupIDField;
            }
            set {
                this.CurrentMngByGroupIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentPCID {
            get {
                return this.CurrentPCIDField;
            }
            set {
                this.CurrentPCIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HeartBeatDate {
            get {
                return this.HeartBeatDateField;
            }
            set {
                this.HeartBeatDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IsBackup {
            get {
                return this.IsBackupField;
            }
            set {
                this.IsBackupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MainGroupID {
            get {
                return this.MainGroupIDField;
            }
            set {
                this.MainGroupIDField = value;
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
        public Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PcUID {
            get {
                return this.PcUIDField;
            }
            set {
                this.PcUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PollingPath {
            get {
                return this.PollingPathField;
            }
            set {
                this.PollingPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
        public System.Nullable<int> UdpListenPort {
            get {
                return this.UdpListenPortField;
            }
            set {
                this.UdpListenPortField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class TCPNetwork : Network {
        
        private string IPAdressField;
        
        private int PortField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAdress {
            get {
                return this.IPAdressField;
            }
            set {
                this.IPAdressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ComNetwork : Network {
        
        private byte SerialNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FromTotal", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Helpers")]
    public partial class FromTotal : NotifierObject {
        
        private int FromField;
        
        private int TotalField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int From {
            get {
                return this.FromField;
            }
            set {
                this.FromField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Total {
            get {
                return this.TotalField;
            }
            set {
                this.TotalField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerTableAnalysis", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes")]
    public partial class ControllerTableAnalysis : object {
        
        private string ControllerNameField;
        
        private TableControllerState ControllerStateField;
        
        private System.Guid ControllerUIDField;
        
        private int EmptyPlacesField;
        
        private TableFragmentationStatus FragmentationStatusField;
        
        private TableFullnessStatus FullnessStatusField;
        
        private System.DateTime LastCheckTimeField;
        
        private int MaximumCapacityField;
        
        private System.Guid OwnerSiteUIDField;
        
        private int TopIndexInUseField;
        
        private TableTopRecordStatus TopRecordStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ControllerName {
            get {
                return this.ControllerNameField;
            }
            set {
                this.ControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableControllerState ControllerState {
            get {
                return this.ControllerStateField;
            }
            set {
                this.ControllerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmptyPlaces {
            get {
                return this.EmptyPlacesField;
            }
            set {
                this.EmptyPlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableFragmentationStatus FragmentationStatus {
            get {
                return this.FragmentationStatusField;
            }
            set {
                this.FragmentationStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableFullnessStatus FullnessStatus {
            get {
                return this.FullnessStatusField;
            }
            set {
                this.FullnessStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCheckTime {
            get {
                return this.LastCheckTimeField;
            }
            set {
                this.LastCheckTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaximumCapacity {
            get {
                return this.MaximumCapacityField;
            }
            set {
                this.MaximumCapacityField = value;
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
        public int TopIndexInUse {
            get {
                return this.TopIndexInUseField;
            }
            set {
                this.TopIndexInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableTopRecordStatus TopRecordStatus {
            get {
                return this.TopRecordStatusField;
            }
            set {
                this.TopRecordStatusField = value;
            }
        }
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LiteControllerInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FromTotal))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    public partial class NotifierObject : object {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteControllerInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes")]
    public partial class LiteControllerInfo : NotifierObject {
        
        private int CardholdersField;
        
        private string DetectedNameField;
        
        private ControllerType DetectedTypeField;
        
        private string FirmwareField;
        
        private System.DateTime FirmwareDateField;
        
        private System.Nullable<int> FromNumberOfCardsField;
        
        private string HardwareVersionField;
        
        private bool HasExtension84Field;
        
        private System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatusField;
        
        private bool IsCardCapacityExceededField;
        
        private int MaxLocalReflexesField;
        
        private System.Nullable<long> MaximumNumberOfCardsField;
        
        private System.Nullable<long> MemorySizeInKField;
        
        private long PhysicalAvailableCardsField;
        
        private int PlannedCardFromMAGsField;
        
        private System.Guid SessionUIDField;
        
        private System.DateTime StatusReceiveTimeField;
        
        private ControllerTableAnalysis TableAnalysisField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DetectedName {
            get {
                return this.DetectedNameField;
            }
            set {
                this.DetectedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerType DetectedType {
            get {
                return this.DetectedTypeField;
            }
            set {
                this.DetectedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firmware {
            get {
                return this.FirmwareField;
            }
            set {
                this.FirmwareField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FirmwareDate {
            get {
                return this.FirmwareDateField;
            }
            set {
                this.FirmwareDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FromNumberOfCards {
            get {
                return this.FromNumberOfCardsField;
            }
            set {
                this.FromNumberOfCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HardwareVersion {
            get {
                return this.HardwareVersionField;
            }
            set {
                this.HardwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasExtension84 {
            get {
                return this.HasExtension84Field;
            }
            set {
                this.HasExtension84Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Guid, DigitalInputStatus> InputDigitalStatus {
            get {
                return this.InputDigitalStatusField;
            }
            set {
                this.InputDigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardCapacityExceeded {
            get {
                return this.IsCardCapacityExceededField;
            }
            set {
                this.IsCardCapacityExceededField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLocalReflexes {
            get {
                return this.MaxLocalReflexesField;
            }
            set {
                this.MaxLocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MaximumNumberOfCards {
            get {
                return this.MaximumNumberOfCardsField;
            }
            set {
                this.MaximumNumberOfCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MemorySizeInK {
            get {
                return this.MemorySizeInKField;
            }
            set {
                this.MemorySizeInKField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PhysicalAvailableCards {
            get {
                return this.PhysicalAvailableCardsField;
            }
            set {
                this.PhysicalAvailableCardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlannedCardFromMAGs {
            get {
                return this.PlannedCardFromMAGsField;
            }
            set {
                this.PlannedCardFromMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SessionUID {
            get {
                return this.SessionUIDField;
            }
            set {
                this.SessionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StatusReceiveTime {
            get {
                return this.StatusReceiveTimeField;
            }
            set {
                this.StatusReceiveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerTableAnalysis TableAnalysis {
            get {
                return this.TableAnalysisField;
            }
            set {
                this.TableAnalysisField = value;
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
