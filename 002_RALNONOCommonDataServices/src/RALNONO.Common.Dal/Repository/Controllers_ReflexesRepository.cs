using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_ReflexesRepository : RepositoryBase<Controllers_Reflexes>, IControllers_ReflexesRepository
    {

        /// <summary>The lowest place from 1 to max that the controller uses neither in the database nor in savedPlaces; -1 when all are taken.</summary>
        public int GetNextEmptyPlace(int max, Guid uid, List<int> savedPlaces)
        {
            var used = new HashSet<int>(Set.Where(p => p.ControllerUID == uid).Select(p => p.MemoryLocation));
            used.UnionWith(savedPlaces ?? new List<int>());
            for (var place = 1; place <= max; place++)
            {
                if (!used.Contains(place))
                {
                    return place;
                }
            }

            return -1;
        }
    }
}
