namespace RALNONO.Server.API.Bridge.ScheduledMags {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Card", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Card : object {
        
        private string CardCodeField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Controllers_Cards[] Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsNewField;
        
        private bool IsVirtualField;
        
        private bool IsWrongField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ReaderFunction ReaderFunctionField;
        
        private System.Guid ReaderFunctionUIDField;
        
        private byte StatusField;
        
        private byte TechnologyTypeField;
        
        private System.Guid UIDField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCode {
            get {
                return this.CardCodeField;
            }
            set {
                this.CardCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Controllers_Cards[] Controllers_Cards {
            get {
                return this.Controllers_CardsField;
            }
            set {
                this.Controllers_CardsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_CardsIsLoaded {
            get {
                return this.Controllers_CardsIsLoadedField;
            }
            set {
                this.Controllers_CardsIsLoadedField = value;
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
        public bool IsNew {
            get {
                return this.IsNewField;
            }
            set {
                this.IsNewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVirtual {
            get {
                return this.IsVirtualField;
            }
            set {
                this.IsVirtualField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ReaderFunction ReaderFunction {
            get {
                return this.ReaderFunctionField;
            }
            set {
                this.ReaderFunctionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderFunctionUID {
            get {
                return this.ReaderFunctionUIDField;
            }
            set {
                this.ReaderFunctionUIDField = value;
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
        public byte TechnologyType {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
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
        public string WrongDataInfo {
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
    public class BioTemplate : object {
        
        private System.Nullable<byte> AdminLevelField;
        
        private System.Nullable<byte> BioContentField;
        
        private System.Nullable<byte> BioIndexField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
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
        public System.Nullable<byte> AdminLevel {
            get {
                return this.AdminLevelField;
            }
            set {
                this.AdminLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioContent {
            get {
                return this.BioContentField;
            }
            set {
                this.BioContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioIndex {
            get {
                return this.BioIndexField;
            }
            set {
                this.BioIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID {
            get {
                return this.CardholderUIDField;
            }
            set {
                this.CardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Corramb {
            get {
                return this.CorrambField;
            }
            set {
                this.CorrambField = value;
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
        public System.Nullable<byte> DuressFinger {
            get {
                return this.DuressFingerField;
            }
            set {
                this.DuressFingerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> EnrollementReader {
            get {
                return this.EnrollementReaderField;
            }
            set {
                this.EnrollementReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Finger {
            get {
                return this.FingerField;
            }
            set {
                this.FingerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FingerPrintImage {
            get {
                return this.FingerPrintImageField;
            }
            set {
                this.FingerPrintImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ihcore {
            get {
                return this.IhcoreField;
            }
            set {
                this.IhcoreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Inphase {
            get {
                return this.InphaseField;
            }
            set {
                this.InphaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ivcore {
            get {
                return this.IvcoreField;
            }
            set {
                this.IvcoreField = value;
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
        public byte[] NoiseLevel {
            get {
                return this.NoiseLevelField;
            }
            set {
                this.NoiseLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Owner {
            get {
                return this.OwnerField;
            }
            set {
                this.OwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Schedule {
            get {
                return this.ScheduleField;
            }
            set {
                this.ScheduleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityLevel {
            get {
                return this.SecurityLevelField;
            }
            set {
                this.SecurityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SecurityThreshold {
            get {
                return this.SecurityThresholdField;
            }
            set {
                this.SecurityThresholdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SensorVersion {
            get {
                return this.SensorVersionField;
            }
            set {
                this.SensorVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempXoffset {
            get {
                return this.TempXoffsetField;
            }
            set {
                this.TempXoffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempYoffset {
            get {
                return this.TempYoffsetField;
            }
            set {
                this.TempYoffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TemplateID {
            get {
                return this.TemplateIDField;
            }
            set {
                this.TemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TemplateVersion {
            get {
                return this.TemplateVersionField;
            }
            set {
                this.TemplateVersionField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledAdditionalReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ScheduledAdditionalReader : object {
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private string SelfCardholderNameField;
        
        private string SelfReaderNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Site SiteField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WPUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgramField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Cardholder Cardholder {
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Reader Reader {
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledMags.WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Visit : object {
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Cardholder CardholderField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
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
        
        private RALNONO.Server.API.Bridge.ScheduledMags.User UserField;
        
        private System.DateTime VisitDateTimeField;
        
        private byte VisitStatusField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Visits_Visitors[] Visits_VisitorsField;
        
        private bool Visits_VisitorsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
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
        public System.DateTime EndDateTime {
            get {
                return this.EndDateTimeField;
            }
            set {
                this.EndDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> HostCardholderUID {
            get {
                return this.HostCardholderUIDField;
            }
            set {
                this.HostCardholderUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostEmail {
            get {
                return this.HostEmailField;
            }
            set {
                this.HostEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostFirstName {
            get {
                return this.HostFirstNameField;
            }
            set {
                this.HostFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostLastName {
            get {
                return this.HostLastNameField;
            }
            set {
                this.HostLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostPhone {
            get {
                return this.HostPhoneField;
            }
            set {
                this.HostPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoggedInUserTheHost {
            get {
                return this.IsLoggedInUserTheHostField;
            }
            set {
                this.IsLoggedInUserTheHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMeeting {
            get {
                return this.IsMeetingField;
            }
            set {
                this.IsMeetingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsNeedEscort {
            get {
                return this.IsNeedEscortField;
            }
            set {
                this.IsNeedEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSingleDayVisit {
            get {
                return this.IsSingleDayVisitField;
            }
            set {
                this.IsSingleDayVisitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LoggedInUserUID {
            get {
                return this.LoggedInUserUIDField;
            }
            set {
                this.LoggedInUserUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeetingLocation {
            get {
                return this.MeetingLocationField;
            }
            set {
                this.MeetingLocationField = value;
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
        public System.DateTime StartDateTime {
            get {
                return this.StartDateTimeField;
            }
            set {
                this.StartDateTimeField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledMags.User User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime VisitDateTime {
            get {
                return this.VisitDateTimeField;
            }
            set {
                this.VisitDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte VisitStatus {
            get {
                return this.VisitStatusField;
            }
            set {
                this.VisitStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Visits_Visitors[] Visits_Visitors {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visits_Visitors", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Visits_Visitors : object {
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> CheckinDateTimeField;
        
        private string DepositRackNumberField;
        
        private System.Nullable<System.DateTime> EndVisitDateTimeField;
        
        private bool IsNeedEscortField;
        
        private bool IsSecurityPermissionRequiredField;
        
        private bool IsSingleBadgeField;
        
        private System.Nullable<System.DateTime> StartVisitDateTimeField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Visit VisitField;
        
        private System.Guid VisitUIDField;
        
        private byte VisitorVisitStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Cardholder Cardholder {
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CheckinDateTime {
            get {
                return this.CheckinDateTimeField;
            }
            set {
                this.CheckinDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepositRackNumber {
            get {
                return this.DepositRackNumberField;
            }
            set {
                this.DepositRackNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndVisitDateTime {
            get {
                return this.EndVisitDateTimeField;
            }
            set {
                this.EndVisitDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsNeedEscort {
            get {
                return this.IsNeedEscortField;
            }
            set {
                this.IsNeedEscortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSecurityPermissionRequired {
            get {
                return this.IsSecurityPermissionRequiredField;
            }
            set {
                this.IsSecurityPermissionRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSingleBadge {
            get {
                return this.IsSingleBadgeField;
            }
            set {
                this.IsSingleBadgeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartVisitDateTime {
            get {
                return this.StartVisitDateTimeField;
            }
            set {
                this.StartVisitDateTimeField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledMags.Visit Visit {
            get {
                return this.VisitField;
            }
            set {
                this.VisitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VisitUID {
            get {
                return this.VisitUIDField;
            }
            set {
                this.VisitUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte VisitorVisitStatus {
            get {
                return this.VisitorVisitStatusField;
            }
            set {
                this.VisitorVisitStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevFingerprint", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioDevFingerprint : object {
        
        private RALNONO.Server.API.Bridge.ScheduledMags.BioDevCardholder BioDevCardholderField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
        private byte[] DataField;
        
        private byte IndexField;
        
        private byte QualityField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.BioDevCardholder BioDevCardholder {
            get {
                return this.BioDevCardholderField;
            }
            set {
                this.BioDevCardholderField = value;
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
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
        public byte Quality {
            get {
                return this.QualityField;
            }
            set {
                this.QualityField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ExtendedPropertiesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ExtendedProperties", KeyName="Name", ValueName="ExtendedProperty")]
    public class ExtendedPropertiesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsAddedToCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="AddedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="AddedObjects")]
    public class ObjectsAddedToCollectionProperties : System.Collections.Generic.Dictionary<string, ObjectList> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectsRemovedFromCollectionProperties", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="DeletedObjectsForProperty", KeyName="CollectionPropertyName", ValueName="DeletedObjects")]
    public class ObjectsRemovedFromCollectionProperties : System.Collections.Generic.Dictionary<string, ObjectList> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="OriginalValuesDictionary", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="OriginalValues", KeyName="Name", ValueName="OriginalValue")]
    public class OriginalValuesDictionary : System.Collections.Generic.Dictionary<string, object> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ObjectList", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", ItemName="ObjectValue")]
    public class ObjectList : System.Collections.Generic.List<object> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderFunction", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ReaderFunction : object {
        
        private RALNONO.Server.API.Bridge.ScheduledMags.Card[] CardsField;
        
        private bool CardsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTrackerField;
        
        private string ColorField;
        
        private int FunctionIDField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.ScheduledMags.Card[] Cards {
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
        public RALNONO.Server.API.Bridge.ScheduledMags.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FunctionID {
            get {
                return this.FunctionIDField;
            }
            set {
                this.FunctionIDField = value;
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
}
