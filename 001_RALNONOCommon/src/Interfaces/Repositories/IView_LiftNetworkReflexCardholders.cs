// Repository of View_LiftNetworkReflexCardholders entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IView_LiftNetworkReflexCardholders : IRepository<View_LiftNetworkReflexCardholders>
    {
    }
}
