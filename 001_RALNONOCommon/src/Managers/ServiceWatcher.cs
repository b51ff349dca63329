using log4net;
using System;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;

namespace RALNONO.Common.Managers
{
    /// <summary>
    /// Watches a Windows service and keeps it running. Start can first stop a running instance,
    /// then reports the current status. It then begins a background loop that checks the service
    /// every five seconds and tries to start it whenever it is not running. When the running state
    /// changes, the loop raises StatusChanged, and when the service comes back up it also calls
    /// RunAfterWorkBack. Stop ends the loop and stops the service itself.
    /// </summary>
    public class ServiceWatcher
    {
        private string _consoleName;
        private string _serviceName;
        private string _serviceFriendlyName;
        private bool _isWorking;
        private ServiceController _serviceController;
        private readonly ILog _logger = LogManager.GetLogger(typeof(ServiceWatcher));
        /// <summary>
        /// This is invoked on the background polling thread, only when the status changes to
        /// running.
        /// </summary>
        public Action RunAfterWorkBack;
        private bool _serviceWatcher = true;

        public ServiceWatcher(string consoleName, string serviceName, string serviceFriendlyName)
        {
            _consoleName = consoleName;
            _serviceName = serviceName;
            _serviceFriendlyName = serviceFriendlyName;
            _serviceController = new ServiceController(_serviceName);
        }

        /// <summary>
        /// The loop reads _serviceName on every check, so after Init, the checks that follow watch
        /// the new service.
        /// </summary>
        public void Init(string consoleName, string serviceName, string serviceFriendlyName)
        {
            _consoleName = consoleName;
            _serviceName = serviceName;
            _serviceFriendlyName = serviceFriendlyName;
            _serviceController = new ServiceController(_serviceName);
        }

        /// <summary>
        /// The sender is always null, and the bool is true only when the service reports Running.
        /// The event is raised on the caller's thread from Start and on a thread-pool thread from
        /// the loop.
        /// </summary>
        public event Action<object, bool> StatusChanged;

        public void Stop()
        {
            // The flag is cleared first so that the loop exits after its current sleep, before it
            // can restart the service that is being stopped here.
            _serviceWatcher = false;
            try
            {
                if (_serviceController != null)
                {
                    _serviceController.Stop();
                    _serviceController.Dispose();
                    _serviceController = null;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn("Error stopping <" + _serviceFriendlyName + "> Service", ex);
            }
        }

        /// <summary>
        /// The method always returns false. Each call starts another WatchService task. The restart
        /// path does not wait for the service to stop; the loop starts the service again on a later
        /// check.
        /// </summary>
        public bool Start(bool restartIfExist = false)
        {
            _logger.Info($"start service watcher for {_serviceName}, restart if exists: {restartIfExist}");
            if (restartIfExist)
            {
                var status = GetServiceStatus();
                if (status)
                {
                    _serviceController.Stop();
                }
            }

            // _isWorking is not updated here and starts as false. So if the service is already
            // running, the first check also raises StatusChanged and calls RunAfterWorkBack.
            StatusChanged?.Invoke(null, GetServiceStatus());
            _serviceWatcher = true;
            Task.Run(() => WatchService());
            return false;
        }

        /// <summary>
        /// A new ServiceController is created on each call because ServiceController caches its
        /// status until it is refreshed. The method returns true only for Running. Pending or
        /// stopped states return false, as do lookup errors, which are logged as a warning on every
        /// call.
        /// </summary>
        private bool GetServiceStatus()
        {
            try
            {
                _serviceController?.Dispose();
                _serviceController = new ServiceController(_serviceName);
                if (_serviceController.Status == ServiceControllerStatus.Running)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(_serviceFriendlyName + " service not found", ex);
            }

            return false;
        }

        private void WatchService()
        {
            _logger.Debug("WatchService:: for service " + _serviceName);
            // This counter limits how often failures are logged. At 0, the failure is logged, the
            // counter is reset to 0 and then incremented to 1. Failures while it holds 1 through 9
            // are not logged. When it reaches 10, a failure is logged and the cycle repeats, so
            // one failure in ten is logged.
            var wasNotNotified = 0;
            while (_serviceWatcher)
            {
                Thread.Sleep(TimeSpan.FromSeconds(5));
                // Checking again after the sleep lets a Stop called during the sleep end the loop
                // without a start attempt.
                if (!_serviceWatcher)
                {
                    break;
                }
                var gotService = GetServiceStatus();
                if (!gotService)
                {
                    _logger.Debug("service " + _serviceName + " is not running trying to start");
                    try
                    {
                        // gotService stays false for this pass. A successful start is detected on
                        // the next check five seconds later.
                        _serviceController.Start();
                    }
                    catch (Exception ex)
                    {
                        if (wasNotNotified % 10 == 0)
                        {
                            _logger.Debug("Trying to start " + _serviceFriendlyName + " failed", ex);
                            wasNotNotified = 0;
                        }
                        wasNotNotified++;
                    }
                }
                if (gotService != _isWorking)
                {
                    _isWorking = gotService;
                    // This queries the status again instead of passing gotService, so the reported
                    // value can differ from the one stored in _isWorking.
                    StatusChanged?.Invoke(null, GetServiceStatus());
                    if (gotService && RunAfterWorkBack != null)
                    {
                        RunAfterWorkBack();
                    }
                }
            }
        }
    }
}
