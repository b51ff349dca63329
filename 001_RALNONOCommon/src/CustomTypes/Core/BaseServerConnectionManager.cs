/*
 * Polls a server's reachability on a repeating timer and tracks whether it is connected. Each
 * timer tick calls GetServerConnection, which a subclass supplies, and assigns the result to
 * IsServerConnected. Only a change of value rebuilds the timer with the connected or disconnected
 * delay and then runs the matching back or down hook. The state starts as connected, and
 * _lockObject holds the flag update, the timer rebuild and the hook call together.
 */
using log4net;
using RALNONO.Common.BaseTypes;
using RxTriggers.SignalR.Common.Triggers;
using System;
using RxTriggers.SignalR.Common.Entities;

namespace RALNONO.Common.CustomTypes.Core
{
    public abstract class BaseServerConnectionManager
    {
        #region Variables

        protected internal static ILog _logger = LogManager.GetLogger(typeof(BaseServerConnectionManager));
        /// <summary>
        /// Starts true, so the first failed check counts as a change and switches to the
        /// disconnected interval.
        /// </summary>
        protected bool _isServerConnected = true;
        protected object _lockObject = new object();
        protected ITrigger _timeTrigger;
        protected IDisposable _triggerSubscription;
        /// <summary>
        /// Delays in seconds between checks. The field initializers matter because the constructor
        /// builds the first timer before the properties are assigned.
        /// </summary>
        private int _timerDelayWhenConnected = 30;
        private int _timerDelayWhenDisconnected = 30;

        #endregion

        #region Initialization

        protected BaseServerConnectionManager()
        {
            // Uses the connected delay, so the first check runs 30 seconds after construction.
            InitCheckTrigger(false);
            TimerDelayWhenConnected = 30;
            TimerDelayWhenDisconnected = 30;
        }

        #endregion

        #region  Properties

        /// <summary>
        /// Gets or sets IsServerConnected
        /// </summary>
        public bool IsServerConnected
        {
            get
            {
                return _isServerConnected;
            }
            set
            {
                // Repeated equal results from the periodic check do nothing, so the timer is
                // rebuilt only on a transition.
                if (value != _isServerConnected)
                {
                    _logger.WarnFormat("--------CHANGES IN ServerConnected (old={0}) New={1})",
                                       _isServerConnected,
                                       value);
                    lock (_lockObject)
                    {
                        _isServerConnected = value;
                        // Створюємо тригери з різними  промідкомі перевірки статусу
                        if (value)
                        {
                            // Back online: poll at the connected delay, then run the hook while
                            // the lock is still held, so overrides also run under _lockObject.
                            InitCheckTrigger(false);
                            ProceedWhenServerIsBack();
                        }
                        else
                        {
                            // Gone down: poll at the disconnected delay. For example, with
                            // TimerDelayWhenDisconnected set to 5, the next check is 5 seconds
                            // away and then runs every 5 seconds.
                            InitCheckTrigger(true);
                            ProceedWhenServerIsDown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets TimerDelayWhenConnected
        /// </summary>
        public int TimerDelayWhenConnected
        {
            get
            {
                return _timerDelayWhenConnected;
            }
            set
            {
                // Read only when a new timer is built, so a change here takes effect at the next
                // connection state change.
                _timerDelayWhenConnected = value;
            }
        }       

        /// <summary>
        /// Gets or sets TimerDelayWhenDisconnected
        /// </summary>
        public int TimerDelayWhenDisconnected
        {
            get
            {
                return _timerDelayWhenDisconnected;
            }
            set
            {
                _timerDelayWhenDisconnected = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Logs that the server is back
        /// </summary>
        public virtual void ProceedWhenServerIsBack()
        {
            _logger.Info("###ProceedWhenServerIsBack###");
        }

        /// <summary>
        /// Do nothing
        /// </summary>
        public virtual void ProceedWhenServerIsDown()
        {
        }

        /// <summary>
        /// Updates IsServerConnected with the current server state
        /// </summary>
        protected virtual void CheckServerConnection()
        {
            IsServerConnected = GetServerConnection();
        }

        /// <summary>
        /// This function Kill previous CheckServerConnection trigger and subscription
        /// </summary>
        protected void KillCheckServerTrigger()
        {
            // Disposal failures are logged and swallowed so that building the replacement timer
            // can continue.
            try
            {
                if (_timeTrigger != null)
                {
                    _timeTrigger.Dispose();
                    _timeTrigger = null;
                }

                if (_triggerSubscription != null)
                {
                    _triggerSubscription.Dispose();
                    _triggerSubscription = null;
                }
            }
            catch (Exception ex)
            {
                _logger.Info("KillCheckServerTrigger: UNABLE TO DISPOSE TRIGGERS");
                _logger.Info(ex);
            }
        }

        /// <summary>
        /// Init new CheckServerConnection
        /// </summary>
        /// <param name="fast">We use this var to reinit timer. Fast shows, we are not connected, or not, to change Interval/delay for timer</param>
        private void InitCheckTrigger(bool fast)
        {
            _logger.InfoFormat("INIT CHECK SERVER TIMER - FAST={0}", fast);
            // Drops the previous timer and subscription first, so only one check schedule is
            // active.
            KillCheckServerTrigger();
            TimeSpan interval = fast
                        ? TimeSpan.FromSeconds(TimerDelayWhenDisconnected)
                        : TimeSpan.FromSeconds(TimerDelayWhenConnected);

            // StartTime is one interval ahead, so the first check waits a full interval instead of
            // firing at once.
            _timeTrigger = new TimeTrigger()
            {
                Name = "Server Connection Time Trigger",
                StartTime = DateTime.Now + interval,
                Interval = interval
            };

            // Each tick ignores its trigger data and only runs CheckServerConnection.
            _triggerSubscription = _timeTrigger.Subscribe((RxTriggers.SignalR.Common.Entities.TriggerData s) => CheckServerConnection(), string.Empty);
        }

        #endregion

        /// <summary>
        /// Returns the current reachability; it is called on every tick, and its result drives
        /// IsServerConnected.
        /// </summary>
        protected abstract bool GetServerConnection();
    }
}
