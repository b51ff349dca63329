/*
 * An entity exposing its controller's name and identifier, both settable.
 */
using System;

namespace RALNONO.Common.Interfaces.EntityInterfaces {
    public interface IEntityWithController {
        string ControllerName { get; set; }
        Guid ControllerUID { get; set; }
    }
}
