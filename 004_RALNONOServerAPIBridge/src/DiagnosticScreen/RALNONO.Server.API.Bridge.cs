namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DigitalOutputStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum DigitalOutputStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Opened = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConstantOn = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConstantOff = 4,
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputLogicalStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum InputLogicalStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LineShort = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LineCut = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
}
namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;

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
}
namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
}
namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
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
}
namespace RALNONO.Server.API.Bridge.Input {
    using System.Runtime.Serialization;
    using System;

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
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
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
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableControllerState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEnu" +
        "ms")]
    public enum TableControllerState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ready = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deactivated = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderOperation = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Defragmenting = 5,
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableFragmentationStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableE" +
        "nums")]
    public enum TableFragmentationStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFragmented = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlightlyFragmented = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModeratelyFragmented = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HeavilyFragmented = 4,
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableFullnessStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTableEn" +
        "ums")]
    public enum TableFullnessStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan50Pct = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Between50And80Pct = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Between80And90Pct = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoreThan90Pct = 5,
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableTopRecordStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTabl" +
        "eEnums")]
    public enum TableTopRecordStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan50Pct = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Between50And80Pct = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Between80And90Pct = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoreThan90Pct = 4,
    }
}
namespace RALNONO.Server.API.Bridge.DiagnosticScreen {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.DiagnosticScreen.IDiagnosticScreenWebService")]
    public interface IDiagnosticScreenWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetFullControllerInfo", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetFullControllerInfoResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.DiagnosticScreen.FullControllerInfo> GetFullControllerInfoAsync(System.Guid sessionUID, System.Guid controllerUID, RALNONO.Server.API.Bridge.DiagnosticScreen.FullControllerInfo oldFullInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetInputStatus", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetInputStatusResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus>> GetInputStatusAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetFirmwares", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetFirmwaresResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, string>> GetFirmwaresAsync(System.Guid[] controllers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetPhysicalOccupancyOfCardsInControllers", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetPhysicalOccupancyOfCardsInControllersRespo" +
            "nse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, long>> GetPhysicalOccupancyOfCardsInControllersAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetInputTotalDataAsync", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetInputTotalDataAsyncResponse")]
        System.Threading.Tasks.Task GetInputTotalDataAsyncAsync(System.Guid sessionUID, RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs, bool includeParents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetTotalReaderData", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetTotalReaderDataResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedReaderInfo>> GetTotalReaderDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Reader[] readers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetInputTotalData", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetInputTotalDataResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedInputInfo>> GetInputTotalDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Input[] inputs, bool includeParents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetTotalRelayData", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetTotalRelayDataResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedOutputInfo>> GetTotalRelayDataAsync(RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] relays);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetRelayTotalDataAsync", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetRelayTotalDataAsyncResponse")]
        System.Threading.Tasks.Task GetRelayTotalDataAsyncAsync(System.Guid sessionUID, RALNONO.Server.API.Bridge.DiagnosticScreen.Output[] outputs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedInputs", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedInputsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedInputInfo>> GetExtendedInputsAsync(System.Guid[] inputsUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedReaders", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedReadersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedReaderInfo>> GetExtendedReadersAsync(System.Guid[] readerUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedOutputs", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetExtendedOutputsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.ExtendedOutputInfo>> GetExtendedOutputsAsync(System.Guid[] outputUids);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetRelayStatus", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetRelayStatusResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalOutputStatus>> GetRelayStatusAsync(System.Guid[] outputUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticScreenWebService/GetAllInputStatuses", ReplyAction="http://tempuri.org/IDiagnosticScreenWebService/GetAllInputStatusesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, RALNONO.Server.API.Bridge.DiagnosticScreen.DigitalInputStatus>> GetAllInputStatusesAsync();
    }
}
namespace RALNONO.Server.API.Bridge.Input {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Input.IAlarmStateWebService")]
    public interface IAlarmStateWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/AcknowledgeAlarm", ReplyAction="http://tempuri.org/IAlarmStateWebService/AcknowledgeAlarmResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAlarmAsync(System.Guid alarmUID, System.Guid userUID, System.DateTime dateTime, RALNONO.Server.API.Bridge.Input.Input input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/AcknowledgeAlarmForInput", ReplyAction="http://tempuri.org/IAlarmStateWebService/AcknowledgeAlarmForInputResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAlarmForInputAsync(System.Guid inputUID, System.Guid userUID, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/ConfirmAlarm", ReplyAction="http://tempuri.org/IAlarmStateWebService/ConfirmAlarmResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> ConfirmAlarmAsync(System.Guid alarmUID, System.Guid userUID, string description, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/ConfirmAll", ReplyAction="http://tempuri.org/IAlarmStateWebService/ConfirmAllResponse")]
        System.Threading.Tasks.Task ConfirmAllAsync(System.Guid userUID, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetAlarmStateFromInput", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetAlarmStateFromInputResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.AlarmState> GetAlarmStateFromInputAsync(System.Guid inputUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetAlarmStatesForInputs", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetAlarmStatesForInputsResponse")]
        System.Threading.Tasks.Task<System.Tuple<System.Guid, RALNONO.Server.API.Bridge.Input.AlarmStateForInput>[]> GetAlarmStatesForInputsAsync(System.Guid[] inputUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetAllFullAlarmInfo", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetAllFullAlarmInfoResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.FullAlarmInfo[]> GetAllFullAlarmInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetFullAlarmInfo", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetFullAlarmInfoResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.AlarmState> GetFullAlarmInfoAsync(System.Guid uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/IsAlarmInputStillOpen", ReplyAction="http://tempuri.org/IAlarmStateWebService/IsAlarmInputStillOpenResponse")]
        System.Threading.Tasks.Task<bool> IsAlarmInputStillOpenAsync(System.Guid alarmUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/ConfirmAlarmForInput", ReplyAction="http://tempuri.org/IAlarmStateWebService/ConfirmAlarmForInputResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> ConfirmAlarmForInputAsync(System.Guid inputUID, System.Guid userUID, string description, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/AcknowledgeAll", ReplyAction="http://tempuri.org/IAlarmStateWebService/AcknowledgeAllResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.ServiceResponse> AcknowledgeAllAsync(System.Guid userUID, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetAlarmInfo", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetAlarmInfoResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Input.FullAlarmInfo> GetAlarmInfoAsync(System.Guid alarmUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/GetAlarmCount", ReplyAction="http://tempuri.org/IAlarmStateWebService/GetAlarmCountResponse")]
        System.Threading.Tasks.Task<int> GetAlarmCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAlarmStateWebService/IsAllAlarmsOwnedByCurrentUser", ReplyAction="http://tempuri.org/IAlarmStateWebService/IsAllAlarmsOwnedByCurrentUserResponse")]
        System.Threading.Tasks.Task<bool> IsAllAlarmsOwnedByCurrentUserAsync();
    }
}
