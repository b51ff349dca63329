/*
 * Releases entities that have stayed in a nonzero update status for too long. Start creates the
 * single instance, and its constructor sets a 60-second timer that first fires one minute later.
 * On each tick, if the server group option for automatic unlocking is on, the timer checks sites,
 * networks, inputs, outputs, readers, local reflexes and holidays with a nonzero status against
 * the time each was first seen locked. Entities over the limit are set to Synchronized and saved,
 * and some types are pushed to clients. Stamps for entities not seen in the tick are then dropped,
 * and stuck mag locks are handled through the system web service.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using log4net;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using ServerGroup = RALNONO.Common.Collective.OptionClasses.UsedOptionClasses.ServerGroup;

namespace RALNONO.Common.Data.Services.Managers
{
    public class EntityLockManager
    {
        internal static ILog _logger = LogManager.GetLogger(typeof (EntityLockManager));

        private readonly IRepositoryFactory _repositoryFactory;

        private static EntityLockManager _instance;
        /// <summary>
        /// Holds, per entity UID, the status and the time when the entity was first seen with a
        /// nonzero status. Only the time is read back, so a change from one nonzero status to
        /// another does not restart the wait. UIDs from all entity types share this one map.
        /// </summary>
        private ConcurrentDictionary<Guid, Tuple<UpdateStatusType, DateTime>> _controllerDictionary = new ConcurrentDictionary<Guid, Tuple<UpdateStatusType, DateTime>>();

        /// <summary>
        /// Collects the UIDs met during the current tick; after all types are checked, it is used
        /// to prune stamps of entities that are no longer locked.
        /// </summary>
        private readonly HashSet<Guid> _seenThisTick = new HashSet<Guid>();

        private TimeTrigger _scheduledTimer;

        protected EntityLockManager()
        {
            _repositoryFactory = new RepositoryFactory();
            InitializeTimers();
        }

        /// <summary>
        /// Null until Start has run.
        /// </summary>
        public static EntityLockManager Instance
        {
            get { return _instance; }
        }

        public static void Start()
        {
            _instance = new EntityLockManager();
        }

        private void InitializeTimers()
        {
            var minute = TimeSpan.FromSeconds(60);
            // The interval and the first fire are both one minute, so nothing is checked during
            // the first minute after Start.
            _scheduledTimer = new TimeTrigger {Interval = minute, StartTime = DateTime.Now + minute};
            _scheduledTimer.Subscribe(cc => ManageLockedEntities(), "");
        }

        /// <summary>
        /// Returns true and forgets the stamp once more than the given number of seconds has passed
        /// since the entity was first stamped, so if it is locked again later its wait starts over.
        /// With 60-second ticks and a 120-second limit, an entity stamped at second 0 is kept at
        /// second 60 and released on the first tick past second 120.
        /// </summary>
        private bool IsObjectWaitingTooMuch(IEntityWithNameUidAndUpdateStatus entity, int waitingMaximumDelayBeforeUnlock = 120)
        {
            var entityUid = entity.GetUID();
            var entityName = entity.Name;
            var now = DateTime.Now;

                Tuple<UpdateStatusType, DateTime> controllerStatusDatePair = AddEntityToDictionaryIfNeeded(entity);
                DateTime controllerStatusStartTime = controllerStatusDatePair.Item2;
                var waitingForSeconds = (now - controllerStatusStartTime).TotalSeconds;
            if (now > controllerStatusStartTime + TimeSpan.FromSeconds(waitingMaximumDelayBeforeUnlock))
            {
                _logger.WarnFormat("<{0}> LOCK FLAG WAS RESET FROM {1} - Waiting from {2} seconds", entityName, (UpdateStatusType)entity.UpdateStatus, waitingForSeconds);
                _controllerDictionary.TryRemove(entityUid, out controllerStatusDatePair);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the UID as seen this tick and returns its existing stamp, or creates one with the
        /// current time; the stamp is not refreshed while the entity stays locked.
        /// </summary>
        private Tuple<UpdateStatusType, DateTime> AddEntityToDictionaryIfNeeded(IEntityWithNameUidAndUpdateStatus entity)
        {
            Tuple<UpdateStatusType, DateTime> dictionaryItem;
            _seenThisTick.Add(entity.UID);
            bool exist = _controllerDictionary.TryGetValue(entity.UID, out dictionaryItem);
                if (exist) return dictionaryItem;

                dictionaryItem = new Tuple<UpdateStatusType, DateTime>((UpdateStatusType) entity.UpdateStatus, DateTime.Now);
                _controllerDictionary.TryAdd(entity.UID, dictionaryItem);
                return dictionaryItem;
        }

        /// <summary>
        /// Sets UpdateStatus to Synchronized on the passed objects themselves and returns just
        /// those, so the caller saves the same instances it queried.
        /// </summary>
        private IEnumerable<IEntityWithNameUidAndUpdateStatus> ManageLocked(IEnumerable<IEntityWithNameUidAndUpdateStatus> entities, int waitingMaximumDelayBeforeUnlock = 120)
        {
                var toUpdate = new List<IEntityWithNameUidAndUpdateStatus>();
                foreach (IEntityWithNameUidAndUpdateStatus entity in entities)
                {
                    if (IsObjectWaitingTooMuch(entity, waitingMaximumDelayBeforeUnlock))
                    {
                        entity.UpdateStatus = (byte) UpdateStatusType.Synchronized;
                        toUpdate.Add(entity);
                    }
                }
                return toUpdate;
        }

        private void ManageLockedEntities()
        {
                // Cleared first so that the pruning at the end reflects only this tick.
                _seenThisTick.Clear();
                // A missing server group, a missing option or a false value skips the whole tick;
                // because this returns before the pruning, existing stamps stay in the map while
                // the option is off.
                if (ServerGroup.Instance == null || ServerGroup.Instance.AutomaticUnlockEntitiesAfterDelay == null || ServerGroup.Instance.AutomaticUnlockEntitiesAfterDelay.FinalValue == false) return;

                using (ISiteRepository siteRepository = _repositoryFactory.CreateSiteRepository())
                {
                    var allSitesLines = siteRepository.Query(p => p.UpdateStatus != 0).ToList();
                    // Sites get a 360-second limit, and every other type uses the 120-second
                    // default.
                    var modifiedSites = ManageLocked(allSitesLines, 360).ToList();
                    if (modifiedSites.Any())
                    {
                        siteRepository.UpdateAll(modifiedSites.Cast<Site>(), false);
                        WebServiceHelper.SendUpdateToAllClients(modifiedSites.Cast<Site>(), RefreshElementType.EntityStatus);
                    }
                }

                using (INetworksRepository networkRepository = _repositoryFactory.CreateNetworkRepository())
                {
                    var allNetworksLines = networkRepository.Query(p => p.UpdateStatus != 0).ToList();
                    var modifiedNetworks = ManageLocked(allNetworksLines).ToList();
                    if (modifiedNetworks.Any())
                    {
                        networkRepository.UpdateAll(modifiedNetworks.Cast<Network>(), false);
                        WebServiceHelper.SendUpdateToAllClients(modifiedNetworks.Cast<Network>(), RefreshElementType.EntityStatus);
                        // Networks also have their details refreshed by UID through the controller
                        // web service helper.
                        ControllerWebServiceHelper.UpdateNetworkDetails(modifiedNetworks.Select(p => p.GetUID()));
                    }
                }

                using (IInputRepository inputRepository = _repositoryFactory.CreateInputRepository())
                {
                    var allInputsLines = inputRepository.Query(p => p.UpdateStatus != 0).ToList();
                    var modifiedInputs = ManageLocked(allInputsLines).ToList();
                    if (modifiedInputs.Any())
                    {
                        inputRepository.UpdateAll(modifiedInputs.Cast<Input>(),false);
                        WebServiceHelper.SendUpdateToAllClients(modifiedInputs.Cast<Input>(), RefreshElementType.EntityStatus);
                    }
                }

                using (IOutputRepository outputRepository = _repositoryFactory.CreateOutputRepository())
                {
                    var allOutputsLines = outputRepository.Query(p => p.UpdateStatus != 0).ToList();
                    var modifiedOutputs = ManageLocked(allOutputsLines).ToList();
                    if (modifiedOutputs.Any())
                    {
                        // Outputs, readers, reflexes and holidays are only saved, and no client
                        // update is sent for them.
                        outputRepository.UpdateAll(modifiedOutputs.Cast<Output>(),false);
                    }
                }

                using (IReaderRepository readerRepository = _repositoryFactory.CreateReaderRepository())
                {
                    var allReadersLines = readerRepository.Query(p => p.UpdateStatus != 0).ToList();
                    var modifiedReaders = ManageLocked(allReadersLines).ToList();
                    if (modifiedReaders.Any()) readerRepository.UpdateAll(modifiedReaders.Cast<Reader>(), false);
                }

                using (ILocalReflexRepository reflexRepository = _repositoryFactory.CreateLocalReflexRepository())
                {
                    var allReflexsLines = reflexRepository.Query(p => p.UpdateStatus != 0)
                        .ToList();
                    var modifiedReflexs = ManageLocked(allReflexsLines).ToList();
                    if (modifiedReflexs.Any())
                        reflexRepository.UpdateAll(modifiedReflexs.Cast<LocalReflex>(), false);
                }

                using (IHolidayRepository holidayRepository = _repositoryFactory.CreateHolidayRepository())
                {
                    var allHolidaysLines = holidayRepository.Query(p => p.UpdateStatus != 0).ToList();
                    IEnumerable<IEntityWithNameUidAndUpdateStatus> modifiedHolidays = ManageLocked(allHolidaysLines);
                    if (modifiedHolidays.Any()) holidayRepository.UpdateAll(modifiedHolidays.Cast<Holiday>(), false);
                }

                // Keys returns a snapshot, so removing entries inside the loop is allowed. A UID
                // missing from this tick's set belongs to an entity that is no longer locked.
                foreach (var uid in _controllerDictionary.Keys)
                {
                    Tuple<UpdateStatusType, DateTime> removed;
                    if (!_seenThisTick.Contains(uid)) _controllerDictionary.TryRemove(uid, out removed);
                }

                var systemService = MefServiceLocator.GetInstance<ISystemWebService>();
                systemService.ManageStuckMagLocks();
                // The proxy obtained from the service locator is released after the call.
                WcfHelper.Common.RalnonoServiceLocator.ReleaseProxy(systemService);
        }
    }
}
