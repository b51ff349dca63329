namespace RALNONO.Server.API.Bridge.Inputs {
    
    
    /// <summary>
    /// Represents the relation between a lift local reflex and a device output.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LiftLocalReflexes_Outputs {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private LiftLocalReflex LiftLocalReflexField;
        
        private System.Guid LiftLocalReflexUIDField;
        
        private bool NotInUseField;
        
        private Output OutputField;
        
        private System.Guid OutputUIDField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LiftLocalReflex.
        /// </summary>
        /// <value>
        /// The LiftLocalReflex.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftLocalReflex LiftLocalReflex {
            get {
                return this.LiftLocalReflexField;
            }
            set {
                this.LiftLocalReflexField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LiftLocalReflexUID.
        /// </summary>
        /// <value>
        /// The LiftLocalReflexUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftLocalReflexUID {
            get {
                return this.LiftLocalReflexUIDField;
            }
            set {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the NotInUse.
        /// </summary>
        /// <value>
        /// The NotInUse.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Output.
        /// </summary>
        /// <value>
        /// The Output.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the OutputUID.
        /// </summary>
        /// <value>
        /// The OutputUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID {
            get {
                return this.OutputUIDField;
            }
            set {
                this.OutputUIDField = value;
            }
        }
    }

    /// <summary>
    /// Represents the relation between a local reflex and a device output.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LocalReflexes_Outputs {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsActivatedField;
        
        private System.Guid LocalReflexUIDField;
        
        private LocalReflex LocalReflex_1Field;
        
        private System.Guid OutputUIDField;
        
        private Output Output_1Field;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsActivated.
        /// </summary>
        /// <value>
        /// The IsActivated.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActivated {
            get {
                return this.IsActivatedField;
            }
            set {
                this.IsActivatedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LocalReflexUID.
        /// </summary>
        /// <value>
        /// The LocalReflexUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocalReflexUID {
            get {
                return this.LocalReflexUIDField;
            }
            set {
                this.LocalReflexUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LocalReflex_1.
        /// </summary>
        /// <value>
        /// The LocalReflex_1.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex LocalReflex_1 {
            get {
                return this.LocalReflex_1Field;
            }
            set {
                this.LocalReflex_1Field = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the OutputUID.
        /// </summary>
        /// <value>
        /// The OutputUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID {
            get {
                return this.OutputUIDField;
            }
            set {
                this.OutputUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Output_1.
        /// </summary>
        /// <value>
        /// The Output_1.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output_1 {
            get {
                return this.Output_1Field;
            }
            set {
                this.Output_1Field = value;
            }
        }
    }
    
    /// <summary>
    /// Represents a zone in a parking lot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingZone", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ParkingZone {
        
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
        
        /// <summary>
        /// Gets or sets the ActualFreePlaces.
        /// </summary>
        /// <value>
        /// The ActualFreePlaces.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualFreePlaces {
            get {
                return this.ActualFreePlacesField;
            }
            set {
                this.ActualFreePlacesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Controllers_Reflexes.
        /// </summary>
        /// <value>
        /// The Controllers_Reflexes.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Controllers_ReflexesIsLoaded.
        /// </summary>
        /// <value>
        /// The Controllers_ReflexesIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsFull.
        /// </summary>
        /// <value>
        /// The IsFull.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFull {
            get {
                return this.IsFullField;
            }
            set {
                this.IsFullField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LogicalZones_Readers.
        /// </summary>
        /// <value>
        /// The LogicalZones_Readers.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogicalZones_Readers[] LogicalZones_Readers {
            get {
                return this.LogicalZones_ReadersField;
            }
            set {
                this.LogicalZones_ReadersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LogicalZones_ReadersIsLoaded.
        /// </summary>
        /// <value>
        /// The LogicalZones_ReadersIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogicalZones_ReadersIsLoaded {
            get {
                return this.LogicalZones_ReadersIsLoadedField;
            }
            set {
                this.LogicalZones_ReadersIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the MaxNumOfPlaces.
        /// </summary>
        /// <value>
        /// The MaxNumOfPlaces.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxNumOfPlaces {
            get {
                return this.MaxNumOfPlacesField;
            }
            set {
                this.MaxNumOfPlacesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingLot.
        /// </summary>
        /// <value>
        /// The ParkingLot.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingLot ParkingLot {
            get {
                return this.ParkingLotField;
            }
            set {
                this.ParkingLotField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingLotUID.
        /// </summary>
        /// <value>
        /// The ParkingLotUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingLotUID {
            get {
                return this.ParkingLotUIDField;
            }
            set {
                this.ParkingLotUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingUserGroup.
        /// </summary>
        /// <value>
        /// The ParkingUserGroup.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingUserGroup ParkingUserGroup {
            get {
                return this.ParkingUserGroupField;
            }
            set {
                this.ParkingUserGroupField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingUserGroupUID.
        /// </summary>
        /// <value>
        /// The ParkingUserGroupUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingUserGroupUID {
            get {
                return this.ParkingUserGroupUIDField;
            }
            set {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ProcessToActivateIfFullUID.
        /// </summary>
        /// <value>
        /// The ProcessToActivateIfFullUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfFullUID {
            get {
                return this.ProcessToActivateIfFullUIDField;
            }
            set {
                this.ProcessToActivateIfFullUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ProcessToActivateIfNotFullUID.
        /// </summary>
        /// <value>
        /// The ProcessToActivateIfNotFullUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfNotFullUID {
            get {
                return this.ProcessToActivateIfNotFullUIDField;
            }
            set {
                this.ProcessToActivateIfNotFullUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SiteUID.
        /// </summary>
        /// <value>
        /// The SiteUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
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

    /// <summary>
    /// Represents a facility where the vehicles are parked.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingLot", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ParkingLot {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private ParkingZone[] ParkingZonesField;
        
        private bool ParkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingZones.
        /// </summary>
        /// <value>
        /// The ParkingZones.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone[] ParkingZones {
            get {
                return this.ParkingZonesField;
            }
            set {
                this.ParkingZonesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingZonesIsLoaded.
        /// </summary>
        /// <value>
        /// The ParkingZonesIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded {
            get {
                return this.ParkingZonesIsLoadedField;
            }
            set {
                this.ParkingZonesIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SiteUID.
        /// </summary>
        /// <value>
        /// The SiteUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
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
    
    /// <summary>
    /// Represents the relation between a zone and a reader.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalZones_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LogicalZones_Readers {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsAccessGrantedWhenFullField;
        
        private System.Guid LogicalZoneUIDField;
        
        private ParkingZone ParkingZoneField;
        
        private System.Guid ReaderUIDField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsAccessGrantedWhenFull.
        /// </summary>
        /// <value>
        /// The IsAccessGrantedWhenFull.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAccessGrantedWhenFull {
            get {
                return this.IsAccessGrantedWhenFullField;
            }
            set {
                this.IsAccessGrantedWhenFullField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LogicalZoneUID.
        /// </summary>
        /// <value>
        /// The LogicalZoneUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ParkingZone.
        /// </summary>
        /// <value>
        /// The ParkingZone.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ReaderUID.
        /// </summary>
        /// <value>
        /// The ReaderUID.
        /// </value>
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
    
    /// <summary>
    /// Represents a level of crisis with the readers it relates to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenario", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class CrisisLevelScenario {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsActiveField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the CrisisLevelScenarios_Readers.
        /// </summary>
        /// <value>
        /// The CrisisLevelScenarios_Readers.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
            get {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the CrisisLevelScenarios_ReadersIsLoaded.
        /// </summary>
        /// <value>
        /// The CrisisLevelScenarios_ReadersIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded {
            get {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsActive.
        /// </summary>
        /// <value>
        /// The IsActive.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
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
    
    /// <summary>
    /// Represents the access authorization of a profile for a screen.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_ScreensAuthorization {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScreenAuthorizationField;
        
        private string ScreenNameField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Profile.
        /// </summary>
        /// <value>
        /// The Profile.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ProfileUID.
        /// </summary>
        /// <value>
        /// The ProfileUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ScreenAuthorization.
        /// </summary>
        /// <value>
        /// The ScreenAuthorization.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScreenAuthorization {
            get {
                return this.ScreenAuthorizationField;
            }
            set {
                this.ScreenAuthorizationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ScreenName.
        /// </summary>
        /// <value>
        /// The ScreenName.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenName {
            get {
                return this.ScreenNameField;
            }
            set {
                this.ScreenNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Represents the access authorizations of a profile for the tabs of a template.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Profiles_TemplatesAuthorizations {
        
        private byte AttachedDocsTabEditorField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte ExceptionsTabEditorField;
        
        private byte GeneralTabAuthorizationField;
        
        private byte LocationTabEditorField;
        
        private byte PersonalTabEditorField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScheduleAGTabEditorField;
        
        private Template TemplateField;
        
        private System.Guid TemplateUIDField;
        
        /// <summary>
        /// Gets or sets the AttachedDocsTabEditor.
        /// </summary>
        /// <value>
        /// The AttachedDocsTabEditor.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AttachedDocsTabEditor {
            get {
                return this.AttachedDocsTabEditorField;
            }
            set {
                this.AttachedDocsTabEditorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ExceptionsTabEditor.
        /// </summary>
        /// <value>
        /// The ExceptionsTabEditor.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ExceptionsTabEditor {
            get {
                return this.ExceptionsTabEditorField;
            }
            set {
                this.ExceptionsTabEditorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the GeneralTabAuthorization.
        /// </summary>
        /// <value>
        /// The GeneralTabAuthorization.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GeneralTabAuthorization {
            get {
                return this.GeneralTabAuthorizationField;
            }
            set {
                this.GeneralTabAuthorizationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the LocationTabEditor.
        /// </summary>
        /// <value>
        /// The LocationTabEditor.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LocationTabEditor {
            get {
                return this.LocationTabEditorField;
            }
            set {
                this.LocationTabEditorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PersonalTabEditor.
        /// </summary>
        /// <value>
        /// The PersonalTabEditor.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalTabEditor {
            get {
                return this.PersonalTabEditorField;
            }
            set {
                this.PersonalTabEditorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Profile.
        /// </summary>
        /// <value>
        /// The Profile.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ProfileUID.
        /// </summary>
        /// <value>
        /// The ProfileUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ScheduleAGTabEditor.
        /// </summary>
        /// <value>
        /// The ScheduleAGTabEditor.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScheduleAGTabEditor {
            get {
                return this.ScheduleAGTabEditorField;
            }
            set {
                this.ScheduleAGTabEditorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Template.
        /// </summary>
        /// <value>
        /// The Template.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Template Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the TemplateUID.
        /// </summary>
        /// <value>
        /// The TemplateUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TemplateUID {
            get {
                return this.TemplateUIDField;
            }
            set {
                this.TemplateUIDField = value;
            }
        }
    }
    
    /// <summary>
    /// Represents an user-interface template with its list of authorizations.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Template", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Template {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizationsField;
        
        private bool Profiles_TemplatesAuthorizationsIsLoadedField;
        
        private System.Guid UIDField;
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Profiles_TemplatesAuthorizations.
        /// </summary>
        /// <value>
        /// The Profiles_TemplatesAuthorizations.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profiles_TemplatesAuthorizations[] Profiles_TemplatesAuthorizations {
            get {
                return this.Profiles_TemplatesAuthorizationsField;
            }
            set {
                this.Profiles_TemplatesAuthorizationsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Profiles_TemplatesAuthorizationsIsLoaded.
        /// </summary>
        /// <value>
        /// The Profiles_TemplatesAuthorizationsIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded {
            get {
                return this.Profiles_TemplatesAuthorizationsIsLoadedField;
            }
            set {
                this.Profiles_TemplatesAuthorizationsIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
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
    
    /// <summary>
    /// Represents a PC with server role. It can be backup or current.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetwokAgent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class NetwokAgent {
        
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
        
        /// <summary>
        /// Gets or sets the ChangeTracker.
        /// </summary>
        /// <value>
        /// The ChangeTracker.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the CurrentMngByGroupID.
        /// </summary>
        /// <value>
        /// The CurrentMngByGroupID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentMngByGroupID {
            get {
                return this.CurrentMngByGroupIDField;
            }
            set {
                this.CurrentMngByGroupIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the CurrentPCID.
        /// </summary>
        /// <value>
        /// The CurrentPCID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CurrentPCID {
            get {
                return this.CurrentPCIDField;
            }
            set {
                this.CurrentPCIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the HeartBeatDate.
        /// </summary>
        /// <value>
        /// The HeartBeatDate.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> HeartBeatDate {
            get {
                return this.HeartBeatDateField;
            }
            set {
                this.HeartBeatDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsBackup.
        /// </summary>
        /// <value>
        /// The IsBackup.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IsBackup {
            get {
                return this.IsBackupField;
            }
            set {
                this.IsBackupField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the MainGroupID.
        /// </summary>
        /// <value>
        /// The MainGroupID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MainGroupID {
            get {
                return this.MainGroupIDField;
            }
            set {
                this.MainGroupIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Networks.
        /// </summary>
        /// <value>
        /// The Networks.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the NetworksIsLoaded.
        /// </summary>
        /// <value>
        /// The NetworksIsLoaded.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PcUID.
        /// </summary>
        /// <value>
        /// The PcUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PcUID {
            get {
                return this.PcUIDField;
            }
            set {
                this.PcUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the PollingPath.
        /// </summary>
        /// <value>
        /// The PollingPath.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PollingPath {
            get {
                return this.PollingPathField;
            }
            set {
                this.PollingPathField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the SiteUID.
        /// </summary>
        /// <value>
        /// The SiteUID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UID.
        /// </summary>
        /// <value>
        /// The UID.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UdpListenPort.
        /// </summary>
        /// <value>
        /// The UdpListenPort.
        /// </value>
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
    
    /// <summary>
    /// Represents a network accessed using TCP protocol.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class TCPNetwork : Network {
        
        private string IPAdressField;
        
        private int PortField;
        
        /// <summary>
        /// Gets or sets the IPAdress.
        /// </summary>
        /// <value>
        /// The IPAdress.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAdress {
            get {
                return this.IPAdressField;
            }
            set {
                this.IPAdressField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Port.
        /// </summary>
        /// <value>
        /// The Port.
        /// </value>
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

    /// <summary>
    /// Represents a network accessed using a serial port.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ComNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ComNetwork : Network {
        
        private byte SerialNumberField;
        
        /// <summary>
        /// Gets or sets the SerialNumber.
        /// </summary>
        /// <value>
        /// The SerialNumber.
        /// </value>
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
    
    /// <summary>
    /// Represents a fingerprint slot with its index and status.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public partial class FingerprintPlaceholder {
        
        private BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private BioFingerprintStatus StatusField;
        
        /// <summary>
        /// Gets or sets the Fingerprint.
        /// </summary>
        /// <value>
        /// The Fingerprint.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint Fingerprint {
            get {
                return this.FingerprintField;
            }
            set {
                this.FingerprintField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        /// <value>
        /// The Index.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsDirty.
        /// </summary>
        /// <value>
        /// The IsDirty.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                this.IsDirtyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Status.
        /// </summary>
        /// <value>
        /// The Status.
        /// </value>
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
    
    /// <summary>
    /// To implement notification.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinSite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinInputDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinController))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinNetwork))]
    public partial class NotifierObject {
    }
    
    /// <summary>
    /// Items name and unique id.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ItemId", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinSite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinInputDetails))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinController))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ThinNetwork))]
    public partial class ItemId : NotifierObject {
        
        private string _nameField;
        
        private System.Guid _uidField;
        
        /// <summary>
        /// Gets or sets the _name.
        /// </summary>
        /// <value>
        /// The _name.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _name {
            get {
                return this._nameField;
            }
            set {
                this._nameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the _uid.
        /// </summary>
        /// <value>
        /// The _uid.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid _uid {
            get {
                return this._uidField;
            }
            set {
                this._uidField = value;
            }
        }
    }

    /// <summary>
    /// Represents a simplified site.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ThinSite", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Components")]
    public partial class ThinSite : ItemId {
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private ThinNetwork[] NetworksField;
        
        private UpdateStatusType UpdateStatusField;
        
        /// <summary>
        /// Gets or sets the IsPolling.
        /// </summary>
        /// <value>
        /// The IsPolling.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the IsShared.
        /// </summary>
        /// <value>
        /// The IsShared.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Networks.
        /// </summary>
        /// <value>
        /// The Networks.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ThinNetwork[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the UpdateStatus.
        /// </summary>
        /// <value>
        /// The UpdateStatus.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UpdateStatusType UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
}
