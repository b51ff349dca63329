// One message of a ServiceResponse (data contract as 004's clients declare it).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Services
{
    [DataContract]
    public class ErrorData
    {
        [DataMember]
        public string[] ErrorParams { get; set; }

        [DataMember]
        public ErrorType ErrorType { get; set; }

        /// <summary>Names that the message lists, one a line.</summary>
        [DataMember]
        public List<string> EnumerationList { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool ParametersAreTranslatable { get; set; }

        [DataMember]
        public string SenderType { get; set; }

        [DataMember]
        public Guid SenderUid { get; set; }

        /// <summary>
        /// Warnings and information leave the operation successful; every other type is an error.
        /// </summary>
        public bool IsError
        {
            get
            {
                switch (ErrorType)
                {
                    case ErrorType.Info:
                    case ErrorType.Information:
                    case ErrorType.Informative:
                    case ErrorType.Warning:
                    case ErrorType.WarningResult:
                        return false;
                    default:
                        return true;
                }
            }
        }
    }
}
