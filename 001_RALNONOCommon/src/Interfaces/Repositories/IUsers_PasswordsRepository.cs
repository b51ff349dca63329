// Repository of Users_Passwords entities, as IRepositoryFactory hands it out.
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IUsers_PasswordsRepository : IRepository<Users_Passwords>
    {
    }
}
