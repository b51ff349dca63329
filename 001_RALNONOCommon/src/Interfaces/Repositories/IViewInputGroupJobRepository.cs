// Repository of View_InputGroupJob entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IViewInputGroupJobRepository : IRepository<View_InputGroupJob>
    {
    }
}
