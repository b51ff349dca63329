/*
 * A job exposing its action, which is Add by default since Add is zero.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces {
    public interface IJobWithActionType {
        JobActionType JobActionType { get; set; }
    }
}
