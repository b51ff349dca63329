/*
 * Holds a lightweight, change-notifying view of one controller, built from raw values or from a
 * Controller entity and serialized as a data contract. Setters raise notifications for the
 * property itself and for properties derived from it, such as IsAccessible, IsActivated and
 * Tooltip. Two one-shot timers, for status and for communication, are built from TimeTrigger
 * objects. When one fires, the controller sends a ThinControllerMessage through the default
 * MvvmLight Messenger and disposes that timer's subscription. The status timer starts on its own
 * when UpdateStatus leaves None, while nothing in this class starts the communication timer.
 */
namespace RALNONO.Common.CustomTypes.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Reactive.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Collective.Enums;
    using GalaSoft.MvvmLight.Messaging;
    using log4net;
    using RxTriggers.SignalR.Common.Entities;
    using RxTriggers.SignalR.Common.Triggers;
    using RALNONO.Common.Attributes.PropertyData;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Interfaces;
    using RALNONO.Common.Entities;
    using RALNONO.Common.Messages;
    using Collective;

    [DataContract]
    public class ThinController : ItemId, IHasUpdateStatusAndUid, IHasProgressState
    {
        /// <summary>
        /// One logger shared by every instance, used only to record exceptions raised while
        /// disposing triggers or subscriptions.
        /// </summary>
        protected static readonly ILog _logger = LogManager.GetLogger(typeof(ThinController));
        /// <summary>
        /// Static, so Messenger sends from all controllers are serialized, not just sends from one
        /// instance.
        /// </summary>
        private static object _messageLock = new object();
        /// <summary>
        /// Subscription to CheckCommunicationTrigger, kept so the timer can be stopped;
        /// CancelCommunicationTimer sets it back to null.
        /// </summary>
        private IDisposable _communicationTriggerSubscription;
        private bool _fullInitRequired;
        private int _inputsNum;
        private bool _isConnected;
        private bool _isWrong;
        private int _localReflexNum;
        /// <summary>
        /// The data contract serializes this field directly; the NetworkUid property carries no
        /// DataMember.
        /// </summary>
        [DataMember] private Guid _networkUid;
        private int _outputNum;
        private ProgressStateEnum _progressState;
        private byte _purpose;
        private int _readersNum;
        private byte _status;
        /// <summary>
        /// Subscription to CheckStatusTrigger, disposed by CancelStatusTimer and again before
        /// InitializeCheckStatusTimer builds a new trigger.
        /// </summary>
        private IDisposable _statusTriggerSubscription;
        private ControllerTaskStatus _taskStatus;
        private bool _isShared;
        private short _type;
        private UpdateStatusType _updateStatus;
        private string _wrongDataInfo;
        private Guid _ownerSiteUID;

        /// <summary>
        /// Values go through the property setters, so change notifications fire and the
        /// UpdateStatus setter's timer rule applies to the passed value. IsSelected starts true and
        /// the three child lists start empty.
        /// </summary>
        public ThinController(string name, Guid uid, byte status, bool fullInitRequired, UpdateStatusType updateStatus,
            ControllerTaskStatus taskStatus)
            : base(name, uid)
        {
            Status = status;
            IsSelected = true;
            FullInitRequired = fullInitRequired;
            UpdateStatus = updateStatus;
            TaskStatus = taskStatus;
            Readers = new List<Reader>();
            Inputs = new List<Input>();
            Outputs = new List<Output>();
        }

        /// <summary>
        /// Builds a controller with status 0, no full init, and None for both update and task
        /// status.
        /// </summary>
        public ThinController(string name, Guid uid)
            : this(name, uid, 0, false, UpdateStatusType.None, ControllerTaskStatus.None)
        { }

        /// <summary>
        /// UpdateStatus and TaskStatus on the entity are cast to the local enums. The reader, input
        /// and output lists stay empty, and the counts and UID lists are not copied.
        /// </summary>
        public ThinController(Common.Entities.Controller controller) : this(controller.Name, controller.UID, controller.Status,
            controller.FullInitRequired, (UpdateStatusType) controller.UpdateStatus,
            (ControllerTaskStatus) controller.TaskStatus)
        {
            IsConnected = controller.IsConnected;
            Type = controller.Type;
            Purpose = controller.Purpose;
            NetworkUid = controller.NetworkUID;
            OwnerSiteUID = controller.OwnerSiteUID;
        }

        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                _ownerSiteUID = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Casts the raw short Type, so a Type with no matching ControllerType member still yields
        /// a value.
        /// </summary>
        public ControllerType ControllerType => (ControllerType) Type;


        [DataMember]
        public bool FullInitRequired
        {
            get { return _fullInitRequired; }
            set
            {
                _fullInitRequired = value;
                OnPropertyChanged();
            }
        }

        [NoReplaceable]
        [DataMember]
        public List<Input> Inputs { get; set; }

        [DataMember]
        public int InputsNum
        {
            get { return _inputsNum; }
            set
            {
                _inputsNum = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Requires both a connection and a status of 1 or 3. For example, Status 3 with
        /// IsConnected false gives false, while IsActivated gives true.
        /// </summary>
        public bool IsAccessible => IsConnected && (Status == 1 || Status == 3);

        public bool IsActivated => Status == 1 || Status == 3;

        /// <summary>
        /// Each of IsNotConnected, IsAccessible and Tooltip depends on this value, so each is
        /// notified along with it. A subclass that overrides this property must raise the same
        /// notifications itself.
        /// </summary>
        [DataMember]
        public virtual bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                OnPropertyChanged();
                OnPropertyChanged("IsNotConnected");
                OnPropertyChanged("IsAccessible");
                OnPropertyChanged("Tooltip");
            }
        }

        /// <summary>
        /// Simply the negation of IsGalaxy, which passes the cast Type to
        /// Controller.IsItGalaxyType.
        /// </summary>
        public bool IsDdsController => !IsGalaxy;

        public bool IsGalaxy => Controller.IsItGalaxyType(ControllerType);

        public bool IsLiftController => Purpose == 2;

        [XmlIgnore]
        public bool IsNotConnected
        {
            get { return !IsConnected; }
        }

        /// <summary>
        /// A plain auto-property with no change notification and no DataMember, so it is not part
        /// of the data contract.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }

        /// <summary>
        /// Not a DataMember, so the flag is lost in serialization while WrongDataInfo is kept.
        /// AddWrongData and RemoveWrongData set it.
        /// </summary>
        public bool IsWrong
        {
            get { return _isWrong; }
            set
            {
                _isWrong = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public int LocalReflexNum
        {
            get { return _localReflexNum; }
            set
            {
                _localReflexNum = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// No constructor or Clone in this class fills these three UID lists.
        /// </summary>
        [DataMember]
        public IEnumerable<Guid> InputUIDs { get; set; }

        [DataMember]
        public IEnumerable<Guid> OutputUIDs { get; set; }

        [DataMember]
        public IEnumerable<Guid> ReaderUIDs { get; set; }

        public Guid NetworkUid
        {
            get { return _networkUid; }
            set
            {
                _networkUid = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public int OutputNum
        {
            get { return _outputNum; }
            set
            {
                _outputNum = value;
                OnPropertyChanged();
            }
        }

        [NoReplaceable]
        [DataMember]
        public List<Output> Outputs { get; set; }

        public ProgressStateEnum ProgressState
        {
            get { return _progressState; }
            set
            {
                _progressState = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public byte Purpose
        {
            get { return _purpose; }
            set
            {
                _purpose = value;
                OnPropertyChanged();
            }
        }

        [NoReplaceable]
        [DataMember]
        public List<Reader> Readers { get; set; }

        [DataMember]
        public int ReadersNum
        {
            get { return _readersNum; }
            set
            {
                _readersNum = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Notifies IsAccessible, Tooltip and IsActivated as well, because all three are computed
        /// from Status.
        /// </summary>
        [DataMember]
        public byte Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged();
                OnPropertyChanged("IsAccessible");
                OnPropertyChanged("Tooltip");
                OnPropertyChanged(nameof(IsActivated));
            }
        }

        [DataMember]
        public ControllerTaskStatus TaskStatus
        {
            get { return _taskStatus; }
            set
            {
                _taskStatus = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public short Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public UpdateStatusType UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                // Starts the status timer only on a move from None to another value. None to
                // Update starts it, Update to Delete does not restart it, and a move back to None
                // does not cancel it. The timer is started before the field changes.
                if (_updateStatus == UpdateStatusType.None && value != UpdateStatusType.None)
                    InitializeCheckStatusTimer();

                _updateStatus = value;
                OnPropertyChanged();
                OnPropertyChanged("Tooltip");
            }
        }


        [DataMember]
        public string WrongDataInfo
        {
            get { return _wrongDataInfo; }
            set
            {
                // Raises a notification only when the text actually changes.
                if (value != _wrongDataInfo)
                {
                    _wrongDataInfo = value;
                    OnPropertyChanged();
                }
            }
        }

        [DataMember]
        public bool IsShared
        {
            get { return _isShared; }
            set
            {
                _isShared = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kept so the next Initialize call can dispose the previous trigger before building a new
        /// one.
        /// </summary>
        protected ITrigger CheckCommunicationTrigger { get; set; }

        protected ITrigger CheckStatusTrigger { get; set; }

        /// <summary>
        /// When WrongDataInfo is null, the first assignment raises a change to the empty string;
        /// data then replaces it. The net result is always WrongDataInfo equal to data, with no
        /// appending.
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;

            if (WrongDataInfo == null)
                WrongDataInfo = string.Empty;

            WrongDataInfo = data;
        }

        public void RemoveWrongData()
        {
            IsWrong = false;
            WrongDataInfo = null;
        }

        /// <summary>
        /// Setting the field to null makes repeated calls no-ops. Exceptions from Dispose are
        /// logged and swallowed, and the trigger itself is left for InitializeCommunicationTimer to
        /// dispose.
        /// </summary>
        public void CancelCommunicationTimer()
        {
            try
            {
                if (_communicationTriggerSubscription != null)
                {
                    _communicationTriggerSubscription.Dispose();
                    _communicationTriggerSubscription = null;
                }
            }
            catch (Exception e)
            {
                _logger.Info("InitializeCommunicationTimer: UNABLE TO DISPOSE TRIGGERS");
                _logger.Info(e);
            }
        }

        /// <summary>
        /// Disposes only the subscription and logs and swallows any exception; the trigger is
        /// disposed on the next InitializeCheckStatusTimer.
        /// </summary>
        public void CancelStatusTimer()
        {
            try
            {
                if (_statusTriggerSubscription != null)
                    _statusTriggerSubscription.Dispose();
            }
            catch (Exception e)
            {
                _logger.Info("CancelStatusTimer: UNABLE TO DISPOSE TRIGGERS");
                _logger.Info(e);
            }
        }

        public override object Clone()
        {
            // Copies only scalar state. The clone gets fresh empty child lists, and OwnerSiteUID,
            // IsShared, WrongDataInfo, IsWrong and the UID lists are not carried over. Passing
            // UpdateStatus through the constructor can start a status timer on the clone.
            var clone = new ThinController(Name, UID, Status, FullInitRequired, UpdateStatus, TaskStatus)
            {
                Purpose = Purpose,
                NetworkUid = NetworkUid,
                ReadersNum = ReadersNum,
                LocalReflexNum = LocalReflexNum,
                OutputNum = OutputNum,
                InputsNum = InputsNum,
                Type = Type,
                IsConnected = IsConnected
            };

            return clone;
        }


        /// <summary>
        /// Disposes the previous trigger and subscription first, so at most one status timer is
        /// live per controller. A disposal failure is logged, and a new trigger is still created.
        /// The first firing comes Constants.CheckStatusTimer seconds from now; with a value of 30
        /// the message goes out about 30 seconds after the call. The handler then disposes the
        /// subscription, so only one message is sent.
        /// </summary>
        public void InitializeCheckStatusTimer()
        {
            try
            {
                if (CheckStatusTrigger != null)
                    CheckStatusTrigger.Dispose();

                if (_statusTriggerSubscription != null)
                    _statusTriggerSubscription.Dispose();
            }
            catch (Exception e)
            {
                _logger.Info("InitializeCheckStatusTimer: UNABLE TO DISPOSE TRIGGERS");
                _logger.Info(e);
            }
            CheckStatusTrigger = new TimeTrigger
            {
                Interval = TimeSpan.FromSeconds(Constants.CheckStatusTimer),
                StartTime = DateTime.Now + TimeSpan.FromSeconds(Constants.CheckStatusTimer)
            };
            _statusTriggerSubscription =
                CheckStatusTrigger.Subscribe(p => StopStatusTimer());
        }

        /// <summary>
        /// Same pattern as InitializeCheckStatusTimer, using Constants.CheckCommunicationTimer. The
        /// handler disposes and nulls the subscription after the first firing, so the timer fires
        /// once.
        /// </summary>
        public void InitializeCommunicationTimer()
        {
            try
            {
                if (CheckCommunicationTrigger != null)
                    CheckCommunicationTrigger.Dispose();

                if (_communicationTriggerSubscription != null)
                    _communicationTriggerSubscription.Dispose();
            }
            catch (Exception e)
            {
                _logger.Info("InitializeCommunicationTimer: UNABLE TO DISPOSE TRIGGERS");
                _logger.Info(e);
            }

            CheckCommunicationTrigger = new TimeTrigger
            {
                Interval = TimeSpan.FromSeconds(Constants.CheckCommunicationTimer),
                StartTime = DateTime.Now + TimeSpan.FromSeconds(Constants.CheckCommunicationTimer)
            };
            _communicationTriggerSubscription =
                CheckCommunicationTrigger.Subscribe(p => StopCommunicationTimer());
        }

        public bool IsSame(ThinController other)
        {
            // Compares scalar fields only, ignoring TaskStatus, OwnerSiteUID, IsShared,
            // WrongDataInfo and all child lists. A null other throws NullReferenceException.
            if (UID != other.UID || Name != other.Name || Status != other.Status ||
                IsConnected != other.IsConnected
                || ReadersNum != other.ReadersNum || InputsNum != other.InputsNum || OutputNum != other.OutputNum ||
                LocalReflexNum != other.LocalReflexNum || Type != other.Type || Purpose != other.Purpose ||
                UpdateStatus != other.UpdateStatus || FullInitRequired != other.FullInitRequired ||
                NetworkUid != other.NetworkUid)
                return false;
            return true;
        }

        private void SendStopMessageToViewModel()
        {
            // Holds the static lock, so only one controller at a time sends through the shared
            // Messenger.
            lock (_messageLock)
            {
                Messenger.Default.Send(new ThinControllerMessage(this));
            }
        }

        private void StopCommunicationTimer()
        {
            // The message is sent before disposal, so it still goes out even if disposing the
            // subscription throws and the exception is swallowed.
            SendStopMessageToViewModel();
            CancelCommunicationTimer();
        }

        private void StopStatusTimer()
        {
            // Same order as StopCommunicationTimer: notify first, then dispose the status
            // subscription.
            SendStopMessageToViewModel();
            CancelStatusTimer();
        }
    }
}
