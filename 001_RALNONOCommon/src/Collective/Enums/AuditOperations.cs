// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum AuditOperations
    {
        [EnumMember]
        Save = 0,
        [EnumMember]
        Create = 1,
        [EnumMember]
        Delete = 2,
        [EnumMember]
        Copy = 3,
        [EnumMember]
        End = 4,
        [EnumMember]
        Error = 5,
        [EnumMember]
        Group = 6,
        [EnumMember]
        Div = 7,
        [EnumMember]
        Unsynchronized = 8,
        [EnumMember]
        Synchronized = 9,
        [EnumMember]
        Open = 10,
        [EnumMember]
        Close = 11,
        [EnumMember]
        Cancel = 12,
        [EnumMember]
        Update = 13,
        [EnumMember]
        Insert = 14,
        [EnumMember]
        PulseUnconditionalAccess = 15,
        [EnumMember]
        RestoreUnconditionalAccess = 16,
        [EnumMember]
        MaintainUnconditionalAccess = 17,
        [EnumMember]
        GrantDoorAccess = 18,
        [EnumMember]
        SetUnconditionalAccess = 19,
        [EnumMember]
        Activation = 20,
        [EnumMember]
        Deleted = 21,
        [EnumMember]
        Modified = 22,
        [EnumMember]
        Created = 23,
        [EnumMember]
        Change = 24,
        [EnumMember]
        SitePollingStarted = 25,
        [EnumMember]
        SitePollingStopped = 26,
        [EnumMember]
        Deactivate = 27,
        [EnumMember]
        Deletion = 28,
        [EnumMember]
        Creation = 29,
        [EnumMember]
        Modification = 30,
        [EnumMember]
        AlarmZoneGalaxyGroupArm = 31,
        [EnumMember]
        AlarmZoneGalaxyGroupDisArm = 32,
        [EnumMember]
        AlarmZoneGalaxyGroupReleaseArm = 33,
        [EnumMember]
        AlarmZoneGalaxyGroupReleaseDisArm = 34,
        [EnumMember]
        AlarmZoneGalaxyGroupEvacuate = 35,
        [EnumMember]
        AlarmZoneGalaxyGroupStopEvacuate = 36,
        [EnumMember]
        InvalidateVisitors = 37,
        [EnumMember]
        DownloadToController = 38
    }
}
