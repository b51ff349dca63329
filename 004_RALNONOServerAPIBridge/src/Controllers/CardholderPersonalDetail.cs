using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderPersonalDetail", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderPersonalDetail : object
    {
        private string carRegistrationNumField;
        
        private Cardholder cardholderField;
        
        private ObjectChangeTracker changeTrackerField;
        
        private string cityOrDistrictField;
        
        private string companyField;
        
        private string defaultBPTemplateField;
        
        private string emailField;
        
        private string iDFreeTextField;
        
        private byte iDTypeField;
        
        private string mobileField;
        
        private string officePhoneField;
        
        private string postCodeField;
        
        private string privatePhoneOrFaxField;
        
        private string serializedCustomFieldsField;
        
        private string streetOrApartmentField;
        
        private System.Guid uIDField;
        
        private User[] usersField;
        
        private bool usersIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarRegistrationNum
        {
            get
            {
                return this.carRegistrationNumField;
            }
            set
            {
                this.carRegistrationNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this.cardholderField;
            }
            set
            {
                this.cardholderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.changeTrackerField;
            }
            set
            {
                this.changeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityOrDistrict
        {
            get
            {
                return this.cityOrDistrictField;
            }
            set
            {
                this.cityOrDistrictField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get
            {
                return this.companyField;
            }
            set
            {
                this.companyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultBPTemplate
        {
            get
            {
                return this.defaultBPTemplateField;
            }
            set
            {
                this.defaultBPTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDFreeText
        {
            get
            {
                return this.iDFreeTextField;
            }
            set
            {
                this.iDFreeTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IDType
        {
            get
            {
                return this.iDTypeField;
            }
            set
            {
                this.iDTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile
        {
            get
            {
                return this.mobileField;
            }
            set
            {
                this.mobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficePhone
        {
            get
            {
                return this.officePhoneField;
            }
            set
            {
                this.officePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode
        {
            get
            {
                return this.postCodeField;
            }
            set
            {
                this.postCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivatePhoneOrFax
        {
            get
            {
                return this.privatePhoneOrFaxField;
            }
            set
            {
                this.privatePhoneOrFaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedCustomFields
        {
            get
            {
                return this.serializedCustomFieldsField;
            }
            set
            {
                this.serializedCustomFieldsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetOrApartment
        {
            get
            {
                return this.streetOrApartmentField;
            }
            set
            {
                this.streetOrApartmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.uIDField;
            }
            set
            {
                this.uIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users
        {
            get
            {
                return this.usersField;
            }
            set
            {
                this.usersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded
        {
            get
            {
                return this.usersIsLoadedField;
            }
            set
            {
                this.usersIsLoadedField = value;
            }
        }
    }
}
