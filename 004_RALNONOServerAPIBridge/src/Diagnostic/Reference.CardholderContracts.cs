namespace RALNONO.Server.API.Bridge.Diagnostic {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderCustomizedField {
        
        private System.Nullable<bool> CF_BoolField_1Field;
        
        private System.Nullable<bool> CF_BoolField_2Field;
        
        private System.Nullable<bool> CF_BoolField_3Field;
        
        private System.Nullable<bool> CF_BoolField_4Field;
        
        private System.Nullable<bool> CF_BoolField_5Field;
        
        private System.Nullable<System.DateTime> CF_DateTimeField_1Field;
        
        private System.Nullable<System.DateTime> CF_DateTimeField_2Field;
        
        private System.Nullable<System.DateTime> CF_DateTimeField_3Field;
        
        private System.Nullable<System.DateTime> CF_DateTimeField_4Field;
        
        private System.Nullable<System.DateTime> CF_DateTimeField_5Field;
        
        private System.Nullable<int> CF_IntField_1Field;
        
        private System.Nullable<int> CF_IntField_2Field;
        
        private System.Nullable<int> CF_IntField_3Field;
        
        private System.Nullable<int> CF_IntField_4Field;
        
        private System.Nullable<int> CF_IntField_5Field;
        
        private string CF_StringField_1Field;
        
        private string CF_StringField_10Field;
        
        private string CF_StringField_11Field;
        
        private string CF_StringField_12Field;
        
        private string CF_StringField_13Field;
        
        private string CF_StringField_14Field;
        
        private string CF_StringField_15Field;
        
        private string CF_StringField_16Field;
        
        private string CF_StringField_17Field;
        
        private string CF_StringField_18Field;
        
        private string CF_StringField_19Field;
        
        private string CF_StringField_2Field;
        
        private string CF_StringField_20Field;
        
        private string CF_StringField_3Field;
        
        private string CF_StringField_4Field;
        
        private string CF_StringField_5Field;
        
        private string CF_StringField_6Field;
        
        private string CF_StringField_7Field;
        
        private string CF_StringField_8Field;
        
        private string CF_StringField_9Field;
        
        private Cardholder CardholderField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CF_BoolField_1 {
            get {
                return this.CF_BoolField_1Field;
            }
            set {
                this.CF_BoolField_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CF_BoolField_2 {
            get {
                return this.CF_BoolField_2Field;
            }
            set {
                this.CF_BoolField_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CF_BoolField_3 {
            get {
                return this.CF_BoolField_3Field;
            }
            set {
                this.CF_BoolField_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CF_BoolField_4 {
            get {
                return this.CF_BoolField_4Field;
            }
            set {
                this.CF_BoolField_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CF_BoolField_5 {
            get {
                return this.CF_BoolField_5Field;
            }
            set {
                this.CF_BoolField_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CF_DateTimeField_1 {
            get {
                return this.CF_DateTimeField_1Field;
            }
            set {
                this.CF_DateTimeField_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CF_DateTimeField_2 {
            get {
                return this.CF_DateTimeField_2Field;
            }
            set {
                this.CF_DateTimeField_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CF_DateTimeField_3 {
            get {
                return this.CF_DateTimeField_3Field;
            }
            set {
                this.CF_DateTimeField_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CF_DateTimeField_4 {
            get {
                return this.CF_DateTimeField_4Field;
            }
            set {
                this.CF_DateTimeField_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CF_DateTimeField_5 {
            get {
                return this.CF_DateTimeField_5Field;
            }
            set {
                this.CF_DateTimeField_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CF_IntField_1 {
            get {
                return this.CF_IntField_1Field;
            }
            set {
                this.CF_IntField_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CF_IntField_2 {
            get {
                return this.CF_IntField_2Field;
            }
            set {
                this.CF_IntField_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CF_IntField_3 {
            get {
                return this.CF_IntField_3Field;
            }
            set {
                this.CF_IntField_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CF_IntField_4 {
            get {
                return this.CF_IntField_4Field;
            }
            set {
                this.CF_IntField_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CF_IntField_5 {
            get {
                return this.CF_IntField_5Field;
            }
            set {
                this.CF_IntField_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_1 {
            get {
                return this.CF_StringField_1Field;
            }
            set {
                this.CF_StringField_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_10 {
            get {
                return this.CF_StringField_10Field;
            }
            set {
                this.CF_StringField_10Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_11 {
            get {
                return this.CF_StringField_11Field;
            }
            set {
                this.CF_StringField_11Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_12 {
            get {
                return this.CF_StringField_12Field;
            }
            set {
                this.CF_StringField_12Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_13 {
            get {
                return this.CF_StringField_13Field;
            }
            set {
                this.CF_StringField_13Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_14 {
            get {
                return this.CF_StringField_14Field;
            }
            set {
                this.CF_StringField_14Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_15 {
            get {
                return this.CF_StringField_15Field;
            }
            set {
                this.CF_StringField_15Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_16 {
            get {
                return this.CF_StringField_16Field;
            }
            set {
                this.CF_StringField_16Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_17 {
            get {
                return this.CF_StringField_17Field;
            }
            set {
                this.CF_StringField_17Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_18 {
            get {
                return this.CF_StringField_18Field;
            }
            set {
                this.CF_StringField_18Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_19 {
            get {
                return this.CF_StringField_19Field;
            }
            set {
                this.CF_StringField_19Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_2 {
            get {
                return this.CF_StringField_2Field;
            }
            set {
                this.CF_StringField_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_20 {
            get {
                return this.CF_StringField_20Field;
            }
            set {
                this.CF_StringField_20Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_3 {
            get {
                return this.CF_StringField_3Field;
            }
            set {
                this.CF_StringField_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_4 {
            get {
                return this.CF_StringField_4Field;
            }
            set {
                this.CF_StringField_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_5 {
            get {
                return this.CF_StringField_5Field;
            }
            set {
                this.CF_StringField_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_6 {
            get {
                return this.CF_StringField_6Field;
            }
            set {
                this.CF_StringField_6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_7 {
            get {
                return this.CF_StringField_7Field;
            }
            set {
                this.CF_StringField_7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_8 {
            get {
                return this.CF_StringField_8Field;
            }
            set {
                this.CF_StringField_8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CF_StringField_9 {
            get {
                return this.CF_StringField_9Field;
            }
            set {
                this.CF_StringField_9Field = value;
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderPersonalDetail", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderPersonalDetail {
        
        private string CarRegistrationNumField;
        
        private Cardholder CardholderField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CityOrDistrictField;
        
        private string CompanyField;
        
        private string DefaultBPTemplateField;
        
        private string EmailField;
        
        private string IDFreeTextField;
        
        private byte IDTypeField;
        
        private string MobileField;
        
        private string OfficePhoneField;
        
        private string PostCodeField;
        
        private string PrivatePhoneOrFaxField;
        
        private string StreetOrApartmentField;
        
        private System.Guid UIDField;
        
        private User[] UsersField;
        
        private bool UsersIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarRegistrationNum {
            get {
                return this.CarRegistrationNumField;
            }
            set {
                this.CarRegistrationNumField = value;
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityOrDistrict {
            get {
                return this.CityOrDistrictField;
            }
            set {
                this.CityOrDistrictField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultBPTemplate {
            get {
                return this.DefaultBPTemplateField;
            }
            set {
                this.DefaultBPTemplateField = value;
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
        public string IDFreeText {
            get {
                return this.IDFreeTextField;
            }
            set {
                this.IDFreeTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IDType {
            get {
                return this.IDTypeField;
            }
            set {
                this.IDTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                this.MobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficePhone {
            get {
                return this.OfficePhoneField;
            }
            set {
                this.OfficePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivatePhoneOrFax {
            get {
                return this.PrivatePhoneOrFaxField;
            }
            set {
                this.PrivatePhoneOrFaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetOrApartment {
            get {
                return this.StreetOrApartmentField;
            }
            set {
                this.StreetOrApartmentField = value;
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
        public User[] Users {
            get {
                return this.UsersField;
            }
            set {
                this.UsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded {
            get {
                return this.UsersIsLoadedField;
            }
            set {
                this.UsersIsLoadedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderType {
        
        private Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DefaultBPTemplateField;
        
        private string TypeNameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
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
        public string DefaultBPTemplate {
            get {
                return this.DefaultBPTemplateField;
            }
            set {
                this.DefaultBPTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public class FingerprintGroup {
        
        private System.Guid CardholderUIDField;
        
        private System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> FingerprintsField;
        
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
        public System.Collections.Generic.Dictionary<byte, FingerprintPlaceholder> Fingerprints {
            get {
                return this.FingerprintsField;
            }
            set {
                this.FingerprintsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingUserGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ParkingUserGroup {
        
        private Cardholder[] CardholdersField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private ParkingZone[] ParkingZonesField;
        
        private bool ParkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone[] ParkingZones {
            get {
                return this.ParkingZonesField;
            }
            set {
                this.ParkingZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded {
            get {
                return this.ParkingZonesIsLoadedField;
            }
            set {
                this.ParkingZonesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Card", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Card {
        
        private byte BadgeTypeField;
        
        private string CardCodeField;
        
        private Cardholder CardholderField;
        
        private System.Nullable<System.Guid> CardholderUIDField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Cards[] Controllers_CardsField;
        
        private bool Controllers_CardsIsLoadedField;
        
        private string DataField;
        
        private string DescriptionField;
        
        private bool IsNewField;
        
        private bool IsVirtualField;
        
        private bool IsWrongField;
        
        private ReaderFunction ReaderFunctionField;
        
        private System.Guid ReaderFunctionUIDField;
        
        private byte StatusField;
        
        private byte TechnologyTypeField;
        
        private System.Guid UIDField;
        
        private string WrongDataInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte BadgeType {
            get {
                return this.BadgeTypeField;
            }
            set {
                this.BadgeTypeField = value;
            }
        }
        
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
        public Controllers_Cards[] Controllers_Cards {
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
        public string Data {
            get {
                return this.DataField;
            }
            set {
                this.DataField = value;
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
        public ReaderFunction ReaderFunction {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioTemplate", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioTemplate {
        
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
}
