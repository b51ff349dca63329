using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    /// <summary>The profiles' authorizations on the screens.</summary>
    public interface IProfile_ScreenAuthorizationRepository : IRepository<Profiles_ScreensAuthorization>
    {
    }
}
