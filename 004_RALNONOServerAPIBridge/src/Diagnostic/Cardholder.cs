namespace RALNONO.Server.API.Bridge.Diagnostic {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Cardholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Cardholder {
        
        private string AccessGroupNamesField;
        
        private string AccessGroupUIDsField;
        
        private byte ActualAntipassbackLevelField;
        
        private bool AfterSwitchField;
        
        private BioDevCardholder BioDevCardholderField;
        
        private BioTemplate[] BioTemplatesField;
        
        private bool BioTemplatesIsLoadedField;
        
        private System.Nullable<System.Guid> BiometricUIDField;
        
        private CardholderCustomizedField CardholderCustomizedFieldField;
        
        private string CardholderIdNumberField;
        
        private CardholderPersonalDetail CardholderPersonalDetailField;
        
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
        
        private bool FromAPIField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private bool FromPopupField;
        
        private bool GrantAccessForSupervisorField;
        
        private int IDField;
        
        private bool IgnoreAgsFromImportField;
        
        private bool IgnoreLagFromImportField;
        
        private bool ImportIsAdditionnalField;
        
        private string ImportedBadgeTemplateField;
        
        private string ImportedLicensePlateField;
        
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
        
        private string LiftAccessGroupNameField;
        
        private string LiftAccessGroupUIDsField;
        
        private System.Nullable<System.Guid> LiftProgramUIDField;
        
        private bool MessageIsWaitingField;
        
        private bool NeedEscortField;
        
        private bool NoAccessDuringHolidayField;
        
        private bool NoAntiPassbackField;
        
        private System.Guid OwnerSiteUIDField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessGroupNames {
            get {
                return this.AccessGroupNamesField;
            }
            set {
                this.AccessGroupNamesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessGroupUIDs {
            get {
                return this.AccessGroupUIDsField;
            }
            set {
                this.AccessGroupUIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ActualAntipassbackLevel {
            get {
                return this.ActualAntipassbackLevelField;
            }
            set {
                this.ActualAntipassbackLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AfterSwitch {
            get {
                return this.AfterSwitchField;
            }
            set {
                this.AfterSwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevCardholder BioDevCardholder {
            get {
                return this.BioDevCardholderField;
            }
            set {
                this.BioDevCardholderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioTemplate[] BioTemplates {
            get {
                return this.BioTemplatesField;
            }
            set {
                this.BioTemplatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BioTemplatesIsLoaded {
            get {
                return this.BioTemplatesIsLoadedField;
            }
            set {
                this.BioTemplatesIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BiometricUID {
            get {
                return this.BiometricUIDField;
            }
            set {
                this.BiometricUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderCustomizedField CardholderCustomizedField {
            get {
                return this.CardholderCustomizedFieldField;
            }
            set {
                this.CardholderCustomizedFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardholderIdNumber {
            get {
                return this.CardholderIdNumberField;
            }
            set {
                this.CardholderIdNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderPersonalDetail CardholderPersonalDetail {
            get {
                return this.CardholderPersonalDetailField;
            }
            set {
                this.CardholderPersonalDetailField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardholderType CardholderType {
            get {
                return this.CardholderTypeField;
            }
            set {
                this.CardholderTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardholderTypeUID {
            get {
                return this.CardholderTypeUIDField;
            }
            set {
                this.CardholderTypeUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] Cards {
            get {
                return this.CardsField;
            }
            set {
                this.CardsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardsIsLoaded {
            get {
                return this.CardsIsLoadedField;
            }
            set {
                this.CardsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card[] CardsToRemove {
            get {
                return this.CardsToRemoveField;
            }
            set {
                this.CardsToRemoveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChCardCode {
            get {
                return this.ChCardCodeField;
            }
            set {
                this.ChCardCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChReaderFunction {
            get {
                return this.ChReaderFunctionField;
            }
            set {
                this.ChReaderFunctionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ChReaderFunctionUID {
            get {
                return this.ChReaderFunctionUIDField;
            }
            set {
                this.ChReaderFunctionUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department Department {
            get {
                return this.DepartmentField;
            }
            set {
                this.DepartmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DepartmentUID {
            get {
                return this.DepartmentUIDField;
            }
            set {
                this.DepartmentUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ExtendedStatus {
            get {
                return this.ExtendedStatusField;
            }
            set {
                this.ExtendedStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FingerprintGroup FingerprintData {
            get {
                return this.FingerprintDataField;
            }
            set {
                this.FingerprintDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromAPI {
            get {
                return this.FromAPIField;
            }
            set {
                this.FromAPIField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FromDateValid {
            get {
                return this.FromDateValidField;
            }
            set {
                this.FromDateValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FromPopup {
            get {
                return this.FromPopupField;
            }
            set {
                this.FromPopupField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GrantAccessForSupervisor {
            get {
                return this.GrantAccessForSupervisorField;
            }
            set {
                this.GrantAccessForSupervisorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreAgsFromImport {
            get {
                return this.IgnoreAgsFromImportField;
            }
            set {
                this.IgnoreAgsFromImportField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreLagFromImport {
            get {
                return this.IgnoreLagFromImportField;
            }
            set {
                this.IgnoreLagFromImportField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImportIsAdditionnal {
            get {
                return this.ImportIsAdditionnalField;
            }
            set {
                this.ImportIsAdditionnalField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportedBadgeTemplate {
            get {
                return this.ImportedBadgeTemplateField;
            }
            set {
                this.ImportedBadgeTemplateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportedLicensePlate {
            get {
                return this.ImportedLicensePlateField;
            }
            set {
                this.ImportedLicensePlateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area InsideArea {
            get {
                return this.InsideAreaField;
            }
            set {
                this.InsideAreaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InsideAreaUID {
            get {
                return this.InsideAreaUIDField;
            }
            set {
                this.InsideAreaUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFromDateActive {
            get {
                return this.IsFromDateActiveField;
            }
            set {
                this.IsFromDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupervisor {
            get {
                return this.IsSupervisorField;
            }
            set {
                this.IsSupervisorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsToDateActive {
            get {
                return this.IsToDateActiveField;
            }
            set {
                this.IsToDateActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUpdated {
            get {
                return this.IsUpdatedField;
            }
            set {
                this.IsUpdatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWrong {
            get {
                return this.IsWrongField;
            }
            set {
                this.IsWrongField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepCardOnMotorizedReader {
            get {
                return this.KeepCardOnMotorizedReaderField;
            }
            set {
                this.KeepCardOnMotorizedReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader LastAreaReader {
            get {
                return this.LastAreaReaderField;
            }
            set {
                this.LastAreaReaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastAreaReaderDate {
            get {
                return this.LastAreaReaderDateField;
            }
            set {
                this.LastAreaReaderDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastAreaReaderUID {
            get {
                return this.LastAreaReaderUIDField;
            }
            set {
                this.LastAreaReaderUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastDownloadTime {
            get {
                return this.LastDownloadTimeField;
            }
            set {
                this.LastDownloadTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastInOutArea {
            get {
                return this.LastInOutAreaField;
            }
            set {
                this.LastInOutAreaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastInOutDate {
            get {
                return this.LastInOutDateField;
            }
            set {
                this.LastInOutDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastInOutReaderUID {
            get {
                return this.LastInOutReaderUIDField;
            }
            set {
                this.LastInOutReaderUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastPassDate {
            get {
                return this.LastPassDateField;
            }
            set {
                this.LastPassDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader LastReaderPass {
            get {
                return this.LastReaderPassField;
            }
            set {
                this.LastReaderPassField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastReaderPassUID {
            get {
                return this.LastReaderPassUIDField;
            }
            set {
                this.LastReaderPassUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupName {
            get {
                return this.LiftAccessGroupNameField;
            }
            set {
                this.LiftAccessGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LiftAccessGroupUIDs {
            get {
                return this.LiftAccessGroupUIDsField;
            }
            set {
                this.LiftAccessGroupUIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LiftProgramUID {
            get {
                return this.LiftProgramUIDField;
            }
            set {
                this.LiftProgramUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MessageIsWaiting {
            get {
                return this.MessageIsWaitingField;
            }
            set {
                this.MessageIsWaitingField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeedEscort {
            get {
                return this.NeedEscortField;
            }
            set {
                this.NeedEscortField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoAccessDuringHoliday {
            get {
                return this.NoAccessDuringHolidayField;
            }
            set {
                this.NoAccessDuringHolidayField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoAntiPassback {
            get {
                return this.NoAntiPassbackField;
            }
            set {
                this.NoAntiPassbackField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        private ParkingUserGroup ParkingUserGroupField;
        
        private System.Nullable<System.Guid> ParkingUserGroupUIDField;
        
        private byte PersonalCrisisLevelField;
        
        private System.Nullable<System.Guid> PersonalWeeklyProgramUIDField;
        
        private byte[] PhotoField;
        
        private string PinCodeField;
        
        private string[] RelatedUIDsField;
        
        private bool ResetAPBLevelWhenDownloadField;

        private System.Nullable<System.Guid> ScheduleAccessGroupUIDField;

        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;

        private bool ScheduledAdditionalReadersIsLoadedField;

        private ScheduledMAG[] ScheduledMAGsField;

        private bool ScheduledMAGsIsLoadedField;

        private SecurityGroup SecurityGroupField;

        private System.Nullable<System.Guid> SecurityGroupUIDField;

        private Card SelectedCardField;

        private string SharedStatusField;

        private Site SiteField;

        private Site[] SitesField;

        private bool SitesIsLoadedField;

        private byte StatusField;

        private System.Nullable<System.DateTime> ToDateValidField;

        private System.Guid UIDField;

        private Card VirtualCardField;

        private Visit[] VisitsField;

        private bool VisitsIsLoadedField;

        private Visits_Visitors[] Visits_VisitorsField;

        private bool Visits_VisitorsIsLoadedField;

        private System.Nullable<int> WaitForApprovalField;

        private string WrongDataInfoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingUserGroup ParkingUserGroup {
            get {
                return this.ParkingUserGroupField;
            }
            set {
                this.ParkingUserGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ParkingUserGroupUID {
            get {
                return this.ParkingUserGroupUIDField;
            }
            set {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalCrisisLevel {
            get {
                return this.PersonalCrisisLevelField;
            }
            set {
                this.PersonalCrisisLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> PersonalWeeklyProgramUID {
            get {
                return this.PersonalWeeklyProgramUIDField;
            }
            set {
                this.PersonalWeeklyProgramUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Photo {
            get {
                return this.PhotoField;
            }
            set {
                this.PhotoField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PinCode {
            get {
                return this.PinCodeField;
            }
            set {
                this.PinCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResetAPBLevelWhenDownload {
            get {
                return this.ResetAPBLevelWhenDownloadField;
            }
            set {
                this.ResetAPBLevelWhenDownloadField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ScheduleAccessGroupUID {
            get {
                return this.ScheduleAccessGroupUIDField;
            }
            set {
                this.ScheduleAccessGroupUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityGroupUID {
            get {
                return this.SecurityGroupUIDField;
            }
            set {
                this.SecurityGroupUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card SelectedCard {
            get {
                return this.SelectedCardField;
            }
            set {
                this.SelectedCardField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SharedStatus {
            get {
                return this.SharedStatusField;
            }
            set {
                this.SharedStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ToDateValid {
            get {
                return this.ToDateValidField;
            }
            set {
                this.ToDateValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Card VirtualCard {
            get {
                return this.VirtualCardField;
            }
            set {
                this.VirtualCardField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visit[] Visits {
            get {
                return this.VisitsField;
            }
            set {
                this.VisitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VisitsIsLoaded {
            get {
                return this.VisitsIsLoadedField;
            }
            set {
                this.VisitsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Visits_Visitors[] Visits_Visitors {
            get {
                return this.Visits_VisitorsField;
            }
            set {
                this.Visits_VisitorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visits_VisitorsIsLoaded {
            get {
                return this.Visits_VisitorsIsLoadedField;
            }
            set {
                this.Visits_VisitorsIsLoadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WaitForApproval {
            get {
                return this.WaitForApprovalField;
            }
            set {
                this.WaitForApprovalField = value;
            }
        }
        
        /// <remarks/>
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
}
