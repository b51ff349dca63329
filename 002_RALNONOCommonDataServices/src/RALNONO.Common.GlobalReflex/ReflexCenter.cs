// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
using System;
using System.Collections.Concurrent;
using System.Linq;
using log4net;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.GlobalReflex.LiteGR.Model;

namespace RALNONO.Common.GlobalReflex.LiteGR
{
    /// <summary>The active global reflexes that the server runs, kept by UID.</summary>
    public class ReflexCenter
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(ReflexCenter));

        /// <summary>
        /// Holds the loaded reflexes keyed by UID; loading the same UID again replaces its entry
        /// rather than adding a second one.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, GR_Reflex> _reflexes = new ConcurrentDictionary<Guid, GR_Reflex>();

        public static ReflexCenter Instance { get; } = new ReflexCenter();

        public RunOn Self { get; set; }

        public void LoadReflexes()
        {
            using (var repository = new RepositoryFactory().CreateGR_ReflexRepository())
            {
                // Only active reflexes are added or replaced; nothing is cleared first, so a
                // reflex deactivated since an earlier load stays held until RemoveReflex drops it.
                foreach (var reflex in repository.Query(p => p.IsActive))
                {
                    _reflexes[reflex.UID] = reflex;
                }
            }

            // The count covers the whole dictionary, including entries kept from earlier loads.
            _logger.InfoFormat("{0} global reflexes loaded on {1}", _reflexes.Count, Self);
        }

        public void LoadReflex(Guid reflexUID)
        {
            using (var repository = new RepositoryFactory().CreateGR_ReflexRepository())
            {
                var reflex = repository.Query(p => p.UID == reflexUID && p.IsActive).FirstOrDefault();
                // A missing or inactive reflex changes nothing, and an entry already held for that
                // UID stays.
                if (reflex != null)
                {
                    _reflexes[reflexUID] = reflex;
                }
            }
        }

        public void RemoveReflex(Guid reflexUID)
        {
            // An unknown UID is ignored.
            _reflexes.TryRemove(reflexUID, out _);
        }
    }
}
