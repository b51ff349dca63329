/*
 * Recomputes each alarm zone's alarm status from the alarm states of its inputs, stores the result
 * and notifies other parties. The input-based entry points reduce inputs to zone UIDs,
 * UpdateAlarmZonesAlarmStatus loads those zones with their inputs, and
 * UpdateAlarmZonesAlarmStatusWithInputs does the work on clones. That last step saves the clones,
 * pushes a Galaxy zone to the network monitor, then sends client cache and site updates. Start
 * must run before Instance is used, because Instance stays null until then.
 */
using RALNONO.Common.Aspects;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Contracts.G6;
using RALNONO.NetworksAgent.API.Monitor;
using log4net;
using System;
using System.Collections.Generic;
using WcfHelper.Common;
using System.Linq;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Enums.LogEvents;
using System.Threading.Tasks;
using RALNONO.Common.Dal;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Data.Services.Helpers
{
    //Helper for AlarmZone instances
    public class AlarmZoneHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AlarmZoneHelper));

        //The Static instance that manages the AlarmZoneHelper objects
        private static AlarmZoneHelper _instance;
        
        //The current repository
        internal readonly IAlarmZoneRepository _repository;

        //Factory of repository
        internal IRepositoryFactory _repositoryFactory;

        /// <summary>
        /// The higher number wins when inputs disagree; for example MajorAlarm (10) outranks
        /// CriticalAlarm (8). An input AlarmState missing from this table makes the lookup in the
        /// ordering below throw.
        /// </summary>
        private static readonly Dictionary<LogEventTypeAlarm, int> PriorityDictionary = new Dictionary<LogEventTypeAlarm, int>
        {
            { LogEventTypeAlarm.MajorAlarm,  10 },
            { LogEventTypeAlarm.MinorAlarm,  9 },
            { LogEventTypeAlarm.CriticalAlarm,  8 },
            { LogEventTypeAlarm.MapAlarm,  7 },
            { LogEventTypeAlarm.SecurityConfigAlarm,  6 },
            { LogEventTypeAlarm.SystemConfigAlarm,  5 },
            { LogEventTypeAlarm.NoAlarm,  1 },
            { LogEventTypeAlarm.PanicAlarm,  3 },
            { LogEventTypeAlarm.TamperAlarm,  2 },
        };

        protected INetworkMonitor NetworkProxy
        {
            // The proxy is resolved again on every access rather than cached.
            get { return RalnonoServiceLocator.GetProxy<INetworkMonitor>("NM"); }
        }

        /// <summary>
        /// Each instance builds its own repository factory and alarm zone repository.
        /// </summary>
        protected AlarmZoneHelper()
        {
            _repositoryFactory = new RepositoryFactory();
            _repository = _repositoryFactory.CreateAlarmZoneRepository();
        }

        public static AlarmZoneHelper Instance
        {
            get
            {
                return _instance;
            }
        }


        public static void Start()
        {
            // Calling this again replaces the previous instance and its repository.
            _instance = new AlarmZoneHelper();
        }

        public void UpdateAlarmZoneStatusAboutInput(Input input)
        {
            if (input == null)
            {
                _logger.Warn("Null input: Cannot find AZ");
            }
            else if (input.InputGroupUID == null)
            {
                // A Galaxy input without a zone is skipped without logging.
                if (!input.IsGalaxy)
                {
                    _logger.WarnFormat("Input without AZ should NOT be under Alarm [{0}]", input.Name);
                }
            }
            else
            {
                var aZUIDs = new List<Guid>() { input.InputGroupUID.Value };
                UpdateAlarmZonesAlarmStatus(aZUIDs);
            }
        }

        public void UpdateAlarmZoneStatusAboutInputs(IEnumerable<Input> inputs)
        {
            if (inputs == null)
            {
                _logger.Error("UpdateAlarmZoneStatusAboutInputs: null collection");
                return;
            }
            // Inputs without a zone are dropped, and duplicate UIDs are kept; the Contains query
            // below treats them as one.
            var alarmZoneUIDs = inputs.Where(q => q.InputGroupUID != null).Select(p => p.InputGroupUID.Value).ToList();
            UpdateAlarmZonesAlarmStatus(alarmZoneUIDs);
        }

        public void UpdateAlarmZonesAlarmStatus(IEnumerable<Guid> alarmZoneUIDs)
        {
            // Loads the requested zones together with their Inputs_1 collection, which the status
            // calculation reads.
            var alarmZones = _repository.Query(p => alarmZoneUIDs.Contains(p.UID), InputGroup.Inputs_1Name).ToList();
            UpdateAlarmZonesAlarmStatusWithInputs(alarmZones);
        }

        [ManageExceptionAspect]
        public void UpdateAlarmZonesAlarmStatusWithInputs(IEnumerable<InputGroup> alarmZones)
        {
            // Materializes once, so the sequence is not enumerated again by the steps below.
            var tmpAlarmZones = alarmZones as IList<InputGroup> ?? alarmZones.ToList();
            tmpAlarmZones.ForEach(p => p.MarkAsUnchanged());
            // Deep-copies each zone with its inputs and sites, so the status changes below are
            // made on the copies.
            var alarmZonesClones = tmpAlarmZones.Select(p => Cloner.Clone(p, (oldAZ, newAZ) =>
            {
                oldAZ.Inputs_1.ForEach(i => newAZ.Inputs_1.Add(Cloner.Clone(i)));
                oldAZ.Sites.ForEach(s => newAZ.Sites.Add(Cloner.Clone(s)));
            })).ToList();
            foreach (var alarmZone in alarmZonesClones)
            {
                var inputsModified = alarmZone.Inputs_1.Where(p => p.AlarmState != null).ToList();
                // With no input carrying a state, the zone's status and last action date are
                // cleared.
                if (!inputsModified.Any())
                {
                    alarmZone.AlarmStatus = null;
                    alarmZone.LastAlarmActionDate = null;
                }
                else
                {
                    // Sorting ascending and taking the first after Reverse picks the highest
                    // priority. For MinorAlarm (9) and TamperAlarm (2), MinorAlarm wins. Among
                    // equal priorities, the last one in list order is chosen.
                    var theFirst = inputsModified.OrderBy(p => PriorityDictionary[(LogEventTypeAlarm)p.AlarmState]).Reverse().First();
                    // NoAlarm has the lowest priority, so it wins only when every stateful input
                    // is NoAlarm. In that case the status becomes null but the date is still
                    // copied.
                    alarmZone.AlarmStatus = theFirst.AlarmState != LogEventTypeAlarm.NoAlarm ? (byte?)theFirst.AlarmState : null;
                    alarmZone.LastAlarmActionDate = theFirst.LastEventDate;
                    // Flags each unchanged input as modified, so the inputs are tracked as changed
                    // along with the zone.
                    alarmZone.Inputs_1.ForEach(p =>
                    {
                        if (p.ChangeTracker.State == ObjectState.Unchanged)
                        {
                            p.MarkAsModified();
                        }
                    });
                }
            }
            _repository.UpdateAll(alarmZonesClones);
            // Only the first zone decides whether the network monitor is called, and only that
            // zone is sent.
            if (alarmZonesClones.Any() && alarmZonesClones.First().IsGalaxy)
            {
                NetworkProxy.UpdateZonesFromGroup(alarmZonesClones.First());
            }

            WebServiceHelper.SendClientCacheUpdate(alarmZonesClones, RefreshElementType.Update);
            var sites = alarmZonesClones.SelectMany(i => i.Sites);
            // Site updates run on an unawaited background task, and the sites sequence is
            // evaluated inside it.
            Task.Run(() => WebServiceHelper.SendUpdateToAllClients(sites, RefreshElementType.Update));
        }
    }
}
