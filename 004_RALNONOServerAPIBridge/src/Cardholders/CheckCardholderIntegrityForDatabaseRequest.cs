namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckCardholderIntegrityForDatabase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CheckCardholderIntegrityForDatabaseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.List<Cardholder> cardholders;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ReaderTechnology readerTechnology;
        
        public CheckCardholderIntegrityForDatabaseRequest() {
        }
        
        public CheckCardholderIntegrityForDatabaseRequest(System.Collections.Generic.List<Cardholder> cardholders, ReaderTechnology readerTechnology) {
            this.cardholders = cardholders;
            this.readerTechnology = readerTechnology;
        }
    }
}
