/*
 * Serves View_SiteAssets_OwnedByAndShareds rows through the inherited RepositoryBase members, and
 * adds nothing of its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class View_SiteAssets_OwnedByAndSharedsRepository : RepositoryBase<View_SiteAssets_OwnedByAndShareds>, IView_SiteAssets_OwnedByAndSharedsRepository
    {
    }
}
