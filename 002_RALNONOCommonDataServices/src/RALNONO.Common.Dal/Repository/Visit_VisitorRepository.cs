/*
 * Serves Visits_Visitors rows with the inherited RepositoryBase members only, and adds nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Visit_VisitorRepository : RepositoryBase<Visits_Visitors>, IVisit_VisitorRepository
    {
    }
}
