namespace RALNONO.Server.API.Bridge.ScheduledMags {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CardholderCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CardholderCustomizedField : object {
        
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
}
