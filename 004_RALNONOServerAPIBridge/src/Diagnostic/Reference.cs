namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledAdditionalReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ScheduledAdditionalReader {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool DirectDeleteField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private Reader ReaderField;
        
        private System.Guid ReaderUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SelfCardholderNameField;
        
        private string SelfReaderNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private Site SiteField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;
        
        private System.Nullable<System.Guid> WPUIDField;
        
        private bool WasChangedByUserField;
        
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
        public bool DirectDelete {
            get {
                return this.DirectDeleteField;
            }
            set {
                this.DirectDeleteField = value;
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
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
        public Site Site {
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
        public bool WasChangedByUser {
            get {
                return this.WasChangedByUserField;
            }
            set {
                this.WasChangedByUserField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledMAG", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ScheduledMAG {
        
        private Cardholder CardholderField;
        
        private System.Guid CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool DirectDeleteField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string NameField;
        
        private System.Guid OriginSecurityGroupUIDField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string[] RelatedUIDsField;
        
        private System.Guid ScheduledSecurityGroupUIDField;
        
        private SecurityGroup SecurityGroupField;
        
        private SecurityGroup SecurityGroup1Field;
        
        private Site SiteField;
        
        private byte StatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private System.Guid UIDField;
        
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
        public bool DirectDelete {
            get {
                return this.DirectDeleteField;
            }
            set {
                this.DirectDeleteField = value;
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
        public System.Guid OriginSecurityGroupUID {
            get {
                return this.OriginSecurityGroupUIDField;
            }
            set {
                this.OriginSecurityGroupUIDField = value;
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
        public System.Guid ScheduledSecurityGroupUID {
            get {
                return this.ScheduledSecurityGroupUIDField;
            }
            set {
                this.ScheduledSecurityGroupUIDField = value;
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
        public SecurityGroup SecurityGroup1 {
            get {
                return this.SecurityGroup1Field;
            }
            set {
                this.SecurityGroup1Field = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class User {
        
        private string AD_PasswordField;
        
        private string AD_UsernameField;
        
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
        
        private System.Nullable<System.DateTime> PasswordLastUpdateField;
        
        private Profile ProfileField;
        
        private System.Guid ProfileUIDField;
        
        private string[] RelatedUIDsField;
        
        private string SerializedLayoutField;
        
        private bool ShouldPasswordBeReplacedField;
        
        private string SidField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private System.Guid UIDField;
        
        private string UserNameField;
        
        private Users_Passwords[] Users_PasswordsField;
        
        private bool Users_PasswordsIsLoadedField;
        
        private Visit[] VisitsField;
        
        private bool VisitsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AD_Password {
            get {
                return this.AD_PasswordField;
            }
            set {
                this.AD_PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AD_Username {
            get {
                return this.AD_UsernameField;
            }
            set {
                this.AD_UsernameField = value;
            }
        }
        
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
        public System.Nullable<System.DateTime> PasswordLastUpdate {
            get {
                return this.PasswordLastUpdateField;
            }
            set {
                this.PasswordLastUpdateField = value;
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
        public bool ShouldPasswordBeReplaced {
            get {
                return this.ShouldPasswordBeReplacedField;
            }
            set {
                this.ShouldPasswordBeReplacedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sid {
            get {
                return this.SidField;
            }
            set {
                this.SidField = value;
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
        public Users_Passwords[] Users_Passwords {
            get {
                return this.Users_PasswordsField;
            }
            set {
                this.Users_PasswordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Users_PasswordsIsLoaded {
            get {
                return this.Users_PasswordsIsLoadedField;
            }
            set {
                this.Users_PasswordsIsLoadedField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VideoConfiguration", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class VideoConfiguration {
        
        private string AthenticationTypeField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string DomainField;
        
        private string IPAdressField;
        
        private bool IsConfigurationActiveField;
        
        private int MessagePortField;
        
        private string NameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private string PasswordField;
        
        private int PortField;
        
        private string[] RelatedUIDsField;
        
        private Site SiteField;
        
        private string TypeField;
        
        private System.Guid UIDField;
        
        private string UserField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AthenticationType {
            get {
                return this.AthenticationTypeField;
            }
            set {
                this.AthenticationTypeField = value;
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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                this.DomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAdress {
            get {
                return this.IPAdressField;
            }
            set {
                this.IPAdressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConfigurationActive {
            get {
                return this.IsConfigurationActiveField;
            }
            set {
                this.IsConfigurationActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MessagePort {
            get {
                return this.MessagePortField;
            }
            set {
                this.MessagePortField = value;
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
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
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
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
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
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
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
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
}
