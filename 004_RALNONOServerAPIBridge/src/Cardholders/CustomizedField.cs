namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CustomizedField : object {
        
        private System.Nullable<bool> BooleanDefaultValueField;
        
        private string CardholderCFNameField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private System.Nullable<System.DateTime> DateTimeDefaultValueField;
        
        private string DescriptionField;
        
        private string DiscriminatorField;
        
        private System.Nullable<System.DateTime> FromValueField;
        
        private System.Nullable<bool> IsMultiLineField;
        
        private System.Nullable<int> MaxValueField;
        
        private System.Nullable<int> MinValueField;
        
        private string NameField;
        
        private System.Nullable<int> NumberDefaultValueField;
        
        private int OrderIdField;
        
        private string StringDefaultValueField;
        
        private System.Nullable<System.DateTime> ToValueField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BooleanDefaultValue {
            get {
                return this.BooleanDefaultValueField;
            }
            set {
                this.BooleanDefaultValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardholderCFName {
            get {
                return this.CardholderCFNameField;
            }
            set {
                this.CardholderCFNameField = value;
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
        public System.Nullable<System.DateTime> DateTimeDefaultValue {
            get {
                return this.DateTimeDefaultValueField;
            }
            set {
                this.DateTimeDefaultValueField = value;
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
        public string Discriminator {
            get {
                return this.DiscriminatorField;
            }
            set {
                this.DiscriminatorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> FromValue {
            get {
                return this.FromValueField;
            }
            set {
                this.FromValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsMultiLine {
            get {
                return this.IsMultiLineField;
            }
            set {
                this.IsMultiLineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxValue {
            get {
                return this.MaxValueField;
            }
            set {
                this.MaxValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MinValue {
            get {
                return this.MinValueField;
            }
            set {
                this.MinValueField = value;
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
        public System.Nullable<int> NumberDefaultValue {
            get {
                return this.NumberDefaultValueField;
            }
            set {
                this.NumberDefaultValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StringDefaultValue {
            get {
                return this.StringDefaultValueField;
            }
            set {
                this.StringDefaultValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ToValue {
            get {
                return this.ToValueField;
            }
            set {
                this.ToValueField = value;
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
