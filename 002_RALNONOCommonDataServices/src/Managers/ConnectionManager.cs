/*
 * Reacts to back-connection management triggers by sending full initialization to controllers,
 * while holding back repeated requests. Run subscribes the static handler to the shared trigger,
 * and StopRun disposes that subscription. All state is static, so every instance shares one
 * subscription slot, one lock and one table of last send times. For a controller request the
 * handler loads the listed controllers and drops those with a nonzero update status. It keeps only
 * those not sent a full init in the last nine seconds and hands the rest to the controller web
 * service on a background task.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Dal;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Entities;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers.FromControllers;
using log4net;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Common.Data.Services.Managers
{
    public class ConnectionManager
    {
        private static readonly ILog _logger;
        private static readonly ITrigger _backConnectionTrigger;

        private static readonly IRepositoryFactory _repositoryFactory;
        private static IDisposable _triggerSubs;

        private static readonly object _lockObject;

        /// <summary>
        /// Maps a controller UID to the time of its last full-init send; the shown code only adds
        /// or refreshes entries, so an entry lasts as long as the process.
        /// </summary>
        private static ConcurrentDictionary<Guid, DateTime> _initDictionary;

        static ConnectionManager()
        {
            _logger = LogManager.GetLogger(typeof(ConnectionManager));
            _backConnectionTrigger = TriggersCenter.GetTriggerByType(typeof(BackConnectionManagementTrigger), true);
            _repositoryFactory = new RepositoryFactory();

            _lockObject = new object();

            _initDictionary = new ConcurrentDictionary<Guid, DateTime>();
        }

        private static void ConnectionTriggerArrived(TriggerData triggerData)
        {
            _logger.Info("%%%% CONNECTION TRIGGER ARRIVED");
            var data = triggerData.Data as BackConnectionManageTriggerData;
            // Triggers with no payload of the expected type, or with an empty entity list, are
            // logged and dropped before any database access.
            if (data == null || data.Entities == null || !data.Entities.Any())
            {
                _logger.Error("Illegal Trigger Data in Connection Manager");
                return;
            }

            // The lock makes the read, compare and stamp steps on the send table atomic per
            // trigger, so two triggers arriving together cannot both pass the nine-second check
            // for the same controller.
            lock (_lockObject)
            {
                // Only controller requests are handled; any other entity type leaves the lock
                // without doing any work.
                if (data.EntityType == AssemblyNameHelper.Controller)
                {
                    List<Controller> controllers;
                    using (IControllersRepository controllerRepository = _repositoryFactory.CreateControllerRepository())
                    {
                        controllers = controllerRepository.Query(c => data.Entities.Contains(c.UID)).ToList();
                    }

                    // A nonzero update status marks a controller as busy; such controllers are
                    // removed from this batch rather than queued for later.
                    var workingControllers = controllers.Where(p => p.UpdateStatus != 0).ToList();

                    if (workingControllers.Any())
                    {
                        _logger.InfoFormat("Asking to initializing {0} working controllers - the request will be discarded", workingControllers.Count);
                        controllers = controllers.Except(workingControllers).ToList();
                    }

                    var webService = MefServiceLocator.GetInstance<IControllerWebService>();
                    // Without FullInit the loaded controllers are not used and nothing is sent.
                    if (data.FullInit)
                    {
                        var sendList = new List<Controller>();
                        foreach (Controller controller in controllers)
                        {
                            DateTime previousTry;
                            if (_initDictionary.TryGetValue(controller.UID, out previousTry))
                            {
                                // More than nine seconds must pass: for an entry stamped at second
                                // 0, a request at second 5 is skipped, and one at second 10 is
                                // sent and restamps the entry.
                                if (DateTime.Now - previousTry > TimeSpan.FromSeconds(9))
                                {
                                    sendList.Add(controller);
                                    DateTime val = _initDictionary[controller.UID];
                                    // TryUpdate writes only if the stored time still equals the
                                    // value just read, and the lock keeps that true.
                                    _initDictionary.TryUpdate(controller.UID, DateTime.Now, val);
                                }
                                else _logger.DebugFormat("Full init for <{0}> is not send, because it was done just now", controller.Name);
                            }
                            else
                            {
                                sendList.Add(controller);
                                // This is the first request for this UID, so it is sent at once
                                // and its time is recorded.
                                _initDictionary.TryAdd(controller.UID, DateTime.Now);
                            }
                        }

                        if (sendList.Any())
                        {
                            _logger.InfoFormat("SENDING FULL INIT FROM CONNECTION MANAGER - First = {0}", sendList.First().Name);
                            // The call runs on the thread pool and is not awaited, so the lock is
                            // released before initialization ends, and any exception from it is
                            // not seen here.
                            Task.Run(() => webService.FullInitializeControllers(sendList, data.ClearControllerCardholderTable, true));
                        }
                    }
                }
            }
        }

        public void Run()
        {
            _logger.Info("Entering Connection Manager for SUBSCRIBE");
            try
            {
                // On failure the subscription field keeps its previous value, and only a warning
                // is logged.
                _triggerSubs = _backConnectionTrigger.Subscribe(ConnectionTriggerArrived);   
            }
            catch (Exception ex)
            {
                _logger.Warn("Some problem in Trigger registration. Delete the Subscription.xml file.");
            }
        }

        public void StopRun()
        {
            _logger.Debug("Entering STOP RUN");
            // The null check covers StopRun called before Run or after a failed subscribe.
            if (_triggerSubs != null) _triggerSubs.Dispose();
        }
    }
}
