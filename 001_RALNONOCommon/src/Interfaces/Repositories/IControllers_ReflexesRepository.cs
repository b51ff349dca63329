/*
 * Controller reflex links; finds the next empty integer place given a maximum and the places
 * already saved.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IControllers_ReflexesRepository : IRepository<Controllers_Reflexes> {
        int GetNextEmptyPlace(int max, Guid uid, List<int> savedPlaces);
    }
}
