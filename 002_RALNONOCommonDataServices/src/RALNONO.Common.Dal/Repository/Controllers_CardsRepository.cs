using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Controllers_CardsRepository : RepositoryBase<Controllers_Cards>, IControllers_CardsRepository
    {
    }
}
