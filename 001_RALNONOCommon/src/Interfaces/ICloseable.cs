/*
 * Closing steps: a boolean preview of navigating out, then a forced close or a cancel.
 */
namespace RALNONO.Common.Interfaces {
    public interface ICloseable {
        bool PreviewNavigateOut();
        void ForceClose();
        void CancelClose();
    }
}
