namespace RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCPNetwork", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class TCPNetwork : Network {
        
        private string IPAdressField;
        
        private int PortField;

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
        public int Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
    }
}
