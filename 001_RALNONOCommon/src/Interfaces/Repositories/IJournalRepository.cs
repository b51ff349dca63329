/*
 * Event journal with one insert per log kind (access, technical, alarm, communication, user
 * manual, Galaxy and general), a queryable union of events, alarm propagation and pruning of old
 * logs for a site.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Entities;

namespace RALNONO.Common.Interfaces.Repositories
{
    public interface IJournalRepository
    {
        void InsertAccessEvent(AccessEventsLog accessEventsLog);
        void InsertTechnicalEvent(TechnicalEventsLog technicalEventsLog);
        void InsertAlarmEvent(AlarmEventsLog alarmEventsLog);
        void InsertCommEvent(CommEventsLog commEventsLog);
        /// <summary>
        /// Returns IQueryable, so filters the caller adds are composed into the query before it
        /// runs.
        /// </summary>
        IQueryable<ExtendedUnionEvent> GetUnionEvents();
        
        /// <summary>
        /// Both propagation calls take one alarm identifier and return a sequence of identifiers.
        /// </summary>
        IEnumerable<Guid> PropagateConfimToPrecedentEvents(Guid alarmUID);
        void InsertUserManualEvent(UserManualEventsLog userManualEventsLog);

        IEnumerable<Guid> PropagateAcknowledgeToPrecedentEvents(Guid alarmUID);
        void DeleteOldLogs(int numberToKeep,string siteName);
        void InsertGalaxyEvent(GalaxyEventsLog galaxyEventsLog);
        void InsertGeneralEvent(GeneralEventsLog generalEventsLog);
    }
}
