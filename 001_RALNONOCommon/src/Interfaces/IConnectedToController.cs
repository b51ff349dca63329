/*
 * An entity carrying the settable identifier of its controller.
 */
using System;

namespace RALNONO.Common.Interfaces {
    public interface IConnectedToController {
        Guid ControllerUID { get; set; }
    }
}
