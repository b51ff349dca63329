// Enum of RALNONO.Common.Interfaces.WebServices, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Interfaces.WebServices
{
    [DataContract]
    public enum WaitingOperationType
    {
        [EnumMember]
        BadgeGroupOperation = 0,
        [EnumMember]
        AccessGroupOperation = 1,
        [EnumMember]
        None = 2,
        [EnumMember]
        UpdatingLocationRules = 3,
        [EnumMember]
        UpdatingCardForms = 4,
        [EnumMember]
        MagGroup = 5,
        [EnumMember]
        CardholderGroup = 6,
        [EnumMember]
        MovingSecurityGroup = 7,
        [EnumMember]
        ReindexingSecurityGroup = 8,
        [EnumMember]
        ControllerInstallationImport = 9,
        [EnumMember]
        MagOperationInProgress = 10,
        [EnumMember]
        CardGroup = 11
    }
}
