/*
 * A settable update status paired with a read-only identifier.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Interfaces {
    public interface IHasUpdateStatusAndUid {
        UpdateStatusType UpdateStatus { get; set; }
        System.Guid UID { get; }
    }
}
