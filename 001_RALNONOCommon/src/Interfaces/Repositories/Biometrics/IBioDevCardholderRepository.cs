// Repository of BioDevCardholder entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories.Biometrics
{
    public interface IBioDevCardholderRepository : IRepository<BioDevCardholder>
    {
    }
}
