namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholdersGrid", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholdersGrid : object {
        
        private string AreaNameField;
        
        private System.Nullable<System.Guid> AreaUIDField;
        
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
        
        private string CarRegistrationNumField;
        
        private string CardCodesField;
        
        private string CardholderBPTemplateField;
        
        private string CardholderIdNumberField;
        
        private byte CardholderStatusField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string CompanyField;
        
        private string DepartmentNameField;
        
        private string EmailField;
        
        private string FirstNameField;
        
        private System.Nullable<System.DateTime> FromDateValidField;
        
        private string IDFreeTextField;
        
        private bool IsFromDateActiveField;
        
        private bool IsToDateActiveField;
        
        private string LastNameField;
        
        private System.Nullable<System.DateTime> LastPassDateField;
        
        private string MobileField;
        
        private string OwnerSiteNameField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte[] PhotoField;
        
        private string PinCodeField;
        
        private string ReaderNameField;
        
        private string SecGroupNameField;
        
        private string SharedStatusField;
        
        private System.Nullable<System.DateTime> ToDateValidField;
        
        private string TypeNameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaName {
            get {
                return this.AreaNameField;
            }
            set {
                this.AreaNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> AreaUID {
            get {
                return this.AreaUIDField;
            }
            set {
                this.AreaUIDField = value;
            }
        }
        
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
        public string CarRegistrationNum {
            get {
                return this.CarRegistrationNumField;
            }
            set {
                this.CarRegistrationNumField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardCodes {
            get {
                return this.CardCodesField;
            }
            set {
                this.CardCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardholderBPTemplate {
            get {
                return this.CardholderBPTemplateField;
            }
            set {
                this.CardholderBPTemplateField = value;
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
        public byte CardholderStatus {
            get {
                return this.CardholderStatusField;
            }
            set {
                this.CardholderStatusField = value;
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
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DepartmentName {
            get {
                return this.DepartmentNameField;
            }
            set {
                this.DepartmentNameField = value;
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
        public string IDFreeText {
            get {
                return this.IDFreeTextField;
            }
            set {
                this.IDFreeTextField = value;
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
        public bool IsToDateActive {
            get {
                return this.IsToDateActiveField;
            }
            set {
                this.IsToDateActiveField = value;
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
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                this.MobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerSiteName {
            get {
                return this.OwnerSiteNameField;
            }
            set {
                this.OwnerSiteNameField = value;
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
        public string ReaderName {
            get {
                return this.ReaderNameField;
            }
            set {
                this.ReaderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecGroupName {
            get {
                return this.SecGroupNameField;
            }
            set {
                this.SecGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SharedStatus {
            get {
                return this.SharedStatusField;
            }
            set {
                this.SharedStatusField = value;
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
}
