// Repository of View_MissingDpFromMags entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IViewMissingDpFromMagsRepository : IRepository<View_MissingDpFromMags>
    {
    }
}
