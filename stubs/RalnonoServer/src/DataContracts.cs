// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the data contracts, named as the Bridge's clients name them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalnonoServer
{
    internal static class Ns
    {
        public const string Entities = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities";
        public const string Services = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Services";
        public const string Enums = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums";
        public const string CustomizedFields = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO";
        public const string CustomizedTypes = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO.Types.CustomizedTypes";
        public const string Software = "http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Software";
    }

    // The data that the Bridge sends keeps every member it arrives with as extension data, so
    // that the call log shows all that was sent.

    [DataContract(Name = "Cardholder", Namespace = Ns.Entities, IsReference = true)]
    public class Cardholder : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "Card", Namespace = Ns.Entities, IsReference = true)]
    public class Card : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "Controller", Namespace = Ns.Entities, IsReference = true)]
    public class Controller : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "Input", Namespace = Ns.Entities, IsReference = true)]
    public class Input : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "ScheduledMAG", Namespace = Ns.Entities, IsReference = true)]
    public class ScheduledMAG : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "ScheduledAdditionalReader", Namespace = Ns.Entities, IsReference = true)]
    public class ScheduledAdditionalReader : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "CustomizedField", Namespace = Ns.CustomizedFields)]
    [KnownType(typeof(StringCustomizedField))]
    [KnownType(typeof(BooleanCustomizedField))]
    [KnownType(typeof(NumberCustomizedField))]
    [KnownType(typeof(DateTimeCustomizedField))]
    public class CustomizedField : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "StringCustomizedField", Namespace = Ns.CustomizedTypes)]
    public class StringCustomizedField : CustomizedField { }

    [DataContract(Name = "BooleanCustomizedField", Namespace = Ns.CustomizedTypes)]
    public class BooleanCustomizedField : CustomizedField { }

    [DataContract(Name = "NumberCustomizedField", Namespace = Ns.CustomizedTypes)]
    public class NumberCustomizedField : CustomizedField { }

    [DataContract(Name = "DateTimeCustomizedField", Namespace = Ns.CustomizedTypes)]
    public class DateTimeCustomizedField : CustomizedField { }

    [DataContract(Name = "GuiOperationData", Namespace = Ns.Software)]
    public class GuiOperationData : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Name = "ServiceResponse", Namespace = Ns.Services)]
    public class ServiceResponse
    {
        [DataMember] public int AffectedEntityNumber { get; set; }
        [DataMember] public string CaptionFormatString { get; set; }
        [DataMember] public List<string> CaptionParameters { get; set; }
        [DataMember] public List<ErrorData> ErrorMessages { get; set; }
        [DataMember] public bool ErrorOccurred { get; set; }
        [DataMember] public ServiceResponseErrorType ErrorType { get; set; }
        [DataMember] public List<Guid> FailedUidList { get; set; }
        [DataMember] public string SendWorkstationName { get; set; }
        [DataMember] public string SenderUserName { get; set; }
        [DataMember] public Guid SenderUserUID { get; set; }
    }

    [DataContract(Name = "ErrorData", Namespace = Ns.Services)]
    public class ErrorData
    {
        [DataMember] public List<string> EnumerationList { get; set; }
        [DataMember] public List<string> ErrorParams { get; set; }
        [DataMember] public ErrorType ErrorType { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public bool ParametersAreTranslatable { get; set; }
        [DataMember] public string SenderType { get; set; }
        [DataMember] public Guid SenderUid { get; set; }
    }

    [DataContract(Name = "ErrorType", Namespace = Ns.Services)]
    public enum ErrorType
    {
        [EnumMember] Error = 0,
        [EnumMember] Info = 1,
    }

    [DataContract(Name = "ServiceResponseErrorType", Namespace = Ns.Enums)]
    public enum ServiceResponseErrorType
    {
        [EnumMember] None = 0,
        [EnumMember] DBError = 1,
        [EnumMember] DependenceError = 2,
        [EnumMember] MultiErrors = 3,
        [EnumMember] IllegalParameterError = 4,
        [EnumMember] EmptyQuery = 5,
        [EnumMember] NoConnectionToServer = 6,
        [EnumMember] ExceptionDetected = 7,
    }

    [DataContract(Name = "CardholderDeleteMode", Namespace = Ns.Enums + ".CardEnums")]
    public enum CardholderDeleteMode
    {
        [EnumMember] DeleteCardholders = 0,
        [EnumMember] DeleteCardholdersAndCards = 1,
        [EnumMember] ArchiveCardholders = 2,
        [EnumMember] ArchiveCardholdersAndDeleteCards = 3,
        [EnumMember] DeleteCards = 4,
        [EnumMember] DetachCardsFromCardholders = 5,
        [EnumMember] DetachCardsAndDownloadCardholders = 6,
    }

    [DataContract(Name = "RelayControlType", Namespace = Ns.Enums)]
    public enum RelayControlType
    {
        [EnumMember] Normal = 0,
        [EnumMember] AlwaysActivated = 1,
        [EnumMember] ActivateDuringSpecificTime = 2,
        [EnumMember] AlwaysDeactivated = 3,
    }

    [DataContract(Name = "AlarmZoneActionType", Namespace = Ns.Enums + ".AlarmZoneEnums")]
    public enum AlarmZoneActionType
    {
        [EnumMember] None = 0,
        [EnumMember] ArmConstantly = 1,
        [EnumMember] ArmForDuration = 2,
        [EnumMember] ArmUntilNextIntervalInWP = 3,
        [EnumMember] DisarmConstantly = 4,
        [EnumMember] DisarmForDuration = 5,
        [EnumMember] DisarmUntilNextIntervalInWP = 6,
    }

    [DataContract(Name = "GuiOperationType", Namespace = Ns.Enums)]
    public enum GuiOperationType
    {
        [EnumMember] Logout = 0,
        [EnumMember] Login = 1,
        [EnumMember] DisplayMessage = 2,
        [EnumMember] BringToFront = 3,
        [EnumMember] PlaySound = 4,
        [EnumMember] Close = 5,
        [EnumMember] OpenWindow = 6,
    }

    [DataContract(Name = "DigitalOutputStatus", Namespace = Ns.Enums)]
    public enum DigitalOutputStatus
    {
        [EnumMember] Opened = 0,
        [EnumMember] Closed = 1,
        [EnumMember] Unknown = 2,
        [EnumMember] ConstantOn = 3,
        [EnumMember] ConstantOff = 4,
    }

    [DataContract(Name = "DigitalInputStatus", Namespace = Ns.Enums)]
    public enum DigitalInputStatus
    {
        [EnumMember] Opened = 0,
        [EnumMember] Closed = 1,
        [EnumMember] LineCut = 2,
        [EnumMember] LineShort = 3,
        [EnumMember] Unknown = 4,
    }
}
