namespace RALNONO.Server.API.Bridge.Cards {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Output", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Output : object {
        
        private RALNONO.Server.API.Bridge.Cards.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private byte ConstantStateField;
        
        private RALNONO.Server.API.Bridge.Cards.Controller ControllerField;
        
        private short ControllerTypeNumberField;
        
        private System.Guid ControllerUIDField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] FirstOutputReadersField;
        
        private bool FirstOutputReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;

        private System.Nullable<System.Guid> LiftReaderUIDField;
        
        private RALNONO.Server.API.Bridge.Cards.LocalReflexes_Outputs[] LocalReflexes_OutputsField;
        
        private bool LocalReflexes_OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] MotorizedRelayReadersField;
        
        private bool MotorizedRelayReadersIsLoadedField;
        
        private string NameField;
        
        private short NumberField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader ReaderField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] SecondOutputReadersField;
        
        private bool SecondOutputReadersIsLoadedField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfSiteNameField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.Cards.WeeklyProgram WeeklyProgramField;
        
        private System.Nullable<System.Guid> WeeklyProgramUIDField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.AccessGroupUnit[] AccessGroupUnits {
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
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.Cards.Controller Controller {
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
        public RALNONO.Server.API.Bridge.Cards.Reader[] FirstOutputReaders {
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
        public RALNONO.Server.API.Bridge.Cards.LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs {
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
        public RALNONO.Server.API.Bridge.Cards.LocalReflexes_Outputs[] LocalReflexes_Outputs {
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
        public RALNONO.Server.API.Bridge.Cards.Reader[] MotorizedRelayReaders {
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
        public RALNONO.Server.API.Bridge.Cards.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader[] SecondOutputReaders {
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
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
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
        public RALNONO.Server.API.Bridge.Cards.WeeklyProgram WeeklyProgram {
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
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class BioDevReader : object {
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> DisconnectTimeField;
        
        private string IPAddressField;
        
        private bool IsCardSupportedField;
        
        private bool IsEnrollmentReaderField;
        
        private bool IsFingerprintSupportedField;
        
        private bool IsKeypadSupportedField;
        
        private byte ManufacturerCodeField;
        
        private byte ModeOfOperationField;
        
        private string NumberOfEnrolledCardholdersField;
        
        private byte PendingsField;
        
        private int PortField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader ReaderField;
        
        private string ReaderModelField;
        
        private string RealReaderNameField;
        
        private byte ScanQualityField;
        
        private string SerialNumberField;
        
        private byte StatusField;
        
        private System.Guid UIDField;
        
        private int UserCapacityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DisconnectTime {
            get {
                return this.DisconnectTimeField;
            }
            set {
                this.DisconnectTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCardSupported {
            get {
                return this.IsCardSupportedField;
            }
            set {
                this.IsCardSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnrollmentReader {
            get {
                return this.IsEnrollmentReaderField;
            }
            set {
                this.IsEnrollmentReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFingerprintSupported {
            get {
                return this.IsFingerprintSupportedField;
            }
            set {
                this.IsFingerprintSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsKeypadSupported {
            get {
                return this.IsKeypadSupportedField;
            }
            set {
                this.IsKeypadSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ManufacturerCode {
            get {
                return this.ManufacturerCodeField;
            }
            set {
                this.ManufacturerCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ModeOfOperation {
            get {
                return this.ModeOfOperationField;
            }
            set {
                this.ModeOfOperationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumberOfEnrolledCardholders {
            get {
                return this.NumberOfEnrolledCardholdersField;
            }
            set {
                this.NumberOfEnrolledCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Pendings {
            get {
                return this.PendingsField;
            }
            set {
                this.PendingsField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReaderModel {
            get {
                return this.ReaderModelField;
            }
            set {
                this.ReaderModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RealReaderName {
            get {
                return this.RealReaderNameField;
            }
            set {
                this.RealReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ScanQuality {
            get {
                return this.ScanQualityField;
            }
            set {
                this.ScanQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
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
        public int UserCapacity {
            get {
                return this.UserCapacityField;
            }
            set {
                this.UserCapacityField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardFormat", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class CardFormat : object {
        
        private short CardCodeLengthField;
        
        private byte CardCodePositionField;
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsSystemCardField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private short SiteCodeLengthField;
        
        private short SiteCodePositionField;
        
        private string SiteCodeValueField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short CardCodeLength {
            get {
                return this.CardCodeLengthField;
            }
            set {
                this.CardCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CardCodePosition {
            get {
                return this.CardCodePositionField;
            }
            set {
                this.CardCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystemCard {
            get {
                return this.IsSystemCardField;
            }
            set {
                this.IsSystemCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodeLength {
            get {
                return this.SiteCodeLengthField;
            }
            set {
                this.SiteCodeLengthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short SiteCodePosition {
            get {
                return this.SiteCodePositionField;
            }
            set {
                this.SiteCodePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteCodeValue {
            get {
                return this.SiteCodeValueField;
            }
            set {
                this.SiteCodeValueField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityLevel", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class SecurityLevel : object {
        
        private byte AccessAuthorizationTypeField;
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private int DoorCloseDelayField;
        
        private byte DoorModeField;
        
        private int DoorOpenDelayField;
        
        private bool IsABPCancelledAfter50SecField;
        
        private bool IsAntiPassBackField;
        
        private bool IsDoorLockedifBufferFullField;
        
        private bool IsFreeAccessField;
        
        private bool IsNeedEscortActiveField;
        
        private int LockOutDelayField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] SecurityLeve1ReadersField;
        
        private bool SecurityLeve1ReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader[] SecurityLevel2ReadersField;
        
        private bool SecurityLevel2ReadersIsLoadedField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessAuthorizationType {
            get {
                return this.AccessAuthorizationTypeField;
            }
            set {
                this.AccessAuthorizationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorCloseDelay {
            get {
                return this.DoorCloseDelayField;
            }
            set {
                this.DoorCloseDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DoorMode {
            get {
                return this.DoorModeField;
            }
            set {
                this.DoorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DoorOpenDelay {
            get {
                return this.DoorOpenDelayField;
            }
            set {
                this.DoorOpenDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsABPCancelledAfter50Sec {
            get {
                return this.IsABPCancelledAfter50SecField;
            }
            set {
                this.IsABPCancelledAfter50SecField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAntiPassBack {
            get {
                return this.IsAntiPassBackField;
            }
            set {
                this.IsAntiPassBackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorLockedifBufferFull {
            get {
                return this.IsDoorLockedifBufferFullField;
            }
            set {
                this.IsDoorLockedifBufferFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFreeAccess {
            get {
                return this.IsFreeAccessField;
            }
            set {
                this.IsFreeAccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNeedEscortActive {
            get {
                return this.IsNeedEscortActiveField;
            }
            set {
                this.IsNeedEscortActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LockOutDelay {
            get {
                return this.LockOutDelayField;
            }
            set {
                this.LockOutDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader[] SecurityLeve1Readers {
            get {
                return this.SecurityLeve1ReadersField;
            }
            set {
                this.SecurityLeve1ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLeve1ReadersIsLoaded {
            get {
                return this.SecurityLeve1ReadersIsLoadedField;
            }
            set {
                this.SecurityLeve1ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader[] SecurityLevel2Readers {
            get {
                return this.SecurityLevel2ReadersField;
            }
            set {
                this.SecurityLevel2ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityLevel2ReadersIsLoaded {
            get {
                return this.SecurityLevel2ReadersIsLoadedField;
            }
            set {
                this.SecurityLevel2ReadersIsLoadedField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroupUnit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class AccessGroupUnit : object {
        
        private RALNONO.Server.API.Bridge.Cards.AccessGroup AccessGroupField;
        
        private System.Guid AccessGroupUIDField;
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private RALNONO.Server.API.Bridge.Cards.Output OutputField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader ReaderField;
        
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
        
        private RALNONO.Server.API.Bridge.Cards.WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.AccessGroup AccessGroup {
            get {
                return this.AccessGroupField;
            }
            set {
                this.AccessGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessGroupUID {
            get {
                return this.AccessGroupUIDField;
            }
            set {
                this.AccessGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CrisisLevel {
            get {
                return this.CrisisLevelField;
            }
            set {
                this.CrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Output Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> RelayUID {
            get {
                return this.RelayUIDField;
            }
            set {
                this.RelayUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfAccessGroupName {
            get {
                return this.SelfAccessGroupNameField;
            }
            set {
                this.SelfAccessGroupNameField = value;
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
        public int SelfReaderFunctionIDs {
            get {
                return this.SelfReaderFunctionIDsField;
            }
            set {
                this.SelfReaderFunctionIDsField = value;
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
        public string SelfRelayName {
            get {
                return this.SelfRelayNameField;
            }
            set {
                this.SelfRelayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName {
            get {
                return this.SelfWeeklyProgramNameField;
            }
            set {
                this.SelfWeeklyProgramNameField = value;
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
        public RALNONO.Server.API.Bridge.Cards.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenarios_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class CrisisLevelScenarios_Readers : object {
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private RALNONO.Server.API.Bridge.Cards.CrisisLevelScenario CrisisLevelScenarioField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid ScenarioUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte CrisisLevel {
            get {
                return this.CrisisLevelField;
            }
            set {
                this.CrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.CrisisLevelScenario CrisisLevelScenario {
            get {
                return this.CrisisLevelScenarioField;
            }
            set {
                this.CrisisLevelScenarioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ScenarioUID {
            get {
                return this.ScenarioUIDField;
            }
            set {
                this.ScenarioUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class LiftLocalReflex : object {
        
        private RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Cards.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Cards.LiftNetworkReflex LiftNetworkReflexField;
        
        private System.Guid LiftNetworkReflexUIDField;
        
        private short MemoryLocationField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Cards.Reader ReaderField;
        
        private byte ReaderNumberField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Cards.Controllers_Reflexes[] Controllers_Reflexes {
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
        public RALNONO.Server.API.Bridge.Cards.LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs {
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
        public RALNONO.Server.API.Bridge.Cards.LiftNetworkReflex LiftNetworkReflex {
            get {
                return this.LiftNetworkReflexField;
            }
            set {
                this.LiftNetworkReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftNetworkReflexUID {
            get {
                return this.LiftNetworkReflexUIDField;
            }
            set {
                this.LiftNetworkReflexUIDField = value;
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
        public RALNONO.Server.API.Bridge.Cards.Reader Reader {
            get {
                return this.ReaderField;
            }
            set {
                this.ReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ReaderNumber {
            get {
                return this.ReaderNumberField;
            }
            set {
                this.ReaderNumberField = value;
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
