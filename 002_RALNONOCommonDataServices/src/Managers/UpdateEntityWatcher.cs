/*
 * Keeps an in-memory list of sites, networks and controllers whose update status is not None, with
 * one TransitionStatus snapshot per entity UID. Start builds the single instance, which opens
 * site, network and controller repositories, and fills the list through PopulateTransitionData.
 * Instance then returns that instance, and Close drops it together with its repositories.
 * CheckEntity adds an entity that is not yet listed. For a listed entity it looks at the incoming
 * status only while the stored snapshot status is None.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Dal;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Contracts;
using RxTriggers.SignalR.Common;
using log4net;

namespace RALNONO.Common.Data.Services.Managers
{
    public class UpdateEntityWatcher
    {
        // Members

        private static object _lockObject = new object();

        private static readonly ILog _logger = LogManager.GetLogger(typeof(UpdateEntityWatcher));

        private List<TransitionStatus> _entityStatusList;
        private RepositoryFactory _repositoryFactory;
        private static RxTriggers.SignalR.Common.Triggers.ITrigger _timeTrigger;
        private IControllersRepository _controllerRepository;
        private INetworksRepository _networkRepository;
        private ISiteRepository _siteRepository;

        /// <summary>
        /// Snapshot of one entity: its UID, runtime type and update status when it was added.
        /// UpdateDateTime is taken at construction and TryCounter starts at 0.
        /// </summary>
        private class TransitionStatus
        {
            // Constructor

            public TransitionStatus()
            {
                UpdateDateTime = DateTime.Now;
                UpdateStatus = UpdateStatusType.None;
                TryCounter = 0;
            }

            // Properties

            public Guid EntityUID { get; set; }

            public Type EntityType { get; set; }

            public DateTime UpdateDateTime { get; set; }

            public UpdateStatusType UpdateStatus { get; set; }

            public int TryCounter { get; set; }
        }

        // Constructor

        private UpdateEntityWatcher()
        {
            _repositoryFactory = new RepositoryFactory();
            _networkRepository = _repositoryFactory.CreateNetworkRepository();
            _controllerRepository = _repositoryFactory.CreateControllerRepository();
            _siteRepository = _repositoryFactory.CreateSiteRepository();
            _entityStatusList = new List<TransitionStatus>();
        }

        // Methods

        private void AddNewEntity(IEntityWithNameAndUpdateStatus entity)
        {
            // A duplicate UID is logged as a warning and skipped, so the first entity added for a
            // UID keeps its snapshot.
            if (_entityStatusList.FirstOrDefault(p => p.EntityUID == entity.GetUID()) != null)
            {
                _logger.WarnFormat("Unable to add [{0}] to Update Status Watcher", entity.Name);
                return;
            }

            var entityStatus = CreateTransitionFromEntity(entity);
            _entityStatusList.Add(entityStatus);
        }

        private TransitionStatus CreateTransitionFromEntity(IEntityWithNameAndUpdateStatus entity)
        {
            var transitionStatusEntity = new TransitionStatus
            {
                EntityType = entity.GetType(),
                EntityUID = entity.GetUID(),
                UpdateStatus = (UpdateStatusType)entity.UpdateStatus,
            };

            return transitionStatusEntity;
        }

        public void CheckEntity(IEntityWithNameAndUpdateStatus entity)
        {
            var entityExists = _entityStatusList.FirstOrDefault(p => p.EntityUID == entity.GetUID());

            if (entityExists == null)
            {
                AddNewEntity(entity);
            }
            else
            {
                // Once the stored snapshot has a non-None status, later calls for that UID return
                // here, whatever status the entity now carries.
                if (entityExists.UpdateStatus != UpdateStatusType.None) return;
                // For a stored None snapshot, only an incoming None status produces output, a
                // debug log line; ReadyToStart and InProcess do nothing.
                switch ((UpdateStatusType)entity.UpdateStatus)
                {
                    case UpdateStatusType.None:
                        _logger.DebugFormat("The [{0}] remains without transition activity", entity.Name);
                        break;
                    case UpdateStatusType.ReadyToStart:
                        break;
                    case UpdateStatusType.InProcess:
                        break;
                }
            }
        }

        public void PopulateTransitionData()
        {
            lock (_lockObject)
            {
                // The list is rebuilt from scratch on every call, so snapshots added earlier by
                // CheckEntity are discarded.
                _entityStatusList.Clear();

                // Get All Sites
                var siteEnities = _siteRepository.Query(p => p.UpdateStatus != (int)UpdateStatusType.None).ToList();

                foreach (var siteEntity in siteEnities)
                {
                    AddNewEntity(siteEntity);
                }

                // Get All Networks
                var networkEntities = _networkRepository.Query(p => p.UpdateStatus != (int)UpdateStatusType.None).ToList();

                foreach (var networkEntity in networkEntities)
                {
                    AddNewEntity(networkEntity);
                }

                // Get All Controllers
                var controllerEntities = _controllerRepository.Query(p=>p.UpdateStatus != (int)UpdateStatusType.None).ToList();

                foreach (var controllerEntity in controllerEntities)
                {
                    AddNewEntity(controllerEntity);
                }
            }
        }

        public static void Start()
        {
            _logger.Info("Starting UpdateEntityWatcher");
            // Any exception is logged as fatal and swallowed, so the Started line is logged even
            // on failure. If PopulateTransitionData throws, _instance is already set with a partly
            // filled list.
            try
            {
                _timeTrigger = TriggersCenter.GetTriggerByType(typeof(RxTriggers.SignalR.Common.Triggers.TimeTrigger), true);
                _instance = new UpdateEntityWatcher();
                _instance.PopulateTransitionData();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex);
            }

            _logger.Info("UpdateEntityWatcher - Started");
        }

        private static UpdateEntityWatcher _instance;

        public static UpdateEntityWatcher Instance
        {
            get
            {
                // Before Start has assigned _instance, or after Close, every access throws.
                if (_instance == null)
                {
                    throw new InvalidOperationException(typeof(UpdateEntityWatcher).AssemblyQualifiedName + "was not Started");
                }

                return _instance;
            }
        }

        public static void Close()
        {
            _logger.Info("Closing UpdateEntityWatcher");

            // Close dereferences _instance directly, so Start must have run first.
            _instance._controllerRepository = null;
            _instance._networkRepository = null;
            _instance._siteRepository = null;

            _instance._repositoryFactory = null;

            _instance = null;
        }
    }
}
