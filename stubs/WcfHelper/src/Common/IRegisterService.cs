// Stand-in for the outside library WcfHelper: a service that has registrations to make when it is loaded.
namespace WcfHelper.Common
{
    public interface IRegisterService
    {
        void Register();
    }
}
