/*
 * Hooks called when a user logs in and when they log out.
 */
namespace RALNONO.Common.Interfaces {
    public interface ILoggedRunner {
        void LoggedIn();
        void LoggedOut();
    }
}
