// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: the data contracts that it cannot take from 001, named as the Bridge's clients name them.
using System.Runtime.Serialization;

namespace RalnonoServer
{
    internal static class Ns
    {
        public const string Entities = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities";
        public const string CustomizedFields = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO";
        public const string CustomizedTypes = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities.DTO.Types.CustomizedTypes";
    }

    // 001 holds the same entities, but under Mono they do not load (fields of WPF types such as
    // Visibility, which Mono lacks), and 001 has no DTO customized fields; the responses and the
    // enums are 001's. The data that the Bridge sends keeps every member it arrives with as
    // extension data, so that the call log shows all that was sent and Database writes each
    // column from the member of its name; the cardholder read back carries its rows the same way.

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
}
