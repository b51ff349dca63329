/*
 * Controller input group links; finds the next empty short place given a maximum and the places
 * already saved.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IControllers_InputGroupsRepository : IRepository<Controllers_InputGroups> {
        short GetNextEmptyPlace(short max, Guid uid, List<short> savedPlaces);
    }
}
