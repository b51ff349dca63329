using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Serialization;
using RALNONO.Common.Attributes;
using RALNONO.Common.Collective.Entities.Interfaces;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Enums.ControllerEnums;
using static RALNONO.Common.Collective.Enums.GalaxyEnums;
using static RALNONO.Common.Collective.Enums.InputEnums;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;
using GalaSoft.MvvmLight;
using log4net;
using Newtonsoft.Json;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer keep object identity, so the cycles
    /// this entity forms (an input inside its controller's Inputs, a reader pointing back at its
    /// input) are written once per object instead of recursing; the KnownType list names the
    /// related entity types reachable through navigation properties. Only members marked
    /// [DataMember] are serialized, so UI state such as IsExpanded, IsRefreshingZone,
    /// IsControllerAvailable, ItemVisibility and the tooltips lives only on the local instance.
    /// </summary>
    [DataServiceKey("UID")]
    [MetadataType(typeof(InputMetadata))]
    [EntitySet("Inputs")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(LocalReflex))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(AlarmState))]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(Site))]
    [ClassTranslatedName("Input")]
    public class Input : IEntityWithNameUidAndUpdateStatus , IDataErrorInfo, IEntityWithControllerUID, IHasWrong, IInputEntityForAlarm,IHasSpecialName,ISharable6Asset, IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region UI

        // ReSharper disable once InconsistentNaming
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Input));

        /// <summary>
        /// Collapses each GalaxyInsideState into the DigitalInputStatus used by LogicalStatus:
        /// LowResistance, HighResistance, Fault, Disabled and NotUsed all count as Close, Masked
        /// and TamperShortCircuit as ShortCircuit, TamperOpenCircuit as BreakCircuit and
        /// RoomTamperReset as Unknown. Reading it with the indexer throws KeyNotFoundException for
        /// any inside state not listed here, so TryGetValue is needed if other states can arrive.
        /// </summary>
        public static readonly Dictionary<GalaxyInsideState, DigitalInputStatus> _DigitalInputDictionary =
            new Dictionary<GalaxyInsideState, DigitalInputStatus>
            {
                { GalaxyInsideState.TamperShortCircuit, DigitalInputStatus.ShortCircuit },
                { GalaxyInsideState.Closed, DigitalInputStatus.Close },
                { GalaxyInsideState.Open, DigitalInputStatus.Open },
                { GalaxyInsideState.LowResistance, DigitalInputStatus.Close },
                { GalaxyInsideState.HighResistance, DigitalInputStatus.Close },
                { GalaxyInsideState.TamperOpenCircuit, DigitalInputStatus.BreakCircuit },
                { GalaxyInsideState.Masked, DigitalInputStatus.ShortCircuit },
                { GalaxyInsideState.Fault, DigitalInputStatus.Close },
                { GalaxyInsideState.Disabled, DigitalInputStatus.Close },
                { GalaxyInsideState.NotUsed, DigitalInputStatus.Close },
                { GalaxyInsideState.RoomTamperReset, DigitalInputStatus.Unknown }
            };

        /// <summary>
        /// These strings equal the names of the navigation properties declared below (for example
        /// SitesName is "Sites"), so renaming one of those properties requires changing the
        /// matching string as well.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string LocalReflexesName = "LocalReflexes";
        public static readonly string DoorAlarmInputReadersName = "DoorAlarmInputReaders";
        public static readonly string DoorControlInput1ReadersName = "DoorControlInput1Readers";
        public static readonly string DoorControlInput2ReadersName = "DoorControlInput2Readers";
        public static readonly string MotorizedInputReadersName = "MotorizedInputReaders";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        public static readonly string InputRemoteReadersName = "InputRemoteReaders";
        public static readonly string AlarmStatesName = "AlarmStates";
        public static readonly string InputGroupName = "InputGroup";
        public static readonly string SiteName = "Site";
        public static readonly string SitesName = "Sites";

        /// <summary>
        /// Delegates to the Guid constructor with a fresh Guid, so each Input created this way
        /// starts with its own key.
        /// </summary>
        public Input():this(Guid.NewGuid())
        {
            
        }

        /// <summary>
        /// Starts as an empty collection, so code reading RelatedUIDs on a constructed instance
        /// never has to check for null.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } =new ObservableCollection<string>();

        /// <summary>
        /// Order matters here: assigning UID goes through its setter, whose ChangeTracker access
        /// creates the tracker lazily, and SetToDefault then runs its setters and attaches its
        /// LogicalStatus handler before the remaining defaults are applied.
        /// </summary>
        public Input(Guid uid)
        {
            IsNew = false;
            UID = uid;
            SetToDefault(true);
            IsReadOnly = false;
            // Every new input is assumed to belong to an Aalert1000 controller until
            // ControllerTypeNumber is overwritten; IsGalaxyController reads this number.
            ControllerTypeNumber = (short)ControllerType.Aalert1000;
            // Goes through the OwnerSiteUID setter, which records the original key; Site is still
            // null here, so no navigation reference is cleared.
            this.OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;
            ((INotifyPropertyChanged)this).PropertyChanged += ItemPropertyChanged;
        }

      

        /// <summary>
        /// The derived properties have no setters and so never raise notifications themselves; this
        /// handler forwards a change of a source field to the properties computed from it, so
        /// bindings on ActiveAlarm, ActiveAlarmState, IsOmitInSpecialState and OmitState refresh.
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // ActiveAlarm and ActiveAlarmState both read LastEventType first and fall back to
            // LastEventDelayed, so a change to either field can change both results.
            if (e.PropertyName == nameof(LastEventType) ||e.PropertyName == nameof(LastEventDelayed) )
            {
                // Raising these names calls back into this handler, but neither name matches a
                // condition here, so the forwarding does not loop.
                OnPropertyChanged(nameof(ActiveAlarm));
                OnPropertyChanged(nameof(ActiveAlarmState));
            }
            // IsOmitInSpecialState and OmitState both read the Omitted byte, so they are refreshed
            // whenever it changes.
            if(e.PropertyName == nameof(Omitted))
            {
                OnPropertyChanged(nameof(IsOmitInSpecialState));
                OnPropertyChanged(nameof(OmitState));
            }
        }

        /// <summary>
        /// UI-only and not serialized; the setter notifies on every assignment without comparing,
        /// and because it uses OnPropertyChanged it also marks the entity Modified.
        /// </summary>
        private System.Windows.Visibility _itemVisibility;
        public System.Windows.Visibility ItemVisibility
        {
            get { return _itemVisibility; }
            set
            {
                _itemVisibility = value;
                OnPropertyChanged(nameof(ItemVisibility));
            }
        }

        /// <summary>
        /// Maps the current AlarmState to the alarm shown for the input; null when neither
        /// LastEventType nor LastEventDelayed is set. Example: LastEventType null and
        /// LastEventDelayed set to ConfirmedAlarmDelayed gives AlarmState ConfirmedAlarmDelayed and
        /// so ActiveAlarmForInput.Alarm.
        /// </summary>
        public ActiveAlarmForInput? ActiveAlarm
        {
            get
            {
                var alarm = AlarmState;
                if (null == alarm)
                    return null;


                switch (alarm)
                {
                    // A raw Alarm event is shown as InputTriggered, while the confirmed variants
                    // below are shown as Alarm.
                    case LogEventTypeAlarm.Alarm:
                        return ActiveAlarmForInput.InputTriggered;
                    case LogEventTypeAlarm.ConfirmedAlarm:
                    case LogEventTypeAlarm.ConfirmedAlarmDelayed:
                        return ActiveAlarmForInput.Alarm;
                    // The when guard makes the case order significant: for non-Galaxy inputs an
                    // omit start counts as an alarm, and only Galaxy inputs reach the unguarded
                    // case below and get null.
                    case LogEventTypeAlarm.OmitStarted when !IsGalaxy:
                        return ActiveAlarmForInput.Alarm;
                    case LogEventTypeAlarm.OmitStarted:
                        return null;
                    // Every other event value, including Normal, BypassStarted and
                    // IntrusionAlarmCleared, yields None rather than null.
                    default:
                        return ActiveAlarmForInput.None;
                }

                
            }
        }

        /// <summary>
        /// Same source as ActiveAlarm, but every handled event value is listed explicitly and
        /// OmitStarted gives null whatever IsGalaxy is. A value not listed throws
        /// ArgumentOutOfRangeException, and since ItemPropertyChanged raises this property on every
        /// event change, any new event type written to LastEventType or LastEventDelayed must be
        /// added to this switch.
        /// </summary>
        public ActiveAlarmForInput? ActiveAlarmState
        {
            get
            {
                // LastEventType takes precedence; LastEventDelayed is used only while
                // LastEventType is null, the same rule AlarmState applies.
                var alarmState = LastEventType ?? LastEventDelayed;
                if (null == alarmState)
                    return null;
                switch ((LogEventTypeAlarm) alarmState)
                {
                    // Bypass, omit-finished, cleared and normal events all mean no active alarm.
                    case LogEventTypeAlarm.BypassStarted:
                    case LogEventTypeAlarm.BypassInProgress:
                    case LogEventTypeAlarm.OmitFinished:
                    case LogEventTypeAlarm.IntrusionAlarmCleared:
                    case LogEventTypeAlarm.Normal:
                        return ActiveAlarmForInput.None;
                    case LogEventTypeAlarm.Alarm:
                        return ActiveAlarmForInput.InputTriggered;
                    case LogEventTypeAlarm.ConfirmedAlarm:
                    case LogEventTypeAlarm.ConfirmedAlarmDelayed:
                        return ActiveAlarmForInput.Alarm;
                    case LogEventTypeAlarm.OmitStarted:
                        return null;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }


        /// <summary>
        /// Only Galaxy inputs numbered above 1000 can be omitted: Number 1001 gives true, 1000
        /// gives false, and a non-Galaxy input is never omitable.
        /// </summary>
        public bool IsOmitable => IsGalaxy && Number > 1000;

        /// <summary>
        /// The notification for this derived value is raised only from the IsControllerAvailable
        /// setter, not when Number or IsGalaxy change.
        /// </summary>
        public bool IsZoneCurrentlyOmitable => IsOmitable && IsControllerAvailable;

        private bool _isControllerAvailable;
        /// <summary>
        /// Uses OnNavigationPropertyChanged, so updating availability notifies bindings without
        /// moving the change tracker to Modified; the equality check keeps repeated assignments
        /// silent.
        /// </summary>
        public bool IsControllerAvailable
        {
            get => _isControllerAvailable;
            set
            {
                // Skipping equal values avoids raising both notifications again.
                if (_isControllerAvailable == value)
                    return;
                _isControllerAvailable = value;
                OnNavigationPropertyChanged(nameof(IsControllerAvailable));
                // IsZoneCurrentlyOmitable depends on this flag, so it is re-raised together with
                // it.
                OnNavigationPropertyChanged(nameof(IsZoneCurrentlyOmitable));
            }
        }

        private string _refreshZoneTooltip;
 
        /// <summary>
        /// UI text only: notifies through OnNavigationPropertyChanged so setting it never marks the
        /// entity Modified, and it is not serialized.
        /// </summary>
        public string RefreshZoneTooltip
        {
            get => _refreshZoneTooltip;
            set
            {
                if (_refreshZoneTooltip == value)
                    return;
                _refreshZoneTooltip = value;
                OnNavigationPropertyChanged(nameof(RefreshZoneTooltip));
            }
        }


        private string _omitZoneTooltip;

        /// <summary>
        /// Same pattern as RefreshZoneTooltip: notification only, no change to tracking state, not
        /// serialized.
        /// </summary>
        public string OmitZoneTooltip
        {
            get => _omitZoneTooltip;
            set
            {
                if (_omitZoneTooltip == value)
                    return;
                _omitZoneTooltip = value;
                OnNavigationPropertyChanged(nameof(OmitZoneTooltip));
            }
        }

        /// <summary>
        /// Alias of AlarmState; CopyNonEditable raises this name explicitly so bindings on either
        /// property refresh.
        /// </summary>
        public LogEventTypeAlarm? AlarmEvent => AlarmState;

        /// <summary>
        /// Picks the effective last event: LastEventType when set, otherwise LastEventDelayed, cast
        /// to LogEventTypeAlarm. The int cast does not check that the number is a defined enum
        /// member, so an unknown value passes through to the callers' default branches.
        /// </summary>
        public LogEventTypeAlarm? AlarmState
        {
            get
            {
                // Both event fields empty means no event has been recorded.
                if (null == LastEventDelayed && null == LastEventType)
                    return null;
                if(null == LastEventType)
                    return (LogEventTypeAlarm) LastEventDelayed;

                //only two posibilities left
                return (LogEventTypeAlarm) LastEventType;
            }
        }

        /// <summary>
        /// Created on first access by the property below so that IDataErrorInfo validation has a
        /// helper bound to this instance.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Lazily builds a DataErrorInfoSupport for this input; the setter lets another helper be
        /// injected, and Error and the indexer both read through this property, so an injected
        /// helper is used for all validation.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                return _dataErrorInfoSupport;
            }
            set => _dataErrorInfoSupport = value;
        }

        /// <summary>
        /// NotMapped keeps this computed IDataErrorInfo message out of the persisted schema.
        /// </summary>
        [NotMapped]
        public string Error => DataErrorInfoSupport.Error;

        /// <summary>
        /// Defines the type of physical input status - Close or Normal for classic inputs( if it is not, when logic is applied)
        /// </summary>
        public InputNormalStatus InputNormalStatus
        {
            // InputNormalStatus has no storage of its own: it is the StatusType byte cast to the
            // enum, so setting it runs the StatusType setter, which raises the StatusType
            // notification.
            get => (InputNormalStatus) StatusType;
            set => StatusType = (byte) value;
        }

        /// <summary>
        /// Holds a ControllerType value as a short; IsGalaxyController casts it back. It is a plain
        /// auto-property, so changing it raises no notification.
        /// </summary>
        [DataMember]
        public short ControllerTypeNumber { get; set; }

        /// <summary>
        /// Starts as Unknown, so LogicalStatus reports Unknown until a physical state is assigned.
        /// </summary>
        private DigitalInputStatus _inputPhysicalState = DigitalInputStatus.Unknown;
        /// <summary>
        /// Returns Physical Input State of this particular input
        /// </summary>
        public DigitalInputStatus InputPhysicalState
        {
            get => _inputPhysicalState;
            set
            {
                // Equal values return early, so neither the state nor the derived LogicalStatus
                // notification fires again.
                if (_inputPhysicalState == value) return;
                _inputPhysicalState = value;
                OnPropertyChanged(nameof(InputPhysicalState));
                // LogicalStatus is computed from this value, so its binding is refreshed together
                // with it.
                OnPropertyChanged(nameof(LogicalStatus));
            }
        }

        /// <summary>
        /// This bool indicates whether this input is of type Door alarm or not - used only for
        /// for UI updates of items
        /// </summary>
        public bool IsDoorAlarm => DoorAlarmInputReaders != null && DoorAlarmInputReaders.Any();

        /// <summary>
        /// Property which us used to indicate whether this input is expanded or not
        /// (in output TreeView on Outputs view)
        /// </summary>
        private bool _isExpanded;
        
        /// <summary>
        /// Tree-view expansion flag; not serialized, but its setter still uses OnPropertyChanged
        /// and therefore marks an Unchanged entity as Modified.
        /// </summary>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                    return;
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// Old is WPF-related item, but service needs this attribute
        /// </summary>
        [DataMember]
        public bool IsNew { get; set; }

        /// <summary>
        /// Item IsReadOnly property, only for manipulation (does not depend on actual input on database,
        /// only IU functionality)
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Notifies on every assignment without comparing values, and marks the entity Modified
        /// through OnPropertyChanged.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                _isReadOnly = value;
                OnPropertyChanged(nameof(IsReadOnly));
            }
        }

        private bool _isWrong;

        /// <summary>
        /// Set by AddWrongData and cleared by RemoveWrongData; notifies on every assignment.
        /// </summary>
        public bool IsWrong
        {
            get { return _isWrong; }
            set
            {
                _isWrong = value;
                OnPropertyChanged(nameof(IsWrong));
            }
        }

        private bool _isRefreshingZone;

        /// <summary>
        /// UI-only flag that must not leave the entity looking edited: OnPropertyChanged would move
        /// an Unchanged entity to Modified, so the original state is captured first and restored
        /// afterwards.
        /// </summary>
        public bool IsRefreshingZone
        {
            get => _isRefreshingZone;
            set
            {
                // Must be read before the notifications below, because the first OnPropertyChanged
                // call already changes the state.
                var originalState = ChangeTracker.State;
                _isRefreshingZone = value;
                OnPropertyChanged(nameof(IsRefreshingZone));
                // Both derived omit properties read IsRefreshingZone, so they are refreshed
                // together with it.
                OnPropertyChanged(nameof(IsOmitInSpecialState));
                OnPropertyChanged(nameof(OmitState));
                // Only an entity that was Unchanged is reset; if it was already Modified, Added or
                // Deleted, the state set by OnPropertyChanged is left alone, since
                // OnPropertyChanged never leaves Added or Deleted.
                if (originalState == ObjectState.Unchanged)
                    this.MarkAsUnchanged();

            }
        }

        /// <summary>
        /// True while a refresh is running locally, or when the stored Omitted byte equals the byte
        /// value of GalaxyOmitState.RefreshInProgress or of GalaxyInsideState.RoomTamperReset.
        /// </summary>
        public bool IsOmitInSpecialState => IsRefreshingZone || Omitted == (byte) GalaxyOmitState.RefreshInProgress ||
                                            Omitted == (byte) GalaxyInsideState.RoomTamperReset;

        /// <summary>
        /// A locally running refresh overrides the stored byte; otherwise Omitted is cast straight
        /// to GalaxyOmitState without a range check.
        /// </summary>
        public GalaxyOmitState OmitState => IsRefreshingZone ? GalaxyOmitState.RefreshInProgress : (GalaxyOmitState) Omitted;

        /// <summary>
        /// Decided from ControllerTypeNumber through Controller.IsItGalaxyType, independently of
        /// the serialized IsGalaxy flag.
        /// </summary>
        public bool IsGalaxyController => Controller.IsItGalaxyType((ControllerType) ControllerTypeNumber);

        /// <summary>
        /// Represents which state of input should be translate to alarm - Open or Close circuit
        /// and transform it to LogicalStatus
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public InputLogicalStatus LogicalStatus
        {
            // Combines the measured circuit with the configured normal state. Physical matching
            // normal gives Close, physical opposite to normal gives Open. Example: physical Open
            // with normal Close gives Open, physical Open with normal Open gives Close.
            get
            {
                if (((InputPhysicalState == DigitalInputStatus.Close) && (InputNormalStatus == InputNormalStatus.Close)) ||
                    (InputPhysicalState == DigitalInputStatus.Open) && (InputNormalStatus == InputNormalStatus.Open))
                    return InputLogicalStatus.Close;

                if (((InputPhysicalState == DigitalInputStatus.Close) && (InputNormalStatus == InputNormalStatus.Open)) ||
                    (InputPhysicalState == DigitalInputStatus.Open) && (InputNormalStatus == InputNormalStatus.Close))
                    return InputLogicalStatus.Open;

                // Short and break circuits are reported as they are, whatever the configured
                // normal state.
                if (InputPhysicalState == DigitalInputStatus.ShortCircuit) return InputLogicalStatus.ShortCircuit;
                if (InputPhysicalState == DigitalInputStatus.BreakCircuit) return InputLogicalStatus.BreakCircuit;

                // Reached for an Unknown physical state, or for an Open/Close reading when
                // InputNormalStatus holds neither Open nor Close.
                return InputLogicalStatus.Unknown;
            }
        }

        /// <summary>
        /// This property is used when multiple similar inputs appear in TreeView.
        /// It is used in TemplateSelector and it changes the type of item template in TreeView
        /// </summary>
        [DataMember]
        public string SelfAlarmZoneName
        {
            // Filled by SetAlarmZoneName; notifies on every assignment.
            get { return _selfAlarmZoneName; }
            set
            {
                _selfAlarmZoneName = value;
                OnPropertyChanged(nameof(SelfAlarmZoneName));
            }
        }
       
        /// <summary>
        /// These three names are plain auto-properties without notification; SetTreeName fills them
        /// from the controller, network and site chain.
        /// </summary>
        [DataMember]
        public string SelfControllerName { get; set; }
        [DataMember]
        public string SelfNetworkName { get; set; }
        [DataMember]
        public string SelfSiteName { get; set; }

        private string _selfWeeklyProgramName = null;

        private string _selfAlarmZoneName=null;
        /// <summary>
        /// Filled by SetWeeklyProgramName, which writes an empty string rather than null when no
        /// weekly program is attached.
        /// </summary>
        [DataMember]
        public string SelfWeeklyProgramName
        {
            get { return _selfWeeklyProgramName; }
            set
            {
                _selfWeeklyProgramName = value;
                OnPropertyChanged(nameof(SelfWeeklyProgramName));
            }
        }

        /// <summary>
        /// Knows what is wrong in this input (if IsWrong is True)
        /// </summary>
        private string _wrongDataInfo;
        [DataMember]
        public string WrongDataInfo
        {
            // Text describing the bad data; AddWrongData and RemoveWrongData keep it paired with
            // IsWrong.
            get { return _wrongDataInfo; }
            set
            {
                // The comparison suppresses notifications and tracking changes when the same text
                // is assigned again.
                if (value != _wrongDataInfo)
                {
                    _wrongDataInfo = value;
                    OnPropertyChanged(nameof(WrongDataInfo));
                }
            }
        }

        /// <summary>
        /// Is only used to view - if this door is shared from another site (then it is read only)
        /// </summary>
        [DataMember]
        public bool IsShared { get; set; }

        /// <summary>
        /// Serialized auto-property without change notification.
        /// </summary>
        [DataMember]
        public bool WithSharedSites { get; set; }

        /// <summary>
        /// Indexer Controller DataErrorInfoSupport[columnName]
        /// </summary>
        /// <param name="columnName">Column name</param>
        public string this[string columnName] => DataErrorInfoSupport[columnName];

        /// <summary>
        /// Add information of wrong data
        /// </summary>
        /// <param name="data">Info - in what field of input the wrong data has been fetched</param>
        public void AddWrongData(string data)
        {
            // IsWrong is raised before the text changes, so a listener reacting to IsWrong sees
            // the previous WrongDataInfo.
            IsWrong = true;
            if (WrongDataInfo == null)
            {
                WrongDataInfo = string.Empty;
            }
            // The text replaces any earlier info instead of being appended, so only the latest
            // call's data is kept.
            WrongDataInfo = data;
        }

        /// <summary>
        /// Copy are non editable from updates
        /// </summary>
        /// <param name="updatedInput"></param>
        public void CopyNonEditable(Input updatedInput)
        {
            // Takes over the status fields that arrive from an updated copy of this input, each
            // through its own setter, so each raises its notification and marks this entity
            // Modified. LastEventDelayed is not copied and keeps this instance's value, so
            // AlarmState can still fall back to it when the copied LastEventType is null.
            PhysicalState = updatedInput.PhysicalState;
            SelfAlarmZoneName = updatedInput.SelfAlarmZoneName;
            SelfWeeklyProgramName = updatedInput.SelfWeeklyProgramName;
            IsArm = updatedInput.IsArm;
            DelayType = updatedInput.DelayType;
            LastEventType = updatedInput.LastEventType;
            LastEventDate = updatedInput.LastEventDate;
            // The derived alarm and circuit values are raised explicitly after all fields are
            // copied, so bindings read them once the copy is complete.
            OnPropertyChanged(nameof(ActiveAlarm));
            OnPropertyChanged(nameof(AlarmEvent));
            OnPropertyChanged(nameof(LogicalStatus));
        }


        /// <summary>
        /// Remove logical information about wrong BD fetch
        /// </summary>
        public void RemoveWrongData()
        {
            // Clears both flags that AddWrongData sets; WrongDataInfo becomes null, not an empty
            // string.
            IsWrong = false;
            WrongDataInfo = null;
        }

        /// <summary>
        /// Without a controller the state, omit and bypass are not examined at all: the result is
        /// always NormalDetectorIsDisconnected. Otherwise the controller's connection and activity
        /// are read once and passed to the main overload.
        /// </summary>
        public AlarmStateForInput GetTotalState(AlarmState state)
        {
            if(Controller == null)
                return AlarmStateForInput.NormalDetectorIsDisconnected;
            var isConnected = Controller.IsConnected;
            var isActive = Controller.IsActive();
            return GetTotalState(state, isConnected, isActive);
        }

        /// <summary>
        /// Builds the combined alarm state from four layers checked in a fixed order: event group
        /// (no event, acknowledged, delayed, delayed Normal, delayed IntrusionAlarmCleared,
        /// otherwise triggered), then an omit request, then bypass, then controller connectivity.
        /// Within each group an inactive controller gives the Inactive disconnected value whatever
        /// isConnected says. Example: a non-acknowledged delayed state, Omitted not OmitRequest,
        /// IsBypassed true, isActive true, isConnected false gives
        /// DelayedBypassActiveDetectorIsDisconnected.
        /// </summary>
        public AlarmStateForInput GetTotalState(AlarmState state, bool isConnected, bool isActive)
        {
            // A missing state or a last event of ConfirmedAlarm, ConfirmedAlarmDelayed or
            // OmitStarted is treated as having no pending event. A null LastEventType compares
            // false to each constant, so with a non-null state it falls through to the checks
            // below; past this block state is never null.
            var stateHasNoEvent = state == null ||
                                  LastEventType == (int)LogEventTypeAlarm.ConfirmedAlarm ||
                                  LastEventType == (int)LogEventTypeAlarm.ConfirmedAlarmDelayed ||
                                  LastEventType == (int)LogEventTypeAlarm.OmitStarted;
            if (stateHasNoEvent)
            {
                // Only the exact OmitRequest byte counts as omitted; any other omit value drops
                // through to the bypass and plain branches.
                if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.NormalOmitActive
                            : AlarmStateForInput.NormalOmitActiveDetectorIsDisconnected
                        : AlarmStateForInput.NormalOmitInactiveDetectorIsDisconnected;
                // Bypass is checked only after omit, so an input that is both omit-requested and
                // bypassed reports the omit variant.
                if (_isBypassed)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.NormalBypassActive
                            : AlarmStateForInput.NormalBypassActiveDetectorIsDisconnected
                        : AlarmStateForInput.NormalBypassInactiveDetectorIsDisconnected;

                return isActive
                    ? isConnected
                        ? AlarmStateForInput.NormalActive
                        : AlarmStateForInput.NormalActiveDetectorIsDisconnected
                    : AlarmStateForInput.NormalInactiveDetectorIsDisconnected;
            }

            // Acknowledgement takes precedence over delay: an acknowledged delayed state lands
            // here.
            if (state.IsAcknowledged)
            {
                if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.AcknowledgedOmitActive
                            : AlarmStateForInput.AcknowledgedOmitActiveDetectorIsDisconnected
                        : AlarmStateForInput.AcknowledgedOmitInactiveDetectorIsDisconnected;
                if (_isBypassed)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.AcknowledgedBypassActive
                            : AlarmStateForInput.AcknowledgedBypassActiveDetectorIsDisconnected
                        : AlarmStateForInput.AcknowledgedBypassInactiveDetectorIsDisconnected;

                return isActive
                    ? isConnected
                        ? AlarmStateForInput.Acknowledged
                        : AlarmStateForInput.AcknowledgedActiveDetectorIsDisconnected
                    : AlarmStateForInput.AcknowledgedInactiveDetectorIsDisconnected;
            }

            // Reached only for a non-acknowledged state.
            if (state.IsDelayed)
            {
                if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.DelayedActiveOmitActive
                            : AlarmStateForInput.DelayedActiveOmitActiveDetectorIsDisconnected
                        : AlarmStateForInput.DelayedOmitInactiveDetectorIsDisconnected;
                if (_isBypassed)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.DelayedActiveBypassActive
                            : AlarmStateForInput.DelayedBypassActiveDetectorIsDisconnected
                        : AlarmStateForInput.DelayedBypassInactiveDetectorIsDisconnected;

                return isActive
                    ? isConnected ? AlarmStateForInput.DelayedActive : AlarmStateForInput.DelayedActiveDetectorIsDisconnected
                    : AlarmStateForInput.DelayedInactiveDetectorIsDisconnected;
            }

            // A delayed last event of Normal selects the ConfirmedAlarm family of results.
            if (LastEventDelayed.HasValue && LastEventDelayed.Value == (int)LogEventTypeAlarm.Normal)
            {
                if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.ConfirmedAlarmOmitActive
                            : AlarmStateForInput.ConfirmedAlarmOmitActiveDetectorIsDisconnected
                        : AlarmStateForInput.ConfirmedAlarmOmitInactiveDetectorIsDisconnected;
                if (_isBypassed)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.ConfirmedAlarmBypassActive
                            : AlarmStateForInput.ConfirmedAlarmBypassActiveDetectorIsDisconnected
                        : AlarmStateForInput.ConfirmedAlarmBypassInactiveDetectorIsDisconnected;

                return isActive
                    ? isConnected
                        ? AlarmStateForInput.ConfirmedAlarm
                        : AlarmStateForInput.ConfirmedAlarmActiveDetectorIsDisconnected
                    : AlarmStateForInput.ConfirmedAlarmInactiveDetectorIsDisconnected;
            }

            // A delayed last event of IntrusionAlarmCleared selects the ConfirmedAlarmDelayed
            // family.
            if (LastEventDelayed.HasValue && LastEventDelayed.Value == (int)LogEventTypeAlarm.IntrusionAlarmCleared)
            {
                if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.ConfirmedAlarmDelayedOmitActive
                            : AlarmStateForInput.ConfirmedAlarmDelayedOmitActiveDetectorIsDisconnected
                        : AlarmStateForInput.ConfirmedAlarmDelayedOmitInactiveDetectorIsDisconnected;
                if (_isBypassed)
                    return isActive
                        ? isConnected
                            ? AlarmStateForInput.ConfirmedAlarmDelayedBypassActive
                            : AlarmStateForInput.ConfirmedAlarmDelayedBypassActiveDetectorIsDisconnected
                        : AlarmStateForInput.ConfirmedAlarmDelayedBypassInactiveDetectorIsDisconnected;

                return isActive
                    ? isConnected
                        ? AlarmStateForInput.ConfirmedAlarmDelayed
                        : AlarmStateForInput.ConfirmedAlarmDelayedActiveDetectorIsDisconnected
                    : AlarmStateForInput.ConfirmedAlarmDelayedInactiveDetectorIsDisconnected;
            }

            // Fallback for a state that is neither acknowledged nor delayed and whose
            // LastEventDelayed is null or any other value: the input counts as triggered.
            if (_omitted == (byte) GalaxyOmitState.OmitRequest)
                return isActive
                    ? isConnected
                        ? AlarmStateForInput.InputTriggeredOmitActive
                        : AlarmStateForInput.InputTriggeredOmitActiveDetectorIsDisconnected
                    : AlarmStateForInput.InputTriggeredOmitInactiveDetectorIsDisconnected;
            if (_isBypassed)
                return isActive
                    ? isConnected
                        ? AlarmStateForInput.InputTriggeredBypassActive
                        : AlarmStateForInput.InputTriggeredBypassActiveDetectorIsDisconnected
                    : AlarmStateForInput.InputTriggeredByPassActiveInactiveDetectorDisconnected;

            return isActive
                ? isConnected ? AlarmStateForInput.InputTriggered : AlarmStateForInput.InputTriggeredActiveDetectorIsDisconnected
                : AlarmStateForInput.InputTriggeredInactiveDetectorIsDisconnected;
        }


        /// <summary>
        /// Maps a child-side controller status onto the two flags: NotAvailable short-circuits to
        /// NormalDetectorIsDisconnected, Connected means connected and active, UnknownLastSeen
        /// means active but disconnected, and any other status means inactive. Example:
        /// UnknownLastSeen with a null state, no omit request and no bypass gives
        /// NormalActiveDetectorIsDisconnected.
        /// </summary>
        public AlarmStateForInput GetTotalState(AlarmState state, ControllerStatusForChild controllerStatusForChild)
        {
            if (controllerStatusForChild == ControllerStatusForChild.NotAvailable)
                return AlarmStateForInput.NormalDetectorIsDisconnected;
            return GetTotalState(state, controllerStatusForChild == ControllerStatusForChild.Connected,
                controllerStatusForChild == ControllerStatusForChild.Connected ||
                controllerStatusForChild == ControllerStatusForChild.UnknownLastSeen);
        }

        #endregion

        /// <summary>
        /// Returns the key for interface consumers that work with entities only through a UID
        /// accessor.
        /// </summary>
        public Guid GetUID()
        {
            return this.UID;
        }

        /// <summary>
        /// IsDoorAlarm is computed from the DoorAlarmInputReaders contents, and neither that
        /// collection's fixup handler nor its setter raises it, so this call is the way to refresh
        /// its binding after the readers change.
        /// </summary>
        public void RefreshInput()
        {
            OnPropertyChanged(nameof(IsDoorAlarm));
        }

        /// <summary>
        /// Not marked [DataMember], so it is not serialized with the entity, and it raises no
        /// notification.
        /// </summary>
        public string SpecialName { get; set; }


        /// <summary>
        /// Defines a default value for Input
        /// </summary>
        public void SetToDefault(bool fromConstructor = false)
        {
            // Resets only the fields listed here; Name, Number, DelayTime, Omitted and the other
            // fields keep their values. Each assignment goes through its setter, so on an existing
            // instance this notifies and marks the entity Modified.
            StatusType = 0;
            InputType = (byte)InputTypes.IntrusionAlarm;
            DelayType = (byte)DelayTypes.Intrusion;
            CameraUID = null;
            // Nulling these keys runs their setters, which record the original value and, when not
            // deserializing, drop a navigation reference pointing at a different UID.
            InputGroupUID = null;
            WeeklyProgramUID = null;
            LastEventDate = null;
            LastEventDelayed = null;
            LastEventType = null;
            LatestAction = null;

            ((INotifyPropertyChanged)this).PropertyChanged += (sender, args) => {
                if (args.PropertyName == "InputNormalStatus")
                    OnPropertyChanged("LogicalStatus");
            };
        }

        /// <summary>
        /// Recursively sets names of controller/network/site included - it uses properties defined only for WPF
        /// </summary>
        public void SetTreeName()
        {
            // Fills the Self* display names from the related entities. The controller, network and
            // site names are left untouched when a link in the chain is null, whereas the alarm
            // zone and weekly program names are reset to an empty string.
            SetControllerName();
            SetNetworkName();
            SetSiteName();
            SetAlarmZoneName();
            SetWeeklyProgramName();
        }

        /// <summary>
        /// An input without a group gets an empty zone name, so the tree template never sees a
        /// stale group name.
        /// </summary>
        private void SetAlarmZoneName()
        {
            if (this.InputGroup != null)
            {
                SelfAlarmZoneName = this.InputGroup.Name;
                return;
            }
            SelfAlarmZoneName = string.Empty;
        }

        // ReSharper disable once InconsistentNaming
        private void SetControllerName()
        {
            if (this.Controller == null) return;
            SelfControllerName = this.Controller.Name;
        }

        // ReSharper disable once InconsistentNaming
        private void SetNetworkName()
        {
            // The network name needs both the controller and its network; with either missing the
            // previous value stays.
            if (this.Controller == null  || this.Controller.Network == null) return;
            SelfNetworkName = this.Controller.Network.Name;
        }

        // ReSharper disable once InconsistentNaming
        private void SetSiteName()
        {
            // The site name follows Controller, Network and Site in that order, so it comes from
            // the controller's network, not from this input's own Site property.
            if (this.Controller == null  || this.Controller.Network == null  || this.Controller.Network.Site == null) return;
            SelfSiteName = this.Controller.Network.Site.Name;
        }

        private void SetWeeklyProgramName()
        {
            if (this.WeeklyProgram == null) { SelfWeeklyProgramName = String.Empty; }
            else SelfWeeklyProgramName = this.WeeklyProgram.Name;
        }

        #region Primitive Properties

        private Guid _uid;

        /// <summary>
        /// The key may change only while tracking is off or the entity is still Added. Example:
        /// after deserialization OnDeserializedMethod enables tracking, so assigning a different
        /// UID to an Unchanged entity throws.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get => _uid;
            set
            {
                // An equal value returns before the tracking check, so reassigning the same key
                // never throws.
                if (_uid == value)
                    return;
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                _uid = value;
                OnPropertyChanged(nameof(UID));
            }
        }

        private int _number;

        /// <summary>
        /// Like most scalar properties below: equal values return early, otherwise
        /// OnPropertyChanged notifies and marks an Unchanged entity Modified.
        /// </summary>
        [DataMember]
        public int Number
        {
            get => _number;
            set
            {
                if (_number == value)
                    return;
                _number = value;
                OnPropertyChanged(nameof(Number));
            }
        }

        private string _name;

        [DataMember]
        public string Name
        {
            get => _name;
            set
            {
                if (_name == value)
                    return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        private string _descriprion;

        [DataMember]
        public string Descriprion
        {
            get => _descriprion;
            set
            {
                if (_descriprion == value)
                    return;
                _descriprion = value;
                OnPropertyChanged(nameof(Descriprion));
            }
        }

        private Guid? _weeklyProgramUID;

        /// <summary>
        /// Foreign key of WeeklyProgram. When a different key is set while the loaded WeeklyProgram
        /// has another UID, the navigation is cleared first; that runs FixupWeeklyProgram, which
        /// sets this key to null through a nested call before the outer call stores the new value,
        /// so the final value is always the one assigned.
        /// </summary>
        [DataMember]
        public Guid? WeeklyProgramUID
        {
            get => _weeklyProgramUID;
            set
            {
                if (_weeklyProgramUID == value)
                    return;
                // The original key is recorded before any change, so the tracker can report the
                // value the entity had before editing.
                ChangeTracker.RecordOriginalValue(nameof(WeeklyProgramUID), _weeklyProgramUID);
                // During deserialization the key and the navigation are filled in separately, so
                // they must not clear each other.
                if (!IsDeserializing)
                {
                    if (WeeklyProgram != null && WeeklyProgram.UID != value)
                        WeeklyProgram = null;
                }
                _weeklyProgramUID = value;
                OnPropertyChanged(nameof(WeeklyProgramUID));
            }
        }

        private byte? _delayType;

        /// <summary>
        /// Delay category as a raw byte; SetToDefault sets it to DelayTypes.Intrusion and
        /// CopyNonEditable copies it from updates.
        /// </summary>
        [DataMember]
        public byte? DelayType
        {
            get => _delayType;
            set
            {
                if (_delayType == value)
                    return;
                _delayType = value;
                OnPropertyChanged(nameof(DelayType));
            }
        }

        private int? _delayTime;

        [DataMember]
        public int? DelayTime
        {
            get => _delayTime;
            set
            {
                if (_delayTime == value)
                    return;
                _delayTime = value;
                OnPropertyChanged(nameof(DelayTime));
            }
        }

        private byte _inputType;

        /// <summary>
        /// Raw byte of InputTypes; SetToDefault sets it to IntrusionAlarm.
        /// </summary>
        [DataMember]
        public byte InputType
        {
            get => _inputType;
            set
            {
                if (_inputType == value)
                    return;
                _inputType = value;
                OnPropertyChanged(nameof(InputType));
            }
        }

        private byte _statusType;

        /// <summary>
        /// Storage behind InputNormalStatus; SetToDefault resets it to 0.
        /// </summary>
        [DataMember]
        public byte StatusType
        {
            get => _statusType;
            set
            {
                if (_statusType == value)
                    return;
                _statusType = value;
                OnPropertyChanged(nameof(StatusType));
            }
        }

        private Guid _controllerUID;

        /// <summary>
        /// Foreign key of Controller, following the same record-then-clear rule as
        /// WeeklyProgramUID. FixupController never resets this key when the controller is removed,
        /// so it keeps its last value.
        /// </summary>
        [DataMember]
        public Guid ControllerUID
        {
            get => _controllerUID;
            set
            {
                if (_controllerUID == value)
                    return;
                ChangeTracker.RecordOriginalValue(nameof(ControllerUID), _controllerUID);
                if (!IsDeserializing)
                {
                    if (Controller != null && Controller.UID != value)
                        Controller = null;
                }
                _controllerUID = value;
                OnPropertyChanged(nameof(ControllerUID));
            }
        }

        private Guid? _cameraUID;

        [DataMember]
        public Guid? CameraUID
        {
            get => _cameraUID;
            set
            {
                if (_cameraUID == value)
                    return;
                _cameraUID = value;
                OnPropertyChanged(nameof(CameraUID));
            }
        }

        private DateTime? _lastEventDate;

        [DataMember]
        public DateTime? LastEventDate
        {
            get => _lastEventDate;
            set
            {
                if (_lastEventDate == value)
                    return;
                _lastEventDate = value;
                OnPropertyChanged(nameof(LastEventDate));
            }
        }

        private int? _lastEventType;

        /// <summary>
        /// Primary source of AlarmState; each change also makes ItemPropertyChanged refresh
        /// ActiveAlarm and ActiveAlarmState.
        /// </summary>
        [DataMember]
        public int? LastEventType
        {
            get => _lastEventType;
            set
            {
                if (_lastEventType == value)
                    return;
                _lastEventType = value;
                OnPropertyChanged(nameof(LastEventType));
            }
        }

        private int? _lastEventDelayed;

        /// <summary>
        /// Secondary source of AlarmState, used only while LastEventType is null; GetTotalState
        /// also compares it directly with Normal and IntrusionAlarmCleared.
        /// </summary>
        [DataMember]
        public int? LastEventDelayed
        {
            get => _lastEventDelayed;
            set
            {
                if (_lastEventDelayed == value)
                    return;
                _lastEventDelayed = value;
                OnPropertyChanged(nameof(LastEventDelayed));
            }
        }

        private byte? _latestAction;

        [DataMember]
        public byte? LatestAction
        {
            get => _latestAction;
            set
            {
                if (_latestAction == value)
                    return;
                _latestAction = value;
                OnPropertyChanged(nameof(LatestAction));
            }
        }

        private Guid? _inputGroupUID;

        /// <summary>
        /// Foreign key of InputGroup; clearing the group through FixupInputGroup nulls this key in
        /// the same nested way described for WeeklyProgramUID.
        /// </summary>
        [DataMember]
        public Guid? InputGroupUID
        {
            get => _inputGroupUID;
            set
            {
                if (_inputGroupUID == value)
                    return;
                ChangeTracker.RecordOriginalValue(nameof(InputGroupUID), _inputGroupUID);
                if (!IsDeserializing)
                {
                    if (InputGroup != null && InputGroup.UID != value)
                        InputGroup = null;
                }
                _inputGroupUID = value;
                OnPropertyChanged(nameof(InputGroupUID));
            }
        }

        private byte _updateStatus;

        [DataMember]
        public byte UpdateStatus
        {
            get => _updateStatus;
            set
            {
                if (_updateStatus == value)
                    return;
                _updateStatus = value;
                OnPropertyChanged(nameof(UpdateStatus));
            }
        }

        private byte _alarmPriority;

        [DataMember]
        public byte AlarmPriority
        {
            get => _alarmPriority;
            set
            {
                if (_alarmPriority == value)
                    return;
                _alarmPriority = value;
                OnPropertyChanged(nameof(AlarmPriority));
            }
        }

        private bool _isArm;

        [DataMember]
        public bool IsArm
        {
            get => _isArm;
            set
            {
                if (_isArm == value)
                    return;
                _isArm = value;
                OnPropertyChanged(nameof(IsArm));
            }
        }

        private bool _isBypassed;

        /// <summary>
        /// GetTotalState reads the backing field directly, so the bypass variants follow this
        /// value.
        /// </summary>
        [DataMember]
        public bool IsBypassed
        {
            get => _isBypassed;
            set
            {
                if (_isBypassed == value)
                    return;
                _isBypassed = value;
                OnPropertyChanged(nameof(IsBypassed));
            }
        }

        private string _instructions;

        [DataMember]
        public string Instructions
        {
            get => _instructions;
            set
            {
                if (_instructions == value)
                    return;
                _instructions = value;
                OnPropertyChanged(nameof(Instructions));
            }
        }

        private bool _isGalaxy;

        /// <summary>
        /// Serialized flag used by ActiveAlarm and IsOmitable; it is separate from
        /// IsGalaxyController, which derives from ControllerTypeNumber.
        /// </summary>
        [DataMember]
        public bool IsGalaxy
        {
            get => _isGalaxy;
            set
            {
                if (_isGalaxy == value)
                    return;
                _isGalaxy = value;
                OnPropertyChanged(nameof(IsGalaxy));
            }
        }

        private byte _omitted;

        /// <summary>
        /// Raw omit state byte; OmitState casts it to GalaxyOmitState, and GetTotalState treats
        /// only OmitRequest as omitted.
        /// </summary>
        [DataMember]
        public byte Omitted
        {
            get => _omitted;
            set
            {
                if (_omitted == value)
                    return;
                _omitted = value;
                OnPropertyChanged(nameof(Omitted));
            }
        }

        private byte _physicalState;

        [DataMember]
        public byte PhysicalState
        {
            get => _physicalState;
            set
            {
                if (_physicalState == value)
                    return;
                _physicalState = value;
                OnPropertyChanged(nameof(PhysicalState));
            }
        }

        private string _apiKey;

        [DataMember]
        public string ApiKey
        {
            get => _apiKey;
            set
            {
                if (_apiKey == value)
                    return;
                _apiKey = value;
                OnPropertyChanged(nameof(ApiKey));
            }
        }

        private Guid _ownerSiteUID;

        /// <summary>
        /// Foreign key of Site, with the same record-then-clear handling as ControllerUID;
        /// FixupSite does not reset it when Site becomes null, and the constructor seeds it with
        /// the multi-site root site.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get => _ownerSiteUID;
            set
            {
                if (_ownerSiteUID == value)
                    return;
                ChangeTracker.RecordOriginalValue(nameof(OwnerSiteUID), _ownerSiteUID);
                if (!IsDeserializing)
                {
                    if (Site != null && Site.UID != value)
                        Site = null;
                }
                _ownerSiteUID = value;
                OnPropertyChanged(nameof(OwnerSiteUID));
            }
        }

        private string _alarmColor;

        [DataMember]
        public string AlarmColor
        {
            get => _alarmColor;
            set
            {
                if (_alarmColor == value)
                    return;
                _alarmColor = value;
                OnPropertyChanged(nameof(AlarmColor));
            }
        }

        #endregion

        #region Navigation Properties

        private Controller _controller;

        /// <summary>
        /// Reference setters compare with ReferenceEquals, store the new value, then let the Fixup
        /// method move this input between the old and new controller's Inputs and copy the key. The
        /// notification does not mark this entity Modified; key changes made inside the fixup do.
        /// </summary>
        [DataMember]
        public Controller Controller
        {
            get => _controller;
            set
            {
                if (ReferenceEquals(_controller, value))
                    return;
                var previousValue = _controller;
                _controller = value;
                FixupController(previousValue);
                OnNavigationPropertyChanged(nameof(Controller));
            }
        }

        /// <summary>
        /// Serialized loaded flag for the collection below, kept next to it for each collection
        /// property.
        /// </summary>
        [DataMember]
        public bool LocalReflexesIsLoaded { get; set; }

        private TrackableCollection<LocalReflex> _localReflexes;

        /// <summary>
        /// Created on first read with the fixup handler attached, so reading it never returns null
        /// and additions made through the getter keep back-references in sync.
        /// </summary>
        [DataMember]
        public TrackableCollection<LocalReflex> LocalReflexes
        {
            get
            {
                if (_localReflexes == null)
                {
                    _localReflexes = new TrackableCollection<LocalReflex>();
                    _localReflexes.CollectionChanged += FixupLocalReflexes;
                }
                return _localReflexes;
            }
            set
            {
                if (ReferenceEquals(_localReflexes, value))
                    return;
                // Replacing the whole collection would bypass per-item tracking, so it is only
                // allowed while tracking is off; Unit stops tracking before doing it.
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                // The handler is moved from the old instance to the new one, so changes to a
                // detached collection no longer touch this input.
                if (_localReflexes != null)
                    _localReflexes.CollectionChanged -= FixupLocalReflexes;
                _localReflexes = value;
                if (_localReflexes != null)
                    _localReflexes.CollectionChanged += FixupLocalReflexes;
                OnNavigationPropertyChanged(nameof(LocalReflexes));
            }
        }

        [DataMember]
        public bool DoorAlarmInputReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _doorAlarmInputReaders;

        /// <summary>
        /// Readers that use this input as their door alarm input; IsDoorAlarm reports whether it
        /// has any.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> DoorAlarmInputReaders
        {
            get
            {
                if (_doorAlarmInputReaders == null)
                {
                    _doorAlarmInputReaders = new TrackableCollection<Reader>();
                    _doorAlarmInputReaders.CollectionChanged += FixupDoorAlarmInputReaders;
                }
                return _doorAlarmInputReaders;
            }
            set
            {
                if (ReferenceEquals(_doorAlarmInputReaders, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_doorAlarmInputReaders != null)
                    _doorAlarmInputReaders.CollectionChanged -= FixupDoorAlarmInputReaders;
                _doorAlarmInputReaders = value;
                if (_doorAlarmInputReaders != null)
                    _doorAlarmInputReaders.CollectionChanged += FixupDoorAlarmInputReaders;
                OnNavigationPropertyChanged(nameof(DoorAlarmInputReaders));
            }
        }

        [DataMember]
        public bool DoorControlInput1ReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _doorControlInput1Readers;

        /// <summary>
        /// The same Reader type is reached through several collections, each maintaining a
        /// different back-reference property on the reader, so one reader can relate to this input
        /// in more than one role.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> DoorControlInput1Readers
        {
            get
            {
                if (_doorControlInput1Readers == null)
                {
                    _doorControlInput1Readers = new TrackableCollection<Reader>();
                    _doorControlInput1Readers.CollectionChanged += FixupDoorControlInput1Readers;
                }
                return _doorControlInput1Readers;
            }
            set
            {
                if (ReferenceEquals(_doorControlInput1Readers, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_doorControlInput1Readers != null)
                    _doorControlInput1Readers.CollectionChanged -= FixupDoorControlInput1Readers;
                _doorControlInput1Readers = value;
                if (_doorControlInput1Readers != null)
                    _doorControlInput1Readers.CollectionChanged += FixupDoorControlInput1Readers;
                OnNavigationPropertyChanged(nameof(DoorControlInput1Readers));
            }
        }

        [DataMember]
        public bool DoorControlInput2ReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _doorControlInput2Readers;

        [DataMember]
        public TrackableCollection<Reader> DoorControlInput2Readers
        {
            get
            {
                if (_doorControlInput2Readers == null)
                {
                    _doorControlInput2Readers = new TrackableCollection<Reader>();
                    _doorControlInput2Readers.CollectionChanged += FixupDoorControlInput2Readers;
                }
                return _doorControlInput2Readers;
            }
            set
            {
                if (ReferenceEquals(_doorControlInput2Readers, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_doorControlInput2Readers != null)
                    _doorControlInput2Readers.CollectionChanged -= FixupDoorControlInput2Readers;
                _doorControlInput2Readers = value;
                if (_doorControlInput2Readers != null)
                    _doorControlInput2Readers.CollectionChanged += FixupDoorControlInput2Readers;
                OnNavigationPropertyChanged(nameof(DoorControlInput2Readers));
            }
        }

        [DataMember]
        public bool MotorizedInputReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _motorizedInputReaders;

        [DataMember]
        public TrackableCollection<Reader> MotorizedInputReaders
        {
            get
            {
                if (_motorizedInputReaders == null)
                {
                    _motorizedInputReaders = new TrackableCollection<Reader>();
                    _motorizedInputReaders.CollectionChanged += FixupMotorizedInputReaders;
                }
                return _motorizedInputReaders;
            }
            set
            {
                if (ReferenceEquals(_motorizedInputReaders, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_motorizedInputReaders != null)
                    _motorizedInputReaders.CollectionChanged -= FixupMotorizedInputReaders;
                _motorizedInputReaders = value;
                if (_motorizedInputReaders != null)
                    _motorizedInputReaders.CollectionChanged += FixupMotorizedInputReaders;
                OnNavigationPropertyChanged(nameof(MotorizedInputReaders));
            }
        }

        private WeeklyProgram _weeklyProgram;

        [DataMember]
        public WeeklyProgram WeeklyProgram
        {
            get => _weeklyProgram;
            set
            {
                if (ReferenceEquals(_weeklyProgram, value))
                    return;
                var previousValue = _weeklyProgram;
                _weeklyProgram = value;
                FixupWeeklyProgram(previousValue, false);
                OnNavigationPropertyChanged(nameof(WeeklyProgram));
            }
        }

        [DataMember]
        public bool InputRemoteReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _inputRemoteReaders;

        [DataMember]
        public TrackableCollection<Reader> InputRemoteReaders
        {
            get
            {
                if (_inputRemoteReaders == null)
                {
                    _inputRemoteReaders = new TrackableCollection<Reader>();
                    _inputRemoteReaders.CollectionChanged += FixupInputRemoteReaders;
                }
                return _inputRemoteReaders;
            }
            set
            {
                if (ReferenceEquals(_inputRemoteReaders, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_inputRemoteReaders != null)
                    _inputRemoteReaders.CollectionChanged -= FixupInputRemoteReaders;
                _inputRemoteReaders = value;
                if (_inputRemoteReaders != null)
                    _inputRemoteReaders.CollectionChanged += FixupInputRemoteReaders;
                OnNavigationPropertyChanged(nameof(InputRemoteReaders));
            }
        }

        [DataMember]
        public bool AlarmStatesIsLoaded { get; set; }

        private TrackableCollection<AlarmState> _alarmStates;

        /// <summary>
        /// Alarm states of this input; fixups set each state's Input back-reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<AlarmState> AlarmStates
        {
            get
            {
                if (_alarmStates == null)
                {
                    _alarmStates = new TrackableCollection<AlarmState>();
                    _alarmStates.CollectionChanged += FixupAlarmStates;
                }
                return _alarmStates;
            }
            set
            {
                if (ReferenceEquals(_alarmStates, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_alarmStates != null)
                    _alarmStates.CollectionChanged -= FixupAlarmStates;
                _alarmStates = value;
                if (_alarmStates != null)
                    _alarmStates.CollectionChanged += FixupAlarmStates;
                OnNavigationPropertyChanged(nameof(AlarmStates));
            }
        }

        private InputGroup _inputGroup;

        [DataMember]
        public InputGroup InputGroup
        {
            get => _inputGroup;
            set
            {
                if (ReferenceEquals(_inputGroup, value))
                    return;
                var previousValue = _inputGroup;
                _inputGroup = value;
                FixupInputGroup(previousValue, false);
                OnNavigationPropertyChanged(nameof(InputGroup));
            }
        }

        private Site _site;

        [DataMember]
        public Site Site
        {
            get => _site;
            set
            {
                if (ReferenceEquals(_site, value))
                    return;
                var previousValue = _site;
                _site = value;
                FixupSite(previousValue);
                OnNavigationPropertyChanged(nameof(Site));
            }
        }

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        private TrackableCollection<Site> _sites;

        [DataMember]
        public TrackableCollection<Site> Sites
        {
            get
            {
                if (_sites == null)
                {
                    _sites = new TrackableCollection<Site>();
                    _sites.CollectionChanged += FixupSites;
                }
                return _sites;
            }
            set
            {
                if (ReferenceEquals(_sites, value))
                    return;
                if (ChangeTracker.ChangeTrackingEnabled)
                    throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                if (_sites != null)
                    _sites.CollectionChanged -= FixupSites;
                _sites = value;
                if (_sites != null)
                    _sites.CollectionChanged += FixupSites;
                OnNavigationPropertyChanged(nameof(Sites));
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Raised by persisted scalar setters: moves an Unchanged or Modified entity to Modified
        /// whether or not tracking is enabled, while Added and Deleted are preserved so new or
        /// removed entities keep their pending operation.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Used by reference, collection and UI-only setters: it only notifies and never changes
        /// tracking state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through the
        /// INotifyPropertyChanged interface, as the constructor and SetToDefault do.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created lazily and serialized with the entity, so the tracking state and original values
        /// travel with it. The setter moves the Deleted handler from the old tracker to the new one
        /// so only the current tracker drives it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null)
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// When this entity is marked Deleted, all its references and collections are cleared,
        /// which runs the fixups that remove it from the related entities.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Its signature matches ObjectStateChanging, so attached to another entity's tracker it
        /// makes this input follow that entity into the Deleted state.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer callbacks bracket deserialization: while the flag is set, key setters do
        /// not clear navigations and fixups return early, because members are assigned in
        /// serializer order with both ends of each relation already linked.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the whole object is built, so filling members
            // during deserialization records no original values.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this input from every related entity while keeping all foreign keys. Tracking
        /// is stopped first because the collection setters throw when tracking is on, and restarted
        /// at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();

            // A snapshot is enumerated so the loop is unaffected if clearing the back-reference
            // changes the collection.
            foreach (var localReflex in LocalReflexes.ToList())
            {
                if (localReflex == null)
                    continue;
                // The key read before clearing the back-reference is written back afterwards, so
                // the child still holds the same foreign key once the reference is gone.
                var inputUid = localReflex.InputUID;
                localReflex.Input = null;
                localReflex.InputUID = inputUid;
            }
            // Replacing the collection instead of clearing it detaches the fixup handler from the
            // old instance, so no removal fixups run for its items.
            LocalReflexes = new TrackableCollection<LocalReflex>();

            foreach (var reader in DoorAlarmInputReaders.ToList())
            {
                if (reader == null)
                    continue;
                var inputUid = reader.DoorAlarmInputUID;
                reader.DoorAlarmInput = null;
                reader.DoorAlarmInputUID = inputUid;
            }
            DoorAlarmInputReaders = new TrackableCollection<Reader>();

            foreach (var reader in DoorControlInput1Readers.ToList())
            {
                if (reader == null)
                    continue;
                var inputUid = reader.DoorControlInput1UID;
                reader.DoorControlInput1 = null;
                reader.DoorControlInput1UID = inputUid;
            }
            DoorControlInput1Readers = new TrackableCollection<Reader>();

            foreach (var reader in DoorControlInput2Readers.ToList())
            {
                if (reader == null)
                    continue;
                var inputUid = reader.DoorControlInput2UID;
                reader.DorrControlInput2 = null;
                reader.DoorControlInput2UID = inputUid;
            }
            DoorControlInput2Readers = new TrackableCollection<Reader>();

            foreach (var reader in MotorizedInputReaders.ToList())
            {
                if (reader == null)
                    continue;
                var inputUid = reader.MotorizedReaderInputUID;
                reader.MotorizedReaderInput = null;
                reader.MotorizedReaderInputUID = inputUid;
            }
            MotorizedInputReaders = new TrackableCollection<Reader>();

            foreach (var reader in InputRemoteReaders.ToList())
            {
                if (reader == null)
                    continue;
                var inputUid = reader.DoorRemoteInputUID;
                // Readers in this collection point back through Input4 while their key is
                // DoorRemoteInputUID.
                reader.Input4 = null;
                reader.DoorRemoteInputUID = inputUid;
            }
            InputRemoteReaders = new TrackableCollection<Reader>();

            foreach (var alarmState in AlarmStates.ToList())
            {
                if (alarmState == null)
                    continue;
                var inputUid = alarmState.InputUID;
                alarmState.Input = null;
                alarmState.InputUID = inputUid;
            }
            AlarmStates = new TrackableCollection<AlarmState>();

            // Sites carries no foreign key on this side, so it is simply replaced.
            Sites = new TrackableCollection<Site>();

            // Prefers the loaded program's UID over the stored key. Setting WeeklyProgram to null
            // makes FixupWeeklyProgram null WeeklyProgramUID, so the saved value has to be written
            // back afterwards.
            var weeklyProgramUid = WeeklyProgram != null ? WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUid;

            // Controller and Site fixups do not touch their keys on null, but the same
            // save-and-restore keeps the key equal to the UID of the entity that was loaded.
            var controllerUid = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUid;

            var inputGroupUid = InputGroup != null ? InputGroup.UID : InputGroupUID;
            InputGroup = null;
            InputGroupUID = inputGroupUid;

            var ownerSiteUid = Site != null ? Site.UID : OwnerSiteUID;
            Site = null;
            OwnerSiteUID = ownerSiteUid;

            this.StartTracking();
        }

        /// <summary>
        /// Copies only the scalar persisted fields, not navigation references, collections,
        /// RelatedUIDs, Self* names or UI flags, so the clone shares the key but is detached from
        /// the graph.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new Input
            {
                UID = UID,
                Number = Number,
                Name = Name,
                Descriprion = Descriprion,
                WeeklyProgramUID = WeeklyProgramUID,
                DelayType = DelayType,
                DelayTime = DelayTime,
                InputType = InputType,
                StatusType = StatusType,
                ControllerUID = ControllerUID,
                CameraUID = CameraUID,
                LastEventDate = LastEventDate,
                LastEventType = LastEventType,
                LastEventDelayed = LastEventDelayed,
                LatestAction = LatestAction,
                InputGroupUID = InputGroupUID,
                UpdateStatus = UpdateStatus,
                AlarmPriority = AlarmPriority,
                IsArm = IsArm,
                IsBypassed = IsBypassed,
                Instructions = Instructions,
                IsGalaxy = IsGalaxy,
                Omitted = Omitted,
                PhysicalState = PhysicalState,
                ApiKey = ApiKey,
                OwnerSiteUID = OwnerSiteUID,
                AlarmColor = AlarmColor
            };
            // The setters in the initializer have put the clone's tracker into a changed state;
            // accepting the changes makes it start as an unedited copy.
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// Called when the entity becomes Deleted; each null assignment and Clear runs the
        /// corresponding fixup, removing this input from the related entities and clearing the
        /// children's back-references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Controller = null;
            LocalReflexes.Clear();
            DoorAlarmInputReaders.Clear();
            DoorControlInput1Readers.Clear();
            DoorControlInput2Readers.Clear();
            MotorizedInputReaders.Clear();
            WeeklyProgram = null;
            InputRemoteReaders.Clear();
            AlarmStates.Clear();
            InputGroup = null;
            Site = null;
            Sites.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both ends consistent: removes this input from the previous controller's Inputs,
        /// adds it to the new one only if absent (avoiding duplicates) and copies the controller's
        /// UID into ControllerUID. When Controller becomes null the key keeps its last value.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Inputs.Contains(this))
                previousValue.Inputs.Remove(this);

            if (Controller != null)
            {
                if (!Controller.Inputs.Contains(this))
                    Controller.Inputs.Add(this);
                ControllerUID = Controller.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value bookkeeping: if the reference returns to the recorded original,
                // the record is dropped; otherwise the previous value is recorded. Example:
                // changing from controller A to B records A, and going back to A removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller") &&
                    ChangeTracker.OriginalValues["Controller"] == Controller)
                    ChangeTracker.OriginalValues.Remove("Controller");
                else
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);

                // A newly attached controller starts tracking too, so later edits to it are
                // recorded.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                    Controller.StartTracking();
            }
        }

        /// <summary>
        /// skipKeys decides whether a null reference also clears WeeklyProgramUID; every call in
        /// this document passes false, so removing the program always nulls the key.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Inputs.Contains(this))
                previousValue.Inputs.Remove(this);

            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.Inputs.Contains(this))
                    WeeklyProgram.Inputs.Add(this);
                WeeklyProgramUID = WeeklyProgram.UID;
            }
            else if (!skipKeys)
            {
                WeeklyProgramUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram") &&
                    ChangeTracker.OriginalValues["WeeklyProgram"] == WeeklyProgram)
                    ChangeTracker.OriginalValues.Remove("WeeklyProgram");
                else
                    ChangeTracker.RecordOriginalValue("WeeklyProgram", previousValue);

                if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
                    WeeklyProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupWeeklyProgram, but membership is kept in the group's Inputs_1
        /// collection and InputGroupUID is the key.
        /// </summary>
        private void FixupInputGroup(InputGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Inputs_1.Contains(this))
                previousValue.Inputs_1.Remove(this);

            if (InputGroup != null)
            {
                if (!InputGroup.Inputs_1.Contains(this))
                    InputGroup.Inputs_1.Add(this);
                InputGroupUID = InputGroup.UID;
            }
            else if (!skipKeys)
            {
                InputGroupUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InputGroup") &&
                    ChangeTracker.OriginalValues["InputGroup"] == InputGroup)
                    ChangeTracker.OriginalValues.Remove("InputGroup");
                else
                    ChangeTracker.RecordOriginalValue("InputGroup", previousValue);

                if (InputGroup != null && !InputGroup.ChangeTracker.ChangeTrackingEnabled)
                    InputGroup.StartTracking();
            }
        }

        /// <summary>
        /// Keeps Site.Inputs in step with the Site reference and copies the site's UID into
        /// OwnerSiteUID; clearing Site leaves OwnerSiteUID as it was.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Inputs.Contains(this))
                previousValue.Inputs.Remove(this);

            if (Site != null)
            {
                if (!Site.Inputs.Contains(this))
                    Site.Inputs.Add(this);
                OwnerSiteUID = Site.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site") &&
                    ChangeTracker.OriginalValues["Site"] == Site)
                    ChangeTracker.OriginalValues.Remove("Site");
                else
                    ChangeTracker.RecordOriginalValue("Site", previousValue);

                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                    Site.StartTracking();
            }
        }

        /// <summary>
        /// Runs on every change of LocalReflexes: added items get this input as their
        /// back-reference and, when tracking is on, start tracking and are recorded as additions;
        /// removed items are recorded as removals.
        /// </summary>
        private void FixupLocalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (LocalReflex item in e.NewItems)
                {
                    item.Input = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("LocalReflexes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (LocalReflex item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another input is not detached from it.
                    if (ReferenceEquals(item.Input, this))
                        item.Input = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("LocalReflexes", item);
                }
            }
        }

        private void FixupDoorAlarmInputReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                // Each collection of readers sets its own reader property; here added readers take
                // this input as their DoorAlarmInput.
                foreach (Reader item in e.NewItems)
                {
                    item.DoorAlarmInput = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("DoorAlarmInputReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.DoorAlarmInput, this))
                        item.DoorAlarmInput = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("DoorAlarmInputReaders", item);
                }
            }
        }

        private void FixupDoorControlInput1Readers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.DoorControlInput1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("DoorControlInput1Readers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.DoorControlInput1, this))
                        item.DoorControlInput1 = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("DoorControlInput1Readers", item);
                }
            }
        }

        private void FixupDoorControlInput2Readers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    // The back-reference for this collection is the reader's DorrControlInput2
                    // property.
                    item.DorrControlInput2 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("DoorControlInput2Readers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.DorrControlInput2, this))
                        item.DorrControlInput2 = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("DoorControlInput2Readers", item);
                }
            }
        }

        private void FixupMotorizedInputReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.MotorizedReaderInput = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("MotorizedInputReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.MotorizedReaderInput, this))
                        item.MotorizedReaderInput = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("MotorizedInputReaders", item);
                }
            }
        }

        private void FixupInputRemoteReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    // Readers added here get this input through their Input4 property.
                    item.Input4 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("InputRemoteReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.Input4, this))
                        item.Input4 = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("InputRemoteReaders", item);
                }
            }
        }

        private void FixupAlarmStates(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                // Alarm states take this input as their Input back-reference, the link
                // ClearNavigationProperties and Unit undo.
                foreach (AlarmState item in e.NewItems)
                {
                    item.Input = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("AlarmStates", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AlarmState item in e.OldItems)
                {
                    if (ReferenceEquals(item.Input, this))
                        item.Input = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("AlarmStates", item);
                }
            }
        }

        /// <summary>
        /// Sites is kept in step with each site's Inputs1 collection rather than a single
        /// back-reference; the Contains checks prevent this input from being added twice or removed
        /// when absent.
        /// </summary>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    if (!item.Inputs1.Contains(this))
                        item.Inputs1.Add(this);
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sites", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Site item in e.OldItems)
                {
                    if (item.Inputs1.Contains(this))
                        item.Inputs1.Remove(this);
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                }
            }
        }

        #endregion
    }
}
