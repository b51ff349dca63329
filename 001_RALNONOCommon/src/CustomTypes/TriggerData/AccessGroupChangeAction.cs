/*
 * Actions on an access group numbered 0 to 3; the later members only alias those values, so a
 * switch cannot hold separate cases for an alias and its original.
 */
using System;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.ChangeData;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public enum AccessGroupChangeAction
    {
         AddLag = 0
         ,Remove
         ,RenameOrUpdate
         ,Convert
         // The names the web services fire the trigger with.
         ,Create = AddLag
         ,Removed = Remove
         ,Delete = Remove
         ,Modified = RenameOrUpdate
         ,ConvertedToMag = Convert
    }
}
