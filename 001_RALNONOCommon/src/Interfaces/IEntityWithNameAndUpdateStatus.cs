// Interface of RALNONO.Common.Interfaces: an entity with a name and an update status.
using System;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Interfaces
{
    public interface IEntityWithNameAndUpdateStatus : IEntityWithName, IEntityWithUpdateStatus
    {
    }
}
