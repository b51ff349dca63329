namespace RALNONO.Server.API.Bridge.Diagnostic
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RALNONO.Server.API.Bridge.Diagnostic.IDiagnosticWebService")]
    public interface IDiagnosticWebService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ActivateControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/ActivateControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> ActivateControllersAsync(System.Guid[] controllerUIDs, bool initialize, bool getPastEvents);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/DeactivateControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/DeactivateControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> DeactivateControllersAsync(System.Guid[] controllerUIDs, bool clearControllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ReturnAllRelaysToNormal", ReplyAction="http://tempuri.org/IDiagnosticWebService/ReturnAllRelaysToNormalResponse")]
        System.Threading.Tasks.Task ReturnAllRelaysToNormalAsync(RALNONO.Server.API.Bridge.Diagnostic.Site[] sites);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendRelaysActions", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendRelaysActionsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendRelaysActionsAsync(RALNONO.Server.API.Bridge.Diagnostic.Output[] outputs, RALNONO.Server.API.Bridge.Diagnostic.RelayControlType relayControlType, int time, bool separateOutputs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ResetControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/ResetControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> ResetControllersAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendDateTime", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendDateTimeResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendDateTimeAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers, System.DateTime dateTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendFreeCommand", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendFreeCommandResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendFreeCommandAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers, string hexaString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CreateSimulatedTransactions", ReplyAction="http://tempuri.org/IDiagnosticWebService/CreateSimulatedTransactionsResponse")]
        System.Threading.Tasks.Task CreateSimulatedTransactionsAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers, int simulationNumber);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendDailyAndWeeklyPrograms", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendDailyAndWeeklyProgramsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendDailyAndWeeklyProgramsAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendAllCardholders", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendAllCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendAllCardholdersAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendReaders", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendReadersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendReadersAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendControllerDefinitions", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendControllerDefinitionsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendControllerDefinitionsAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/InitializeExceptCardholders", ReplyAction="http://tempuri.org/IDiagnosticWebService/InitializeExceptCardholdersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> InitializeExceptCardholdersAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendTextMessage", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendTextMessageResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendTextMessageAsync(RALNONO.Server.API.Bridge.Diagnostic.Controller[] controllers, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ClearControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/ClearControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> ClearControllersAsync(System.Guid[] controllerUIDs, RALNONO.Server.API.Bridge.Diagnostic.ClearMemoryType memoryType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CanClearControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/CanClearControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.CanClearControllersResponse> CanClearControllersAsync(RALNONO.Server.API.Bridge.Diagnostic.CanClearControllersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/AreControllersAccessible", ReplyAction="http://tempuri.org/IDiagnosticWebService/AreControllersAccessibleResponse")]
        System.Threading.Tasks.Task<bool> AreControllersAccessibleAsync(System.Guid[] controllerUIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CheckUnlockControllers", ReplyAction="http://tempuri.org/IDiagnosticWebService/CheckUnlockControllersResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> CheckUnlockControllersAsync(System.Guid[] controllerUIDs);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CheckAllControllerFullness", ReplyAction="http://tempuri.org/IDiagnosticWebService/CheckAllControllerFullnessResponse")]
        System.Threading.Tasks.Task CheckAllControllerFullnessAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/GetWorkingInputs", ReplyAction="http://tempuri.org/IDiagnosticWebService/GetWorkingInputsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.GetWorkingInputsResponse> GetWorkingInputsAsync(RALNONO.Server.API.Bridge.Diagnostic.GetWorkingInputsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ActivateInputs", ReplyAction="http://tempuri.org/IDiagnosticWebService/ActivateInputsResponse")]
        System.Threading.Tasks.Task ActivateInputsAsync(RALNONO.Server.API.Bridge.Diagnostic.Input[] inputs, bool activate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/GetInputs", ReplyAction="http://tempuri.org/IDiagnosticWebService/GetInputsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.Input[]> GetInputsAsync(System.Guid[] inputUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/GetControllerDoorOutputs", ReplyAction="http://tempuri.org/IDiagnosticWebService/GetControllerDoorOutputsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.Output[]> GetControllerDoorOutputsAsync(System.Guid[] controllerUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendRelaysActionsFromUIDs", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendRelaysActionsFromUIDsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendRelaysActionsFromUIDsAsync(System.Guid[] uids, RALNONO.Server.API.Bridge.Diagnostic.RelayControlType relayControlType, int time, bool separateRelaysInMessage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SimulateInputs", ReplyAction="http://tempuri.org/IDiagnosticWebService/SimulateInputsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SimulateInputsAsync(System.Guid[] inputUIDs, int delayInMs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CanAnyControllersBeActivated", ReplyAction="http://tempuri.org/IDiagnosticWebService/CanAnyControllersBeActivatedResponse")]
        System.Threading.Tasks.Task<bool> CanAnyControllersBeActivatedAsync(System.Guid[] controllerUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/CanAnyControllersBeDeactivated", ReplyAction="http://tempuri.org/IDiagnosticWebService/CanAnyControllersBeDeactivatedResponse")]
        System.Threading.Tasks.Task<bool> CanAnyControllersBeDeactivatedAsync(System.Guid[] controllerUIDs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/GetTheServerDateAndTime", ReplyAction="http://tempuri.org/IDiagnosticWebService/GetTheServerDateAndTimeResponse")]
        System.Threading.Tasks.Task<System.DateTime> GetTheServerDateAndTimeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ResetNmActivity", ReplyAction="http://tempuri.org/IDiagnosticWebService/ResetNmActivityResponse")]
        System.Threading.Tasks.Task ResetNmActivityAsync(bool purgePendings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/SendFreeCommandByUids", ReplyAction="http://tempuri.org/IDiagnosticWebService/SendFreeCommandByUidsResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> SendFreeCommandByUidsAsync(System.Guid[] controllersUids, string hexaString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDiagnosticWebService/ActivateAllRelays", ReplyAction="http://tempuri.org/IDiagnosticWebService/ActivateAllRelaysResponse")]
        System.Threading.Tasks.Task<RALNONO.Server.API.Bridge.Diagnostic.ServiceResponse> ActivateAllRelaysAsync(RALNONO.Server.API.Bridge.Diagnostic.RelayControlType relayActionType, int delay, System.Guid ownerSiteUID);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControllerType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ControllerType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TPL2D = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TPL4D = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open2D = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DS216 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mega2D = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mega4D = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TPL2DR = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TPL4DR = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Jet2D = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Jet4D = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Smart = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenB4 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Flash = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_GD_48 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_GD_96 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_GD_264 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_GD_520 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_G3_48 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_G3_144 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Galaxy_G3_520 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open2D_LC = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open1D = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open1D_LC = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open2D_LC_B4 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open1D_B4 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open1D_LC_B4 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 255,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DigitalInputStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum DigitalInputStatus : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Opened = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LineCut = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LineShort = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DigitalOutputStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum DigitalOutputStatus : int
    {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services")]
    public enum ErrorType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Info = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InputLogicalStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum InputLogicalStatus : int
    {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObjectState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities")]
    [System.FlagsAttribute()]
    public enum ObjectState : int
    {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RelayControlType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum RelayControlType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlwaysActivated = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivateDuringSpecificTime = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlwaysDeactivated = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceResponseErrorType", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums")]
    public enum ServiceResponseErrorType : int
    {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TableControllerState", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTa" +
        "bleEnums")]
    public enum TableControllerState : int
    {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableFragmentationStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTab" +
        "leEnums")]
    public enum TableFragmentationStatus : int
    {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableFullnessStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTa" +
        "bleEnums")]
    public enum TableFullnessStatus : int
    {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TableTopRecordStatus", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.ControllerTab" +
        "leEnums")]
    public enum TableTopRecordStatus : int
    {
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
