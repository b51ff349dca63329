/*
 * Exposes AlarmZones_GlobalReflexes link rows through IAlarmZoneGlobalReflexRelationRepository,
 * adding nothing to RepositoryBase.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class AlarmZoneGlobalReflexRelationRepository : RepositoryBase<AlarmZones_GlobalReflexes>, IAlarmZoneGlobalReflexRelationRepository
    {
    }
}
