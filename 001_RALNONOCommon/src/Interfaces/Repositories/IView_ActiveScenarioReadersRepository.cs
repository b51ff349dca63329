// Repository of View_ActiveScenarioReaders entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IView_ActiveScenarioReadersRepository : IRepository<View_ActiveScenarioReaders>
    {
    }
}
