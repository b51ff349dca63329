using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_InputGroupsRepository : RepositoryBase<Controllers_InputGroups>, IControllers_InputGroupsRepository
    {
    }
}
