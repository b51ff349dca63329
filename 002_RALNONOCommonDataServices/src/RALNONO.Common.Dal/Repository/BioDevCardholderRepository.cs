/*
 * Exposes BioDevCardholder records through IBioDevCardholderRepository, adding nothing beyond what
 * RepositoryBase provides.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Biometrics;

namespace RALNONO.Common.Dal.Repository
{
    public class BioDevCardholderRepository : RepositoryBase<BioDevCardholder>, IBioDevCardholderRepository
    {
    }
}
