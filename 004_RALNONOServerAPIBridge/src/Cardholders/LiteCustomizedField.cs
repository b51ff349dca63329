namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.CustomField" +
        "s")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Cardholders.LiteBoolCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Cardholders.LiteDateTimeCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Cardholders.LiteNumberCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Cardholders.LiteStringCustomizedField))]
    public class LiteCustomizedField : object {
        
        private System.Guid UIDField;
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteBoolCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.CustomField" +
        "s")]
    public class LiteBoolCustomizedField : RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField {
        
        private System.Nullable<bool> ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteDateTimeCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.CustomField" +
        "s")]
    public class LiteDateTimeCustomizedField : RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField {
        
        private System.Nullable<System.DateTime> ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteNumberCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.CustomField" +
        "s")]
    public class LiteNumberCustomizedField : RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField {
        
        private System.Nullable<int> ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiteStringCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.CustomField" +
        "s")]
    public class LiteStringCustomizedField : RALNONO.Server.API.Bridge.Cardholders.LiteCustomizedField {
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
