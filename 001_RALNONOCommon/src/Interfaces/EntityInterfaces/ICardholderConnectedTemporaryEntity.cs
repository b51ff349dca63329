/*
 * Contract for a time-bounded entity tied to a cardholder; it joins change tracking, entity
 * identity and a from-to validity window with status fields and a time check against another
 * entity of the same kind.
 */
using System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.EntityInterfaces {
    public interface ICardholderConnectedTemporaryEntity : IObjectWithChangeTracker, IEntity, IFromToValid {
        Guid UID { get; set; }
        Guid CardholderUID { get; set; }

        bool IsTimeConcurrent(ICardholderConnectedTemporaryEntity entity);
        byte Status { get; set; }
        ScheduledEntityStatus ScheduledStatus { get; set; }
        bool DirectDelete { get; set; }
    }
}
