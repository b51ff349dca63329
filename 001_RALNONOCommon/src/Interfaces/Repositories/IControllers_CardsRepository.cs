/*
 * Controller card slots: the next empty place given a maximum, with an out flag for holes, and the
 * list of empty places.
 */
using System;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IControllers_CardsRepository : IRepository<Controllers_Cards>
    {
        int GetNextEmptyPlaceFromDatabase(int max, Guid uid, out bool isHole);
        SP_GetEmptyPlaces_Result[] GetEmptyPlaces(Guid controlerUID);
    }
}
