// Repository of SecurityLevel entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface ISecurityLevelRepository : IRepository<SecurityLevel>
    {
    }
}
