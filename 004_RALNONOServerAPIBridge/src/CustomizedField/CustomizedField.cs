namespace RALNONO.Server.API.Bridge.CustomizedField {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StringCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BooleanCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NumberCustomizedField))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateTimeCustomizedField))]
    public class CustomizedField {
        
        private string CardholderCFNameField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private int OrderIdField;
        
        private System.Guid UIDField;
        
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
        public int OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                this.OrderIdField = value;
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
namespace RALNONO.Server.API.Bridge.CustomizedField {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StringCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO.Types.Custom" +
        "izedTypes")]
    public class StringCustomizedField : RALNONO.Server.API.Bridge.CustomizedField.CustomizedField {
        
        private bool IsMultiLineField;
        
        private string StringDefaultValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMultiLine {
            get {
                return this.IsMultiLineField;
            }
            set {
                this.IsMultiLineField = value;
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
    }
}
namespace RALNONO.Server.API.Bridge.CustomizedField {
    using System.Runtime.Serialization;
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanCustomizedField", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO.Types.Custom" +
        "izedTypes")]
    public class BooleanCustomizedField : RALNONO.Server.API.Bridge.CustomizedField.CustomizedField {
        
        private System.Nullable<bool> BooleanDefaultValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> BooleanDefaultValue {
            get {
                return this.BooleanDefaultValueField;
            }
            set {
                this.BooleanDefaultValueField = value;
            }
        }
    }
}
