/*
 * Change kinds in which AddOrUpdate aliases Update, both 0 and the default.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.ChangeData;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public enum ChangeMode
    {
        Update = 0, Rename, Delete,
        AddOrUpdate = Update
    }
}
