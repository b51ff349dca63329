/*
 * Area storage that lists networks with their priority for a given cardholder and area.
 */
using System;
using System.Collections.Generic;
using RALNONO.Common.Data;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface IAreaRepository : IRepository<Area> {
        IEnumerable<NetworkWithPriority> GetNetworksForAreaAndCardholder(Guid cardholderUID, Guid areaUID);
    }
}
