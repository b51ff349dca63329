// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum RefreshElementType
    {
        [EnumMember]
        Update = 0,
        [EnumMember]
        AddNew = 1,
        [EnumMember]
        Delete = 2,
        [EnumMember]
        AlarmsHistory = 3,
        [EnumMember]
        KickCardholderUpdate = 4,
        [EnumMember]
        New = 5,
        [EnumMember]
        Insert = 6,
        [EnumMember]
        Deleted = 7,
        [EnumMember]
        Updated = 8,
        [EnumMember]
        Cancel = 9,
        [EnumMember]
        Added = 10,
        [EnumMember]
        CURRENT_CACHE_OUTPUTS_DELETE_UPDATE = 11,
        [EnumMember]
        CURRENT_CACHE_UPDATE = 12,
        [EnumMember]
        Status = 13,
        [EnumMember]
        ControllerMoved = 14,
        [EnumMember]
        Create = 15,
        [EnumMember]
        Activate = 16,
        [EnumMember]
        Profile = 17,
        [EnumMember]
        All = 18,
        [EnumMember]
        Utc = 19,
        [EnumMember]
        OnlyDetails = 20,
        [EnumMember]
        SimpleDelete = 21,
        [EnumMember]
        Changed = 22,
        [EnumMember]
        Edit = 23,
        [EnumMember]
        DeleteEntity = 24,
        [EnumMember]
        ServerChanges = 25,
        [EnumMember]
        CreateEntity = 26,
        [EnumMember]
        Mag = 27,
        [EnumMember]
        AssemblyCacheRefreshElements = 28,
        [EnumMember]
        Remove = 29,
        [EnumMember]
        CanAllocateAndMustRefresh = 30,
        [EnumMember]
        PolatisController = 31,
        [EnumMember]
        Deleting = 32,
        [EnumMember]
        UpdateEntity = 33,
        [EnumMember]
        SecurityGroup = 34,
        [EnumMember]
        AccessGroup = 35,
        [EnumMember]
        CardholderModified = 36,
        [EnumMember]
        DeleteOnly = 37,
        [EnumMember]
        Site = 38,
        [EnumMember]
        UndefinedAction = 39,
        [EnumMember]
        UpdateElement = 40,
        [EnumMember]
        DeleteElement = 41,
        [EnumMember]
        DELETE = 42,
        [EnumMember]
        ADD = 43,
        [EnumMember]
        UPDATE = 44,
        [EnumMember]
        CardholderDelete = 45,
        [EnumMember]
        CardholderEdit = 46,
        [EnumMember]
        Save = 47,
        [EnumMember]
        FinalRefreshAfterInit = 48,
        [EnumMember]
        ApplicationStateAndStatus = 49,
        [EnumMember]
        Add = 50,
        [EnumMember]
        SiteElements = 51,
        [EnumMember]
        DeletedSiteElements = 52,
        [EnumMember]
        Entity = 53,
        [EnumMember]
        DependentEntity = 54,
        [EnumMember]
        UpdateRecords = 55,
        [EnumMember]
        Full = 56,
        [EnumMember]
        Local = 57,
        [EnumMember]
        Freeze = 58,
        [EnumMember]
        UnFreeze = 59,
        [EnumMember]
        Reader = 60,
        [EnumMember]
        EntityStatus = 61,
        [EnumMember]
        Cache = 62,
        [EnumMember]
        Refresh = 63
    }
}
