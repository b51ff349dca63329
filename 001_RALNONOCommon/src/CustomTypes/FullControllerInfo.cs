/*
 * Extends Controller with runtime data held for one session, such as card and program counters,
 * detected type, firmware, input states, table analysis and alarms. The session constructor copies
 * the configured controller onto the new instance, replaces its inputs, outputs and readers with
 * clones ordered by Number, and subscribes a handler that raises IsActuallyPolling whenever
 * IsConnected or IsPooling changes. Setters raise PropertyChanged with string literals, so
 * renaming a property means changing its literal too, and derived values such as
 * IsControllerTypeError and IsSitePolling notify only when a setter or RefreshConnectivity raises
 * their names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.Entities;

namespace RALNONO.Common.CustomTypes
{
    /// <summary>
    /// The KnownType attributes let the data contract serializer accept Controller, FromTotal and
    /// Network instances in the serialized graph.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(FromTotal))]
    [KnownType(typeof(Network))]
    public class FullControllerInfo : Controller
    {
        private int _activeAlarms;
        private FromTotal _cards;
        private long _cardsInPhysicalMemory;
        private string _detectedName;
        private ControllerType _detectedType = ControllerType.Undefined;
        private string _firmware;
        private bool _hasExtension84;
        private Dictionary<Guid, DigitalInputStatus> _inputDigitalStatus;
        private FromTotal _localReflexesCollection;
        private Network _networkEntity;
        private Guid _sessionsUID;
        private DateTime _statusReceiveTime;
        private ControllerTableAnalysis _tableAnalysis;
        private bool _isCardCapacityExceeded;
        private int _plannedCardFromMaGs;
        private int _cardholders = -1;
        private int _remainCommands;

        /// <summary>
        /// Leaves the FromTotal counters and InputDigitalStatus null and does not subscribe
        /// CheckPropertyChange, so IsActuallyPolling is not raised on instances made this way.
        /// </summary>
        public FullControllerInfo()
        {
        }

        public FullControllerInfo(Guid sessionUID, Controller controller)
        {
            _sessionsUID = sessionUID;

            // The memento is restored onto this instance before anything below is set, so the
            // assignments that follow override whatever it copied.
            var memento = new ValueTypeMemento<Controller>(controller);
            memento.Restore(this);

            DailyPrograms = new FromTotal();
            EventWeeklyPrograms = new FromTotal();
            AccessWeeklyPrograms = new FromTotal();
            LocalReflexesCollection = new FromTotal();
            Cards = new FromTotal();
            // Until real versions are set, Firmware and HardwareVersion fall back to the
            // "ReadingAsStatus" placeholder, and AreDynamicDataLoaded stays false while
            // HardwareVersion still equals it.
            Firmware = FirmwareVersion ?? FirmwareOriginalValue;
            HardwareVersion = HardwareVersion ?? FirmwareOriginalValue;
            InputDigitalStatus = new Dictionary<Guid, DigitalInputStatus>();
            CardsInPhysicalMemory = Constants.NoInfoDataAvailable;
            StatusReceiveTime = DateTime.Now;

            // Each collection is cleared and refilled with clones sorted by Number; the second
            // pass finds each clone by UID, so UIDs must be unique within a list, First throws if
            // one is missing, and every source item needs a non-null WeeklyProgram to clone.
            Inputs.Clear();
            controller.Inputs.ToList().OrderBy(i => i.Number).ForEach(i => Inputs.Add((Input)i.Clone()));
            controller.Inputs.ForEach(i => Inputs.First(p => p.UID == i.UID).WeeklyProgram = (WeeklyProgram)i.WeeklyProgram.Clone());

            Outputs.Clear();
            controller.Outputs.ToList().OrderBy(o => o.Number).ForEach(i => Outputs.Add((Output)i.Clone()));
            controller.Outputs.ForEach(i => Outputs.First(p => p.UID == i.UID).WeeklyProgram = (WeeklyProgram)i.WeeklyProgram.Clone());

            Readers.Clear();
            controller.Readers.ToList().OrderBy(r => r.Number).ForEach(i => Readers.Add((Reader)i.Clone()));
            controller.Readers.ForEach(i => Readers.First(p => p.UID == i.UID).WeeklyProgram = (WeeklyProgram)i.WeeklyProgram.Clone());
            // Readers also get cloned FirstOutput and DoorAlarmInput values, so both must be
            // non-null on every source reader.
            controller.Readers.ForEach(i => Readers.First(p => p.UID == i.UID).FirstOutput = (Output)i.FirstOutput.Clone());
            controller.Readers.ForEach(i => Readers.First(p => p.UID == i.UID).DoorAlarmInput = (Input)i.DoorAlarmInput.Clone());

            // Network is assigned from the source controller without a Clone call, and
            // NetworkEntity is left unset.
            Network = controller.Network;

            ((INotifyPropertyChanged) this).PropertyChanged += CheckPropertyChange;
        }

        [DataMember]
        public FromTotal AccessWeeklyPrograms { get; set; }

        [DataMember]
        public int ActiveAlarms
        {
            get => _activeAlarms;
            set
            {
                _activeAlarms = value;
                OnPropertyChanged("ActiveAlarms");
            }
        }

        public bool AreDynamicDataLoaded => HardwareVersion != FirmwareOriginalValue;

        [DataMember]
        public FromTotal Cards
        {
            get => _cards;
            set
            {
                _cards = value;
                OnPropertyChanged("Cards");
            }
        }

        [DataMember]
        public int Cardholders
        {
            get => _cardholders;
            set
            {
                _cardholders = value;
                OnPropertyChanged("Cardholders");
            }
        }

        [DataMember]
        public long CardsInPhysicalMemory
        {
            get => _cardsInPhysicalMemory;
            set
            {
                _cardsInPhysicalMemory = value;
                OnPropertyChanged("CardsInPhysicalMemory");
            }
        }

        [DataMember]
        public ControllerTableAnalysis TableAnalysis
        {
            get => _tableAnalysis;
            set
            {
                _tableAnalysis = value;
                OnPropertyChanged("TableAnalysis");
            }
        }

        [DataMember]
        public FromTotal DailyPrograms { get; set; }

        [DataMember]
        public string DetectedName
        {
            get => _detectedName;
            set
            {
                _detectedName = value;
                OnPropertyChanged("DetectedName");
            }
        }

        [DataMember]
        public ControllerType DetectedType
        {
            get => _detectedType;
            set
            {
                _detectedType = value;
                OnPropertyChanged("DetectedType");
                // IsControllerTypeError is computed from DetectedType, so its change is raised
                // here as well.
                OnPropertyChanged("IsControllerTypeError");
            }
        }

        [DataMember]
        public FromTotal EventWeeklyPrograms { get; set; }

        [DataMember]
        public string Firmware
        {
            get => _firmware;
            set
            {
                _firmware = value;
                OnPropertyChanged("Firmware");
            }
        }

        public string FirmwareOriginalValue => "ReadingAsStatus";

        [DataMember]
        public bool HasExtension84
        {
            get => _hasExtension84;
            set
            {
                _hasExtension84 = value;
                OnPropertyChanged("HasExtension84");
            }
        }

        [DataMember]
        public Dictionary<Guid, DigitalInputStatus> InputDigitalStatus
        {
            get => _inputDigitalStatus;
            set
            {
                _inputDigitalStatus = value;
                OnPropertyChanged("InputDigitalStatus");
            }
        }

        public bool IsActuallyPolling => IsConnected && IsPooling;

        /// <summary>
        /// An Undefined detected type never counts as an error; any other detected type that
        /// differs from the configured Type, compared after the cast, does.
        /// </summary>
        public bool IsControllerTypeError => _detectedType != ControllerType.Undefined && _detectedType != (ControllerType) Type;

        /// <summary>
        /// Reads through Network.Site, so Network and its Site must be set.
        /// </summary>
        public bool IsSitePolling => Network.Site.IsPolling && IsConnected;

        [DataMember]
        public FromTotal LocalReflexesCollection
        {
            get => _localReflexesCollection;
            set
            {
                _localReflexesCollection = value;
                OnPropertyChanged("LocalReflexesCollection");
            }
        }

        [DataMember]
        public Network NetworkEntity
        {
            get => _networkEntity;
            set
            {
                // Unlike the other setters, this one raises no PropertyChanged and skips assigning
                // the same reference again.
                if (_networkEntity == value) return;
                _networkEntity = value;
            }
        }

        [DataMember]
        public Guid SessionUID
        {
            get => _sessionsUID;
            set => _sessionsUID = value;
        }

        [DataMember]
        public DateTime StatusReceiveTime
        {
            get => _statusReceiveTime;
            set
            {
                _statusReceiveTime = value;
                OnPropertyChanged("StatusReceiveTime");
            }
        }

        [DataMember]
        public bool IsCardCapacityExceeded
        {
            get => _isCardCapacityExceeded;
            set
            {
                _isCardCapacityExceeded = value;
                OnPropertyChanged("IsCardCapacityExceeded");
            }
        }

        [DataMember]
        public int PlannedCardFromMAGs
        {
            get => _plannedCardFromMaGs;
            set
            {
                _plannedCardFromMaGs = value;
                OnPropertyChanged("PlannedCardFromMAGs");
            }
        }

        /// <summary>
        /// A Total of -1 never counts as overflow; otherwise 1200 cards against a total of 1000
        /// does. Cards must not be null.
        /// </summary>
        public bool IsCardNumberOverflow => ((Cards.Total == -1) ? false : Cards.From > Cards.Total);

        /// <summary>
        /// Has no DataMember, so it is not carried when the object is serialized.
        /// </summary>
        public int RemainCommands
        {
            get=>_remainCommands;
            set
            {
                _remainCommands = value;
                OnPropertyChanged("RemainCommands");
            }
        }
        /// <summary>
        /// Bindings to IsSitePolling refresh only through this call, because the value depends on
        /// Network.Site, which this object does not watch.
        /// </summary>
        public void RefreshConnectivity()
        {
            OnPropertyChanged("IsSitePolling");
        }

        /// <summary>
        /// Relays changes to IsConnected or IsPooling, the two inputs of IsActuallyPolling, so
        /// bindings to the derived value update.
        /// </summary>
        private void CheckPropertyChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "IsConnected" || args.PropertyName == "IsPooling")
            {
                OnPropertyChanged("IsActuallyPolling");
            }
        }
    }
}
