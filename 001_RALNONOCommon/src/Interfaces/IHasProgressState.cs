/*
 * Exposes a settable progress state from the shared enumerations.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Interfaces {
    public interface IHasProgressState {
        ProgressStateEnum ProgressState { get; set; }
    }
}
