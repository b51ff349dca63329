namespace RALNONO.Server.API.Bridge.Controllers {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WeeklyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class WeeklyProgram : object {
        
        private AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyProgramsField;
        
        private bool Controllers_AccessWeeklyProgramsIsLoadedField;
        
        private Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyProgramsField;
        
        private bool Controllers_EventWeeklyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private System.Guid FriUIDField;
        
        private DailyProgram FridayProgramField;
        
        private DailyProgram HolidayProgramField;
        
        private System.Guid HolidayUIDField;
        
        private InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private Input[] InputsField;
        
        private bool InputsIsLoadedField;
        
        private LocalReflex[] LocalReflexesField;
        
        private bool LocalReflexesIsLoadedField;
        
        private System.Guid MonUIDField;
        
        private DailyProgram MondayProgramField;
        
        private string NameField;
        
        private Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private Reader[] ReadersField;
        
        private bool ReadersIsLoadedField;
        
        private System.Guid SatUIDField;
        
        private DailyProgram SaturdayProgramField;
        
        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private DailyProgram Special1ProgramField;
        
        private System.Guid Special1UIDField;
        
        private DailyProgram Special2ProgramField;
        
        private System.Guid Special2UIDField;
        
        private System.Guid SunUIDField;
        
        private DailyProgram SundayProgramField;
        
        private System.Guid ThuUIDField;
        
        private DailyProgram ThursdayProgramField;
        
        private System.Guid TueUIDField;
        
        private DailyProgram TuesdayProgramField;
        
        private System.Guid UIDField;
        
        private System.Guid WedUIDField;
        
        private DailyProgram WednesdayProgramField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroupUnit[] AccessGroupUnits {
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_AccessWeeklyPrograms[] Controllers_AccessWeeklyPrograms {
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
        public Controllers_EventWeeklyPrograms[] Controllers_EventWeeklyPrograms {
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
        public DailyProgram FridayProgram {
            get {
                return this.FridayProgramField;
            }
            set {
                this.FridayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram HolidayProgram {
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
        public InputGroup[] InputGroups {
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
        public Input[] Inputs {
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
        public LocalReflex[] LocalReflexes {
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
        public DailyProgram MondayProgram {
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
        public Output[] Outputs {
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
        public Reader[] Readers {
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
        public DailyProgram SaturdayProgram {
            get {
                return this.SaturdayProgramField;
            }
            set {
                this.SaturdayProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledAdditionalReader[] ScheduledAdditionalReaders {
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
        public DailyProgram Special1Program {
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
        public DailyProgram Special2Program {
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
        public DailyProgram SundayProgram {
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
        public DailyProgram ThursdayProgram {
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
        public DailyProgram TuesdayProgram {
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
        public DailyProgram WednesdayProgram {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevReader : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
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
        
        private Reader ReaderField;
        
        private string ReaderModelField;
        
        private string RealReaderNameField;
        
        private byte ScanQualityField;
        
        private string SerialNumberField;
        
        private byte StatusField;
        
        private System.Guid UIDField;
        
        private int UserCapacityField;
        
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
        public Reader Reader {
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
    public class CardFormat : object {
        
        private short CardCodeLengthField;
        
        private byte CardCodePositionField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsSystemCardField;
        
        private Reader[] ReadersField;
        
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
        public ObjectChangeTracker ChangeTracker {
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
        public Reader[] Readers {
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
    public class Area : object {
        
        private int CapacityField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Area[] ChildAreasField;
        
        private bool ChildAreasIsLoadedField;
        
        private int CurrentCountField;
        
        private string DescriptionField;
        
        private Reader[] InReadersField;
        
        private bool InReadersIsLoadedField;
        
        private Cardholder[] InsideCardholdersField;
        
        private bool InsideCardholdersIsLoadedField;
        
        private System.DateTime LastUpdatedOnField;
        
        private string NameField;
        
        private Reader[] OutReadersField;
        
        private bool OutReadersIsLoadedField;
        
        private Area ParentAreaField;
        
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area[] ChildAreas {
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
        public Reader[] InReaders {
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
        public Cardholder[] InsideCardholders {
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
        public Reader[] OutReaders {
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
        public Area ParentArea {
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
    public class SecurityLevel : object {
        
        private byte AccessAuthorizationTypeField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private int DoorCloseDelayField;
        
        private byte DoorModeField;
        
        private int DoorOpenDelayField;
        
        private bool IsABPCancelledAfter50SecField;
        
        private bool IsAntiPassBackField;
        
        private bool IsDoorLockedifBufferFullField;
        
        private bool IsFreeAccessField;
        
        private bool IsNeedEscortActiveField;
        
        private int LockOutDelayField;
        
        private Reader[] SecurityLeve1ReadersField;
        
        private bool SecurityLeve1ReadersIsLoadedField;
        
        private Reader[] SecurityLevel2ReadersField;
        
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
        public ObjectChangeTracker ChangeTracker {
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
        public Reader[] SecurityLeve1Readers {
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
        public Reader[] SecurityLevel2Readers {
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
    public class AccessGroupUnit : object {
        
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
        public AccessGroup AccessGroup {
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
        public ObjectChangeTracker ChangeTracker {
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
        public Output Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader Reader {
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
        public WeeklyProgram WeeklyProgram {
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
}
