using System.Runtime.Serialization;

namespace RALNONO.Server.API.Bridge.Inputs {
   
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="GR_Action", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class GR_Action : object {
       
       private Actions_Groups[] Actions_GroupsField;
       
       private bool Actions_GroupsIsLoadedField;
       
       private string AssemblyQualifiedNameField;
       
       private ObjectChangeTracker ChangeTrackerField;
       
       private string NameField;
       
       private string SerializedDataField;
       
       private System.Guid UIDField;
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public Actions_Groups[] Actions_Groups {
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
       public ObjectChangeTracker ChangeTracker {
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
   [System.Runtime.Serialization.DataContractAttribute(Name="Holiday", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class Holiday : object {
       
       private bool AllowInsertSameNameField;
       
       private ObjectChangeTracker ChangeTrackerField;
       
       private Controllers_Holidays[] Controllers_HolidaysField;
       
       private bool Controllers_HolidaysIsLoadedField;
       
       private bool DeletePropagatedField;
       
       private string DescriptionField;
       
       private System.DateTime FromDateField;
       
       private bool FromPropagationField;
       
       private byte HolidayTypeField;
       
       private bool IsEachYearField;
       
       private bool IsPropagatedToSitesField;
       
       private bool IsSharedField;
       
       private string NameField;
       
       private System.Guid OwnerSiteUIDField;
       
       private string[] RelatedUIDsField;
       
       private System.Nullable<System.Guid> RootFatherHolidayUIDField;
       
       private Site SiteField;
       
       private Site[] SitesField;
       
       private bool SitesIsLoadedField;
       
       private System.DateTime ToDateField;
       
       private System.Guid UIDField;
       
       private bool UpdatePropagatedField;
       
       private byte UpdateStatusField;
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool AllowInsertSameName {
           get {
               return this.AllowInsertSameNameField;
           }
           set {
               this.AllowInsertSameNameField = value;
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
       public Controllers_Holidays[] Controllers_Holidays {
           get {
               return this.Controllers_HolidaysField;
           }
           set {
               this.Controllers_HolidaysField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool Controllers_HolidaysIsLoaded {
           get {
               return this.Controllers_HolidaysIsLoadedField;
           }
           set {
               this.Controllers_HolidaysIsLoadedField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool DeletePropagated {
           get {
               return this.DeletePropagatedField;
           }
           set {
               this.DeletePropagatedField = value;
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
       public System.DateTime FromDate {
           get {
               return this.FromDateField;
           }
           set {
               this.FromDateField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool FromPropagation {
           get {
               return this.FromPropagationField;
           }
           set {
               this.FromPropagationField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public byte HolidayType {
           get {
               return this.HolidayTypeField;
           }
           set {
               this.HolidayTypeField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool IsEachYear {
           get {
               return this.IsEachYearField;
           }
           set {
               this.IsEachYearField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public bool IsPropagatedToSites {
           get {
               return this.IsPropagatedToSitesField;
           }
           set {
               this.IsPropagatedToSitesField = value;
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
       public string[] RelatedUIDs {
           get {
               return this.RelatedUIDsField;
           }
           set {
               this.RelatedUIDsField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public System.Nullable<System.Guid> RootFatherHolidayUID {
           get {
               return this.RootFatherHolidayUIDField;
           }
           set {
               this.RootFatherHolidayUIDField = value;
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
       public System.DateTime ToDate {
           get {
               return this.ToDateField;
           }
           set {
               this.ToDateField = value;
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
       public bool UpdatePropagated {
           get {
               return this.UpdatePropagatedField;
           }
           set {
               this.UpdatePropagatedField = value;
           }
       }
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public byte UpdateStatus {
           get {
               return this.UpdateStatusField;
           }
           set {
               this.UpdateStatusField = value;
           }
       }
   }
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="ManualEvent", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class ManualEvent : object {
       
       private string ApiKeyField;
       
       private ObjectChangeTracker ChangeTrackerField;
       
       private string DescriptionField;
       
       private string NameField;
       
       private System.Guid OwnerSiteUIDField;
       
       private string[] RelatedUIDsField;
       
       private bool ShowOnDashboardField;
       
       private Site SiteField;
       
       private System.Guid UIDField;
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public string ApiKey {
           get {
               return this.ApiKeyField;
           }
           set {
               this.ApiKeyField = value;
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
       public bool ShowOnDashboard {
           get {
               return this.ShowOnDashboardField;
           }
           set {
               this.ShowOnDashboardField = value;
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
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="VideoConfiguration", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class VideoConfiguration : object {
       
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
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="BioDevReader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class BioDevReader : object {
       
       private ObjectChangeTracker ChangeTrackerField;
       
       private System.Nullable<System.DateTime> DisconnectTimeField;
       
       private string FirmwareVersionField;
       
       private string IPAddressField;
       
       private bool IsCardSupportedField;
       
       private bool IsEnrollmentReaderField;
       
       private bool IsFingerprintSupportedField;
       
       private bool IsKeypadSupportedField;
       
       private byte ManufacturerCodeField;
       
       private byte ModeOfOperationField;
       
       private string ModelField;
       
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
       
       private int WiegandFormatField;
       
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
       public string FirmwareVersion {
           get {
               return this.FirmwareVersionField;
           }
           set {
               this.FirmwareVersionField = value;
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
       public string Model {
           get {
               return this.ModelField;
           }
           set {
               this.ModelField = value;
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
       
       [System.Runtime.Serialization.DataMemberAttribute()]
       public int WiegandFormat {
           get {
               return this.WiegandFormatField;
           }
           set {
               this.WiegandFormatField = value;
           }
       }
   }
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="CardFormat", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class CardFormat : object {
       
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
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="SecurityLevel", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class SecurityLevel : object {
       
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
       
       private bool IsToggleReaderField;
       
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
       public bool IsToggleReader {
           get {
               return this.IsToggleReaderField;
           }
           set {
               this.IsToggleReaderField = value;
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
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenarios_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class CrisisLevelScenarios_Readers : object {
       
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
   
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
   [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflex", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
   public partial class LiftLocalReflex : object {
       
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
}
