using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using RALNONO.Common.CustomTypes.TriggerData.Area;
using RALNONO.Common.Dal;
using RALNONO.Common.Triggers.Area;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    public class AreaCounterManager
    {
        
        private static AreaCounterManager _instance;
        private Timer _delayTimer;
        private bool _timerIsWorking = false;
        
        private readonly ITrigger _countTrigger =
            TriggersCenter.GetTriggerByType(typeof (AreaCountTrigger), true);

        private readonly ITrigger _capacityTrigger =
            TriggersCenter.GetTriggerByType(typeof (AreaCapacityStateTrigger), true);

        /// <summary>
        /// Initialize a new instance of Area Manager
        /// </summary>
        protected AreaCounterManager()
        {
            CreateTimer();
        }


        public static AreaCounterManager Instance
        {
            get { return _instance; }
        }

        public static void Start()
        {
            _instance = new AreaCounterManager();
        }

        public void ActivateTimerForCount()
        {
            if (!_timerIsWorking)
            {
                CreateTimer();
            }

        }

        /// <summary>
        /// This is a one-shot timer (AutoReset is false). Calls to ActivateTimerForCount within the
        /// same second share one refresh instead of each running the stored procedure.
        /// </summary>
        private void CreateTimer()
        {
            _timerIsWorking = true;
            _delayTimer = new Timer(1 * 1000) {AutoReset = false};
            _delayTimer.Elapsed += DelayTimerElapsed;
            _delayTimer.Enabled = true;
            _delayTimer.Start();
        }

        private void DelayTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The flag is cleared before the refresh runs, so a count change during the refresh
            // arms a new timer and is not lost.
            _timerIsWorking = false;
            ((Timer)sender).Stop();
            ((Timer)sender).Dispose();
            UpdateCountChangesAndSendTriggers();
        }

        /// <summary>
        /// Check the changes in counts and fire Triggers
        /// </summary>
        public void UpdateCountChangesAndSendTriggers()
        {

            Dictionary<Guid, RALNONO.Common.Entities.DTO.Area> oldCounters;
            Dictionary<Guid, RALNONO.Common.Entities.DTO.Area> latestCounters;

            // The old counters are read before the stored procedure refreshes the counts. Its
            // results are read in a second context, so the snapshot taken before the refresh is
            // not replaced by tracked entities.
            using (var context = new RalnonoDatabaseContext())
            {
                // Get the last counter and refresh the counts

                oldCounters = (from area in context.Areas where true select area).ToDictionary(p => p.UID, p => p);
                context.Database.ExecuteSqlCommand("SP_RefreshAreaCount");
            }

            using (var context = new RalnonoDatabaseContext())
            {
                // Get the refreshed Data
                latestCounters = (from area in context.Areas where true select area).ToDictionary(p => p.UID, p => p);
            }

            var capacityTriggers = new AreaCountTriggerData();
            var countTriggers = new AreaCountTriggerData();
            
            // Only areas present both before and after the refresh are compared; areas added or
            // removed by the refresh fire no trigger.
            foreach (var oldEntry in oldCounters)
            {
                RALNONO.Common.Entities.DTO.Area latestCounter;

                var found = latestCounters.TryGetValue(oldEntry.Key, out latestCounter);
                    var oldValue = oldEntry.Value;

                    if (found)
                    {
                        // If the value of IsFull is different, we add the counter to the Trigger            
                        if (latestCounter.IsFull != oldValue.IsFull)
                        {
                            // The old TotalCount is passed along with the new values, so receivers
                            // can see how much the total changed.
                            capacityTriggers.Areas.Add(new Collective.Data.ThinArea(latestCounter.UID, latestCounter.Capacity,
                                latestCounter.CurrentCount, latestCounter.TotalCount, oldValue.TotalCount));
                        }

                        // If the Count or TotalCount have changed, we add the counter to the Trigger
                        if (latestCounter.CurrentCount != oldValue.CurrentCount || latestCounter.TotalCount != oldValue.TotalCount)
                        {
                            countTriggers.Areas.Add(new Collective.Data.ThinArea(latestCounter.UID, latestCounter.Capacity,
                                latestCounter.CurrentCount, latestCounter.TotalCount, oldValue.TotalCount));
                        }
                    }
            }

            //Fire Triggers
            if (capacityTriggers.Areas.Any())
            {
                // A trigger fires only when at least one area changed, and each trigger fires at
                // most once per refresh, carrying all changed areas.
                _capacityTrigger.Fire(new TriggerData {Data = capacityTriggers});
            }

            if (countTriggers.Areas.Any())
            {
                _countTrigger.Fire(new TriggerData {Data = countTriggers});
            }
        }

        /// <summary>
        /// Get the current lockstate of an Area.
        /// </summary>
        /// <param name="areaUID">The UID of the Area we need the information from.</param>
        /// <returns>The current lockState of the Area</returns>
        public RALNONO.Common.Collective.Enums.AreaEnums.AreaLockState GetLockState(Guid areaUID)
        {
            return new RALNONO.Common.Collective.Enums.AreaEnums.AreaLockState();
        }

        /// <summary>
        /// Set a new lockState for one Area.
        /// </summary>
        /// <param name="areaUID">The UID of the Area we need to set the new lockstate.</param>
        /// <param name="insideAreaInOutType">Indicates if lockstate will be applied as a "in or out" area</param>
        /// <param name="command">The lockState we want to set.</param>
        public void SetLockState(Guid areaUID, RALNONO.Common.Collective.Enums.AreaEnums.AreaInOutType insideAreaInOutType,
            RALNONO.Common.Collective.Enums.AreaEnums.AreaLockStateCommand command)
        {
        }
    }
}
