// Interface of RALNONO.Common.Collective.Interfaces, members as its callers use them.
using System;

namespace RALNONO.Common.Collective.Interfaces
{
    public interface IEntityWithNameAndUID : IEntityWithName, IEntityWithUID, IEntity
    {
    }
}
