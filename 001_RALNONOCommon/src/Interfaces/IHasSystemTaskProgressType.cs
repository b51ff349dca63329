/*
 * Exposes the settable progress type of a system task.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Interfaces {
    public interface IHasSystemTaskProgressType {
        SystemTaskProgressType ProgressType { get; set; }
    }
}
