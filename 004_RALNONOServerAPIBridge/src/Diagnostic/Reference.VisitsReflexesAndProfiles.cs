namespace RALNONO.Server.API.Bridge.Diagnostic {
    #pragma warning disable 1591
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Visit", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Visit : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.Cardholder CardholderField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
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
        
        private RALNONO.Server.API.Bridge.Diagnostic.User UserField;
        
        private System.DateTime VisitDateTimeField;
        
        private byte VisitStatusField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Visits_Visitors[] Visits_VisitorsField;
        
        private bool Visits_VisitorsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Cardholder Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                this.CardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.Diagnostic.User User {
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
        public RALNONO.Server.API.Bridge.Diagnostic.Visits_Visitors[] Visits_Visitors {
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
    public class Visits_Visitors : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> CheckinDateTimeField;
        
        private string DepositRackNumberField;
        
        private System.Nullable<System.DateTime> EndVisitDateTimeField;
        
        private bool IsNeedEscortField;
        
        private bool IsSecurityPermissionRequiredField;
        
        private bool IsSingleBadgeField;
        
        private System.Nullable<System.DateTime> StartVisitDateTimeField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Visit VisitField;
        
        private System.Guid VisitUIDField;
        
        private byte VisitorVisitStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Cardholder Cardholder {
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
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.Diagnostic.Visit Visit {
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
    public class BioDevFingerprint : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.BioDevCardholder BioDevCardholderField;
        
        private System.Guid CardholderUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private byte[] DataField;
        
        private byte IndexField;
        
        private byte QualityField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.BioDevCardholder BioDevCardholder {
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
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
    public class ReaderFunction : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.Card[] CardsField;
        
        private bool CardsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private string ColorField;
        
        private int FunctionIDField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Card[] Cards {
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
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Users_Passwords", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Users_Passwords : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private string CommentsField;
        
        private string PasswordField;
        
        private System.Guid UIDField;
        
        private System.DateTime UpdateDateField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.User UserField;
        
        private System.Guid UserUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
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
        public System.DateTime UpdateDate {
            get {
                return this.UpdateDateField;
            }
            set {
                this.UpdateDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.User User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserUID {
            get {
                return this.UserUIDField;
            }
            set {
                this.UserUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZones_GlobalReflexes", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class AlarmZones_GlobalReflexes : object {
        
        private System.Guid AlarmZoneUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.GR_Reflex GR_ReflexField;
        
        private string GlobalReflexNameField;
        
        private System.Guid GlobalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.InputGroup InputGroupField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AlarmZoneUID {
            get {
                return this.AlarmZoneUIDField;
            }
            set {
                this.AlarmZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.GR_Reflex GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalReflexName {
            get {
                return this.GlobalReflexNameField;
            }
            set {
                this.GlobalReflexNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GlobalReflexUID {
            get {
                return this.GlobalReflexUIDField;
            }
            set {
                this.GlobalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_InputGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_InputGroups : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.InputGroup InputGroupField;
        
        private System.Guid InputGroupUIDField;
        
        private bool NotInUseField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.InputGroup InputGroup {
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
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Profile Profile {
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_ActionsGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_ActionsGroup : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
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
        public RALNONO.Server.API.Bridge.Diagnostic.GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Actions_Groups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Actions_Groups : object {
        
        private System.Guid ActionUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.GR_Action GR_ActionField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.GR_ActionsGroup GR_ActionsGroupField;
        
        private System.Guid GroupUIDField;
        
        private bool NotInUseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ActionUID {
            get {
                return this.ActionUIDField;
            }
            set {
                this.ActionUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.GR_Action GR_Action {
            get {
                return this.GR_ActionField;
            }
            set {
                this.GR_ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.GR_ActionsGroup GR_ActionsGroup {
            get {
                return this.GR_ActionsGroupField;
            }
            set {
                this.GR_ActionsGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid GroupUID {
            get {
                return this.GroupUIDField;
            }
            set {
                this.GroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class GR_Action : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.Actions_Groups[] Actions_GroupsField;
        
        private bool Actions_GroupsIsLoadedField;
        
        private string AssemblyQualifiedNameField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private string NameField;
        
        private string SerializedDataField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Actions_Groups[] Actions_Groups {
            get {
                return this.Actions_GroupsField;
            }
            set {
                this.Actions_GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded {
            get {
                return this.Actions_GroupsIsLoadedField;
            }
            set {
                this.Actions_GroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName {
            get {
                return this.AssemblyQualifiedNameField;
            }
            set {
                this.AssemblyQualifiedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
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
        public string SerializedData {
            get {
                return this.SerializedDataField;
            }
            set {
                this.SerializedDataField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_ScreensAuthorization", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_ScreensAuthorization : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScreenAuthorizationField;
        
        private string ScreenNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Profile Profile {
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
        public byte ScreenAuthorization {
            get {
                return this.ScreenAuthorizationField;
            }
            set {
                this.ScreenAuthorizationField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_SecurityGroups", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_SecurityGroups : object {
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsProfileEditsGrantingSecurityGroupAuthorizationField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.SecurityGroup SecurityGroupField;
        
        private System.Guid SecurityGroupUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProfileEditsGrantingSecurityGroupAuthorization {
            get {
                return this.IsProfileEditsGrantingSecurityGroupAuthorizationField;
            }
            set {
                this.IsProfileEditsGrantingSecurityGroupAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Profile Profile {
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
        public RALNONO.Server.API.Bridge.Diagnostic.SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SecurityGroupUID {
            get {
                return this.SecurityGroupUIDField;
            }
            set {
                this.SecurityGroupUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Profiles_TemplatesAuthorizations", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Profiles_TemplatesAuthorizations : object {
        
        private byte AttachedDocsTabEditorField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTrackerField;
        
        private byte ExceptionsTabEditorField;
        
        private byte GeneralTabAuthorizationField;
        
        private byte LocationTabEditorField;
        
        private byte PersonalTabEditorField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private byte ScheduleAGTabEditorField;
        
        private RALNONO.Server.API.Bridge.Diagnostic.Template TemplateField;
        
        private System.Guid TemplateUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AttachedDocsTabEditor {
            get {
                return this.AttachedDocsTabEditorField;
            }
            set {
                this.AttachedDocsTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ExceptionsTabEditor {
            get {
                return this.ExceptionsTabEditorField;
            }
            set {
                this.ExceptionsTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte GeneralTabAuthorization {
            get {
                return this.GeneralTabAuthorizationField;
            }
            set {
                this.GeneralTabAuthorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte LocationTabEditor {
            get {
                return this.LocationTabEditorField;
            }
            set {
                this.LocationTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PersonalTabEditor {
            get {
                return this.PersonalTabEditorField;
            }
            set {
                this.PersonalTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Profile Profile {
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
        public byte ScheduleAGTabEditor {
            get {
                return this.ScheduleAGTabEditorField;
            }
            set {
                this.ScheduleAGTabEditorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Diagnostic.Template Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
        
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
    
    #pragma warning restore 1591
}
