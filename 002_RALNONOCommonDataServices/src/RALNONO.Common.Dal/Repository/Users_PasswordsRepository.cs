/*
 * Serves Users_Passwords rows through the inherited RepositoryBase members, and declares nothing
 * of its own.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class Users_PasswordsRepository : RepositoryBase<Users_Passwords>, IUsers_PasswordsRepository
    {
    }
}
