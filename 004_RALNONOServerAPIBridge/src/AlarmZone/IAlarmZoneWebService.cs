namespace RALNONO.Server.API.Bridge.AlarmZone {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmStateForInput", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum AlarmStateForInput : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarm = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Acknowledged = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotUnderAlarm = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnected = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotActivated = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotUnderAlarmByPassed = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnectedByPassed = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotActivatedByPassed = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByPassed = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedNotActivated = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedDisconnected = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedNotConnected = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedNotActivated = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmNotActivated = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDisconnected = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cut = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shorted = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotUnderAlarmOmitted = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnectedOmitted = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotActivatedOmitted = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Omitted = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmBypassed = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedBypassed = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedBypassed = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutBypassed = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedBypassed = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmOmitted = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedOmitted = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedOmitted = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutOmitted = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedOmitted = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedNotActivatedBypassed = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedNotActivatedOmitted = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedDisconnectedBypassed = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDelayedDisconnectedOmitted = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmNotActivatedBypassed = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmNotActivatedOmitted = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDisconnectedBypassed = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAlarmDisconnectedOmitted = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedNotActivatedBypassed = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedNotActivatedOmitted = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedDisconnectedBypassed = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcknowledgedDisconnectedOmitted = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutNotActivated = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutNotActivatedBypassed = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutNotActivatedOmitted = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutDisconnected = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutDisconnectedBypassed = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CutDisconnectedOmitted = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedNotActivated = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedNotActivatedBypassed = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedNotActivatedOmitted = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedDisconnected = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedDisconnectedBypassed = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShortedDisconnectedOmitted = 56,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmZoneActionType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.AlarmZoneEnums")]
    public enum AlarmZoneActionType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArmConstantly = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArmForDuration = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArmUntilNextIntervalInWP = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisarmConstantly = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisarmForDuration = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisarmUntilNextIntervalInWP = 6,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.AlarmZone.IAlarmZoneWebService")]
    public interface IAlarmZoneWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/DeleteAlarmZones", ReplyAction="http://tempuri.org/IAlarmZoneWebService/DeleteAlarmZonesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteAlarmZonesAsync(System.Guid[] alarmZoneUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/InsertAlarmZones", ReplyAction="http://tempuri.org/IAlarmZoneWebService/InsertAlarmZonesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> InsertAlarmZonesAsync(InputGroup[] alarmZones);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/UpdateAlarmZones", ReplyAction="http://tempuri.org/IAlarmZoneWebService/UpdateAlarmZonesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> UpdateAlarmZonesAsync(InputGroup[] alarmZones, bool forceDownload);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/ArmDisarmAlarmZones", ReplyAction="http://tempuri.org/IAlarmZoneWebService/ArmDisarmAlarmZonesResponse")]
        System.Threading.Tasks.Task<ServiceResponse> ArmDisarmAlarmZonesAsync(System.Guid[] alarmZoneUIDs, AlarmZoneActionType alarmZoneActionType, System.Guid userUID, short minuteDuration, short secondDuration);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/CancelTemporaryOperation", ReplyAction="http://tempuri.org/IAlarmZoneWebService/CancelTemporaryOperationResponse")]
        System.Threading.Tasks.Task<ServiceResponse> CancelTemporaryOperationAsync(System.Guid userUID, System.Guid[] alarmZoneUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/RemoveInputsFromAlarmZone", ReplyAction="http://tempuri.org/IAlarmZoneWebService/RemoveInputsFromAlarmZoneResponse")]
        System.Threading.Tasks.Task RemoveInputsFromAlarmZoneAsync(System.Guid[] inputUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/ReturnToWeeklyProgram", ReplyAction="http://tempuri.org/IAlarmZoneWebService/ReturnToWeeklyProgramResponse")]
        System.Threading.Tasks.Task<ServiceResponse> ReturnToWeeklyProgramAsync(System.Guid userUID, System.Guid[] alarmZoneUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/UpdateAlarmZoneStatusFromControllerEvent", ReplyAction="http://tempuri.org/IAlarmZoneWebService/UpdateAlarmZoneStatusFromControllerEventResponse")]
        System.Threading.Tasks.Task UpdateAlarmZoneStatusFromControllerEventAsync(System.Guid[] alarmZoneUIDs, string readerName, AlarmZoneActionType alarmZoneActionType, byte delayMinutes, byte delaySeconds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/GetAllowedInputsForAlarmZone", ReplyAction="http://tempuri.org/IAlarmZoneWebService/GetAllowedInputsForAlarmZoneResponse")]
        System.Threading.Tasks.Task<ServiceResponse> GetAllowedInputsForAlarmZoneAsync(InputGroup alarmZone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/DeleteAlarmZonesWithGRs", ReplyAction="http://tempuri.org/IAlarmZoneWebService/DeleteAlarmZonesWithGRsResponse")]
        System.Threading.Tasks.Task<ServiceResponse> DeleteAlarmZonesWithGRsAsync(System.Guid[] alarmZoneUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/IsAnyGRConnectedToOtherAZs", ReplyAction="http://tempuri.org/IAlarmZoneWebService/IsAnyGRConnectedToOtherAZsResponse")]
        System.Threading.Tasks.Task<bool> IsAnyGRConnectedToOtherAZsAsync(System.Guid azUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/GetAlarmZone", ReplyAction="http://tempuri.org/IAlarmZoneWebService/GetAlarmZoneResponse")]
        System.Threading.Tasks.Task<InputGroup> GetAlarmZoneAsync(System.Guid uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/GetAlarmZoneUIDsFromAction", ReplyAction="http://tempuri.org/IAlarmZoneWebService/GetAlarmZoneUIDsFromActionResponse")]
        System.Threading.Tasks.Task<System.Guid[]> GetAlarmZoneUIDsFromActionAsync(System.Guid actionUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/AcknowledgeAlarmZone", ReplyAction="http://tempuri.org/IAlarmZoneWebService/AcknowledgeAlarmZoneResponse")]
        System.Threading.Tasks.Task<ServiceResponse> AcknowledgeAlarmZoneAsync(System.Guid alarmZoneUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/GetAlarmZonesWithInputs", ReplyAction="http://tempuri.org/IAlarmZoneWebService/GetAlarmZonesWithInputsResponse")]
        System.Threading.Tasks.Task<InputGroup[]> GetAlarmZonesWithInputsAsync(System.Guid[] alarmZoneUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmZoneWebService/PrepareWcfInfoForReflex", ReplyAction="http://tempuri.org/IAlarmZoneWebService/PrepareWcfInfoForReflexResponse")]
        System.Threading.Tasks.Task<System.Guid> PrepareWcfInfoForReflexAsync();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities")]
    [System.FlagsAttribute()]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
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
}
