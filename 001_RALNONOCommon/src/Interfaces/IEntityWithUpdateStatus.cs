/*
 * An entity with a settable update status stored as a byte.
 */
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Interfaces {
    public interface IEntityWithUpdateStatus : IEntity {
        byte UpdateStatus { get; set; }
    }
}
