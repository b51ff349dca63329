// Repository of AlarmZones_GlobalReflexes entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IAlarmZoneGlobalReflexRelationRepository : IRepository<AlarmZones_GlobalReflexes>
    {
    }
}
