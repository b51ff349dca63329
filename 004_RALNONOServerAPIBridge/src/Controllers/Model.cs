namespace RALNONO.Server.API.Bridge.Controllers {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Cardholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Cardholder : object {
        
        private byte ActualAntipassbackLevelField;
        
        private BioDevCardholder BioDevCardholderField;
        
        private BioTemplate[] BioTemplatesField;
        
        private bool BioTemplatesIsLoadedField;
        
        private System.Nullable<System.Guid> BiometricUIDField;
        
        private string CardholderIdNumberField;
        
        private CardholderPersonalDetail CardholderPersonalDetailField;
        
        private CardholderPhoto CardholderPhotoField;
        
        private CardholderType CardholderTypeField;
        
        private System.Guid CardholderTypeUIDField;
        
        private Card[] CardsField;
        
        private bool CardsIsLoadedField;
        
        private Card[] CardsToRemoveField;
        
        private string ChCardCodeField;
        
        private int ChReaderFunctionField;
        
        private System.Guid ChReaderFunctionUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Department DepartmentField;
        
        private System.Nullable<System.Guid> DepartmentUIDField;
        
        private string DescriptionField;
        
        private byte ExtendedStatusField;
        
        private FingerprintGroup FingerprintDataField;
        
        private string FirstNameField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private bool FromPopupField;
        
        private bool GrantAccessForSupervisorField;
        
        private bool ImportIsAdditionnalField;
        
        private Area InsideAreaField;
        
        private System.Guid InsideAreaUIDField;
        
        private bool IsFromDateActiveField;
        
        private bool IsSupervisorField;
        
        private bool IsToDateActiveField;
        
        private bool IsUpdatedField;
        
        private bool IsWrongField;
        
        private bool KeepCardOnMotorizedReaderField;
        
        private Reader LastAreaReaderField;
        
        private System.Nullable<System.DateTime> LastAreaReaderDateField;
        
        private System.Nullable<System.Guid> LastAreaReaderUIDField;
        
        private System.Nullable<System.DateTime> LastDownloadTimeField;
        
        private byte LastInOutAreaField;
        
        private System.Nullable<System.DateTime> LastInOutDateField;
        
        private System.Nullable<System.Guid> LastInOutReaderUIDField;
        
        private string LastNameField;
        
        private System.Nullable<System.DateTime> LastPassDateField;
        
        private Reader LastReaderPassField;
        
        private System.Nullable<System.Guid> LastReaderPassUIDField;
        
        private System.Nullable<System.Guid> LiftProgramUIDField;
        
        private bool MessageIsWaitingField;
        
        private bool NeedEscortField;
        
        private bool NoAccessDuringHolidayField;
        
        private bool NoAntiPassbackField;
        
        private ParkingUserGroup ParkingUserGroupField;
        
        private System.Nullable<System.Guid> ParkingUserGroupUIDField;
        
        private byte PersonalCrisisLevelField;
        
        private System.Nullable<System.Guid> PersonalWeeklyProgramUIDField;
        
        private byte[] PhotoField;
        
        private string PinCodeField;
        
        private bool ResetAPBLevelWhenDownloadField;
        
        private System.Nullable<System.Guid> ScheduleAccessGroupUIDField;
        
        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private ScheduledMAG[] ScheduledMAGsField;
        
        private bool ScheduledMAGsIsLoadedField;
        
        private SecurityGroup SecurityGroupField;
        
        private System.Nullable<System.Guid> SecurityGroupUIDField;
        
        private Card SelectedCardField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;
        
        private Card VirtualCardField;
        
        private Visit[] VisitsField;
        
        private bool VisitsIsLoadedField;
        
        private Visits_Visitors[] Visits_VisitorsField;
        
        private bool Visits_VisitorsIsLoadedField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ActualAntipassbackLevel {
            get {
                return this.ActualAntipassbackLevelField;
            }
            set {
                this.ActualAntipassbackLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevCardholder BioDevCardholder {
            get {
                return this.BioDevCardholderField;
            }
            set {
                this.BioDevCardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioTemplate[] BioTemplates {
            get {
                return this.BioTemplatesField;
            }
            set {
                this.BioTemplatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BioTemplatesIsLoaded {
            get {
                return this.BioTemplatesIsLoadedField;
            }
            set {
                this.BioTemplatesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BiometricUID {
            get {
                return this.BiometricUIDField;
            }
            set {
                this.BiometricUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardholderIdNumber {
            get {
                return this.CardholderIdNumberField;
            }
            set {
                this.CardholderIdNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderPersonalDetail CardholderPersonalDetail {
            get {
                return this.CardholderPersonalDetailField;
            }
            set {
                this.CardholderPersonalDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderPhoto CardholderPhoto {
            get {
                return this.CardholderPhotoField;
            }
            set {
                this.CardholderPhotoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderType CardholderType {
            get {
                return this.CardholderTypeField;
            }
            set {
                this.CardholderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderTypeUID {
            get {
                return this.CardholderTypeUIDField;
            }
            set {
                this.CardholderTypeUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] Cards {
            get {
                return this.CardsField;
            }
            set {
                this.CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardsIsLoaded {
            get {
                return this.CardsIsLoadedField;
            }
            set {
                this.CardsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] CardsToRemove {
            get {
                return this.CardsToRemoveField;
            }
            set {
                this.CardsToRemoveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChCardCode {
            get {
                return this.ChCardCodeField;
            }
            set {
                this.ChCardCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChReaderFunction {
            get {
                return this.ChReaderFunctionField;
            }
            set {
                this.ChReaderFunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ChReaderFunctionUID {
            get {
                return this.ChReaderFunctionUIDField;
            }
            set {
                this.ChReaderFunctionUIDField = value;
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
        public Department Department {
            get {
                return this.DepartmentField;
            }
            set {
                this.DepartmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DepartmentUID {
            get {
                return this.DepartmentUIDField;
            }
            set {
                this.DepartmentUIDField = value;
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
        public byte ExtendedStatus {
            get {
                return this.ExtendedStatusField;
            }
            set {
                this.ExtendedStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FingerprintGroup FingerprintData {
            get {
                return this.FingerprintDataField;
            }
            set {
                this.FingerprintDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FromDateValid {
            get {
                return this.FromDateValidField;
            }
            set {
                this.FromDateValidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromPopup {
            get {
                return this.FromPopupField;
            }
            set {
                this.FromPopupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GrantAccessForSupervisor {
            get {
                return this.GrantAccessForSupervisorField;
            }
            set {
                this.GrantAccessForSupervisorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportIsAdditionnal {
            get {
                return this.ImportIsAdditionnalField;
            }
            set {
                this.ImportIsAdditionnalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area InsideArea {
            get {
                return this.InsideAreaField;
            }
            set {
                this.InsideAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InsideAreaUID {
            get {
                return this.InsideAreaUIDField;
            }
            set {
                this.InsideAreaUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFromDateActive {
            get {
                return this.IsFromDateActiveField;
            }
            set {
                this.IsFromDateActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupervisor {
            get {
                return this.IsSupervisorField;
            }
            set {
                this.IsSupervisorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsToDateActive {
            get {
                return this.IsToDateActiveField;
            }
            set {
                this.IsToDateActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUpdated {
            get {
                return this.IsUpdatedField;
            }
            set {
                this.IsUpdatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWrong {
            get {
                return this.IsWrongField;
            }
            set {
                this.IsWrongField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepCardOnMotorizedReader {
            get {
                return this.KeepCardOnMotorizedReaderField;
            }
            set {
                this.KeepCardOnMotorizedReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader LastAreaReader {
            get {
                return this.LastAreaReaderField;
            }
            set {
                this.LastAreaReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAreaReaderDate {
            get {
                return this.LastAreaReaderDateField;
            }
            set {
                this.LastAreaReaderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastAreaReaderUID {
            get {
                return this.LastAreaReaderUIDField;
            }
            set {
                this.LastAreaReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastDownloadTime {
            get {
                return this.LastDownloadTimeField;
            }
            set {
                this.LastDownloadTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastInOutArea {
            get {
                return this.LastInOutAreaField;
            }
            set {
                this.LastInOutAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastInOutDate {
            get {
                return this.LastInOutDateField;
            }
            set {
                this.LastInOutDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastInOutReaderUID {
            get {
                return this.LastInOutReaderUIDField;
            }
            set {
                this.LastInOutReaderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastPassDate {
            get {
                return this.LastPassDateField;
            }
            set {
                this.LastPassDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader LastReaderPass {
            get {
                return this.LastReaderPassField;
            }
            set {
                this.LastReaderPassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastReaderPassUID {
            get {
                return this.LastReaderPassUIDField;
            }
            set {
                this.LastReaderPassUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftProgramUID {
            get {
                return this.LiftProgramUIDField;
            }
            set {
                this.LiftProgramUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessageIsWaiting {
            get {
                return this.MessageIsWaitingField;
            }
            set {
                this.MessageIsWaitingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedEscort {
            get {
                return this.NeedEscortField;
            }
            set {
                this.NeedEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoAccessDuringHoliday {
            get {
                return this.NoAccessDuringHolidayField;
            }
            set {
                this.NoAccessDuringHolidayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoAntiPassback {
            get {
                return this.NoAntiPassbackField;
            }
            set {
                this.NoAntiPassbackField = value;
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
        public System.Nullable<System.Guid> ParkingUserGroupUID {
            get {
                return this.ParkingUserGroupUIDField;
            }
            set {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalCrisisLevel {
            get {
                return this.PersonalCrisisLevelField;
            }
            set {
                this.PersonalCrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PersonalWeeklyProgramUID {
            get {
                return this.PersonalWeeklyProgramUIDField;
            }
            set {
                this.PersonalWeeklyProgramUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Photo {
            get {
                return this.PhotoField;
            }
            set {
                this.PhotoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PinCode {
            get {
                return this.PinCodeField;
            }
            set {
                this.PinCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResetAPBLevelWhenDownload {
            get {
                return this.ResetAPBLevelWhenDownloadField;
            }
            set {
                this.ResetAPBLevelWhenDownloadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ScheduleAccessGroupUID {
            get {
                return this.ScheduleAccessGroupUIDField;
            }
            set {
                this.ScheduleAccessGroupUIDField = value;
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
        public ScheduledMAG[] ScheduledMAGs {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityGroupUID {
            get {
                return this.SecurityGroupUIDField;
            }
            set {
                this.SecurityGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card SelectedCard {
            get {
                return this.SelectedCardField;
            }
            set {
                this.SelectedCardField = value;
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
        public System.Nullable<System.DateTime> ToDateValid {
            get {
                return this.ToDateValidField;
            }
            set {
                this.ToDateValidField = value;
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
        public Card VirtualCard {
            get {
                return this.VirtualCardField;
            }
            set {
                this.VirtualCardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visit[] Visits {
            get {
                return this.VisitsField;
            }
            set {
                this.VisitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisitsIsLoaded {
            get {
                return this.VisitsIsLoadedField;
            }
            set {
                this.VisitsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visits_Visitors[] Visits_Visitors {
            get {
                return this.Visits_VisitorsField;
            }
            set {
                this.Visits_VisitorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visits_VisitorsIsLoaded {
            get {
                return this.Visits_VisitorsIsLoadedField;
            }
            set {
                this.Visits_VisitorsIsLoadedField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenarios_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CrisisLevelScenarios_Readers : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte CrisisLevelField;
        
        private CrisisLevelScenario CrisisLevelScenarioField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private System.Guid ScenarioUIDField;
        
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
        public CrisisLevelScenario CrisisLevelScenario {
            get {
                return this.CrisisLevelScenarioField;
            }
            set {
                this.CrisisLevelScenarioField = value;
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
        public System.Guid ScenarioUID {
            get {
                return this.ScenarioUIDField;
            }
            set {
                this.ScenarioUIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LiftLocalReflex : object {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private LiftLocalReflexes_Outputs[] LiftLocalReflexes_OutputsField;
        
        private bool LiftLocalReflexes_OutputsIsLoadedField;
        
        private LiftNetworkReflex LiftNetworkReflexField;
        
        private System.Guid LiftNetworkReflexUIDField;
        
        private short MemoryLocationField;
        
        private string NameField;
        
        private Reader ReaderField;
        
        private byte ReaderNumberField;
        
        private System.Guid ReaderUIDField;
        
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
        public LiftLocalReflexes_Outputs[] LiftLocalReflexes_Outputs {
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
        public LiftNetworkReflex LiftNetworkReflex {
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
        public Reader Reader {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledAdditionalReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ScheduledAdditionalReader : object {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string NameField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private string SelfCardholderNameField;
        
        private string SelfReaderNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WPUIDField;
        
        private WeeklyProgram WeeklyProgramField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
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
        public System.Nullable<System.DateTime> FromDateValid {
            get {
                return this.FromDateValidField;
            }
            set {
                this.FromDateValidField = value;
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
        public string SelfCardholderName {
            get {
                return this.SelfCardholderNameField;
            }
            set {
                this.SelfCardholderNameField = value;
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
        public string SelfWeeklyProgramName {
            get {
                return this.SelfWeeklyProgramNameField;
            }
            set {
                this.SelfWeeklyProgramNameField = value;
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
        public System.Nullable<System.DateTime> ToDateValid {
            get {
                return this.ToDateValidField;
            }
            set {
                this.ToDateValidField = value;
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
        public System.Nullable<System.Guid> WPUID {
            get {
                return this.WPUIDField;
            }
            set {
                this.WPUIDField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AccessGroup : object {
        
        private byte AccessGroupTypeField;
        
        private AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;
        
        private AccessGroups_SecurityGroups[] AccessGroups_SecurityGroupsField;
        
        private bool AccessGroups_SecurityGroupsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool CreateAlsoMagField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private string SelfWeeklyProgramNameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AccessGroupType {
            get {
                return this.AccessGroupTypeField;
            }
            set {
                this.AccessGroupTypeField = value;
            }
        }
        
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
        public AccessGroups_SecurityGroups[] AccessGroups_SecurityGroups {
            get {
                return this.AccessGroups_SecurityGroupsField;
            }
            set {
                this.AccessGroups_SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroups_SecurityGroupsIsLoaded {
            get {
                return this.AccessGroups_SecurityGroupsIsLoadedField;
            }
            set {
                this.AccessGroups_SecurityGroupsIsLoadedField = value;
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
        public bool CreateAlsoMag {
            get {
                return this.CreateAlsoMagField;
            }
            set {
                this.CreateAlsoMagField = value;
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
    }
}
