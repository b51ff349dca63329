// Repository of View_SiteAssets_OwnedByAndShareds entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IView_SiteAssets_OwnedByAndSharedsRepository : IRepository<View_SiteAssets_OwnedByAndShareds>
    {
    }
}
