/*
 * Wraps each Guid of the given list in a new PseudoSimpleEntity and returns them in a new list,
 * using the Telerik ForEach extension.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities.PseudoEntities;
using Telerik.Windows.Diagrams.Core;

namespace RALNONO.Common.Entities.Helpers
{
    public static class PseudoEntityHelper
    {
        public static IList<PseudoSimpleEntity> CreateList(IList<Guid> uids)
        {
            var result = new List<PseudoSimpleEntity>();

            uids.ForEach(p => result.Add(new PseudoSimpleEntity(p)));

            return result;
        }
    }
}
