/*
 * Implements the WCF alarm-state service: it acknowledges, confirms and reads alarm states, and
 * keeps their linked inputs, alarm zones, event logs and connected clients in step. Acknowledging
 * marks alarm rows as acknowledged and keeps them. Confirming requires a prior acknowledgement and
 * then deletes the row. Both paths run the same chain: persist the alarm change, push a client
 * cache update, stamp the linked input through UpdateInputWithNewAlarmState, refresh the alarm
 * zone from that input, then hand off to IEventsWebService, whose response becomes the caller's
 * result. Read methods load alarm states with Input and Controller navigation paths so
 * CreateFullAlarmInfo can build FullAlarmInfo views, and site-scoped queries restrict results to
 * the current WCF user's sites plus shared inputs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.ExtentedEntities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers.FromControllers;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Services
{
    using System.ComponentModel.Composition;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel.Activation;
    using Collective.Enums.LogEvents;

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [Export(typeof(IAlarmStateWebService))]
    public class AlarmStateWebService : BaseWebService<AlarmState>, IAlarmStateWebService
    {
        #region Properties and Constructors

        /// <summary>
        /// One logger shared by all instances; it is also handed to the base service through the
        /// constructor.
        /// </summary>
        private static readonly ILog _logger =
            LogManager.GetLogger(typeof(AlarmStateWebService));

        /// <summary>
        /// Resolved once per instance from TriggersCenter by the AlarmTrigger type; nothing else in
        /// this class reads it.
        /// </summary>
        private ITrigger _clientAlarmTrigger;
        public AlarmStateWebService()
            : base(_logger)
        {
            // The alarm-state repository is built here from a fresh factory through its creation
            // delegate, while input repositories further down come from _repositoryFactory on each
            // use.
            var repositoryFactory = new RepositoryFactory();
            _repository = repositoryFactory.CreateAlarmStateRepository.Invoke();

            _clientAlarmTrigger = TriggersCenter.GetTriggerByType((typeof(AlarmTrigger)), true);
        }

        private IAlarmStateRepository _repository { get; set; }

        #endregion Properties and Constructors

        #region IAlarmStateWebService


        /// <summary>
        /// Returns an error entry rather than throwing when the alarm is missing or already
        /// acknowledged; on success the returned response is the one from the events service, not
        /// the local one. When input is null it is loaded from the alarm's InputUID.
        /// </summary>
        public ServiceResponse AcknowledgeAlarm(Guid alarmUID, Guid userUID, DateTime dateTime, Input input = null)
        {
            ServiceResponse response = new ServiceResponse();

            // Only the first row with this UID is used; with no match the method stops at the null
            // check below.
            AlarmState alarmState = _repository.Query(p => p.UID == alarmUID).FirstOrDefault();
            if (alarmState == null)
            {
                _logger.ErrorFormat("NO ALARM FOUND WITH UID = {0} ({1})", alarmUID, Environment.StackTrace);
                response.Add(new ErrorData { SenderUid = alarmUID, SenderType = typeof(AlarmState).AssemblyQualifiedName, Message = "UnableToAcknowledgeTheAlarm_RefreshAndTryAgain" }); //"Unable to acknowledge the alarm from input - Refresh and try again."
                return response;
            }

            // A second acknowledgement is rejected, so AcknowledgedDate and AcknowledgedUserUID
            // keep the values from the first one.
            if (alarmState.IsAcknowledged)
            {
                // Reloads the alarm with its Input and Controller paths only to get a display name
                // for the error; "???" is used when the alarm is not tied to an input.
                var fullAlarmInfo = GetFullAlarmInfo(alarmState.UID);
                string alarmInputName = fullAlarmInfo.IsInputAlarm ? fullAlarmInfo.AlarmInputName : "???";


                _logger.WarnFormat("The ALARM {0} is already ACKNOWLEDGED", alarmUID);

                response.Add(new ErrorData { SenderUid = alarmUID, SenderType = typeof(AlarmState).AssemblyQualifiedName, Message = "TheAlarmOn_0_IsAlreadyAcknowledged", ErrorParams = new string[] { alarmInputName } });
                return response;
            }

            alarmState.IsAcknowledged = true;
            alarmState.AcknowledgedDate = dateTime;
            alarmState.AcknowledgedUserUID = userUID;

            // The row is saved before the client cache update, so clients are told about a state
            // that has already been written.
            _repository.UpdateAll(new List<AlarmState> { alarmState }, false);

            SendClientCacheUpdate(new List<AlarmState> { alarmState }, RefreshElementType.Save);

                // Stamps the input with AlarmAcknowledged and returns it, loaded from the database
                // if the caller passed none, so the zone helper gets an input object.
                input = UpdateInputWithNewAlarmState(dateTime, input, alarmState, LogEventTypeAlarm.AlarmAcknowledged);
            AlarmZoneHelper.Instance.UpdateAlarmZoneStatusAboutInput(input);

            IEventsWebService webService = MefServiceLocator.GetInstance<IEventsWebService>();
            // Overwrites the local response, so a successful acknowledgement reports whatever the
            // events service returns for the log entries.
            response = webService.AcknowledgeAlarmForLogs(alarmUID, userUID);

            return response;
        }
        /// <summary>
        /// Acknowledges every unacknowledged alarm in the table with no site filter; with none it
        /// returns a single error that has no SenderUid.
        /// </summary>
        public ServiceResponse AcknowledgeAll(Guid userUID, DateTime dateTime)
        {
            ServiceResponse response = new ServiceResponse();

            List<AlarmState> alarmStates = _repository.Query(p => p.IsAcknowledged == false).ToList();
            if (alarmStates.NotAny())
            {
                _logger.ErrorFormat("NO ALARM FOUNDS");
                response.Add(new ErrorData { SenderType = typeof(AlarmState).AssemblyQualifiedName, Message = "UnableToAcknowledgeTheAlarm_RefreshAndTryAgain" });
                return response;
            }

            // All states are changed in memory first so a single UpdateAll call and a single
            // client cache update cover the whole batch.
            alarmStates.ForEach(state =>
            {
                state.IsAcknowledged = true;
                state.AcknowledgedDate = dateTime;
                state.AcknowledgedUserUID = userUID;
            });


            _repository.UpdateAll(alarmStates, false);

            SendClientCacheUpdate(alarmStates, RefreshElementType.Save);

            // Per-alarm work runs after the batch save: each alarm stamps its own input, refreshes
            // its zone and acknowledges its log entries. The response is reassigned on every pass,
            // so the value returned is the one from the last alarm handled.
            alarmStates.ForEach(state =>
            {
                var input = UpdateInputWithNewAlarmState(dateTime, null, state, LogEventTypeAlarm.AlarmAcknowledged);
                AlarmZoneHelper.Instance.UpdateAlarmZoneStatusAboutInput(input);
                IEventsWebService webService = MefServiceLocator.GetInstance<IEventsWebService>();
                 response = webService.AcknowledgeAlarmForLogs(state.UID, userUID);
                      
            });      

            return response;
        }

        /// <summary>
        /// Does nothing and returns the input argument unchanged when the alarm has no InputUID.
        /// Otherwise it loads the input if none was given; if the input no longer exists it logs
        /// and returns null without saving or broadcasting.
        /// </summary>
        private Input UpdateInputWithNewAlarmState(DateTime dateTime, Input input, AlarmState state, LogEventTypeAlarm eventTypeAlarm)
        {
            if (state.InputUID != null)
            {
            var hasBeenDeleted = false;
            if (input == null)
            {
                using (var inputRepository = _repositoryFactory.CreateInputRepository.Invoke())
                {
                 input = inputRepository.Query(p => p.UID == state.InputUID.Value).FirstOrDefault();
                }
                if (input == null)
                {
                 _logger.Info("Input has been deleted. - no update");
                      hasBeenDeleted = true;
                }
            }
            if (!hasBeenDeleted)
            {
                // LastEventDelayed takes the event code only when it already held a value; for
                // example a null LastEventDelayed stays null, while a value of any code becomes
                // the AlarmAcknowledged or AlarmConfirmed code. LastEventType ends with the event
                // code in every case, because the byte assignment after the conditional overrides
                // it.
                input.LastEventDate = dateTime;
                input.LastEventDelayed = input.LastEventDelayed != null ? (int)eventTypeAlarm : (int?)null;
                input.LastEventType = input.LastEventType != null ? (int)eventTypeAlarm : (int?)null;
                //Cache type
                input.LastEventType = (byte)eventTypeAlarm;

                var inputs = new List<Input> { input };
                // A new repository is opened for the save, separate from the one used for loading,
                // and is disposed once UpdateAll returns.
                using (var inputRepository = _repositoryFactory.CreateInputRepository.Invoke())
                {
                    inputRepository.UpdateAll(inputs, false);
                }

                // Every client is told about the changed input; the returned input is the same
                // object that was saved here.
                WebServiceHelper.SendUpdateToAllClients(inputs.Cast<IEntity>(), RefreshElementType.Save, true);
            }
            }

            return input;
        }

        /// <summary>
        /// Works from the input side: loads the input with its AlarmStates and acknowledges the
        /// first state found. A missing input returns an empty response with only a warning logged.
        /// </summary>
        public ServiceResponse AcknowledgeAlarmForInput(Guid inputUID, Guid userUID, DateTime dateTime)
        {
            ServiceResponse response = new ServiceResponse();

            Input input;
            using (var inputRepository = _repositoryFactory.CreateInputRepository.Invoke())
            {
                 input = inputRepository.Query(p => p.UID == inputUID, Input.AlarmStatesName).FirstOrDefault();
            }

            if (input == null)
            {
                _logger.WarnFormat("The Input {0} is not found in database - deleted?", inputUID);
                return response;
            }

            // The response filled here is only returned on the no-alarm path; when an alarm
            // exists, the result of AcknowledgeAlarm is returned instead.
            WebServiceHelper.PrepareServiceResponse(response, new List<Input> { input }, "Acknowledge_0_", "Acknowledge_0_");

            if (!input.AlarmStates.Any())
            {
                response.Add(new ErrorData
                {
                    SenderUid = inputUID,
                    SenderType = typeof(Input).AssemblyQualifiedName,
                    Message = "TheInput_0_IsNotUnderAlarmForNow",
                    ErrorParams = new[] { input.Name }
                });

                return response;
            }

            // If several alarm states hang on the input, only the first one is acknowledged.
            Guid alarmUID = input.AlarmStates.First().UID;

            // No input is passed, so AcknowledgeAlarm loads the input again from its repository.
            return AcknowledgeAlarm(alarmUID, userUID, dateTime);
        }

        /// <summary>
        /// Finds the alarm through the input UID, reports an error if the input has no alarm state,
        /// otherwise delegates to ConfirmAlarm.
        /// </summary>
        public ServiceResponse ConfirmAlarmForInput(Guid inputUID, Guid userUID, string description, DateTime dateTime)
        {
            ServiceResponse response = new ServiceResponse();

            AlarmState alarmState = GetAlarmStateFromInput(inputUID);
            
            if(alarmState == null)
            {
                response.Add(new ErrorData
                {
                    SenderUid = inputUID,
                    SenderType = typeof(Input).AssemblyQualifiedName,
                    Message = "UnableToGetTheAlarmStateOfInput"
                });

                return response;
            }

            return ConfirmAlarm(alarmState.UID, userUID, description, dateTime);
        }

        /// <summary>
        /// Confirming requires the alarm to be acknowledged first and then removes the row. Input,
        /// zone and log updates run before the delete, so they still see the alarm state.
        /// </summary>
        public ServiceResponse ConfirmAlarm(Guid alarmUID, Guid userUID, string description, DateTime dateTime)
        {
            ServiceResponse response = new ServiceResponse();

            AlarmState alarmState = _repository.Query(p => p.UID == alarmUID).FirstOrDefault();
            if (alarmState == null)
            {
                _logger.ErrorFormat("NO ALARM FOUND WITH UID = {0} FOR CONFIRM - {1}", alarmUID, Environment.StackTrace);
                response.Add(new ErrorData
                {
                    SenderUid = alarmUID,
                    SenderType = typeof(AlarmState).AssemblyQualifiedName,
                    Message = "UnableToConfirmTheAlarm_RefreshAndTryAgain"
                }); 

                return response;
            }

            // Unacknowledged alarms are refused with an error that names the input, or "???" if
            // there is none; nothing is changed in that case.
            if (alarmState.IsAcknowledged == false)
            {
                _logger.WarnFormat("The ALARM {0} has to be ACKNOWLEDGED", alarmUID);
                var fullAlarmInfo = GetFullAlarmInfo(alarmState.UID);
                string alarmInputName = fullAlarmInfo.IsInputAlarm ? fullAlarmInfo.AlarmInputName : "???";

                response.Add(new ErrorData {
                    SenderUid = alarmUID,
                    SenderType = typeof(AlarmState).AssemblyQualifiedName,
                    Message = "TheAlarm_0_HasToBeAcknowledgedBeforeConfirming",
                    ErrorParams = new string[] { alarmInputName }
                });

                return response;
            }

            // Uses the AlarmConfirmed code; the returned input is null when the alarm has no
            // linked input or the input was deleted, which the check further down relies on.
            var input = UpdateInputWithNewAlarmState(dateTime, null, alarmState, LogEventTypeAlarm.AlarmConfirmed);
            AlarmZoneHelper.Instance.UpdateAlarmZoneStatusAboutInput(input);

            IEventsWebService webService = MefServiceLocator.GetInstance<IEventsWebService>();
            // The events service response is what the caller gets, even though the delete and
            // cache updates below still run after it.
            response = webService.ConfirmAlarmForLogs(alarmUID, userUID, description, dateTime);

            // The entity is marked before DeleteAll, and the client cache is then told to remove
            // it.
            alarmState.MarkAsDeleted();
            _repository.DeleteAll(new[] { alarmState }, false);
            SendClientCacheUpdate(new List<AlarmState> { alarmState }, RefreshElementType.Delete);



            // A second input save notification is sent here with the extra flag set, on top of the
            // one already broadcast inside UpdateInputWithNewAlarmState.
            if (input != null)
            {
                SendClientCacheUpdate(new List<Input> { input }, RefreshElementType.Save, true);
            }

            return response;
        }

        /// <summary>
        /// Confirms every alarm visible to the current WCF user, whether or not it was
        /// acknowledged. Scope comes from WcfUserUID, while the userUID parameter is only passed to
        /// the log confirmation.
        /// </summary>
        public void ConfirmAll(Guid userUID, DateTime dateTime)
        {
            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
            var sharedInputUIDs = UserHelper.GetSharedInputs(userSiteUIDs).ToList();

            // An alarm is included when its input belongs to one of the user's sites or its input
            // UID is in the shared-input list.
            List<AlarmState> alarmStates = _repository.Query(p => (p.Input != null && userSiteUIDs.Contains(p.Input.OwnerSiteUID)) || sharedInputUIDs.Contains(p.InputUID.Value), AlarmState.InputName).ToList();
            // UIDs are captured before the delete so the events service can still be told which
            // alarms were confirmed.
            List<Guid> alarmStateUIDs = alarmStates.Select(al => al.UID).ToList();
            // Distinct input UIDs, so an input with several alarm states is loaded and updated
            // once.
            List<Guid> inputUIDs = alarmStates.Where(p => p.InputUID.HasValue).Select(p => p.InputUID.Value).Distinct().ToList();

            foreach (AlarmState alarmState in alarmStates)
            {
                alarmState.MarkAsDeleted();
            }
            _repository.DeleteAll(alarmStates, false);


            using (var inputRepository = _repositoryFactory.CreateInputRepository.Invoke())
            {
                var inputs = inputRepository.Query(p => inputUIDs.Contains(p.UID)).ToList();
                // Same conditional stamping as a single confirmation but with the
                // AllAlarmsConfirmed code; for example an input whose LastEventType is null keeps
                // null, any other value becomes AllAlarmsConfirmed.
                inputs.ForEach(p =>
                {
                    p.LastEventDate = dateTime;
                    p.LastEventDelayed = p.LastEventDelayed != null
                                                   ? (int)LogEventTypeAlarm.AllAlarmsConfirmed
                                                   : (int?)null;
                    p.LastEventType = p.LastEventType != null
                                          ? (int)LogEventTypeAlarm.AllAlarmsConfirmed
                                          : (int?)null;
                });
                inputRepository.UpdateAll(inputs, false);
                    inputRepository.ConfirmAllInputs(dateTime);

                    //Check whether there are any input alarms not connected to the alarm state table
                    var nonAlarmStateAlarms = inputRepository.Query(p => (p.LastEventType != null && p.LastEventType != (int)LogEventTypeAlarm.AllAlarmsConfirmed && p.LastEventType != (int)LogEventTypeAlarm.AlarmConfirmed)
                        || (p.LastEventDelayed != null && p.LastEventDelayed != (int)LogEventTypeAlarm.AllAlarmsConfirmed && p.LastEventDelayed != (int)LogEventTypeAlarm.AlarmConfirmed)).ToList();
                    // When such inputs exist, the bulk confirmation is run a second time and those
                    // inputs join the list so clients and zones are refreshed for them too.
                    if(nonAlarmStateAlarms.Any())
                    {
                        _logger.Info($"Input alarms not connected to Alarm State table {nonAlarmStateAlarms.Count()} - FIRST = {nonAlarmStateAlarms.First().Name}");
                        inputRepository.ConfirmAllInputs(dateTime);

                        nonAlarmStateAlarms.ForEach(inputs.Add);
                    }
   
                    WebServiceHelper.SendUpdateToAllClients(inputs.Cast<IEntity>(), RefreshElementType.Save);

                // Zones are recomputed once for the full list, including inputs added by the check
                // above.
                AlarmZoneHelper.Instance.UpdateAlarmZoneStatusAboutInputs(inputs);
            }


            IEventsWebService webService = MefServiceLocator.GetInstance<IEventsWebService>();
            webService.ConfirmAllForLogs(userUID, dateTime, alarmStateUIDs);

            // The deleted states are sent to the client cache last, after the log confirmation.
            SendClientCacheUpdate(alarmStates, RefreshElementType.Delete);
        }

        /// <summary>
        /// Gets all alarm states for inputs.
        /// </summary>
        /// <param name="inputUIDs">The input uids.</param>
        /// <returns></returns>
        public IEnumerable<Tuple<Guid, AlarmStateForInput>> GetAlarmStatesForInputs(IEnumerable<Guid> inputUIDs)
        {
            // Builds one pair per input found in the database; requested UIDs with no matching
            // input are left out of the result.
            var states = new List<Tuple<Guid, AlarmStateForInput>>();

            List<AlarmState> alarmStates = _repository.Query(p => p.InputUID != null && inputUIDs.Contains(p.InputUID.Value)).ToList();

            Dictionary<Guid, Input> inputs;
            using (var inputRepository = _repositoryFactory.CreateInputRepository.Invoke())
            {
                 inputs = inputRepository.Query(p => (inputUIDs.Contains(p.UID)), Input.ControllerName).ToDictionary(p => p.UID, p => p);
            }

            foreach (var input in inputs)
            {
                // Inputs without an alarm state pass null to GetTotalState; with several states
                // only the first match is used.
                AlarmState alarmState = alarmStates.FirstOrDefault(p => p.InputUID == input.Key);
                AlarmStateForInput alarmStateForInput = input.Value.GetTotalState(alarmState);
                states.Add(new Tuple<Guid, AlarmStateForInput>(input.Key, alarmStateForInput));
            }

            return states;
        }

        /// <summary>
        /// Gets the alarm info.
        /// </summary>
        /// <param name="alarmUID">The alarm UID.</param>
        /// <returns></returns>
        public FullAlarmInfo GetAlarmInfo(Guid alarmUID)
        {
            // Loads the input with its group and the controller with its network, which
            // CreateFullAlarmInfo reads. Returns null when the alarm is no longer in the table.
            AlarmState alarmState = _repository.Query(p => p.UID == alarmUID , AlarmState.InputName + "." + Input.InputGroupName, AlarmState.ControllerName, AlarmState.ControllerName + "." + Controller.NetworkName).FirstOrDefault();

            if (alarmState == null)
                // in some cases it can happened that signalR send us the message about the alarm, but is already acknlowdged - may be redundant data for signalR is used
                return null;


            return CreateFullAlarmInfo(alarmState);
        }

        /// <summary>
        /// Gets the alarm count.
        /// </summary>
        /// <returns></returns>
        public int GetAlarmCount()
        {
            // Counts every alarm-state row, with no site or user filter.
            return _repository.Query(p => true).Count();
        }

        /// <summary>
        /// Determines whether [is all alarms owned by current user].
        /// </summary>
        /// <returns></returns>
        public bool IsAllAlarmsOwnedByCurrentUser()
        {
                // Reuses the site-scoped alarm list, so only alarms already visible to the user
                // are checked.
                var siteUIDs = GetAllFullAlarmInfo().Select(p => p.AlarmState.AlarmInputOwnerSite);

            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
          // All returns true on an empty sequence, so with no visible alarms the result is true.
          bool allOwnedByCurrentUser = siteUIDs.All(p => userSiteUIDs.Contains(p));

          return allOwnedByCurrentUser;
        }
        /// <summary>
        /// Creates the full alarm info.
        /// </summary>
        /// <param name="alarmState">State of the alarm.</param>
        /// <returns></returns>
        private FullAlarmInfo CreateFullAlarmInfo(AlarmState alarmState)
        {
            // needed for restoring properties not stored in database
            alarmState.FillReflectedProperties();
            // Uses the Input and Controller loaded by the caller's query; the controller's
            // connection and active flags feed the computed InputAlarm state.
            Input input = alarmState.Input;
            FullAlarmInfo result;
            if (input != null)
            {
                // The group name is read only when InputGroupUID is set; otherwise an empty frame
                // name is used.
                string inputFrameName = input.InputGroupUID != null ? input.InputGroup.Name : string.Empty;
                
                alarmState.InputAlarm = input.GetTotalState(alarmState, alarmState.Controller.IsConnected, alarmState.Controller.IsActive());

                result = new FullAlarmInfo(alarmState, alarmState.Input.Instructions, inputFrameName, alarmState.Input.Name, alarmState.Input.AlarmColor);
            }
            else
            {
                // Alarms with no input get empty strings for instructions, frame name, input name
                // and colour.
                result = new FullAlarmInfo(alarmState, "", "", "", "");
            }

            return result;
        }
        /// <summary>
        /// Gets all full alarm info.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<FullAlarmInfo> GetAllFullAlarmInfo()
        {
            // for manager : all alarms for all sites and shared inputs
            var userSiteUIDs = UserHelper.GetSiteUIDsForUserUid(WcfUserUID).ToList();
            // Shared inputs are found from the user's site list, so the two lists together define
            // what this user sees.
            var sharedInputUIDs = UserHelper.GetSharedInputs(userSiteUIDs).ToList();

            var result = new List<FullAlarmInfo>();
            // Unlike ConfirmAll, alarms without an input are excluded here even if they might
            // match the shared list.
            List<AlarmState> alarmStates = _repository.Query(p => p.Input != null && (userSiteUIDs.Contains(p.Input.OwnerSiteUID) || sharedInputUIDs.Contains(p.InputUID.Value)), AlarmState.InputName + "." + Input.InputGroupName, AlarmState.ControllerName, AlarmState.ControllerName + "." + Controller.NetworkName).ToList();

            foreach (AlarmState alarmState in alarmStates)
            {
                result.Add(CreateFullAlarmInfo(alarmState));
                // Unit is called only after the info for this alarm has been built, so
                // CreateFullAlarmInfo reads the loaded navigation properties first.
                alarmState.Unit();
            }

            return result;
        }

        /// <summary>
        /// Gets the state of the alarm from the input.
        /// </summary>
        /// <param name="inputUID">The input uid.</param>
        /// <returns></returns>
        public AlarmState GetAlarmStateFromInput(Guid inputUID)
        {
            // Returns the first alarm state whose InputUID matches, or null; nothing else is
            // loaded.
            AlarmState alarmState = _repository.Query(p => p.InputUID == inputUID).FirstOrDefault();

            return alarmState;
        }

        /// <summary>
        /// Returns the AlarmState itself, not a FullAlarmInfo, loaded with its input, controller
        /// and controller network. Not-found is logged at info level and returns null.
        /// </summary>
        public AlarmState GetFullAlarmInfo(Guid uid)
        {
            var result = _repository.Query(p => p.UID == uid
                                                ,AlarmState. InputName
                                                ,AlarmState.ControllerName
                                                ,AlarmState.ControllerName+"."+Controller.NetworkName
                                                
                                                ).FirstOrDefault();
            if (result == null)
            {
                _logger.InfoFormat("The Alarm State <{0}> was not found in the Database (Deleted?)",uid);
                return null;
            }
            
            result.FillReflectedProperties();
            result.Unit();
            return result;
        }

        /// <summary>
        /// Determines whether [is alarm input still open] [the specified alarm UID]
        /// </summary>
        /// <param name="alarmUID">The alarm UID.</param>
        /// <returns>
        ///   <c>true</c> if [is alarm input still open] [the specified alarm UID] otherwise, <c>false</c>.
        /// </returns>
        public bool IsAlarmInputStillOpen(Guid alarmUID)
        {
            // Returns false when the alarm or its input is missing, and true only when the input's
            // latest action equals ActionType.Inactivated.
            var alarmState = _repository.Query(p => p.UID == alarmUID, AlarmState.InputName).FirstOrDefault();

            if (alarmState == null || alarmState.Input == null)
                return false;

            if (alarmState.Input.LatestAction == (byte)ActionType.Inactivated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Base-class hook that loads the alarm states for the given UIDs; UIDs with no row are
        /// simply missing from the list.
        /// </summary>
        protected override IEnumerable<AlarmState> GetEntitiesFromUIDs(IEnumerable<Guid> uids)
        {
            var entities = _repository.Query(p => uids.Contains(p.UID)).ToList();

            return entities;
        }

     

        #endregion IAlarmStateWebService
    }
}
