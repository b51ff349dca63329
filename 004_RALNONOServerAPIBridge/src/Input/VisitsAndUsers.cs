namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioTemplate", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class BioTemplate : object {
        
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
        public Cardholder Cardholder {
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
        public ObjectChangeTracker ChangeTracker {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Visit : object {
        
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
        public Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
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
        public User User {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visits_Visitors", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Visits_Visitors : object {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> CheckinDateTimeField;
        
        private string DepositRackNumberField;
        
        private System.Nullable<System.DateTime> EndVisitDateTimeField;
        
        private bool IsNeedEscortField;
        
        private bool IsSecurityPermissionRequiredField;
        
        private bool IsSingleBadgeField;
        
        private System.Nullable<System.DateTime> StartVisitDateTimeField;
        
        private System.Guid UIDField;
        
        private Visit VisitField;
        
        private System.Guid VisitUIDField;
        
        private byte VisitorVisitStatusField;
        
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
        public Visit Visit {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioDevFingerprint", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class BioDevFingerprint : object {
        
        private BioDevCardholder BioDevCardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private byte[] DataField;
        
        private byte IndexField;
        
        private byte QualityField;
        
        private System.Guid UIDField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReaderFunction", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class ReaderFunction : object {
        
        private Card[] CardsField;
        
        private bool CardsIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string ColorField;
        
        private int FunctionIDField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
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
        public ObjectChangeTracker ChangeTracker {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class User : object {
        
        private System.Guid ApiKeyField;
        
        private CardholderPersonalDetail CardholderPersonalDetailField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CultureNameField;
        
        private string EmailField;
        
        private bool EnableApiField;
        
        private InputGroup[] InputGroupsField;
        
        private bool InputGroupsIsLoadedField;
        
        private bool IsLoadLayoutOnLoginField;
        
        private bool IsSuperUserField;
        
        private System.Nullable<short> LastMapLeftField;
        
        private System.Nullable<short> LastMapTopField;
        
        private System.Nullable<System.Guid> LastMapUIDField;
        
        private System.Nullable<decimal> LastMapZoomField;
        
        private byte LastRecentlyUsedCategoryField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string PasswordField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SerializedLayoutField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private string UserNameField;
        
        private Visit[] VisitsField;
        
        private bool VisitsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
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
        public string CultureName {
            get {
                return this.CultureNameField;
            }
            set {
                this.CultureNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableApi {
            get {
                return this.EnableApiField;
            }
            set {
                this.EnableApiField = value;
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
        public bool IsLoadLayoutOnLogin {
            get {
                return this.IsLoadLayoutOnLoginField;
            }
            set {
                this.IsLoadLayoutOnLoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSuperUser {
            get {
                return this.IsSuperUserField;
            }
            set {
                this.IsSuperUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapLeft {
            get {
                return this.LastMapLeftField;
            }
            set {
                this.LastMapLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<short> LastMapTop {
            get {
                return this.LastMapTopField;
            }
            set {
                this.LastMapTopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> LastMapUID {
            get {
                return this.LastMapUIDField;
            }
            set {
                this.LastMapUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LastMapZoom {
            get {
                return this.LastMapZoomField;
            }
            set {
                this.LastMapZoomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LastRecentlyUsedCategory {
            get {
                return this.LastRecentlyUsedCategoryField;
            }
            set {
                this.LastRecentlyUsedCategoryField = value;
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
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProfileUID {
            get {
                return this.ProfileUIDField;
            }
            set {
                this.ProfileUIDField = value;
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
        public string SerializedLayout {
            get {
                return this.SerializedLayoutField;
            }
            set {
                this.SerializedLayoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites {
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
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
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
    }
}
