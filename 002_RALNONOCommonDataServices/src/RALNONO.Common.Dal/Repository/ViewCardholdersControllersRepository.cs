using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewCardholdersControllersRepository : RepositoryBase<View_Cardholders_Controllers>, IViewCardholdersControllersRepository
    {
    }
}
