// Interface of RALNONO.Common.Interfaces: an entity with a name, a UID and an update status.
using System;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Interfaces
{
    public interface IEntityWithNameUidAndUpdateStatus : IEntityWithNameAndUID, IEntityWithUpdateStatus, IEntityWithNameAndUpdateStatus
    {
    }
}
