namespace RALNONO.Server.API.Bridge.License {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.License.ILicenseService")]
    public interface ILicenseService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetAllFeaturesState", ReplyAction="http://tempuri.org/ILicenseService/GetAllFeaturesStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetAllFeaturesStateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetFeatureState", ReplyAction="http://tempuri.org/ILicenseService/GetFeatureStateResponse")]
        System.Threading.Tasks.Task<string> GetFeatureStateAsync(string featureName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetLicenseStringCode", ReplyAction="http://tempuri.org/ILicenseService/GetLicenseStringCodeResponse")]
        System.Threading.Tasks.Task<string> GetLicenseStringCodeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetMachineCode", ReplyAction="http://tempuri.org/ILicenseService/GetMachineCodeResponse")]
        System.Threading.Tasks.Task<string> GetMachineCodeAsync(bool lastVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/SetNewLicense", ReplyAction="http://tempuri.org/ILicenseService/SetNewLicenseResponse")]
        System.Threading.Tasks.Task SetNewLicenseAsync(string licenseCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/SetSerial", ReplyAction="http://tempuri.org/ILicenseService/SetSerialResponse")]
        System.Threading.Tasks.Task<string> SetSerialAsync(string serial, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/UpdateFeatueLimit", ReplyAction="http://tempuri.org/ILicenseService/UpdateFeatueLimitResponse")]
        System.Threading.Tasks.Task<string> UpdateFeatueLimitAsync(string featureName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/UpdateFeaturesLimits", ReplyAction="http://tempuri.org/ILicenseService/UpdateFeaturesLimitsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> UpdateFeaturesLimitsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/RemoveWorkstations", ReplyAction="http://tempuri.org/ILicenseService/RemoveWorkstationsResponse")]
        System.Threading.Tasks.Task RemoveWorkstationsAsync(string address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetFeatureLimitAndState", ReplyAction="http://tempuri.org/ILicenseService/GetFeatureLimitAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetFeatureLimitAndStateAsync(string feature);
    }
}
