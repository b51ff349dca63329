using System;

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderType : object
    {
        private Cardholder[] cardholdersField;
        
        private bool cardholdersIsLoadedField;
        
        private ObjectChangeTracker changeTrackerField;
        
        private string defaultBPTemplateField;
        
        private string typeNameField;
        
        private System.Guid uIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders
        {
            get
            {
                return this.cardholdersField;
            }
            set
            {
                this.cardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get
            {
                return this.cardholdersIsLoadedField;
            }
            set
            {
                this.cardholdersIsLoadedField = value;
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
        public string TypeName
        {
            get
            {
                return this.typeNameField;
            }
            set
            {
                this.typeNameField = value;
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
    }
}
