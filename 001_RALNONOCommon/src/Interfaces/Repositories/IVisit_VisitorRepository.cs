// Repository of Visits_Visitors entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IVisit_VisitorRepository : IRepository<Visits_Visitors>
    {
    }
}
