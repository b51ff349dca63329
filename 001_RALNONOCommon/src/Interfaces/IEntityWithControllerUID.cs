/*
 * Exposes a settable controller identifier, the same shape as IConnectedToController.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IEntityWithControllerUID {
        Guid ControllerUID { get; set; }
    }
}
