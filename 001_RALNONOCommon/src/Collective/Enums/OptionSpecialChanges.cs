// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum OptionSpecialChanges
    {
        [EnumMember]
        ConnectionStringChanged = 0,
        [EnumMember]
        JournalConnectionStringChanged = 1,
        [EnumMember]
        UpdateNothing = 2,
        [EnumMember]
        LoggingConnectionString = 3,
        [EnumMember]
        Antipassback = 4,
        [EnumMember]
        MainServerLogLevel = 5,
        [EnumMember]
        NewLanguage = 6,
        [EnumMember]
        CommunicationMode = 7,
        [EnumMember]
        UseGapb = 8,
        [EnumMember]
        MaintenanceRestartServices = 9
    }
}
