using System;
using System.Collections.Generic;
using System.Linq;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>Compares the sites that an asset is shared with before and after a change.</summary>
    public static class ShareAssetHelper
    {
        /// <summary>
        /// The sites that the new list adds and those that it drops; false when both lists hold
        /// the same sites.
        /// </summary>
        public static bool GetSharedChanges(IEnumerable<Guid> oldShared, IEnumerable<Guid> newShared, out List<Guid> added, out List<Guid> removed)
        {
            added = newShared.Except(oldShared).ToList();
            removed = oldShared.Except(newShared).ToList();
            return added.Any() || removed.Any();
        }
    }
}
