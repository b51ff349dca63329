using System.Data.Entity.Migrations;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_CardsRepository : RepositoryBase<Controllers_Cards>, IControllers_CardsRepository
    {

        /// <summary>
        /// The lowest free card place of the controller below max; isHole tells that the place
        /// lies between used places rather than after the last one. -1 when the controller is full.
        /// </summary>
        public int GetNextEmptyPlaceFromDatabase(int max, Guid uid, out bool isHole)
        {
            var used = Set.Where(p => p.ControllerUID == uid).Select(p => p.MemoryLocation).OrderBy(p => p).ToList();
            var place = 1;
            foreach (var location in used)
            {
                if (location > place)
                {
                    break;
                }

                if (location == place)
                {
                    place++;
                }
            }

            isHole = used.Any(p => p > place);
            return place <= max ? place : -1;
        }

        /// <summary>The free card places of the controller between its used ones.</summary>
        public SP_GetEmptyPlaces_Result[] GetEmptyPlaces(Guid controlerUID)
        {
            var used = new HashSet<int>(Set.Where(p => p.ControllerUID == controlerUID).Select(p => p.MemoryLocation));
            var last = used.Count == 0 ? 0 : used.Max();
            return Enumerable.Range(1, last).Where(p => !used.Contains(p)).Select(p => new SP_GetEmptyPlaces_Result { CardLocation = p }).ToArray();
        }
    }
}
