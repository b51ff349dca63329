// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ServiceResponseErrorType : int
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        DBError = 1,
        [EnumMember]
        DependenceError = 2,
        [EnumMember]
        MultiErrors = 3,
        [EnumMember]
        IllegalParameterError = 4,
        [EnumMember]
        EmptyQuery = 5,
        [EnumMember]
        NoConnectionToServer = 6,
        [EnumMember]
        ExceptionDetected = 7,
        [EnumMember]
        ValidationFailure = 8,
        [EnumMember]
        Warning = 9,
        [EnumMember]
        CustomizedFieldNameAlreadyUsed = 10,
        [EnumMember]
        SystemError = 11,
        [EnumMember]
        Validation = 12,
        [EnumMember]
        Permanent = 13,
        [EnumMember]
        Fatal = 14,
        [EnumMember]
        Error = 15
    }
}
