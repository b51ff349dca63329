namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="BioDevCardholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class BioDevCardholder {
    
    private BioDevFingerprint[] BioDevFingerprintsField;
    
    private bool BioDevFingerprintsIsLoadedField;
    
    private string BioUIDField;
    
    private Cardholder CardholderField;
    
    private Card[] CardsField;
    
    private ObjectChangeTracker ChangeTrackerField;
    
    private System.Guid UIDField;
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public BioDevFingerprint[] BioDevFingerprints {
      get {
        return this.BioDevFingerprintsField;
      }
      set {
        this.BioDevFingerprintsField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool BioDevFingerprintsIsLoaded {
      get {
        return this.BioDevFingerprintsIsLoadedField;
      }
      set {
        this.BioDevFingerprintsIsLoadedField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string BioUID {
      get {
        return this.BioUIDField;
      }
      set {
        this.BioUIDField = value;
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
    public Card[] Cards {
      get {
        return this.CardsField;
      }
      set {
        this.CardsField = value;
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="CardholderCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class CardholderCustomizedField {
    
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="CardholderPersonalDetail", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class CardholderPersonalDetail {
    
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
    
    private string SerializedCustomFieldsField;
    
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
    public string SerializedCustomFields {
      get {
        return this.SerializedCustomFieldsField;
      }
      set {
        this.SerializedCustomFieldsField = value;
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="CardholderType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class CardholderType {
    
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="Department", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class Department {
    
    private Cardholder[] CardholdersField;
    
    private bool CardholdersIsLoadedField;
    
    private ObjectChangeTracker ChangeTrackerField;
    
    private System.Nullable<System.Guid> DefaultMultipleAccessGroupUIDField;
    
    private string DescriptionField;
    
    private string NameField;
    
    private System.Guid OwnerSiteUIDField;
    
    private System.Guid ParentUIDField;
    
    private Profile[] ProfilesField;
    
    private bool ProfilesIsLoadedField;
    
    private SecurityGroup SecurityGroupField;
    
    private Site SiteField;
    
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
    public System.Nullable<System.Guid> DefaultMultipleAccessGroupUID {
      get {
        return this.DefaultMultipleAccessGroupUIDField;
      }
      set {
        this.DefaultMultipleAccessGroupUIDField = value;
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
    public System.Guid OwnerSiteUID {
      get {
        return this.OwnerSiteUIDField;
      }
      set {
        this.OwnerSiteUIDField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public System.Guid ParentUID {
      get {
        return this.ParentUIDField;
      }
      set {
        this.ParentUIDField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Profile[] Profiles {
      get {
        return this.ProfilesField;
      }
      set {
        this.ProfilesField = value;
      }
    }
    
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool ProfilesIsLoaded {
      get {
        return this.ProfilesIsLoadedField;
      }
      set {
        this.ProfilesIsLoadedField = value;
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
    public Site Site {
      get {
        return this.SiteField;
      }
      set {
        this.SiteField = value;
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
  public partial class FingerprintGroup {
    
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="Area", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class Area {
    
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
    
    private bool IsSharedField;
    
    private System.DateTime LastUpdatedOnField;
    
    private string NameField;
    
    private Reader[] OutReadersField;
    
    private bool OutReadersIsLoadedField;
    
    private System.Guid OwnerSiteUIDField;
    
    private Area ParentAreaField;
    
    private System.Guid ParentAreaUIDField;
    
    private string PathField;
    
    private Site SiteField;
    
    private Site[] SitesField;
    
    private bool SitesIsLoadedField;
    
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
    public bool IsShared {
      get {
        return this.IsSharedField;
      }
      set {
        this.IsSharedField = value;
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
    public System.Guid OwnerSiteUID {
      get {
        return this.OwnerSiteUIDField;
      }
      set {
        this.OwnerSiteUIDField = value;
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
  
  [System.Diagnostics.DebuggerStepThrough()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
  [System.Runtime.Serialization.DataContractAttribute(Name="ParkingUserGroup", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
  public partial class ParkingUserGroup {
    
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
}
