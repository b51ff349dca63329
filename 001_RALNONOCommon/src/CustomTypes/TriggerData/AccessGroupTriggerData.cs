/*
 * Carries the changed access groups, each as a tuple of type, two strings and a UID, together with
 * the change action and a MAG item id.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Annotations;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    /// <summary>
    ///     Pass information about access group change multi.
    /// </summary>
    public class AccessGroupTriggerData
    {
        public IEnumerable<Tuple<AccessGroupType, string, Guid, string>> ChangedAGs { get; set; }

        public AccessGroupChangeAction AccessGroupChange { get; set; }

        /// <summary>
        /// May be null, so readers must check it before use.
        /// </summary>
        [CanBeNull]
        public ItemId MagItemId { get; set; }
    }
}
