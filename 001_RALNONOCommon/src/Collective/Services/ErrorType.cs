// Enum of RALNONO.Common.Collective.Services, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Services
{
    [DataContract]
    public enum ErrorType : int
    {
        [EnumMember]
        Error = 0,
        [EnumMember]
        Info = 1,
        [EnumMember]
        Information = 2,
        [EnumMember]
        Informative = 3,
        [EnumMember]
        Warning = 4,
        [EnumMember]
        WarningResult = 5,
        [EnumMember]
        General = 6,
        [EnumMember]
        FormError = 7,
        [EnumMember]
        Blocking = 8,
        [EnumMember]
        Validation = 9,
        [EnumMember]
        EntityExistsInWeeklyProgram = 10,
        [EnumMember]
        UserFriendly = 11,
        [EnumMember]
        Fatal = 12,
        [EnumMember]
        Unexpected = 13,
        [EnumMember]
        CriticalError = 14,
        [EnumMember]
        EnumToBeTranslated = 15,
        [EnumMember]
        Conflict = 16,
        [EnumMember]
        Minor = 17,
        [EnumMember]
        Critical = 18,
        [EnumMember]
        AccessDenied = 19
    }
}
