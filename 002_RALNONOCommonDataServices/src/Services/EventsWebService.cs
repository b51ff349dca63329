/*
 * Serves alarm and access-event journal data for the calling user, limited to that user's sites,
 * and records alarm acknowledgements and confirmations. Acknowledge and confirm calls build a new
 * alarm event row through GetInfoForExistingAlarm, which resolves the user, cardholder, alarm
 * state and input sites. They then mark earlier events in a JournalRepository, insert the row, and
 * fire the client alarm trigger and the alarm-operation trigger. Access-event browsing (last,
 * next, previous, first, counts) is built on GetRelevantAccessEvents, whose site scope is fixed by
 * _siteUIDs in the constructor. Each lookup narrows first by an explicit reader list, else by the
 * readers of a MAG, else by date only.
 */
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Collective.Wcf;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Repositories.Journal;
using RALNONO.Common.Interfaces.WebServices;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.ServiceModel.Activation;
using RALNONO.Common.Triggers;
using RALNONO.Common.Triggers.FromControllers;
using RALNONO.Common.Dal.Repository;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;
using RxTriggers.SignalR.Net.Server;
using RALNONO.Common.CustomTypes.TriggerData;
using System.Threading.Tasks;
using RALNONO.Common;
using RALNONO.Common.Database;
using RxTriggers.SignalR.Common.Entities;
using System.Collections;
using RALNONO.Common.IntlAccess;

