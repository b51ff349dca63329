// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ScheduledEntityStatus : byte
    {
        [EnumMember]
        NewUnknownOrUpdated = 0,
        [EnumMember]
        AskToDownload = 1,
        [EnumMember]
        Downloaded = 2,
        [EnumMember]
        AskToDelete = 3,
        [EnumMember]
        Deleting = 4,
        [EnumMember]
        WaitForConnection = 5,
        [EnumMember]
        AfterTime = 6,
        [EnumMember]
        NotSavedYet = 7,
        [EnumMember]
        FutureDownload = 8,
        [EnumMember]
        NoCardCode = 9,
        [EnumMember]
        NotValidated = 10,
        [EnumMember]
        WaitingForCard = 11,
        [EnumMember]
        NneedDownloading = 12,
        [EnumMember]
        Unhandled = 13,
        [EnumMember]
        WaitingForCredentials = 14,
        [EnumMember]
        WaitingForActivation = 15,
        [EnumMember]
        Expired = 16,
        [EnumMember]
        Progress = 17,
        [EnumMember]
        Published = 18,
        [EnumMember]
        Warning = 19,
        [EnumMember]
        NotPublished = 20,
        [EnumMember]
        Error = 21
    }
}
