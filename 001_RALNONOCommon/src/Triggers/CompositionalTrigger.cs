/*
 * Turns many small Fire calls into fewer, grouped ones. Fire does not pass data on; it puts each
 * item of data.Data into a concurrent bag, together with the excluded-clients string and a
 * flattened form of the related uids. A TimeTrigger subscription made in the constructor calls
 * DoFireTigger. That timer starts at one second, and the Interval property changes it.
 * DoFireTigger drains the bag, groups the items that share the same exclusion string and related
 * uid set, and calls TriggerBase.Fire once for each group with a list of items. Dispose ends the
 * timer subscription.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Collections.Generic;
using RALNONO.Common.Collective.Extention;
using log4net;
using RxTriggers.SignalR.Common.Actions;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Triggers
{
    public abstract class CompositionalTrigger<T> : TriggerBase
    {
        private static ILog _logger;
        /// <summary>
        /// Each entry holds the item, the raw excluded-clients string and the sorted, ';'-joined
        /// related uids; the last two form the grouping key in DoFireTigger.
        /// </summary>
        private readonly ConcurrentBag<Tuple<T,string,string>> _data = new ConcurrentBag<Tuple<T, string, string>>(); 
        private readonly TimeTrigger _timeTrigger = new TimeTrigger() {Interval = TimeSpan.FromSeconds(1)};
        private readonly IDisposable _disposable;
        private TimeSpan _interval;
        private string _triggerName;

        public CompositionalTrigger()
        {
            _disposable = _timeTrigger.Subscribe(s => DoFireTigger(),"");
            _logger = LogManager.GetLogger(this.GetType());
            _triggerName = this.GetType().AssemblyQualifiedName;
        }

        public TimeSpan Interval
        {
            get { return _interval; }
            set
            {
                _interval = value;
                _timeTrigger.Interval = value;
            }
        }

        public override void Dispose()
        {
            if (this._disposable != null)
            {
                this._disposable.Dispose();   
            }
        }

        public override void Fire(TriggerData data)
        {
            data.TriggerName = _triggerName;
            // If Data is not an IEnumerable<T>, for example a single T, the as-cast yields null
            // and nothing is queued.
            var itemsToFire = data.Data as IEnumerable<T>;
            if (itemsToFire != null)
            {
                // Items are added in parallel, so their order in the bag, and later in each batch,
                // is not preserved; ConcurrentBag accepts concurrent adds.
                itemsToFire.AsParallel()
                    .ForAll(
                        s => _data.Add(new Tuple<T,string,string>(s, data.ExcludeClientsRaw, FlatRelatedUIDs(data.RelatedUIDs))));
            }
        }

        private void DoFireTigger()
        {
            var itemsToFire = new List<Tuple<T, string, string>>();
            // Items that Fire adds while this loop runs may be taken in this pass or left for the
            // next tick.
            while (!_data.IsEmpty)
            {
                Tuple<T, string, string> data;
                if (_data.TryTake(out data))
                {
                    itemsToFire.Add(data);
                }
            }

            if (itemsToFire.Any())
            {

                // Anonymous-type keys compare by value. For example, A and B queued with ("",
                // "u1;u2") and C queued with ("x", "") give two TriggerData objects: [A,B] with
                // RelatedUIDs [u1,u2], and [C] with an empty list.
                var groupedData = itemsToFire.GroupBy(
                    s => new { s.Item2, s.Item3 },
                    (key, data) =>
                        new TriggerData
                        {
                            ExcludeClientsRaw = key.Item2,
                            RelatedUIDs = ParseRelatedUids(key.Item3),
                            Data = data.Select(f => f.Item1).ToList()
                        });

                // Each group goes to TriggerBase.Fire as its own TriggerData.
                groupedData.ForEach(td => base.Fire(td));
            }
        }

        private static string FlatRelatedUIDs(List<string> relatedUids)
        {
            // The guard is needed because Aggregate throws on an empty sequence; an empty list
            // becomes the empty key.
            if (relatedUids.Count == 0) return string.Empty;

            // Sorting makes the key independent of order: ["b","a"] and ["a","b"] both become
            // "a;b", so those items land in one group.
            return relatedUids
                .OrderBy(s=>s)
                .Aggregate((s, t) => s + ";" + t);
        }

        private static List<string> ParseRelatedUids(string flat)
        {
            // Reverses FlatRelatedUIDs: "a;b" gives [a,b], and an empty string gives [""], which
            // the filter turns into an empty list.
            return flat.Split(';')
                .Where(t => !string.IsNullOrEmpty(t))
                .ToList();
        }
    }
}