namespace RALNONO.Common.Data.Services.Services
{
    /// <summary>
    /// Exported through MEF under IEventsWebService and allowed to run in ASP.NET compatibility
    /// mode when hosted under WCF.
    /// </summary>
    [Export(typeof(IEventsWebService))]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class EventsWebService : LiteBaseWebService, IEventsWebService
    {
        #region Members

        /// <summary>
        /// One logger shared by all instances; lookup failures are logged here rather than thrown.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(EventsWebService));

        public IExtendedUnionEventsRepository Repository;

        /// <summary>
        /// Creates short-lived repositories; every method that uses it wraps the created repository
        /// in a using block, so none outlive a single call.
        /// </summary>
        internal readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();

        /// <summary>
        /// Kept for the whole service instance and used only by GetMagReaderUIDs to turn a MAG UID
        /// into its reader UIDs.
        /// </summary>
        private readonly IAccessGroupsSecurityGroupsRelationsRepository _accessGroupSecurityGroupRepository = new AccessGroupSecurityGroupRelationRepository();

        /// <summary>
        /// Receives activate/deactivate/confirm operations with lists of alarm UIDs after the
        /// journal has been updated.
        /// </summary>
        private readonly ITrigger _alarmOperationTrigger;

        /// <summary>
        /// Receives the newly inserted AlarmEventsLog rows so clients can show them, together with
        /// the row's related UIDs.
        /// </summary>
        private readonly ITrigger _clientAlarmTrigger;
        private IAccessEventsLogRepository _accessEventsRepository;
        private IExtendedUnionEventsRepository _repository;

        /// <summary>
        /// Site UIDs the calling user may see, resolved once at construction; every access-event
        /// query goes through GetRelevantAccessEvents, which filters on this set.
        /// </summary>
        private IEnumerable<Guid> _siteUIDs;

        #endregion

        #region Constructors

        /// <summary>
        /// Looks up both triggers by type, opens the journal context and fixes the user's site
        /// scope from WcfUserUID, so a user's site changes do not reach an existing instance.
        /// </summary>
        public EventsWebService()
        {
            _clientAlarmTrigger = TriggersCenter.GetTriggerByType(typeof(AlarmTrigger));
            _alarmOperationTrigger = TriggersCenter.GetTriggerByType(typeof(AlarmOperationTrigger));
            JournalEntities = DatabaseFactory.GetJournalDB();

            _siteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Journal database context used directly by the alarm-event, count and access-event
        /// queries; it is assigned in the constructor and kept for the instance's lifetime.
        /// </summary>
        public JournalEntities JournalEntities { get; set; }
     

        #endregion

       
        /// <summary>
        /// Records an acknowledgement as a new event row instead of editing the existing one, then
        /// notifies clients and the alarm-operation side.
        /// </summary>
        public ServiceResponse AcknowledgeAlarmForLogs(Guid alarmUID, Guid userUID)
        {
            var opResult = new ServiceResponse();


            // Item1 is the alarm state, Item2 the prefilled event row and Item3 the response;
            // Item1 and Item2 are null whenever Item3 reports an error, so the check below must
            // come first.
            var infoTuple = GetInfoForExistingAlarm(userUID, alarmUID);

            if (infoTuple.Item3.ErrorOccurred)
            {
                return infoTuple.Item3;
            }
            var eventLog = infoTuple.Item2;


            // The new row reads as acknowledged but not confirmed, and its Type is overwritten
            // from the alarm's own type to Acknowledged.
            eventLog.IsAcknowledged = true;
            eventLog.IsConfirmed = false;
            eventLog.Type = (int) AlarmStateType.Acknowledged;

            // Replaces the user name fields set from the cardholder with values from the user
            // record; if the user is not found they stay as prefilled.
            FillUserInfo(userUID, eventLog);

            IEnumerable<Guid> uids;
            using (var rep = new JournalRepository())
            {
                // ToList runs the propagation while the repository is still open; a deferred
                // sequence would be enumerated after the using block had disposed the repository.
                uids = rep.PropagateAcknowledgeToPrecedentEvents(alarmUID).ToList();

                rep.InsertAlarmEvent(eventLog);
            }

            _clientAlarmTrigger.Fire(new TriggerData
            {
                Data = new List<AlarmEventsLog> { eventLog },
                RelatedUIDs = eventLog.RelatedUIDs.ToList()
            });
            // Unlike the confirm paths, the deactivate operation is handed to a background task
            // and not awaited, so this method returns before that trigger has run.
            Task.Run(() => _alarmOperationTrigger.Fire(new TriggerData
                {
                    Data = new AlarmOperationTriggerData
                    {
                        OperationMode = AlarmOperationTriggerData.Operation.Desactivate,
                        AlarmUIDs = uids.ToList()
                    }
            }));

            return opResult;
        }

        /// <summary>
        /// Confirms one alarm with a comment and a caller-supplied time, which replaces the time
        /// derived in GetInfoForExistingAlarm.
        /// </summary>
        public ServiceResponse ConfirmAlarmForLogs(Guid alarmUID, Guid userUID, string message, DateTime dateTime)
        {
            var opResult = new ServiceResponse();

            var infoTuple = GetInfoForExistingAlarm(userUID, alarmUID);

            if (infoTuple.Item3.ErrorOccurred)
            {
                return infoTuple.Item3;
            }
            var alarmState = infoTuple.Item1;
            var eventLog = infoTuple.Item2;

            // Confirming an unacknowledged alarm is only logged; the confirmation is still written
            // and propagated.
            if (!alarmState.IsAcknowledged)
            {
                _logger.ErrorFormat("The Alarm <{0}> should not be confirmed before it's acknowledged!", alarmState.UID);
            }

            eventLog.ConfirmationComments = message;
            eventLog.IsConfirmed = true;
            eventLog.DateTime = dateTime;
            eventLog.Type = (int) AlarmStateType.Confirmed;

            FillUserInfo(userUID, eventLog);

            IEnumerable<Guid> uids;
            using (var rep = new JournalRepository())
            {
                // Materialized inside the using block for the same reason as in
                // AcknowledgeAlarmForLogs; these UIDs go to the Confirm operation below.
                uids = rep.PropagateConfimToPrecedentEvents(alarmUID).ToList();
                rep.InsertAlarmEvent(eventLog);
            }
            _clientAlarmTrigger.Fire(new TriggerData
            {
                Data = new List<AlarmEventsLog> { eventLog },
                RelatedUIDs = eventLog.RelatedUIDs.ToList()
            });
            _alarmOperationTrigger.Fire(new TriggerData
            {
                Data = new AlarmOperationTriggerData
                {
                    OperationMode = AlarmOperationTriggerData.Operation.Confirm,
                    AlarmUIDs = uids.ToList()
                }
            });
            // Unlike acknowledgement, confirmation also pushes the new row as an alarm-history
            // refresh to client caches.
            WebServiceHelper.SendClientCacheUpdate(
                new List<AlarmEventsLog> { eventLog },
                RefreshElementType.AlarmsHistory,
                string.Empty);
            return opResult;
        }

        /// <summary>
        /// Confirms many alarms at once with a single summary row that is not tied to any alarm or
        /// input (both UIDs are Guid.Empty). Missing user or cardholder only logs and returns, with
        /// nothing written or fired.
        /// </summary>
        public void ConfirmAllForLogs(Guid userUID, DateTime date, IEnumerable<Guid> alarmUIDs)
        {
            var user = GetUserFromUID(userUID);
            if (user == null)
            {
                _logger.ErrorFormat("No USER found for <{0}>", userUID);
                return;
            }

            var cardholder = GetCardholderFromUser(user);
            if (cardholder == null)
            {
                _logger.ErrorFormat("No CARDHOLDERfound for <{0}>", user.UserName);
                return;
            }
            // Marked both acknowledged and confirmed; JournalUpdateDateTime uses the server's
            // local clock while DateTime comes from the caller.
            var eventLog = new AlarmEventsLog
            {
                InputUID = Guid.Empty,
                IsAcknowledged = true,
                IsConfirmed = true,
                Type = (int) AlarmStateType.Confirmed,
                DateTime =  date,
                UserUID = userUID,
                UserFirstName = cardholder.FirstName,
                UserLastName = cardholder.LastName,
                JournalUpdateDateTime = DateTime.Now,
                InputName = "-----",
                AlarmUID = Guid.Empty,
                UserName = user.UserName,
            };
            Tuple<IEnumerable<Guid>, IEnumerable<Guid>> tuple;
            using (var rep = new JournalRepository())
            {
                // Item1 holds the alarm UIDs that were actually confirmed (sent to the ConfirmAll
                // operation) and Item2 the site UIDs involved, used to place the summary row on
                // sites.
                tuple = rep.PropagateAllConfirm(alarmUIDs);
                
                if (tuple.Item2.Any())
                {
                    // The first site becomes the owner and the rest become additional sites.
                    // Example: sites A, B, C gives owner A, AdditionalSites "B" + separator + "C",
                    // matching names, and A, B and C passed to AddUID/AddUIDs.
                    var bestSite = tuple.Item2.First();
                    eventLog.OwnerSiteUID = bestSite;
                    eventLog.OwnerSiteName = UserHelper.GetSiteName(bestSite);
                    eventLog.AddUID(bestSite);

                    // Aggregate throws on an empty sequence, so the additional-site strings are
                    // built only when at least two sites exist and Skip(1) leaves at least one.
                    if (tuple.Item2.Count() > 1)
                    {
                        eventLog.AdditionalSites = tuple.Item2
                            .Select(s => s.ToString())
                            .Skip(1)
                            .ToList()
                            .Aggregate((a, b) => a + Constants.MultiSite.AdditionalSitesSeparator + b);

                        eventLog.AdditionalSitesNames = tuple.Item2
                            .Select(UserHelper.GetSiteName)
                            .Skip(1)
                            .ToList()
                            .Aggregate((a, b) => a + Constants.MultiSite.AdditionalSitesSeparator + b);


                        eventLog.AddUIDs(tuple.Item2.Skip(1).ToList());
                    }
                }

                // If no site was returned, the row is still inserted, with no owner site and no
                // related site UIDs.
                rep.InsertAlarmEvent(eventLog);
            }
            _clientAlarmTrigger.Fire(new TriggerData
            {
                Data = new List<AlarmEventsLog> { eventLog },
                RelatedUIDs = eventLog.RelatedUIDs.ToList()
            });
            _alarmOperationTrigger.Fire(new TriggerData
            {
                Data = new AlarmOperationTriggerData
                {
                    OperationMode = AlarmOperationTriggerData.Operation.ConfirmAll,
                    AlarmUIDs = tuple.Item1.ToList()
                }
            });
            WebServiceHelper.SendClientCacheUpdate(
                new List<AlarmEventsLog> { eventLog },
                RefreshElementType.AlarmsHistory,
                string.Empty);
        }


        /// <summary>
        /// Returns every input alarm visible to the user that has a real start or end date, oldest
        /// start first, with its live total state computed.
        /// </summary>
        public IList<AlarmState> GetActivityAlarms()
        {
            // Visibility is an owned site of the input or an input shared with those sites; both
            // lists are materialized so the query can translate Contains.
            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
            var sharedInputUIDs = UserHelper.GetSharedInputs(userSiteUIDs).ToList();
            List<AlarmState> alarms;
            using (var alarmStateRepository = _repositoryFactory.CreateAlarmStateRepository())
            {
                // A date counts only if its year is after 2000, so a placeholder date such as
                // 1900-01-01 excludes the alarm unless the other date qualifies. The two strings
                // are navigation paths loaded with the query (input and controller with its
                // network).
                alarms = alarmStateRepository.Query(al => ((al.IsInputAlarm && al.StartAlarmDate != null && al.StartAlarmDate.Value.Year > 2000)
                    || (al.IsInputAlarm && al.EndAlarmDate != null && al.EndAlarmDate.Value.Year > 2000)) 
                    && al.Input != null && (userSiteUIDs.Contains(al.Input.OwnerSiteUID) 
                    || sharedInputUIDs.Contains(al.InputUID.Value))
                   , AlarmState.InputName, AlarmState.ControllerName + "." + Controller.NetworkName)
                   .OrderBy(p => p.StartAlarmDate)
                   .ToList();

                foreach (var alarm in alarms)
                {
                    // Each alarm is enriched while the repository is still open; GetTotalState
                    // combines the alarm with its controller's connected and active flags.
                    alarm.FillReflectedProperties();
                    var input = alarm.Input;
                    if (input != null)
                    {
                        alarm.InputAlarm = input.GetTotalState(alarm, alarm.Controller.IsConnected, alarm.Controller.IsActive());
                    }
                    alarm.Unit();
                }
            }
            return alarms;
        }

        /// <summary>
        /// Returns Guid.Empty when no event has that UID, since FirstOrDefault on a Guid projection
        /// yields the default value.
        /// </summary>
        public Guid GetAlarmStateUIDFromEvent(Guid eventUID)
        {

            var res = JournalEntities.AlarmEventsLogs.Where(al => al.UID == eventUID)
                .Select(p => p.AlarmUID).FirstOrDefault();


            return res;
        }

        /// <summary>
        /// Returns null for an unknown UID after logging it; callers must handle null.
        /// </summary>
        public AlarmEventsLog GetEventLog(Guid eventLogUID)
        {
            var res = JournalEntities.AlarmEventsLogs.Where(al => al.UID == eventLogUID).FirstOrDefault();
            if (res == null)
            {
                _logger.ErrorFormat("Illegal Event Log requested <{0}>", eventLogUID);
            }
            return res;
        }

        /// <summary>
        /// Returns the newest count alarm events on the user's sites, matching either the owner
        /// site or the text of AdditionalSites.
        /// </summary>
        public List<AlarmEventsLog> GetLastAlarmsByCount(int count)
        {
            var sites = UserHelper.GetSiteUIDsForUserUid(WcfUserUID);

            // Additional sites are tested by substring on the joined string, so a site matches
            // when its GUID text appears anywhere in that column.
            var eventsLogList = JournalEntities.AlarmEventsLogs.Where(t=>sites.Any(r=>r==t.OwnerSiteUID) ||
                                                                   (t.AdditionalSites != null &&
                                                                    sites.Any(a => t.AdditionalSites.Contains(a.ToString())))
                                             ).OrderByDescending(p => p.DateTime).Take(count).ToList();

            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                // One input query per event fills Instructions; events whose input no longer
                // exists get null through the null-conditional.
                foreach (var alarm in eventsLogList)
                {
                    alarm.Instructions = inputRepository.Query(p => p.UID == alarm.InputUID).FirstOrDefault()?.Instructions;
                }
            }
            return eventsLogList;
        }

        /// <summary>
        /// Same visibility and date filter as GetActivityAlarms applied to one UID, so an existing
        /// alarm outside the user's scope or without a qualifying date returns null.
        /// </summary>
        public AlarmState GetAlarmStateByUID(Guid uid)
        {
            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
            var sharedInputUIDs = UserHelper.GetSharedInputs(userSiteUIDs).ToList();
            using (var alarmStateRepository = _repositoryFactory.CreateAlarmStateRepository())
            {
                var alarmState = alarmStateRepository.Query(al => al.UID == uid && ((al.IsInputAlarm 
                    && al.StartAlarmDate != null && al.StartAlarmDate.Value.Year > 2000)
                    || (al.IsInputAlarm && al.EndAlarmDate != null && al.EndAlarmDate.Value.Year > 2000))
                    && al.Input != null
                    && (userSiteUIDs.Contains(al.Input.OwnerSiteUID) 
                        || sharedInputUIDs.Contains(al.InputUID.Value)),
                        AlarmState.InputName,
                        AlarmState.ControllerName + "." + Controller.NetworkName)
                        .OrderBy(p => p.StartAlarmDate)
                   .FirstOrDefault();

                if (alarmState == null)
                {
                    return null;
                }

                alarmState.FillReflectedProperties();
                var input = alarmState.Input;
                if (input != null)
                {
                    alarmState.InputAlarm = input.GetTotalState(alarmState,
                        alarmState.Controller.IsConnected, alarmState.Controller.IsActive());
                }
                alarmState.Unit();



                return alarmState;
            }
        }


        /// <summary>
        /// Batch form of GetAlarmStateByUID; requested UIDs that fail the visibility or date filter
        /// are silently left out, so the result can be shorter than the input list.
        /// </summary>
        public IList<AlarmState> GetAlarmStatesByUIDs(IList<Guid> alarmUIDs)
        {
            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
            var sharedInputUIDs = UserHelper.GetSharedInputs(userSiteUIDs).ToList();

            List<AlarmState> alarmStates;

            using (var alarmStateRepository = _repositoryFactory.CreateAlarmStateRepository())
            {
                alarmStates = alarmStateRepository.Query(al => alarmUIDs.Contains(al.UID) && 
                    ((al.IsInputAlarm && al.StartAlarmDate != null && al.StartAlarmDate.Value.Year > 2000)
                    || (al.IsInputAlarm && al.EndAlarmDate != null && al.EndAlarmDate.Value.Year > 2000))
                    && al.Input != null 
                    && (userSiteUIDs.Contains(al.Input.OwnerSiteUID) 
                    ||  sharedInputUIDs.Contains(al.InputUID.Value)),
                    AlarmState.InputName,
                    AlarmState.ControllerName + "." + Controller.NetworkName)
                    .OrderBy(p => p.StartAlarmDate)
                    .ToList();

            
                foreach (var alarmState in alarmStates)
                {
                    alarmState.FillReflectedProperties();
                    var input = alarmState.Input;
                    if (input != null)
                    {
                        alarmState.InputAlarm = input.GetTotalState(alarmState,
                            alarmState.Controller.IsConnected, alarmState.Controller.IsActive());
                    }
                    alarmState.Unit();
                }
            }

            return alarmStates;
        }

        /// <summary>
        /// Finds the newest access event at or after the clearing time, narrowed by readers, else
        /// by the MAG's readers, else by site scope alone.
        /// </summary>
        public AccessEventsLog GetLastAccessEvent(Guid magFilterUID, List<Guid> readersFilter, DateTime? clearDateTime)
        {
            // A null clear time becomes one hundred years ago, which in practice removes the lower
            // bound.
            var clearingDateTime = clearDateTime ?? DateTime.Now.AddYears(-100);
            if (readersFilter != null && readersFilter.Any())
            {
                // An explicit reader list takes priority and magFilterUID is then ignored
                // entirely.
                return GetRelevantAccessEvents.Where(e => readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearingDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }

           

            // Null means no MAG filter (empty or the fixed excluded GUID); an empty list is
            // treated the same way and falls through to the unfiltered query.
            var magReaderUIDs = GetMagReaderUIDs(magFilterUID);
            if (magReaderUIDs != null && magReaderUIDs.Any())
            {
                return GetRelevantAccessEvents.Where(e => magReaderUIDs.Contains(e.ReaderUID) && e.DateTime >= clearingDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }

            var accessEvent = GetRelevantAccessEvents.Where(e => e.DateTime >= clearingDateTime)
                .OrderByDescending(e => e.DateTime).FirstOrDefault();

            // Debug logging runs only on the unfiltered path; the two filtered branches return
            // before reaching it.
            if (accessEvent == null)
            {
                _logger.DebugFormat("Last = null: MagUID={0}, readerUIDs={1} , ClearDate={2}",
                    magFilterUID, readersFilter, clearDateTime);
            }
            else
            {
                _logger.DebugFormat("Last = {0}",

                    accessEvent.CardholderLastName + ": " + accessEvent.DateTime.ToString());
            }

            return accessEvent;
        }

        /// <summary>
        /// Returns the two newest in-scope events; Item2 is null when fewer than two exist and both
        /// are null when none exist.
        /// </summary>
        public Tuple<AccessEventsLog, AccessEventsLog> GetLastAndPrevAccessEvents()
        {

            AccessEventsLog prev = null;

            var lastTwo = GetRelevantAccessEvents.OrderByDescending(e => e.DateTime).Take(2).ToArray();
            var last = lastTwo.Any() ? lastTwo[0] : null;
            if (last != null)
            {
                prev = lastTwo.Count() == 2 ? lastTwo[1] : null;
            }

            return new Tuple<AccessEventsLog, AccessEventsLog>(last, prev);

        }


        /// <summary>
        /// Counts journal union events newer than five minutes before the server's local now; the
        /// comparison is strict, so an event exactly at the boundary is not counted.
        /// </summary>
        public int GetLastFiveMinute()
        {
            var test = DateTime.Now.AddMinutes(-5);
            var count = JournalEntities.ExtendedUnionEvents.Count(e => e.DateTime > test);
            return count;
        }

        /// <summary>
        /// Same as GetLastFiveMinute with a thirty-minute window.
        /// </summary>
        public int GetLastHalfHour()
        {
            var test = DateTime.Now.AddMinutes(-30);
            var count = JournalEntities.ExtendedUnionEvents.Count(e => e.DateTime > test);
            return count;
        }

        /// <summary>
        /// Same as GetLastFiveMinute with a one-minute window.
        /// </summary>
        public int GetLastMinute()
        {
            var test = DateTime.Now.AddMinutes(-1);
            var count = JournalEntities.ExtendedUnionEvents.Count(e => e.DateTime > test);
            return count;
        }

        /// <summary>
        /// A fresh query on each access rather than a cached result, so callers can keep composing
        /// filters that run in the database.
        /// </summary>
        private IQueryable<AccessEventsLog> GetRelevantAccessEvents
        {
            get
            {
               
                // An event is in scope when its owner site is one of the user's sites or its
                // AdditionalSites text contains one of them as a substring.
                return JournalEntities.AccessEventsLogs.Where(e=>_siteUIDs.Any(s=>(s == e.OwnerSiteUID || (e.AdditionalSites!=null && e.AdditionalSites.Contains(s.ToString())))));
            }
        }

        /// <summary>
        /// Returns the earliest event strictly after currentDateTime and not before clearDateTime,
        /// using the same reader, MAG, none filter order as GetLastAccessEvent.
        /// </summary>
        public AccessEventsLog GetNextAccessEvent(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            AccessEventsLog next;

            if (readersFilter != null && readersFilter.Any())
            {
                return GetRelevantAccessEvents.Where(e => e.DateTime > currentDateTime && e.DateTime >= clearDateTime && readersFilter.Contains(e.ReaderUID))
                    .OrderBy(e => e.DateTime).FirstOrDefault();

            }


            var magReaderUIDs = GetMagReaderUIDs(magFilterUID);
            if (magReaderUIDs != null && magReaderUIDs.Any())
            {
                return GetRelevantAccessEvents.Where(e => e.DateTime > currentDateTime && e.DateTime >= clearDateTime && magReaderUIDs.Contains(e.ReaderUID))
                    .OrderBy(e => e.DateTime).FirstOrDefault();
            }

            next = GetRelevantAccessEvents.Where(e => e.DateTime > currentDateTime && e.DateTime >= clearDateTime)
                .OrderBy(e => e.DateTime).FirstOrDefault();

            return next;
        }

        /// <summary>
        /// Steps forward and wraps to the first event when the end is reached. Example: events at
        /// 10:00 and 10:05 with current 10:05 finds no next, count is 2, so the 10:00 event is
        /// returned.
        /// </summary>
        public AccessEventsLog GetNextAccessEventOrFirst(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter,
            DateTime? clearDateTime)
        {
            var clearingDateTime = clearDateTime ?? DateTime.Now.AddYears(-100);
            var nextEvent = GetNextAccessEvent(currentDateTime, magFilterUID, readersFilter, clearingDateTime);
            if (nextEvent != null)
            {
                return nextEvent;
            }

            // Wrapping is attempted only with two or more matching events; with one event, the
            // caller is already on it, and with none there is nothing to return.
            var count = GetAccessEventsCount(magFilterUID, readersFilter, clearingDateTime);
            if (count == 1)
            {
                return null;
            }
            if (count == 0)
            {
                return null;
            }
            var firstEvent = GetFirstAccessEvent(magFilterUID, readersFilter, clearingDateTime);
            return firstEvent;
        }

        /// <summary>
        /// Mirror of GetNextAccessEvent: the latest event strictly before currentDateTime and not
        /// before clearDateTime.
        /// </summary>
        public AccessEventsLog GetPrevAccessEvent(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            if (readersFilter != null && readersFilter.Any())
            {
                return GetRelevantAccessEvents.Where(e => e.DateTime < currentDateTime && readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }

           

            var magReaderUIDs = GetMagReaderUIDs(magFilterUID);
            if (magReaderUIDs != null && magReaderUIDs.Any())
            {
                return GetRelevantAccessEvents.Where(e => e.DateTime < currentDateTime && magReaderUIDs.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }

            var prev = GetRelevantAccessEvents.Where(e => e.DateTime < currentDateTime && e.DateTime >= clearDateTime)
                 .OrderByDescending(e => e.DateTime).FirstOrDefault();
            return prev;
        }

        /// <summary>
        /// Steps backward and wraps to the newest event at the start; with zero or one matching
        /// events it returns null, as in GetNextAccessEventOrFirst.
        /// </summary>
        public AccessEventsLog GetPrevAccessEventOrLast(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime? clearDateTime)
        {
            var clearingDateTime = clearDateTime ?? DateTime.Now.AddYears(-100);
            var prevEvent = GetPrevAccessEvent(currentDateTime, magFilterUID, readersFilter, clearingDateTime);
            if (prevEvent != null)
            {
                return prevEvent;
            }

            var count = GetAccessEventsCount(magFilterUID, readersFilter, clearingDateTime);
            if (count == 1)
            {
                return null;
            }
            if (count == 0)
            {
                return null;
            }
            // The resolved clearingDateTime is passed on, so GetLastAccessEvent never applies its
            // own hundred-year default here.
            var lastEvent = GetLastAccessEvent(magFilterUID, readersFilter, clearingDateTime);
            return lastEvent;
        }

        /// <summary>
        /// Narrows the given cardholder list, through the ref parameter, to those whose security
        /// group equals magFilterUID, and reports whether any remain.
        /// </summary>
        private bool AnyCardholderContainsMag(
            Guid magFilterUID,
            ref List<Guid> cardholderUIDs)
        {
            using (var cardholderRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                // A ref parameter cannot be captured in a lambda, so the list is copied to a local
                // before the query uses it.
                var inner = cardholderUIDs;
                cardholderUIDs = cardholderRepository.Query(
                    p => inner.Contains(p.UID) && p.SecurityGroupUID ==
                         magFilterUID).Select(q => q.UID).ToList();
            }
            if (!cardholderUIDs.Any())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects distinct non-empty cardholder UIDs from in-scope events since clearDateTime, on
        /// the listed readers when given, then keeps only those in the MAG.
        /// </summary>
        private bool AnyCardholderFilteredByReaderAndMag(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime, out List<Guid> cardholderUIDs)
        {
            if (readersFilter != null && readersFilter.Any())
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e => e.CardholderUID != null && e.CardholderUID != Guid.Empty
                                && readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .Select(p => p.CardholderUID).Distinct().ToList();
            }
            else
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e => e.CardholderUID != null && e.CardholderUID != Guid.Empty && e.DateTime >= clearDateTime)
                    .Select(p => p.CardholderUID).Distinct().ToList();
            }

            if (AnyCardholderContainsMag(magFilterUID, ref cardholderUIDs))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the user with its personal detail and cardholder paths and copies the user name,
        /// plus first and last name when the cardholder chain exists.
        /// </summary>
        private void FillUserInfo(Guid userUID, AlarmEventsLog eventLog)
        {
            using (var rep = _repositoryFactory.CreateUserRepository())
            {
                var user = rep.Query(p => p.UID == userUID, User.CardholderPersonalDetailName + "." +
                                                            CardholderPersonalDetail
                                                                .CardholderName).FirstOrDefault();


                // A missing user is only logged; the event row keeps whatever user fields it
                // already had.
                if (user == null)
                {
                    _logger.ErrorFormat("USER NOT FOUND {0}", userUID);
                }
                else
                {
                    eventLog.UserName = user.UserName;
                    if (user.CardholderPersonalDetail != null && user.CardholderPersonalDetail.Cardholder != null)
                    {
                        eventLog.UserFirstName = user.CardholderPersonalDetail.Cardholder.FirstName;
                        eventLog.UserLastName = user.CardholderPersonalDetail.Cardholder.LastName;
                    }
                }
            }
        }

        /// <summary>
        /// Counts events with the same reader, MAG, none filter order used by the navigation
        /// methods, so their counts and results agree.
        /// </summary>
        private int GetAccessEventsCount(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            if (readersFilter != null && readersFilter.Any())
            {
                return GetRelevantAccessEvents
                    .Count(e => readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime);
            }


            var magReaderUIDs = GetMagReaderUIDs(magFilterUID);
            if (magReaderUIDs != null && magReaderUIDs.Any())
            {
                return GetRelevantAccessEvents
                    .Count(e => magReaderUIDs.Contains(e.ReaderUID) && e.DateTime >= clearDateTime);
            }

            var count = GetRelevantAccessEvents
                .Count(e => e.DateTime >= clearDateTime);
            return count;
        }


        /// <summary>
        /// Counts in-scope events since clearDateTime made by cardholders of the MAG's security
        /// group, optionally on the listed readers; returns 0 when no such cardholder appears.
        /// </summary>
        private int GetAccessEventsCountFilteredByMag(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            List<Guid> cardholderUIDs;


            var anyCardholderFilteredByReaderAndMag = AnyCardholderFilteredByReaderAndMag(magFilterUID, readersFilter, clearDateTime, out cardholderUIDs);
           

            if (!anyCardholderFilteredByReaderAndMag)
            {
                return 0;
            }

          
            int count;
            if (readersFilter != null && readersFilter.Any())
            {
                count = GetRelevantAccessEvents
                    .Count(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime);
            }
            else
            {
                count = GetRelevantAccessEvents
                    .Count(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && e.DateTime >= clearDateTime);
            }
            return count;
        }


        /// <summary>
        /// Loads an alarm state with its input; null is logged and returned as is.
        /// </summary>
        private AlarmState GetAlarmStateFromUID(Guid uid)
        {
            using (var rep = _repositoryFactory.CreateAlarmStateRepository())
            {
                var alarmState = rep.Query(p => p.UID == uid, AlarmState.InputName).FirstOrDefault();
                if (alarmState == null)
                {
                    _logger.ErrorFormat("No alarm state found for <{0}>", uid);
                }
                return alarmState;
            }
        }

        /// <summary>
        /// Looks up the cardholder linked to the user by CardholderUID; null is logged and
        /// returned.
        /// </summary>
        private Cardholder GetCardholderFromUser(User user)
        {
            using (var cardholdersRepository = _repositoryFactory.CreateCardholdersRepository())
            {
                var cardholder = cardholdersRepository.Query(p => p.UID == user.CardholderUID).FirstOrDefault();


                if (cardholder == null)
                {
                    _logger.ErrorFormat("NO Carholder found for user <{0}>", user.UserName);
                }
                return cardholder;
            }
        }

        /// <summary>
        /// Oldest event not before clearDateTime, with the reader, MAG, none filter order; used as
        /// the wrap target of GetNextAccessEventOrFirst.
        /// </summary>
        private AccessEventsLog GetFirstAccessEvent(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            if (readersFilter != null && readersFilter.Any())
            {
                return GetRelevantAccessEvents.Where(e => readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .OrderBy(e => e.DateTime).FirstOrDefault();
            }


            var magReaderUIDs = GetMagReaderUIDs(magFilterUID);
            if (magReaderUIDs != null && magReaderUIDs.Any())
            {
                return GetRelevantAccessEvents.Where(e => magReaderUIDs.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .OrderBy(e => e.DateTime).FirstOrDefault();
            }

            return GetRelevantAccessEvents.Where(e => e.DateTime >= clearDateTime)
                .OrderBy(e => e.DateTime).FirstOrDefault();
        }

        /// <summary>
        /// Oldest event since clearDateTime by a cardholder in the MAG's security group, optionally
        /// on the listed readers; null when no such cardholder appears.
        /// </summary>
        private AccessEventsLog GetFirstAccessEventFilteredByMag(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {

            List<Guid> cardholderUIDs;


            var anyCardholderFilteredByReaderAndMag = AnyCardholderFilteredByReaderAndMag(magFilterUID, readersFilter, clearDateTime, out cardholderUIDs);
         
            if (!anyCardholderFilteredByReaderAndMag)
            {
                return null;
            }

          
            AccessEventsLog first;
            if (readersFilter != null && readersFilter.Any())
            {
                first = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                     .OrderBy(e => e.DateTime).FirstOrDefault();
            }
            else
            {
                first = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && e.DateTime >= clearDateTime)
                    .OrderBy(e => e.DateTime).FirstOrDefault();
            }
            return first;
        }

       
        /// <summary>
        /// Validates user and cardholder and builds an unsaved AlarmEventsLog describing the
        /// alarm's current state, for the acknowledge and confirm paths to adjust and insert.
        /// </summary>
        private Tuple<AlarmState, AlarmEventsLog, ServiceResponse> GetInfoForExistingAlarm(Guid userUID, Guid alarmUID)
        {
            var serviceResponse = new ServiceResponse();

            AlarmState alarmState = null;
            AlarmEventsLog eventLog = null;
            var user = GetUserFromUID(userUID);
            if (user == null)
            {
                // Errors are returned inside the response with null state and row, not thrown; the
                // caller checks ErrorOccurred.
                serviceResponse.Add(new ErrorData()
                {
                    SenderUid = userUID,
                    SenderType = typeof(User).AssemblyQualifiedName,
                    Message = "UserWasNotFounded"
                });
                return new Tuple<AlarmState, AlarmEventsLog, ServiceResponse>(null, null, serviceResponse);
            }
            var cardholder = GetCardholderFromUser(user);
            if (cardholder == null)
            {
                serviceResponse.Add(new ErrorData()
                {
                    SenderUid = user.CardholderUID,
                    SenderType = AssemblyNameHelper.Cardholder,
                    Message = "NoCardholderFoundForUser_0_",
                    ErrorParams = new [] {user.UserName}
                });
                return new Tuple<AlarmState, AlarmEventsLog, ServiceResponse>(null, null, serviceResponse);
     
            }
            // The alarm state is used without a null check from here on, so an unknown alarmUID
            // fails below instead of producing an error response.
            alarmState = GetAlarmStateFromUID(alarmUID);
            // The event time prefers the acknowledged date, then the end date, then the start
            // date, then now. Example: no acknowledgement, end 10:30 and start 10:00 gives 10:30.
            var dateTime = DateTime.Now;
            if (alarmState.AcknowledgedDate.HasValue)
            {
                dateTime = alarmState.AcknowledgedDate.Value;
            }
            else if (alarmState.EndAlarmDate.HasValue)
            {
                dateTime = alarmState.EndAlarmDate.Value;
            }
            else if (alarmState.StartAlarmDate.HasValue)
            {
                dateTime = alarmState.StartAlarmDate.Value;
            }

            var additionalSites = new List<Site>();
            Tuple<InputGroup, string> inputTuple;
            using (var inputRepository = _repositoryFactory.CreateInputRepository())
            {
                // The query requires an input group, so when the input has no group inputTuple is
                // null and both Instructions and AlarmZoneUID stay unset even if the input has
                // instructions.
                inputTuple = inputRepository.Query(p => p.UID == alarmState.InputUID && p.InputGroupUID.HasValue, Input.InputGroupName).Select(p => new Tuple<InputGroup, string>(p.InputGroup, p.Instructions)).FirstOrDefault();

                // Loads the input's Sites collection separately; these become the row's related
                // and additional sites.
                var sites = inputRepository.Query(p => p.UID == alarmState.InputUID, Input.SitesName)
                    .Select(p => p.Sites).FirstOrDefault();

                if (sites != null && sites.Any())
                {

                    additionalSites.AddRange(sites);
                }
            }



            // Type is copied from the alarm's current type; the acknowledge and confirm callers
            // overwrite it with their own state.
            eventLog = new AlarmEventsLog
            {
                AlarmUID = alarmState.UID,
                DateTime = dateTime,
                InputName = alarmState.Input.Name,
                InputUID = alarmState.InputUID.Value,
                Type = (int) alarmState.AlarmType.Value,
                UserUID = userUID,
                UserFirstName = cardholder.FirstName,
                UserLastName = cardholder.LastName,
                IsAcknowledged = alarmState.IsAcknowledged,
                OwnerSiteUID = alarmState.Input.OwnerSiteUID,
                OwnerSiteName = UserHelper.GetSiteName(alarmState.Input.OwnerSiteUID),
                Instructions = inputTuple?.Item2
            };

            // Aggregate needs at least one element, so the joined strings are built only when the
            // input has sites.
            if (additionalSites.Any())
            {
                
                eventLog.AddUIDs(additionalSites.Select(s=>s.UID).ToList());

                // Joined from RelatedUIDs right after the input's sites are added, before the
                // owner site is added further down.
                eventLog.AdditionalSites = eventLog.RelatedUIDs
                    .Aggregate((a, b) => a + Constants.MultiSite.AdditionalSitesSeparator + b);


                eventLog.AdditionalSitesNames = additionalSites.Select(t=>t.Name)
                    .Aggregate((a, b) => a + Constants.MultiSite.AdditionalSitesSeparator + b);
            }

            var alarmZone = inputTuple?.Item1;
            if (alarmZone != null)
            {
                eventLog.AlarmZoneUID = alarmZone.UID;
            }
            // The owner site is added last, after AdditionalSites and AdditionalSitesNames have
            // been built.
            eventLog.AddUID(alarmState.Input.OwnerSiteUID);
            return new Tuple<AlarmState, AlarmEventsLog, ServiceResponse>(alarmState, eventLog, serviceResponse);
        }

        /// <summary>
        /// Newest event since clearDateTime by a cardholder in the MAG's security group, optionally
        /// on the listed readers; null when no such cardholder appears.
        /// </summary>
        private AccessEventsLog GetLastAccessEventFilteredByMag(Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {

            List<Guid> cardholderUIDs;
            var anyCardholderFilteredByReaderAndMag = AnyCardholderFilteredByReaderAndMag(magFilterUID, readersFilter, clearDateTime, out cardholderUIDs);
         
            if (!anyCardholderFilteredByReaderAndMag)
            {
                return null;
            }

           
            AccessEventsLog last;
            if (readersFilter != null && readersFilter.Any())
            {
                last = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && readersFilter.Contains(e.ReaderUID) && e.DateTime >= clearDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }
            else
            {
                last = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && e.DateTime >= clearDateTime)
                    .OrderByDescending(e => e.DateTime).FirstOrDefault();
            }
            return last;
        }

        /// <summary>
        /// Returns the reader UIDs of a MAG, or null when the UID is Guid.Empty or the fixed GUID
        /// below; callers treat null as no MAG filter.
        /// </summary>
        private List<Guid> GetMagReaderUIDs(Guid magFilterUID)
        {
            List<Guid> result = null;
            if (magFilterUID != Guid.Empty && magFilterUID != Guid.Parse("11111111-1111-1111-1111-111111111111"))
            {
                result = _accessGroupSecurityGroupRepository.GetReaderUIDsOfMagUID(magFilterUID);
            }

            return result;
        }

        /// <summary>
        /// Like GetNextAccessEvent but limited to cardholders of the MAG's security group. The
        /// candidate cardholders are taken only from events after currentDateTime, so the MAG check
        /// looks only at people who could be next.
        /// </summary>
        private AccessEventsLog GetNextAccessEventFilteredByMag(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            List<Guid> cardholderUIDs;
            if (readersFilter != null && readersFilter.Any())
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e =>e.CardholderUID != null && e.CardholderUID != Guid.Empty 
                        && e.DateTime > currentDateTime && e.DateTime >= clearDateTime && readersFilter.Contains(e.ReaderUID))
                    .Select(p => p.CardholderUID).Distinct().ToList();

            }
            else
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e => e.CardholderUID != null && e.CardholderUID != Guid.Empty 
                            && e.DateTime > currentDateTime && e.DateTime >= clearDateTime)
                    .Select(p => p.CardholderUID).Distinct().ToList();
            }

            // The ref call replaces cardholderUIDs with the MAG members among them; null is
            // returned when none remain.
            if (!AnyCardholderContainsMag(magFilterUID, ref cardholderUIDs))
            {
                return null;
            }

            AccessEventsLog next;
            if (readersFilter != null && readersFilter.Any())
            {
                next = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && readersFilter.Contains(e.ReaderUID) && e.DateTime > currentDateTime && e.DateTime >= clearDateTime)
                    .OrderBy(p => p.DateTime).FirstOrDefault();
            }
            else
            {
                next = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && e.DateTime > currentDateTime && e.DateTime >= clearDateTime)
                    .OrderBy(p => p.DateTime).FirstOrDefault();
            }
            return next;
        }

