/*
 * Exposes the RepositoryBase operations for LiftLocalReflexes_Outputs rows and adds nothing of its
 * own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class LiftLocalReflexes_OutputsRepository : RepositoryBase<LiftLocalReflexes_Outputs>, ILiftLocalReflexes_OutputsRepository
    {
    }
}
