// Interface of RALNONO.Common.Collective.Interfaces, members as its callers use them.
using System;
using RALNONO.Common.Interfaces;

namespace RALNONO.Common.Collective.Interfaces
{
    public interface IEntityWithNameUidAndUpdateStatus : IEntityWithNameAndUID, IEntityWithUpdateStatus
    {
    }
}
