/*
 * Tracks controller identifiers in a process-wide single instance that is created by Start and
 * then read through Instance. RefreshControllers registers each unseen controller UID with a false
 * flag in a thread-safe dictionary. Entries that already exist keep their current flag.
 */
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using RALNONO.Common.Dal;

namespace RALNONO.Common.Data.Services.Managers
{
    public class UnifiedInputManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(UnifiedInputManager));
        private static UnifiedInputManager _instance;

        protected IRepositoryFactory _repositoryFactory = new RepositoryFactory();
        private readonly ConcurrentDictionary<Guid, bool> _controllerDictionary = new ConcurrentDictionary<Guid, bool>();
        private readonly ConcurrentDictionary<Guid, Guid> _inputControllerDictionary = new ConcurrentDictionary<Guid, Guid>();

        protected UnifiedInputManager() 
        { 
        }

        /// <summary>
        /// Stays null until Start has run. Calling Start again replaces the instance, and the
        /// dictionaries already filled are lost with the old one.
        /// </summary>
        public static UnifiedInputManager Instance => _instance;

        public static void Start()
        {
            _instance = new UnifiedInputManager();
        }

        public void RefreshControllers(IEnumerable<Guid> controllerUIDs)
        {
            bool inputUpdate;
            controllerUIDs.ForEach(p =>
            {
                // Only missing UIDs are added. For example, with {A:true}, refreshing [A, B] gives
                // {A:true, B:false}. If another thread adds the same UID between these two calls,
                // TryAdd returns false and the other thread's value stays.
                if (!_controllerDictionary.TryGetValue(p, out inputUpdate))
                {
                    _controllerDictionary.TryAdd(p, false);
                }
            });
        }

        public void UpdateControllers(IEnumerable<Controller> controllers)
        {
        }
  }
}
