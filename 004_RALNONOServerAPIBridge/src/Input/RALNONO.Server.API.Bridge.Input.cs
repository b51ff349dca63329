namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_InputGroups : object {
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Input.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Input.InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool IsDepoloyedField;
        
        private short MemoryLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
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
        public RALNONO.Server.API.Bridge.Input.InputGroup InputGroup {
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
        public bool IsDepoloyed {
            get {
                return this.IsDepoloyedField;
            }
            set {
                this.IsDepoloyedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controllers_Reflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Controllers_Reflexes : object {
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Input.Controller ControllerField;
        
        private System.Guid ControllerUIDField;
        
        private bool IsDeployedField;
        
        private RALNONO.Server.API.Bridge.Input.LiftLocalReflex LiftLocalReflexField;
        
        private System.Nullable<System.Guid> LiftLocalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Input.LiftNetworkReflex LiftNetworkReflexField;
        
        private System.Nullable<System.Guid> LiftNetworkReflexUIDField;
        
        private System.Nullable<System.Guid> LocalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Input.LocalReflex LocalReflex_1Field;
        
        private System.Nullable<System.Guid> LogicalZoneUIDField;
        
        private int MemoryLocationField;
        
        private System.Nullable<System.Guid> NetworkReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Input.ParkingZone ParkingZoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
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
        public bool IsDeployed {
            get {
                return this.IsDeployedField;
            }
            set {
                this.IsDeployedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.LiftLocalReflex LiftLocalReflex {
            get {
                return this.LiftLocalReflexField;
            }
            set {
                this.LiftLocalReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftLocalReflexUID {
            get {
                return this.LiftLocalReflexUIDField;
            }
            set {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.LiftNetworkReflex LiftNetworkReflex {
            get {
                return this.LiftNetworkReflexField;
            }
            set {
                this.LiftNetworkReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftNetworkReflexUID {
            get {
                return this.LiftNetworkReflexUIDField;
            }
            set {
                this.LiftNetworkReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LocalReflexUID {
            get {
                return this.LocalReflexUIDField;
            }
            set {
                this.LocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.LocalReflex LocalReflex_1 {
            get {
                return this.LocalReflex_1Field;
            }
            set {
                this.LocalReflex_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemoryLocation {
            get {
                return this.MemoryLocationField;
            }
            set {
                this.MemoryLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> NetworkReflexUID {
            get {
                return this.NetworkReflexUIDField;
            }
            set {
                this.NetworkReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftNetworkReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LiftNetworkReflex : object {
        
        private RALNONO.Server.API.Bridge.Input.AccessGroup AccessGroupField;
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Input.Controller ControllerField;
        
        private RALNONO.Server.API.Bridge.Input.Controller Controller1Field;
        
        private System.Guid ControllerUIDField;
        
        private RALNONO.Server.API.Bridge.Input.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private bool IsDeletedField;
        
        private System.Guid LagUIDField;
        
        private RALNONO.Server.API.Bridge.Input.LiftLocalReflex[] LiftLocalReflexesField;
        
        private bool LiftLocalReflexesIsLoadedField;
        
        private System.Nullable<System.Guid> MagUIDField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.AccessGroup AccessGroup {
            get {
                return this.AccessGroupField;
            }
            set {
                this.AccessGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controller Controller1 {
            get {
                return this.Controller1Field;
            }
            set {
                this.Controller1Field = value;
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
        public RALNONO.Server.API.Bridge.Input.Controllers_Reflexes[] Controllers_Reflexes {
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
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LagUID {
            get {
                return this.LagUIDField;
            }
            set {
                this.LagUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.LiftLocalReflex[] LiftLocalReflexes {
            get {
                return this.LiftLocalReflexesField;
            }
            set {
                this.LiftLocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexesIsLoaded {
            get {
                return this.LiftLocalReflexesIsLoadedField;
            }
            set {
                this.LiftLocalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MagUID {
            get {
                return this.MagUIDField;
            }
            set {
                this.MagUIDField = value;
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
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Output", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Output : object {
        
        private RALNONO.Server.API.Bridge.Input.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private string ApiKeyField;
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private byte ConstantStateField;
        
        private RALNONO.Server.API.Bridge.Input.Controller ControllerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Input.Reader[] FirstOutputReadersField;
        
        private bool FirstOutputReadersIsLoadedField;
        
        private bool IsSharedField;
        
        private RALNONO.Server.API.Bridge.Input.LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private System.Nullable<System.Guid> LiftReaderUIDField;
        
        private RALNONO.Server.API.Bridge.Input.LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.Reader[] MotorizedRelayReadersField;
        
        private bool MotorizedRelayReadersIsLoadedField;
        
        private string NameField;
        
        private short NumberField;
        
        private System.Guid OwnerSiteUIDField;
        
        private RALNONO.Server.API.Bridge.Input.Reader ReaderField;
        
        private int ReaderFunctionIDsField;
        
        private string[] RelatedUIDsField;
        
        private RALNONO.Server.API.Bridge.Input.Reader[] SecondOutputReadersField;
        
        private bool SecondOutputReadersIsLoadedField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfReaderNameField;
        
        private string SelfSiteNameField;
        
        private RALNONO.Server.API.Bridge.Input.Site SiteField;
        
        private RALNONO.Server.API.Bridge.Input.Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.AccessGroupUnit[] AccessGroupUnits {
            get {
                return this.AccessGroupUnitsField;
            }
            set {
                this.AccessGroupUnitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded {
            get {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }
        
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
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ConstantState {
            get {
                return this.ConstantStateField;
            }
            set {
                this.ConstantStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short ControllerTypeNumber {
            get {
                return this.ControllerTypeNumberField;
            }
            set {
                this.ControllerTypeNumberField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Reader[] FirstOutputReaders {
            get {
                return this.FirstOutputReadersField;
            }
            set {
                this.FirstOutputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstOutputReadersIsLoaded {
            get {
                return this.FirstOutputReadersIsLoadedField;
            }
            set {
                this.FirstOutputReadersIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Input.LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs {
            get {
                return this.LiftLocalReflexes_OutputsField;
            }
            set {
                this.LiftLocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexes_OutputsIsLoaded {
            get {
                return this.LiftLocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LiftLocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftReaderUID {
            get {
                return this.LiftReaderUIDField;
            }
            set {
                this.LiftReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.LocalReflexes_Outputs[] LocalReflexes_Outputs {
            get {
                return this.LocalReflexes_OutputsField;
            }
            set {
                this.LocalReflexes_OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexes_OutputsIsLoaded {
            get {
                return this.LocalReflexes_OutputsIsLoadedField;
            }
            set {
                this.LocalReflexes_OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Reader[] MotorizedRelayReaders {
            get {
                return this.MotorizedRelayReadersField;
            }
            set {
                this.MotorizedRelayReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MotorizedRelayReadersIsLoaded {
            get {
                return this.MotorizedRelayReadersIsLoadedField;
            }
            set {
                this.MotorizedRelayReadersIsLoadedField = value;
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
        public short Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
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
        public RALNONO.Server.API.Bridge.Input.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReaderFunctionIDs {
            get {
                return this.ReaderFunctionIDsField;
            }
            set {
                this.ReaderFunctionIDsField = value;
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
        public RALNONO.Server.API.Bridge.Input.Reader[] SecondOutputReaders {
            get {
                return this.SecondOutputReadersField;
            }
            set {
                this.SecondOutputReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecondOutputReadersIsLoaded {
            get {
                return this.SecondOutputReadersIsLoadedField;
            }
            set {
                this.SecondOutputReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName {
            get {
                return this.SelfControllerNameField;
            }
            set {
                this.SelfControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfReaderName {
            get {
                return this.SelfReaderNameField;
            }
            set {
                this.SelfReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Site[] Sites {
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
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DailyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class DailyProgram : object {
        
        private RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Input.Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] FridayWeeklyProgramsField;
        
        private bool FridayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] HolidayWeeklyProgramsField;
        
        private bool HolidayWeeklyProgramsIsLoadedField;
        
        private System.DateTime Interval1Field;
        
        private System.DateTime Interval2Field;
        
        private System.DateTime Interval3Field;
        
        private System.DateTime Interval4Field;
        
        private System.DateTime Interval5Field;
        
        private System.DateTime Interval6Field;
        
        private System.DateTime Interval7Field;
        
        private System.DateTime Interval8Field;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] MondayWeeklyProgramsField;
        
        private bool MondayWeeklyProgramsIsLoadedField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] SaturdayWeeklyProgramsField;
        
        private bool SaturdayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.Site SiteField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] Special1WeeklyProgramsField;
        
        private bool Special1WeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] Special2WeeklyProgramsField;
        
        private bool Special2WeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] SundayWeeklyProgramsField;
        
        private bool SundayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] ThursdayWeeklyProgramsField;
        
        private bool ThursdayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] TuesdayWeeklyPrograms8Field;
        
        private bool TuesdayWeeklyPrograms8IsLoadedField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.Input.WeeklyProgram[] WednesdayWeeklyProgramsField;
        
        private bool WednesdayWeeklyProgramsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Controllers_DailyPrograms[] Controllers_DailyPrograms {
            get {
                return this.Controllers_DailyProgramsField;
            }
            set {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded {
            get {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set {
                this.Controllers_DailyProgramsIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] FridayWeeklyPrograms {
            get {
                return this.FridayWeeklyProgramsField;
            }
            set {
                this.FridayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayWeeklyProgramsIsLoaded {
            get {
                return this.FridayWeeklyProgramsIsLoadedField;
            }
            set {
                this.FridayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] HolidayWeeklyPrograms {
            get {
                return this.HolidayWeeklyProgramsField;
            }
            set {
                this.HolidayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidayWeeklyProgramsIsLoaded {
            get {
                return this.HolidayWeeklyProgramsIsLoadedField;
            }
            set {
                this.HolidayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval1 {
            get {
                return this.Interval1Field;
            }
            set {
                this.Interval1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval2 {
            get {
                return this.Interval2Field;
            }
            set {
                this.Interval2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval3 {
            get {
                return this.Interval3Field;
            }
            set {
                this.Interval3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval4 {
            get {
                return this.Interval4Field;
            }
            set {
                this.Interval4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval5 {
            get {
                return this.Interval5Field;
            }
            set {
                this.Interval5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval6 {
            get {
                return this.Interval6Field;
            }
            set {
                this.Interval6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval7 {
            get {
                return this.Interval7Field;
            }
            set {
                this.Interval7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval8 {
            get {
                return this.Interval8Field;
            }
            set {
                this.Interval8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] MondayWeeklyPrograms {
            get {
                return this.MondayWeeklyProgramsField;
            }
            set {
                this.MondayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayWeeklyProgramsIsLoaded {
            get {
                return this.MondayWeeklyProgramsIsLoadedField;
            }
            set {
                this.MondayWeeklyProgramsIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] SaturdayWeeklyPrograms {
            get {
                return this.SaturdayWeeklyProgramsField;
            }
            set {
                this.SaturdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayWeeklyProgramsIsLoaded {
            get {
                return this.SaturdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SaturdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] Special1WeeklyPrograms {
            get {
                return this.Special1WeeklyProgramsField;
            }
            set {
                this.Special1WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special1WeeklyProgramsIsLoaded {
            get {
                return this.Special1WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special1WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] Special2WeeklyPrograms {
            get {
                return this.Special2WeeklyProgramsField;
            }
            set {
                this.Special2WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special2WeeklyProgramsIsLoaded {
            get {
                return this.Special2WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special2WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] SundayWeeklyPrograms {
            get {
                return this.SundayWeeklyProgramsField;
            }
            set {
                this.SundayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayWeeklyProgramsIsLoaded {
            get {
                return this.SundayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SundayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] ThursdayWeeklyPrograms {
            get {
                return this.ThursdayWeeklyProgramsField;
            }
            set {
                this.ThursdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayWeeklyProgramsIsLoaded {
            get {
                return this.ThursdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.ThursdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] TuesdayWeeklyPrograms8 {
            get {
                return this.TuesdayWeeklyPrograms8Field;
            }
            set {
                this.TuesdayWeeklyPrograms8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayWeeklyPrograms8IsLoaded {
            get {
                return this.TuesdayWeeklyPrograms8IsLoadedField;
            }
            set {
                this.TuesdayWeeklyPrograms8IsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Input.WeeklyProgram[] WednesdayWeeklyPrograms {
            get {
                return this.WednesdayWeeklyProgramsField;
            }
            set {
                this.WednesdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayWeeklyProgramsIsLoaded {
            get {
                return this.WednesdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.WednesdayWeeklyProgramsIsLoadedField = value;
            }
        }
    }
}
