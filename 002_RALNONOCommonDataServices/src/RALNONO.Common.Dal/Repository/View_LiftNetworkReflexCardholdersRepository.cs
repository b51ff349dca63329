/*
 * Serves View_LiftNetworkReflexCardholders rows with RepositoryBase's members alone, and declares
 * none of its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class View_LiftNetworkReflexCardholdersRepository : RepositoryBase<View_LiftNetworkReflexCardholders>, IView_LiftNetworkReflexCardholders
    {
    }
}
