// Repository of View_CardControllerMessage entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IView_CardControllerMessageRepository : IRepository<View_CardControllerMessage>
    {
    }
}
