/*
 * Starts and stops a run, with a separate start for after login.
 */
namespace RALNONO.Common.Interfaces {
    public interface IRunner {
        void Run();
        void StopRun();
        void RunAfterLogin();
    }
}
