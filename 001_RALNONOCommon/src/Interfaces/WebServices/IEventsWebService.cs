using RALNONO.Common.Collective.Services;
using RALNONO.Common.Entities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Common.Interfaces.WebServices
{
    /// <summary>
    /// Event counts, alarm handling and browsing of access and alarm event logs.
    /// </summary>
    [ServiceContract]
    public interface IEventsWebService
    {
        /// <summary>
        /// Get last total event count with a given timeout
        /// </summary>
        /// <returns>Last minutes</returns>
        [OperationContract]
        int GetLastFiveMinute();

        /// <summary>
        /// Get last total event count with a given timeout
        /// </summary>
        /// <returns>Last minutes</returns>
        [OperationContract]
        int GetLastHalfHour();

        /// <summary>
        /// Get last total event count with a given timeout
        /// </summary>
        /// <returns>Last minutes</returns>
        [OperationContract]
        int GetLastMinute();

        /// <summary>
        /// Confirms the alarm for logs.
        /// </summary>
        /// <param name="alarmUID">The alarm UID.</param>
        /// <param name="userUID">The user UID.</param>
        /// <param name="message">The message.</param>
        /// <param name="dateTime"></param>
        /// <returns>ServiceResponse.</returns>
        [OperationContract]
        ServiceResponse ConfirmAlarmForLogs(Guid alarmUID, Guid userUID, string message, DateTime dateTime);

        /// <summary>
        /// Acknowledges the alarm for logs.
        /// </summary>
        /// <param name="alarmUID">The alarm UID.</param>
        /// <param name="userUID">The user UID.</param>
        /// <returns>ServiceResponse.</returns>
        [OperationContract]
        ServiceResponse AcknowledgeAlarmForLogs(Guid alarmUID, Guid userUID);

        /// <summary>
        /// Gets the activity alarms.
        /// </summary>
        /// <returns>IList&lt;AlarmState&gt;.</returns>
        [OperationContract]
        IList<AlarmState> GetActivityAlarms();

        /// <summary>
        /// Confirms all for logs.
        /// </summary>
        /// <param name="userUID">The user UID.</param>
        /// <param name="date">The date.</param>
        /// <param name="alarmUIDs">The alarm UI ds.</param>
        [OperationContract]
        void ConfirmAllForLogs(Guid userUID, DateTime date, IEnumerable<Guid> alarmUIDs);

        /// <summary>
        /// Maps an event UID to the UID of its alarm state.
        /// </summary>
        [OperationContract]
        Guid GetAlarmStateUIDFromEvent(Guid eventUID);

        /// <summary>
        /// eventLogUID identifies an alarm event log entry; access events have their own operations
        /// below.
        /// </summary>
        [OperationContract]
        AlarmEventsLog GetEventLog(Guid eventLogUID);

        /// <summary>
        /// Gets the last access event.
        /// </summary>
        /// <param name="clearDateTime">The clear date time.</param>
        /// <param name="magFilter">The mag filter.</param>
        /// <param name="readersFilter">The readers filter.</param>
        /// <returns>RALNONO.Common.Entities.AccessEventsLog.</returns>
        [OperationContract]
        AccessEventsLog GetLastAccessEvent(Guid magFilter, List<Guid> readersFilter, DateTime? clearDateTime);

        /// <summary>
        /// Gets the previus access event.
        /// </summary>
        /// <param name="currentDateTime">The current date time.</param>
        /// <param name="magFilter">The mag filter.</param>
        /// <param name="readersFilter">The readers filter.</param>
        /// <param name="clearDateTime"></param>
        /// <returns>RALNONO.Common.Entities.AccessEventsLog.</returns>
        [OperationContract]
        AccessEventsLog GetPrevAccessEvent(DateTime currentDateTime, Guid magFilter, List<Guid> readersFilter, DateTime clearDateTime);

        /// <summary>
        /// Gets the next access event.
        /// </summary>
        /// <param name="currentDateTime">The current date time.</param>
        /// <param name="magFilter">The mag filter.</param>
        /// <param name="readersFilter">The readers filter.</param>
        /// <param name="clearDateTime"></param>
        /// <returns>RALNONO.Common.Entities.AccessEventsLog.</returns>
        [OperationContract]
        AccessEventsLog GetNextAccessEvent(DateTime currentDateTime, Guid magFilter, List<Guid> readersFilter, DateTime clearDateTime);

        /// <summary>
        /// Gets the last and previus access events.
        /// </summary>
        /// <returns>Tuple&lt;AccessEventsLog, AccessEventsLog&gt;.</returns>
        [OperationContract]
        Tuple<AccessEventsLog, AccessEventsLog> GetLastAndPrevAccessEvents();

        /// <summary>
        /// Gets the next access event or the first event of the logs.
        /// </summary>
        /// <param name="currentDateTime">The current date time.</param>
        /// <param name="magFilterUID">The mag filter UID.</param>
        /// <param name="readersFilter">The readers filter.</param>
        /// <param name="clearDateTime">The date of the clear buffer</param>
        /// <returns>RALNONO.Common.Entities.AccessEventsLog.</returns>
        [OperationContract]
        AccessEventsLog GetNextAccessEventOrFirst(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime? clearDateTime);

        /// <summary>
        /// Gets the prev access event or the last event of the logs.
        /// </summary>
        /// <param name="currentDateTime">The current date time.</param>
        /// <param name="magFilterUID">The mag filter UID.</param>
        /// <param name="readersFilter">The readers filter.</param>
        /// <param name="clearDateTime">The date of the clear buffer</param>
        /// <returns>RALNONO.Common.Entities.AccessEventsLog.</returns>
        [OperationContract]
        AccessEventsLog GetPrevAccessEventOrLast(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime? clearDateTime);

        /// <summary>
        /// Gets the last alarms by count.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <returns>List&lt;AlarmEventsLog&gt;.</returns>
        [OperationContract]
        List<AlarmEventsLog> GetLastAlarmsByCount(int count);

        /// <summary>
        /// Single-item form of GetAlarmStatesByUIDs.
        /// </summary>
        [OperationContract]
        AlarmState GetAlarmStateByUID(Guid uid);

        /// <summary>
        /// Takes an IList, so the caller's order of UIDs is kept on the way in.
        /// </summary>
        [OperationContract]
        IList<AlarmState> GetAlarmStatesByUIDs(IList<Guid> alarmUIDs);
    }
}