        /// <summary>
        /// Backward counterpart of GetNextAccessEventFilteredByMag; candidate cardholders come only
        /// from events before currentDateTime and not before clearDateTime.
        /// </summary>
        private AccessEventsLog GetPrevAccessEventFilteredByMag(DateTime currentDateTime, Guid magFilterUID, List<Guid> readersFilter, DateTime clearDateTime)
        {
            List<Guid> cardholderUIDs;
            if (readersFilter != null && readersFilter.Any())
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e => e.CardholderUID != null && e.CardholderUID != Guid.Empty &&
                                e.DateTime < currentDateTime && e.DateTime >= clearDateTime && readersFilter.Contains(e.ReaderUID))
                    .Select(p => p.CardholderUID).Distinct().ToList();
            }
            else
            {
                cardholderUIDs = GetRelevantAccessEvents
                    .Where(e => e.CardholderUID != null && e.CardholderUID != Guid.Empty &&
                        e.DateTime < currentDateTime && e.DateTime >= clearDateTime)
                    .Select(p => p.CardholderUID).Distinct().ToList();
            }

            if (!AnyCardholderContainsMag(magFilterUID, ref cardholderUIDs))
            {
                return null;
            }

           
            AccessEventsLog prev;
            if (readersFilter != null && readersFilter.Any())
            {
                prev = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && readersFilter.Contains(e.ReaderUID) && e.DateTime < currentDateTime && e.DateTime >= clearDateTime)
                    .OrderByDescending(p => p.DateTime).FirstOrDefault();
            }
            else
            {
                prev = GetRelevantAccessEvents.Where(e => e.CardholderUID != null && cardholderUIDs.Contains(e.CardholderUID) && e.DateTime < currentDateTime && e.DateTime >= clearDateTime)
                    .OrderByDescending(p => p.DateTime).FirstOrDefault();
            }
            return prev;
        }

        /// <summary>
        /// Plain user lookup by UID; null is logged and returned, and the callers decide whether to
        /// stop.
        /// </summary>
        private User GetUserFromUID(Guid userUID)
        {
            using (var rep = _repositoryFactory.CreateUserRepository())
            {
                var user = rep.Query(p => p.UID == userUID).FirstOrDefault();
                if (user == null)
                {
                    _logger.ErrorFormat("No user found for <{0}>", userUID);
                }
                return user;
            }
        }
    }
}
