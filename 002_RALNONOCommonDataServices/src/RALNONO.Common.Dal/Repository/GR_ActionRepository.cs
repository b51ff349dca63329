/*
 * Exposes the RepositoryBase operations for GR_Action entities, adding nothing.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class GR_ActionRepository : RepositoryBase<GR_Action>, IGR_ActionRepository
    {
    }
}
