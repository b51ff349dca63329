/*
 * Serves Visit rows through RepositoryBase, and the class declares no members.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class VisitRepository : RepositoryBase<Visit>, IVisitRepository
    {
    }
}
