namespace RALNONO.Server.API.Bridge.Software {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorData", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public class ErrorData {
        
        private string[] EnumerationListField;
        
        private string[] ErrorParamsField;
        
        private ErrorType ErrorTypeField;
        
        private string MessageField;
        
        private bool ParametersAreTranslatableField;
        
        private string SenderTypeField;
        
        private System.Guid SenderUidField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] EnumerationList {
            get {
                return this.EnumerationListField;
            }
            set {
                this.EnumerationListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ErrorParams {
            get {
                return this.ErrorParamsField;
            }
            set {
                this.ErrorParamsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorType ErrorType {
            get {
                return this.ErrorTypeField;
            }
            set {
                this.ErrorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParametersAreTranslatable {
            get {
                return this.ParametersAreTranslatableField;
            }
            set {
                this.ParametersAreTranslatableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SenderType {
            get {
                return this.SenderTypeField;
            }
            set {
                this.SenderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SenderUid {
            get {
                return this.SenderUidField;
            }
            set {
                this.SenderUidField = value;
            }
        }
    }
}
