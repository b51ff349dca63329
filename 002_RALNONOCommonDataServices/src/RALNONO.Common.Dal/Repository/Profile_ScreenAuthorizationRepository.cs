/*
 * Exposes the RepositoryBase operations for Profiles_ScreensAuthorization rows and adds nothing of
 * its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Profile_ScreenAuthorizationRepository : RepositoryBase<Profiles_ScreensAuthorization>, IProfile_ScreenAuthorizationRepository
    {
    }
}
