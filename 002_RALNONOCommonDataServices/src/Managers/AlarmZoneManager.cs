/*
 * Runs a periodic pass over all alarm zones, each loaded with its weekly program. The pass
 * recomputes each program's arm state, returns finished manual or timed actions to weekly-program
 * mode, saves the changed zones and broadcasts them to clients, then copies the new real-time arm
 * state onto the zones' inputs. The helper methods share two lists that the pass creates: one of
 * zones to save and one of zones whose inputs must follow. The weekly-program step runs before the
 * duration step, and inputs are updated only after the zones are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Dal;
using RALNONO.Common.Database.Helpers;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    public partial class AlarmZoneManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (AlarmZoneManager));
        private static AlarmZoneManager _instance;
        /// <summary>
        /// Time trigger whose ticks each start one pass of ManageSchedulableEntities.
        /// </summary>
        protected ITrigger _scheduleTimer;
        private readonly IAlarmZoneRepository _repository;
        /// <summary>
        /// Used once per pass to open an input repository, which is disposed when the pass ends.
        /// </summary>
        private readonly IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        

        /// <summary>
        ///  Starts the alarm manager.
        /// </summary>

        protected AlarmZoneManager()
        {
            // Periodically check if some AlarmZone needs to go from ready to armed or vice versa
            ScheduleDelay = Constants.AlarmZoneManagerDelay;
            // The first tick comes one minute after construction, then one every ScheduleDelay
            // seconds, so ScheduleDelay must be set before this line.
            _scheduleTimer = new TimeTrigger
            {
                Interval = TimeSpan.FromSeconds(ScheduleDelay),
                StartTime = DateTime.Now + TimeSpan.FromMinutes(1)
            };
            _scheduleTimer.Subscribe(p => ManageSchedulableEntities());
            _repository = new RepositoryFactory().CreateAlarmZoneRepository();
        }

        public AlarmZoneManager Instance
        {
            get { return _instance; }
        }

        protected int ScheduleDelay { get; set; }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public static void Start()
        {
            // Each call builds a new manager with its own timer and repository and stores it as
            // the static instance.
            _instance = new AlarmZoneManager();
        }

        /// <summary>
        /// One pass of the schedule timer: the zones whose weekly-program state or timed manual
        /// state changed are saved and sent to the clients, and their inputs follow the zone's
        /// arm state.
        /// </summary>
        private void ManageSchedulableEntities()
        {
            var now = DateTime.Now;
            var needToUpdate = new List<InputGroup>();
            var needToUpdateInputs = new List<InputGroup>();
            // The predicate matches every zone, and the weekly program is loaded with each zone so
            // the steps below can read zone.WeeklyProgram.
            var alarmZones = _repository.Query(p => true, InputGroup.WeeklyProgramName).ToList();
            ManageZonesUnderWeeklyPrograms(alarmZones, now, needToUpdate, needToUpdateInputs);
            ManageDurationZones(alarmZones, now, needToUpdate);
            if (needToUpdate.Any())
            {
                _repository.UpdateAll(needToUpdate);
                WebServiceHelper.SendUpdateToAllClients(needToUpdate, RefreshElementType.Local);
            }
            // Every zone in needToUpdateInputs was also added to needToUpdate, so its new state
            // has already been saved when its inputs are updated.
            PropageInputArmIfNeeded(needToUpdateInputs);
        }

        private void ManageZonesUnderWeeklyPrograms(IEnumerable<InputGroup> alarmZones, DateTime now, List<InputGroup> needToUpdate, List<InputGroup> needToUpdateInputs)
        {
            var zonesUnderWP = alarmZones.Where(p => p.WeeklyProgram != null).ToList();
            
            if (zonesUnderWP.Any())
            {
                // Keeps one weekly program per distinct UID, taken from the first zone that uses
                // it, so each program is evaluated once; three zones sharing one program give one
                // entry.
                var wps = zonesUnderWP.Select(p => p.WeeklyProgramUID)
                    .Distinct()
                    .ToList()
                    .Select(weeklyProgramUID => zonesUnderWP.First(p => p.WeeklyProgramUID == weeklyProgramUID).WeeklyProgram).ToList();

                // Maps each program UID to its current state from TimeZoneHelper.IsDateDayOrNight,
                // which is used as the armed flag. The UIDs are already distinct, so ToDictionary
                // cannot hit a duplicate key.
                var statesOfWPs = wps.ToDictionary(p => p.UID,
                    p => TimeZoneHelper.IsDateDayOrNight(p, now));

                // Update interval zones or zones for which manual action type has been reseted.
                ManageIntervalZones(zonesUnderWP, statesOfWPs, needToUpdate);
                
                foreach (var zoneUnderWP in zonesUnderWP)
                {
                    var stateOfWP = statesOfWPs[zoneUnderWP.WeeklyProgramUID.Value];
                    // Update the wp state
                    if (zoneUnderWP.IsWPStatusArm != stateOfWP)
                    {
                        zoneUnderWP.IsWPStatusArm = stateOfWP;
                        AddAlarmZoneToUpdate(needToUpdate, zoneUnderWP);
                    }

                    // Only zones in WP mode take the program's state as their real-time arm state,
                    // and only those zones have their inputs updated.
                    if (zoneUnderWP.IsRealTimeStatusArm != stateOfWP && zoneUnderWP.ActionType == AlarmZoneEnums.AlarmZoneActionType.WP)
                    {
                        zoneUnderWP.IsRealTimeStatusArm = stateOfWP;
                        if (!needToUpdateInputs.Contains(zoneUnderWP))
                        {
                            needToUpdateInputs.Add(zoneUnderWP);
                        }
                        AddAlarmZoneToUpdate(needToUpdate, zoneUnderWP);
                    }
                }
            }
        }

        private void ManageDurationZones(IEnumerable<InputGroup> alarmZones, DateTime now, List<InputGroup> needToUpdate)
        {
            var durationZones = alarmZones.Where(p => p.ManualActionType == (short)InputGroupEnums.ManualState.ArmWithReady || p.ManualActionType == (short)InputGroupEnums.ManualState.Ready).ToList();
            // A zone missing either the minutes or the seconds has no computable expiry, so it is
            // put back into WP mode. If it has no weekly program, it is also disarmed.
            var dataInconsistentZones = durationZones.Where(p => !p.ManualActionDurationSeconds.HasValue || !p.ManualActionDurationMinutes.HasValue).ToList();
            if (dataInconsistentZones.Any())
            {
                _logger.ErrorFormat("Unconsistant data in Alarm Zones {0}. Restoring to WP Mode...", dataInconsistentZones.First().Name);
                dataInconsistentZones.ForEach(p =>
                {
                    p.ManualActionDurationMinutes = null;
                    p.ManualActionDurationSeconds = null;
                    p.LastOperationDateTime = now;
                    p.ActionType = AlarmZoneEnums.AlarmZoneActionType.WP;
                    if (p.WeeklyProgram == null)
                    {
                        p.IsRealTimeStatusArm = false;
                    }
                });
            }

            var alarmZonesUnderDurationProgram = durationZones.Except(dataInconsistentZones).ToList();
            // Expiry is LastOperationDateTime plus the minutes plus the seconds. For example, an
            // action at 10:00:00 lasting 5 min 30 s expires at 10:05:30, and the first pass at or
            // after that time picks it up.
            var zonesUnderDuration = alarmZonesUnderDurationProgram.Where(p => (p.LastOperationDateTime + TimeSpan.FromMinutes(p.ManualActionDurationMinutes.Value) + TimeSpan.FromSeconds(p.ManualActionDurationSeconds.Value)) <= now).ToList();
            needToUpdate.AddRange(zonesUnderDuration);
            needToUpdate.ForEach(p =>
            {
                p.ManualActionDurationMinutes = null;
                p.ManualActionDurationSeconds = null;
                p.LastOperationDateTime = now;
                p.ActionType = AlarmZoneEnums.AlarmZoneActionType.WP;
                if (p.WeeklyProgram == null)
                {
                    p.IsRealTimeStatusArm = false;
                }
            });
        }


        private void PropageInputArmIfNeeded(List<InputGroup> needToUpdateInputs)
        {
            if (needToUpdateInputs.Any())
            {
                var uids = needToUpdateInputs.Select(p => p.UID).ToList();
                var dic = needToUpdateInputs.ToDictionary(p => p.UID, p => p);
                using (var inputRepository = _repositoryFactory.CreateInputRepository())
                {
                    // Loads only the inputs that belong to one of the changed zones.
                    var inputs = inputRepository.Query(p => p.InputGroupUID != null && uids.Contains(p.InputGroupUID.Value)).ToList();
                    // Each input's IsArm is copied from its zone's IsRealTimeStatusArm.
                    inputs.ForEach(p => p.IsArm = dic[p.InputGroupUID.Value].IsRealTimeStatusArm);
                    inputRepository.UpdateAll(inputs);
                    WebServiceHelper.SendUpdateToAllClients(inputs, RefreshElementType.Local);
                }
            }
        }


        private void ManageIntervalZones(IEnumerable<InputGroup> zonesUnderWP, Dictionary<Guid, bool> dictionary, List<InputGroup> needToUpdate)
        {
            var intervalZones = zonesUnderWP.Where(p => p.ActionType == AlarmZoneEnums.AlarmZoneActionType.ArmWithReady || p.ActionType == AlarmZoneEnums.AlarmZoneActionType.Ready).ToList();
            if (intervalZones.Any())
            {
                foreach(var zone in intervalZones)
                    if (zone.WasWPArmWhenManualDefined.HasValue && zone.WasWPArmWhenManualDefined != dictionary[zone.WeeklyProgramUID.Value])
                    {
                        zone.ActionType = AlarmZoneEnums.AlarmZoneActionType.WP;
                        AddAlarmZoneToUpdate(needToUpdate,zone);
                    }   
            }
        }

        /// <summary>
        /// Adds the zone only once, even if several rules change it in the same pass, so it is
        /// saved and broadcast one time.
        /// </summary>
        private void AddAlarmZoneToUpdate(List<InputGroup> needToUpdate, InputGroup inputGroup)
        {
            // Verify that the input group wasn't already added to be updated
                if (!needToUpdate.Contains(inputGroup))
                {
                    needToUpdate.Add(inputGroup);
                }
        }
        
    }
}
