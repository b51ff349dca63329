namespace RALNONO.Server.API.Bridge.ScheduledMags {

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
}
