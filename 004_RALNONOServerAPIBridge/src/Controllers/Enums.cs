namespace RALNONO.Server.API.Bridge.Controllers {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ControllerStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NeverActivated = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activate = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotActivate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activating = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unnkown = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerTaskStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ControllerTaskStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeoutOperation = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedJobOperation = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
}
