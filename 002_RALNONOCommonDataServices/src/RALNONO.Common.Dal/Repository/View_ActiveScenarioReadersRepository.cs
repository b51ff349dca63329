/*
 * Serves View_ActiveScenarioReaders rows through RepositoryBase alone, and declares no members of
 * its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class View_ActiveScenarioReadersRepository : RepositoryBase<View_ActiveScenarioReaders>, IView_ActiveScenarioReadersRepository
    {
    }
}
