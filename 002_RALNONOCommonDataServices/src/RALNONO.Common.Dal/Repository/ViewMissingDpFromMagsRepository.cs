/*
 * Serves View_MissingDpFromMags rows through the inherited RepositoryBase members, and declares
 * nothing else.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class ViewMissingDpFromMagsRepository : RepositoryBase<View_MissingDpFromMags>, IViewMissingDpFromMagsRepository
    {
    }
}
