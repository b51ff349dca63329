namespace RALNONO.Server.API.Bridge.Cardholders {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckCardholderIntegrityForDatabaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class CheckCardholderIntegrityForDatabaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ServiceResponse CheckCardholderIntegrityForDatabaseResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Collections.Generic.Dictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary;
        
        public CheckCardholderIntegrityForDatabaseResponse() {
        }
        
        public CheckCardholderIntegrityForDatabaseResponse(ServiceResponse CheckCardholderIntegrityForDatabaseResult, System.Collections.Generic.Dictionary<System.Guid, System.Guid> cardholdersToBeUpdatedDictionary) {
            this.CheckCardholderIntegrityForDatabaseResult = CheckCardholderIntegrityForDatabaseResult;
            this.cardholdersToBeUpdatedDictionary = cardholdersToBeUpdatedDictionary;
        }
    }
}
