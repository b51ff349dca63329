namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WeeklyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class WeeklyProgram {
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private System.Guid FriUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram FridayProgramField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram HolidayProgramField;
        
        private System.Guid HolidayUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] InputsField;
        
        private bool InputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.LocalReflex[] LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private System.Guid MonUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram MondayProgramField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Guid SatUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram SaturdayProgramField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram Special1ProgramField;
        
        private System.Guid Special1UIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram Special2ProgramField;
        
        private System.Guid Special2UIDField;
        
        private System.Guid SunUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram SundayProgramField;
        
        private System.Guid ThuUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram ThursdayProgramField;
        
        private System.Guid TueUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram TuesdayProgramField;
        
        private System.Guid UIDField;
        
        private System.Guid WedUIDField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram WednesdayProgramField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.AccessGroupUnit[] AccessGroupUnits {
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms {
            get {
                return this.Controllers_AccessWeeklyProgramsField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_AccessWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_AccessWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_AccessWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms {
            get {
                return this.Controllers_EventWeeklyProgramsField;
            }
            set {
                this.Controllers_EventWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_EventWeeklyProgramsIsLoaded {
            get {
                return this.Controllers_EventWeeklyProgramsIsLoadedField;
            }
            set {
                this.Controllers_EventWeeklyProgramsIsLoadedField = value;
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
        public System.Guid FriUID {
            get {
                return this.FriUIDField;
            }
            set {
                this.FriUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram FridayProgram {
            get {
                return this.FridayProgramField;
            }
            set {
                this.FridayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram HolidayProgram {
            get {
                return this.HolidayProgramField;
            }
            set {
                this.HolidayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid HolidayUID {
            get {
                return this.HolidayUIDField;
            }
            set {
                this.HolidayUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.InputGroup[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded {
            get {
                return this.InputGroupsIsLoadedField;
            }
            set {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded {
            get {
                return this.InputsIsLoadedField;
            }
            set {
                this.InputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.LocalReflex[] LocalReflexes {
            get {
                return this.LocalReflexesField;
            }
            set {
                this.LocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalReflexesIsLoaded {
            get {
                return this.LocalReflexesIsLoadedField;
            }
            set {
                this.LocalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MonUID {
            get {
                return this.MonUIDField;
            }
            set {
                this.MonUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram MondayProgram {
            get {
                return this.MondayProgramField;
            }
            set {
                this.MondayProgramField = value;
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] Readers {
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
        public System.Guid SatUID {
            get {
                return this.SatUIDField;
            }
            set {
                this.SatUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram SaturdayProgram {
            get {
                return this.SaturdayProgramField;
            }
            set {
                this.SaturdayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram Special1Program {
            get {
                return this.Special1ProgramField;
            }
            set {
                this.Special1ProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Special1UID {
            get {
                return this.Special1UIDField;
            }
            set {
                this.Special1UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram Special2Program {
            get {
                return this.Special2ProgramField;
            }
            set {
                this.Special2ProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Special2UID {
            get {
                return this.Special2UIDField;
            }
            set {
                this.Special2UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SunUID {
            get {
                return this.SunUIDField;
            }
            set {
                this.SunUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram SundayProgram {
            get {
                return this.SundayProgramField;
            }
            set {
                this.SundayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ThuUID {
            get {
                return this.ThuUIDField;
            }
            set {
                this.ThuUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram ThursdayProgram {
            get {
                return this.ThursdayProgramField;
            }
            set {
                this.ThursdayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TueUID {
            get {
                return this.TueUIDField;
            }
            set {
                this.TueUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram TuesdayProgram {
            get {
                return this.TuesdayProgramField;
            }
            set {
                this.TuesdayProgramField = value;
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
        public System.Guid WedUID {
            get {
                return this.WedUIDField;
            }
            set {
                this.WedUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DailyProgram WednesdayProgram {
            get {
                return this.WednesdayProgramField;
            }
            set {
                this.WednesdayProgramField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedInputInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.ExtentedEntities", IsReference=true)]
    public partial class ExtendedInputInfo : RALNONO.Server.API.Bridge.DiagnosticScreen.Input {
        
        private bool ArmedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus DigitalStatusField;
        
        private string InputControllerNameField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.InputLogicalStatus LogicalField;
        
        private string NetworkNameField;
        
        private string SiteNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Armed {
            get {
                return this.ArmedField;
            }
            set {
                this.ArmedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus DigitalStatus {
            get {
                return this.DigitalStatusField;
            }
            set {
                this.DigitalStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InputControllerName {
            get {
                return this.InputControllerNameField;
            }
            set {
                this.InputControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.InputLogicalStatus Logical {
            get {
                return this.LogicalField;
            }
            set {
                this.LogicalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkName {
            get {
                return this.NetworkNameField;
            }
            set {
                this.NetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                this.SiteNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class BioDevReader {
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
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
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader ReaderField;
        
        private string ReaderModelField;
        
        private string RealReaderNameField;
        
        private byte ScanQualityField;
        
        private string SerialNumberField;
        
        private byte StatusField;
        
        private System.Guid UIDField;
        
        private int UserCapacityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader Reader {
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
    public partial class CardFormat {
        
        private short CardCodeLengthField;
        
        private byte CardCodePositionField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsSystemCardField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] ReadersField;
        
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] Readers {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Area {
        
        private int CapacityField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Area[] ChildAreasField;
        
        private bool ChildAreasIsLoadedField;
        
        private int CurrentCountField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] InReadersField;
        
        private bool InReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] InsideCardholdersField;
        
        private bool InsideCardholdersIsLoadedField;
        
        private System.DateTime LastUpdatedOnField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] OutReadersField;
        
        private bool OutReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Area ParentAreaField;
        
        private System.Guid ParentAreaUIDField;
        
        private string PathField;
        
        private byte StateField;
        
        private int TotalCountField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Capacity {
            get {
                return this.CapacityField;
            }
            set {
                this.CapacityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Area[] ChildAreas {
            get {
                return this.ChildAreasField;
            }
            set {
                this.ChildAreasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChildAreasIsLoaded {
            get {
                return this.ChildAreasIsLoadedField;
            }
            set {
                this.ChildAreasIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentCount {
            get {
                return this.CurrentCountField;
            }
            set {
                this.CurrentCountField = value;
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] InReaders {
            get {
                return this.InReadersField;
            }
            set {
                this.InReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InReadersIsLoaded {
            get {
                return this.InReadersIsLoadedField;
            }
            set {
                this.InReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Cardholder[] InsideCardholders {
            get {
                return this.InsideCardholdersField;
            }
            set {
                this.InsideCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InsideCardholdersIsLoaded {
            get {
                return this.InsideCardholdersIsLoadedField;
            }
            set {
                this.InsideCardholdersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastUpdatedOn {
            get {
                return this.LastUpdatedOnField;
            }
            set {
                this.LastUpdatedOnField = value;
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] OutReaders {
            get {
                return this.OutReadersField;
            }
            set {
                this.OutReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutReadersIsLoaded {
            get {
                return this.OutReadersIsLoadedField;
            }
            set {
                this.OutReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Area ParentArea {
            get {
                return this.ParentAreaField;
            }
            set {
                this.ParentAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentAreaUID {
            get {
                return this.ParentAreaUIDField;
            }
            set {
                this.ParentAreaUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalCount {
            get {
                return this.TotalCountField;
            }
            set {
                this.TotalCountField = value;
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
    public partial class SecurityLevel {
        
        private byte AccessAuthorizationTypeField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTrackerField;
        
        private int DoorCloseDelayField;
        
        private byte DoorModeField;
        
        private int DoorOpenDelayField;
        
        private bool IsABPCancelledAfter50SecField;
        
        private bool IsAntiPassBackField;
        
        private bool IsDoorLockedifBufferFullField;
        
        private bool IsFreeAccessField;
        
        private bool IsNeedEscortActiveField;
        
        private int LockOutDelayField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] SecurityLeve1ReadersField;
        
        private bool SecurityLeve1ReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] SecurityLevel2ReadersField;
        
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] SecurityLeve1Readers {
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
        public RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] SecurityLevel2Readers {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ExtendedReaderInfo", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.ExtentedEntities", IsReference=true)]
    public partial class ExtendedReaderInfo : RALNONO.Server.API.Bridge.DiagnosticScreen.Reader {
        
        private string DoorAlarmNameField;
        
        private string FirstRelayNameField;
        
        private string NetworkNameField;
        
        private string ReaderControllerNameField;
        
        private string SiteNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DoorAlarmName {
            get {
                return this.DoorAlarmNameField;
            }
            set {
                this.DoorAlarmNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstRelayName {
            get {
                return this.FirstRelayNameField;
            }
            set {
                this.FirstRelayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkName {
            get {
                return this.NetworkNameField;
            }
            set {
                this.NetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReaderControllerName {
            get {
                return this.ReaderControllerNameField;
            }
            set {
                this.ReaderControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                this.SiteNameField = value;
            }
        }
    }
}
