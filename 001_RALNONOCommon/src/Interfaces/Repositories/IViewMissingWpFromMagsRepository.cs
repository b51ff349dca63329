// Repository of View_MissingWpFromMags entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IViewMissingWpFromMagsRepository : IRepository<View_MissingWpFromMags>
    {
    }
}
