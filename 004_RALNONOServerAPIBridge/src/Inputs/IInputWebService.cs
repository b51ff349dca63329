namespace RALNONO.Server.API.Bridge.Inputs {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities")]
    [System.Flags()]
    public enum ObjectState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unchanged = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Added = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Modified = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 8,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioFingerprintStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.BioEnums")]
    public enum BioFingerprintStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoFingerprint = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExist = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuccessfullyLoaded = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enrolling = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enrolled = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBError = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependenceError = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiErrors = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        IllegalParameterError = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmptyQuery = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConnectionToServer = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionDetected = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateStatusType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum UpdateStatusType : byte {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForDelete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForUpdate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForInsert = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForInitialize = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingForChangeBaudeRate = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activating = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeActivating = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Building = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearingController = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadingCardholders = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadDailyAndWeeklyPrograms = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadReaders = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadControllerDefinitions = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DownloadDateTime = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetController = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitializeExceptCardholders = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotAttributed = 127,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerTaskStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ControllerTaskStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeoutOperation = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedJobOperation = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Inputs.IInputWebService")]
    public interface IInputWebService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/DeleteInputs", ReplyAction="http://tempuri.org/IInputWebService/DeleteInputsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteInputsAsync(Input[] inputs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetNextAvailableInput", ReplyAction="http://tempuri.org/IInputWebService/GetNextAvailableInputResponse")]
        System.Threading.Tasks.Task<short> GetNextAvailableInputAsync(System.Guid controllerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/InsertInputs", ReplyAction="http://tempuri.org/IInputWebService/InsertInputsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InsertInputsAsync(Input[] inputs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/UpdateInputs", ReplyAction="http://tempuri.org/IInputWebService/UpdateInputsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateInputsAsync(Input[] inputs, bool forceDownload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/CanAddNewElement", ReplyAction="http://tempuri.org/IInputWebService/CanAddNewElementResponse")]
        System.Threading.Tasks.Task<ServiceResponse> CanAddNewElementAsync(System.Guid parentUID, ServiceResponse response);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetInputsByElement", ReplyAction="http://tempuri.org/IInputWebService/GetInputsByElementResponse")]
        System.Threading.Tasks.Task<Input[]> GetInputsByElementAsync(string elementType, System.Guid elementUID, System.Guid ownerSiteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetInputItemIds", ReplyAction="http://tempuri.org/IInputWebService/GetInputItemIdsResponse")]
        System.Threading.Tasks.Task<ItemId[]> GetInputItemIdsAsync(System.Guid[] InputUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetInputUIDsFromControllerUIDs", ReplyAction="http://tempuri.org/IInputWebService/GetInputUIDsFromControllerUIDsResponse")]
        System.Threading.Tasks.Task<System.Guid[]> GetInputUIDsFromControllerUIDsAsync(System.Guid[] controllerUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetInputsByUids", ReplyAction="http://tempuri.org/IInputWebService/GetInputsByUidsResponse")]
        System.Threading.Tasks.Task<Input[]> GetInputsByUidsAsync(System.Guid[] inputsUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/DoesSiteHasAvailableInputs", ReplyAction="http://tempuri.org/IInputWebService/DoesSiteHasAvailableInputsResponse")]
        System.Threading.Tasks.Task<bool> DoesSiteHasAvailableInputsAsync(System.Guid siteUid, System.Guid[] notAvailableGuids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/DoesNetworkHasAvailableInputs", ReplyAction="http://tempuri.org/IInputWebService/DoesNetworkHasAvailableInputsResponse")]
        System.Threading.Tasks.Task<bool> DoesNetworkHasAvailableInputsAsync(System.Guid netwrokUid, System.Guid[] notAvailableGuids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/DoesControllerHasAvailableInputs", ReplyAction="http://tempuri.org/IInputWebService/DoesControllerHasAvailableInputsResponse")]
        System.Threading.Tasks.Task<bool> DoesControllerHasAvailableInputsAsync(System.Guid controllerUid, System.Guid[] notAvailableGuids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetInputsStructureByTerm", ReplyAction="http://tempuri.org/IInputWebService/GetInputsStructureByTermResponse")]
        System.Threading.Tasks.Task<ThinSite[]> GetInputsStructureByTermAsync(string searchTerm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetControllerInputItemIDs", ReplyAction="http://tempuri.org/IInputWebService/GetControllerInputItemIDsResponse")]
        System.Threading.Tasks.Task<ItemId[]> GetControllerInputItemIDsAsync(System.Guid controllerUID, System.Nullable<System.Guid> ownerSiteUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetThinInputDetails", ReplyAction="http://tempuri.org/IInputWebService/GetThinInputDetailsResponse")]
        System.Threading.Tasks.Task<ThinInputDetails> GetThinInputDetailsAsync(System.Guid inputUID, System.Guid controllerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetMaxNumberOfInputs", ReplyAction="http://tempuri.org/IInputWebService/GetMaxNumberOfInputsResponse")]
        System.Threading.Tasks.Task<int> GetMaxNumberOfInputsAsync(System.Guid controllerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/GetControllerInputNumbers", ReplyAction="http://tempuri.org/IInputWebService/GetControllerInputNumbersResponse")]
        System.Threading.Tasks.Task<int[]> GetControllerInputNumbersAsync(System.Guid controllerUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInputWebService/BypassInput", ReplyAction="http://tempuri.org/IInputWebService/BypassInputResponse")]
        System.Threading.Tasks.Task<ServiceResponse> BypassInputAsync(System.Guid inputUID, bool bypass);
    }
}
