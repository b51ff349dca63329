/*
 * Defines a change-tracked alarm-zone entity that holds arm, manual-action, Galaxy and alarm
 * state, and keeps its foreign-key Guids, single references and child collections consistent on
 * both sides. Every scalar setter goes through OnPropertyChanged, which both raises
 * PropertyChanged and moves the shared ChangeTracker to Modified. Each reference setter runs a
 * Fixup method that updates the related entity's InputGroups collection, synchronises the key and
 * records original values. Collections are created lazily and wired to collection fixups that set
 * each child's back-reference and, for three of them, cascade deletion. Deserialization suspends
 * every fixup and enables tracking when it ends; Unit detaches the graph, Clone copies scalars
 * only, and AdaptDurationTimeForDownload recomputes a timed manual action's remaining time.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Interfaces.EntityInterfaces;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using RALNONO.Common.Attributes;
using static RALNONO.Common.Collective.Enums.AlarmZoneEnums;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Collective.Enums.LogEvents;
using RALNONO.Common.Collective.Interfaces;
using static RALNONO.Common.Collective.Enums.GalaxyEnums;
using System.Runtime.Serialization;
using System.Data.Services.Common;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// DataContract with IsReference preserves object identity, so the cycles that fixup creates
    /// (this group inside WeeklyProgram.InputGroups, Site.InputGroups and so on, pointing back
    /// here) serialize as references instead of recursing. The KnownType list lets
    /// DataContractSerializer materialise the related entity types reachable from the navigation
    /// properties, and DataServiceKey names UID as the entity key for WCF Data Services.
    /// </summary>
    [ClassTranslatedName("AlarmZone")]
    [MetadataType(typeof(InputGroupMetadata))]
    [EntitySet("InputGroups")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(Controllers_InputGroups))]
    [KnownType(typeof(Input))]
    [KnownType(typeof(AlarmZones_GlobalReflexes))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(User))]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Profiles_InputGroups))]
    [KnownType(typeof(Site))]
    public class InputGroup : IEntityWithNameAndUID, INotifyPropertyChanged, IDataErrorInfo, IAssetEntity, IRelatedUIDs, ISharable6Asset, IObjectWithChangeTracker, ICloneable
    {
        #region Class members

        /// <summary>
        /// Created on first read of the DataErrorInfoSupport property; it carries no DataMember, so
        /// it is not serialized and a deserialized instance builds a new one when first asked.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        #endregion

        #region Primitive Properties
        /// <summary>
        /// Serialized with the entity and initialised to an empty collection, so it is not null
        /// after construction unless someone assigns null; it raises no change notification of its
        /// own and Clone does not copy it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Each parameterless construction gets a fresh random key; use the Guid overload to
        /// rebuild an entity whose key is already known.
        /// </summary>
        public InputGroup()
            : this(Guid.NewGuid())
        {
        }

        public InputGroup(Guid uid)
        {
            // Goes through the UID setter; unless uid is Guid.Empty this reads ChangeTracker,
            // which creates the tracker and hooks HandleObjectStateChanging before any other
            // member is assigned.
            UID = uid;
            // New groups default to the multi-site root site. Because this runs the OwnerSiteUID
            // setter it also records an original value, and Site is still null, so no reference is
            // dropped.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
            // Stores the enum's byte in GalaxyAlarmState and raises GalaxyAlarmStateEnum as well.
            GalaxyAlarmStateEnum = GalaxyGroupAlarmStates.Unknown;
            ((INotifyPropertyChanged)this).PropertyChanged += (sender, args) =>
            {
                // ArmCombinedStatus is computed from IsRealTimeStatusArm for non-Galaxy groups, so
                // without this handler a binding to it would not refresh when the arm flag
                // changes. The handler is attached through the explicit interface event, which is
                // the only way to reach _propertyChanged.
                if (args.PropertyName == "IsRealTimeStatusArm")
                {
                    OnPropertyChanged("ArmCombinedStatus");
                }
            };
        }

        /// <summary>
        /// Entity key; GetUID returns the same value by reading the backing field.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The key may change freely before tracking is enabled or while the entity is
                    // Added; once a tracked entity is in any other state, assigning a different
                    // Guid throws. Assigning the same value never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        /// <summary>
        /// As with every scalar setter here, assigning the current value does nothing: no event
        /// fires and the tracker state is untouched. A different value goes through
        /// OnPropertyChanged.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;

        [DataMember]
        public byte? ActualMode
        {
            get { return _actualMode; }
            set
            {
                if (_actualMode != value)
                {
                    _actualMode = value;
                    OnPropertyChanged("ActualMode");
                }
            }
        }
        private byte? _actualMode;

        [DataMember]
        public Guid? PreAlarmProcessUID
        {
            get { return _preAlarmProcessUID; }
            set
            {
                if (_preAlarmProcessUID != value)
                {
                    _preAlarmProcessUID = value;
                    OnPropertyChanged("PreAlarmProcessUID");
                }
            }
        }
        private Guid? _preAlarmProcessUID;

        [DataMember]
        public byte PreAlarmDelay
        {
            get { return _preAlarmDelay; }
            set
            {
                if (_preAlarmDelay != value)
                {
                    _preAlarmDelay = value;
                    OnPropertyChanged("PreAlarmDelay");
                }
            }
        }
        private byte _preAlarmDelay;

        /// <summary>
        /// Foreign key paired with the WeeklyProgram reference; FixupWeeklyProgram writes it
        /// whenever the reference changes, and this setter drops the reference when the key moves
        /// away from it.
        /// </summary>
        [DataMember]
        public Guid? WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    // The previous key is recorded before the reference is touched; how repeated
                    // changes are kept is decided by ObjectChangeTracker.RecordOriginalValue.
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    if (!IsDeserializing)
                    {
                        // Keeps key and reference consistent: a loaded WeeklyProgram whose UID
                        // differs from the new key is dropped. When the change comes from
                        // FixupWeeklyProgram itself the UIDs match, so the reference survives.
                        // During deserialization the check is skipped because the reference and
                        // key arrive independently.
                        if (WeeklyProgram != null && WeeklyProgram.UID != value)
                        {
                            // Dropping the reference runs FixupWeeklyProgram, which re-enters this
                            // setter with null; that inner call briefly stores null, then the
                            // assignment below stores the requested value. Example: key A, program
                            // A loaded, set key B: the inner call nulls the key, the outer one
                            // writes B, and WeeklyProgram ends as null.
                            WeeklyProgram = null;
                        }
                    }
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }
        private Guid? _weeklyProgramUID;

        /// <summary>
        /// Seconds part of a timed manual action. With ManualActionDurationMinutes and
        /// LastOperationDateTime it gives the action's end time in AdaptDurationTimeForDownload,
        /// and IsWrongDuration flags a timed action where either part is null.
        /// </summary>
        [DataMember]
        public short? ManualActionDurationSeconds
        {
            get { return _manualActionDurationSeconds; }
            set
            {
                if (_manualActionDurationSeconds != value)
                {
                    _manualActionDurationSeconds = value;
                    OnPropertyChanged("ManualActionDurationSeconds");
                }
            }
        }
        private short? _manualActionDurationSeconds;

        [DataMember]
        public short? ManualActionDurationMinutes
        {
            get { return _manualActionDurationMinutes; }
            set
            {
                if (_manualActionDurationMinutes != value)
                {
                    _manualActionDurationMinutes = value;
                    OnPropertyChanged("ManualActionDurationMinutes");
                }
            }
        }
        private short? _manualActionDurationMinutes;

        /// <summary>
        /// Foreign key for the User reference; the setter follows the same key and reference rule
        /// as WeeklyProgramUID, with FixupUser as the counterpart.
        /// </summary>
        [DataMember]
        public Guid? ManualActionUserUID
        {
            get { return _manualActionUserUID; }
            set
            {
                if (_manualActionUserUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ManualActionUserUID", _manualActionUserUID);
                    if (!IsDeserializing)
                    {
                        if (User != null && User.UID != value)
                        {
                            User = null;
                        }
                    }
                    _manualActionUserUID = value;
                    OnPropertyChanged("ManualActionUserUID");
                }
            }
        }
        private Guid? _manualActionUserUID;

        /// <summary>
        /// Raw byte behind ActionType; IsUnderTimedTempAction compares it against the two timed
        /// action values.
        /// </summary>
        [DataMember]
        public byte ManualActionType
        {
            get { return _manualActionType; }
            set
            {
                if (_manualActionType != value)
                {
                    _manualActionType = value;
                    OnPropertyChanged("ManualActionType");
                }
            }
        }
        private byte _manualActionType;

        /// <summary>
        /// Changing it also raises ArmCombinedStatus, through the handler attached in the
        /// constructor.
        /// </summary>
        [DataMember]
        public bool IsRealTimeStatusArm
        {
            get { return _isRealTimeStatusArm; }
            set
            {
                if (_isRealTimeStatusArm != value)
                {
                    _isRealTimeStatusArm = value;
                    OnPropertyChanged("IsRealTimeStatusArm");
                }
            }
        }
        private bool _isRealTimeStatusArm;

        [DataMember]
        public bool IsWPStatusArm
        {
            get { return _isWPStatusArm; }
            set
            {
                if (_isWPStatusArm != value)
                {
                    _isWPStatusArm = value;
                    OnPropertyChanged("IsWPStatusArm");
                }
            }
        }
        private bool _isWPStatusArm;

        /// <summary>
        /// Start point of a timed manual action; AdaptDurationTimeForDownload moves it to the
        /// download time when it shortens the remaining duration.
        /// </summary>
        [DataMember]
        public DateTime LastOperationDateTime
        {
            get { return _lastOperationDateTime; }
            set
            {
                if (_lastOperationDateTime != value)
                {
                    _lastOperationDateTime = value;
                    OnPropertyChanged("LastOperationDateTime");
                }
            }
        }
        private DateTime _lastOperationDateTime;

        [DataMember]
        public bool? WasPastConstantArm
        {
            get { return _wasPastConstantArm; }
            set
            {
                if (_wasPastConstantArm != value)
                {
                    _wasPastConstantArm = value;
                    OnPropertyChanged("WasPastConstantArm");
                }
            }
        }
        private bool? _wasPastConstantArm;

        [DataMember]
        public bool? WasWPArmWhenManualDefined
        {
            get { return _wasWPArmWhenManualDefined; }
            set
            {
                if (_wasWPArmWhenManualDefined != value)
                {
                    _wasWPArmWhenManualDefined = value;
                    OnPropertyChanged("WasWPArmWhenManualDefined");
                }
            }
        }
        private bool? _wasWPArmWhenManualDefined;

        [DataMember]
        public byte? AlarmStatus
        {
            get { return _alarmStatus; }
            set
            {
                if (_alarmStatus != value)
                {
                    _alarmStatus = value;
                    OnPropertyChanged("AlarmStatus");
                }
            }
        }
        private byte? _alarmStatus;

        [DataMember]
        public DateTime? LastAlarmActionDate
        {
            get { return _lastAlarmActionDate; }
            set
            {
                if (_lastAlarmActionDate != value)
                {
                    _lastAlarmActionDate = value;
                    OnPropertyChanged("LastAlarmActionDate");
                }
            }
        }
        private DateTime? _lastAlarmActionDate;

        [DataMember]
        public bool IsGalaxy
        {
            get { return _isGalaxy; }
            set
            {
                if (_isGalaxy != value)
                {
                    _isGalaxy = value;
                    OnPropertyChanged("IsGalaxy");
                }
            }
        }
        private bool _isGalaxy;

        [DataMember]
        public int? GalaxyGroupNum
        {
            get { return _galaxyGroupNum; }
            set
            {
                if (_galaxyGroupNum != value)
                {
                    _galaxyGroupNum = value;
                    OnPropertyChanged("GalaxyGroupNum");
                }
            }
        }
        private int? _galaxyGroupNum;

        /// <summary>
        /// Foreign key for the Controller reference, maintained like WeeklyProgramUID:
        /// FixupController writes it, and this setter drops a Controller whose UID no longer
        /// matches.
        /// </summary>
        [DataMember]
        public Guid? GalaxyControllerUID
        {
            get { return _galaxyControllerUID; }
            set
            {
                if (_galaxyControllerUID != value)
                {
                    ChangeTracker.RecordOriginalValue("GalaxyControllerUID", _galaxyControllerUID);
                    if (!IsDeserializing)
                    {
                        if (Controller != null && Controller.UID != value)
                        {
                            Controller = null;
                        }
                    }
                    _galaxyControllerUID = value;
                    OnPropertyChanged("GalaxyControllerUID");
                }
            }
        }
        private Guid? _galaxyControllerUID;

        /// <summary>
        /// Raw byte behind GalaxyStateEnum. Setting it directly raises only GalaxyState, not
        /// GalaxyStateEnum or ArmCombinedStatus.
        /// </summary>
        [DataMember]
        public byte GalaxyState
        {
            get { return _galaxyState; }
            set
            {
                if (_galaxyState != value)
                {
                    _galaxyState = value;
                    OnPropertyChanged("GalaxyState");
                }
            }
        }
        private byte _galaxyState;

        /// <summary>
        /// Raw byte behind GalaxyAlarmStateEnum; the constructor sets it to the Unknown state.
        /// </summary>
        [DataMember]
        public byte GalaxyAlarmState
        {
            get { return _galaxyAlarmState; }
            set
            {
                if (_galaxyAlarmState != value)
                {
                    _galaxyAlarmState = value;
                    OnPropertyChanged("GalaxyAlarmState");
                }
            }
        }

        private byte _galaxyAlarmState;

        /// <summary>
        /// Non-nullable foreign key for Site, starting as the root site UID set in the constructor.
        /// FixupSite writes it when a Site is assigned but has no branch that clears it, so
        /// removing Site leaves the last key in place.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        private Guid _ownerSiteUID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference changes are compared by identity, not by UID. The previous value is captured
        /// before assignment so FixupWeeklyProgram can detach this group from it, and
        /// OnNavigationPropertyChanged raises the event without changing tracker state; the state
        /// change comes from the key setter the fixup calls.
        /// </summary>
        [DataMember]
        public WeeklyProgram WeeklyProgram
        {
            get { return _weeklyProgram; }
            set
            {
                if (!ReferenceEquals(_weeklyProgram, value))
                {
                    var previousValue = _weeklyProgram;
                    _weeklyProgram = value;
                    FixupWeeklyProgram(previousValue);
                    OnNavigationPropertyChanged("WeeklyProgram");
                }
            }
        }
        private WeeklyProgram _weeklyProgram;

        /// <summary>
        /// Serialized flag with no notification; nothing in this class sets it when the collection
        /// is filled.
        /// </summary>
        [DataMember]
        public bool Controllers_InputGroupsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Controllers_InputGroups> Controllers_InputGroups
        {
            // Created on first read with the fixup handler attached, so reading the property never
            // returns null and every later Add or Remove runs FixupControllers_InputGroups.
            get
            {
                if (_controllers_InputGroups == null)
                {
                    _controllers_InputGroups = new TrackableCollection<Controllers_InputGroups>();
                    _controllers_InputGroups.CollectionChanged += FixupControllers_InputGroups;
                }
                return _controllers_InputGroups;
            }
            set
            {
                if (!ReferenceEquals(_controllers_InputGroups, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off; once
                    // tracking is on, changes must go through Add and Remove so the fixup records
                    // them.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers_InputGroups != null)
                    {
                        _controllers_InputGroups.CollectionChanged -= FixupControllers_InputGroups;
                        // Each child in the outgoing collection stops listening for this group's
                        // state changes and each child in the incoming one starts, so only current
                        // children follow this group into deletion. Children added later get the
                        // same subscription in FixupControllers_InputGroups.
                        foreach (var item in _controllers_InputGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _controllers_InputGroups = value;
                    if (_controllers_InputGroups != null)
                    {
                        _controllers_InputGroups.CollectionChanged += FixupControllers_InputGroups;
                        foreach (var item in _controllers_InputGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Controllers_InputGroups");
                }
            }
        }
        private TrackableCollection<Controllers_InputGroups> _controllers_InputGroups;

        /// <summary>
        /// Property names used as keys in ChangeTracker.OriginalValues and in the collection
        /// addition and removal records.
        /// </summary>
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        public static readonly string Controllers_InputGroupsName = "Controllers_InputGroups";
        #endregion

        #region Methods
        /// <summary>
        /// Created on first read with this entity as its argument; Error and the string indexer
        /// both delegate to it, so validation results come from whatever instance is current,
        /// including one assigned through the setter.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }
                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// Marked NotMapped so the mapping layer does not treat it as a column; the text is fetched
        /// from DataErrorInfoSupport on every read.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>
        /// Enum view over ManualActionType with no range check: a stored byte outside the enum's
        /// defined values is returned cast as it is. Setting it raises ManualActionType, not
        /// ActionType.
        /// </summary>
        public AlarmZoneActionType ActionType
        {
            get { return (AlarmZoneActionType)ManualActionType; }
            set
            {
                ManualActionType = (byte)value;

            }
        }

        /// <summary>
        /// A null AlarmStatus maps to null; any other byte is cast to LogEventTypeAlarm without
        /// checking that it is a defined member.
        /// </summary>
        public LogEventTypeAlarm? AlarmStatusForInput
        {
            get { return AlarmStatus != null ? (LogEventTypeAlarm)AlarmStatus : (LogEventTypeAlarm?)null; }
        }

        /// <summary>
        /// True for TemporaryManualWithDuration and WeeklyProgramWithDuration, the two action types
        /// that carry a duration.
        /// </summary>
        public bool IsUnderTimedTempAction
        {
            get
            {
                return ManualActionType == (byte)AlarmZoneActionType.TemporaryManualWithDuration ||
                       ManualActionType == (byte)AlarmZoneActionType.WeeklyProgramWithDuration;
            }
        }

        /// <summary>
        /// A timed action is wrong when either duration part is missing.
        /// AdaptDurationTimeForDownload reads both parts with Value, so it expects this to be false
        /// whenever IsUnderTimedTempAction is true.
        /// </summary>
        public bool IsWrongDuration
        {
            get { return this.IsUnderTimedTempAction && (this.ManualActionDurationMinutes == null || this.ManualActionDurationSeconds == null); }
        }

        /// <summary>
        /// Returns the related User's UserName, or an empty string when User is not loaded, even if
        /// ManualActionUserUID is set.
        /// </summary>
        public string UserFullName
        {
            get
            {
                return User != null ? User.UserName : string.Empty;
            }
        }

        /// <summary>
        /// Plain auto-property: not a DataMember, raises no change notification and is not copied
        /// by Clone.
        /// </summary>
        public byte WeeklyProgramArmStatus { get; set; }

        /// <summary>
        /// Empty when WeeklyProgram is not loaded, whatever WeeklyProgramUID holds.
        /// </summary>
        public string WeeklyProgramFullName
        {
            get
            {
                return WeeklyProgram != null ? WeeklyProgram.Name : string.Empty;
            }
        }

        public GalaxyAzStates GalaxyStateEnum
        {
            get
            {
                return (GalaxyAzStates)GalaxyState;
            }
            // The two extra notifications fire on every set, even when the value is unchanged,
            // because only the inner GalaxyState setter compares values.
            set
            {
                GalaxyState = (byte)value;

                OnPropertyChanged("GalaxyStateEnum");
                OnPropertyChanged("ArmCombinedStatus");
            }
        }

        /// <summary>
        /// Galaxy groups show the text GetDescription gives for their Galaxy state; others show Arm
        /// or Disarm from IsRealTimeStatusArm. It is refreshed by GalaxyStateEnum's setter and by
        /// the constructor's handler for IsRealTimeStatusArm.
        /// </summary>
        public string ArmCombinedStatus
        {
            get
            {
                if (IsGalaxy)
                {
                    return GalaxyStateEnum.GetDescription();
                }
                else
                {
                    return IsRealTimeStatusArm ? "Arm" : "Disarm";

                }
            }
        }

        /// <summary>
        /// Weekly-program arm text: empty for Galaxy groups, otherwise Arm or Disarm from
        /// IsWPStatusArm. No change notification is raised for it.
        /// </summary>
        public string WpArmCombinedStatus
        {
            get
            {
                if (IsGalaxy)
                {
                    return string.Empty;
                }
                else
                {
                    return IsWPStatusArm ? "Arm" : "Disarm";

                }
            }
        }

        public GalaxyGroupAlarmStates GalaxyAlarmStateEnum
        {
            get
            {
                return (GalaxyGroupAlarmStates)GalaxyAlarmState;
            }
            // Raises GalaxyAlarmStateEnum on every set; GalaxyAlarmState is raised only when the
            // stored byte actually changes.
            set
            {
                GalaxyAlarmState = (byte)value;
                OnPropertyChanged("GalaxyAlarmStateEnum");
            }
        }

        /// <summary>
        /// Serialized flags with no notification and no tracker update; Clone does not copy this or
        /// WithSharedSites.
        /// </summary>
        [DataMember]
        public bool IsShared { get; set; }

        [DataMember]
        public bool WithSharedSites { get; set; }

        /// <summary>
        /// IDataErrorInfo per-column error text, taken from DataErrorInfoSupport for the given
        /// property name.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return this.DataErrorInfoSupport[columnName];
            }
        }

        /// <summary>
        /// Recomputes the remaining time of a timed manual action relative to now, so the stored
        /// duration afterwards counts from now instead of from the original start. Nothing changes
        /// for untimed actions or when the action has already ended.
        /// </summary>
        public void AdaptDurationTimeForDownload(DateTime now)
        {
            if (!IsUnderTimedTempAction)
            {
                return;
            }

            // Both duration parts must be set here, because Value on a null part throws
            // InvalidOperationException; that is the case IsWrongDuration reports. Example: start
            // 10:00:00 with 5 min 30 s gives an end of 10:05:30.
            var end = LastOperationDateTime + TimeSpan.FromMinutes(ManualActionDurationMinutes.Value) + TimeSpan.FromSeconds(ManualActionDurationSeconds.Value);
            if (end > now)
            {
                // Minutes are truncated from the total and seconds are the 0 to 59 component. With
                // end 10:05:30 and now 10:02:10 the remainder is 3 min 20 s.
                var minutes = (int)(end - now).TotalMinutes;
                var seconds = (end - now).Seconds;

                // A remainder with both parts non-zero is rounded up to whole minutes by adding
                // one: 3 min 20 s becomes 4 min 0 s. A remainder under a minute such as 0 min 45
                // s, or an exact one such as 3 min 0 s, is kept as it is.
                if (minutes != 0 && seconds != 0)
                {
                    seconds = 0;
                    minutes += (ActionType == AlarmZoneActionType.TemporaryManualWithDuration) ? 1 : 1;
                }

                // The shortened duration and the new start are written together, so
                // LastOperationDateTime plus the duration gives the end again, later when rounded:
                // 10:02:10 plus 4 min is 10:06:10. Each assignment raises its own change and marks
                // the tracker Modified unless it is Added or Deleted.
                ManualActionDurationMinutes = (short)minutes;
                ManualActionDurationSeconds = (short)seconds;
                LastOperationDateTime = now;
            }
         }

        /// <summary>
        /// Reads the backing field directly, giving the same value as UID.
        /// </summary>
        public Guid GetUID()
        {
            return _uID;
        }

        /// <summary>
        /// Set duration and action type to NormalMode
        /// </summary>
        public void ReturnToNormal()
        {
            // Both duration parts are cleared and ActionType becomes NormalAction by way of
            // ManualActionType; LastOperationDateTime and the arm flags are left unchanged.
            ManualActionDurationMinutes = null;
            ManualActionDurationSeconds = null;
            ActionType = AlarmZoneActionType.NormalAction;
        }

        #endregion

        #region RelatedProperty Property

        [DataMember]
        public bool Inputs_1IsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Input> Inputs_1
        {
            // Created lazily like the other collections. Its children get no cascade-delete
            // subscription, and FixupInputs_1 only clears an input's InputGroup reference and
            // records the removal.
            get
            {
                if (_inputs_1 == null)
                {
                    _inputs_1 = new TrackableCollection<Input>();
                    _inputs_1.CollectionChanged += FixupInputs_1;
                }
                return _inputs_1;
            }
            set
            {
                if (!ReferenceEquals(_inputs_1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inputs_1 != null)
                    {
                        _inputs_1.CollectionChanged -= FixupInputs_1;
                    }
                    _inputs_1 = value;
                    if (_inputs_1 != null)
                    {
                        _inputs_1.CollectionChanged += FixupInputs_1;
                    }
                    OnNavigationPropertyChanged("Inputs_1");
                }
            }
        }
        private TrackableCollection<Input> _inputs_1;

        public static readonly string Inputs_1Name = "Inputs_1";

        #endregion

        #region RelatedProperty Property

        [DataMember]
        public bool AlarmZones_GlobalReflexesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<AlarmZones_GlobalReflexes> AlarmZones_GlobalReflexes
        {
            // Owned children: the setter and FixupAlarmZones_GlobalReflexes subscribe each item's
            // HandleCascadeDelete, and removing a tracked item that is not Added marks it deleted.
            get
            {
                if (_alarmZones_GlobalReflexes == null)
                {
                    _alarmZones_GlobalReflexes = new TrackableCollection<AlarmZones_GlobalReflexes>();
                    _alarmZones_GlobalReflexes.CollectionChanged += FixupAlarmZones_GlobalReflexes;
                }
                return _alarmZones_GlobalReflexes;
            }
            set
            {
                if (!ReferenceEquals(_alarmZones_GlobalReflexes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_alarmZones_GlobalReflexes != null)
                    {
                        _alarmZones_GlobalReflexes.CollectionChanged -= FixupAlarmZones_GlobalReflexes;
                        foreach (var item in _alarmZones_GlobalReflexes)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _alarmZones_GlobalReflexes = value;
                    if (_alarmZones_GlobalReflexes != null)
                    {
                        _alarmZones_GlobalReflexes.CollectionChanged += FixupAlarmZones_GlobalReflexes;
                        foreach (var item in _alarmZones_GlobalReflexes)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("AlarmZones_GlobalReflexes");
                }
            }
        }
        private TrackableCollection<AlarmZones_GlobalReflexes> _alarmZones_GlobalReflexes;

        public static readonly string AlarmZones_GlobalReflexesName = "AlarmZones_GlobalReflexes";

        #endregion

        #region RelatedProperty Property

        [DataMember]
        public bool ReadersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Reader> Readers
        {
            // Like Inputs_1, readers are linked only by their InputGroup reference and
            // AlarmZoneUID key, with no cascade-delete subscription.
            get
            {
                if (_readers == null)
                {
                    _readers = new TrackableCollection<Reader>();
                    _readers.CollectionChanged += FixupReaders;
                }
                return _readers;
            }
            set
            {
                if (!ReferenceEquals(_readers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_readers != null)
                    {
                        _readers.CollectionChanged -= FixupReaders;
                    }
                    _readers = value;
                    if (_readers != null)
                    {
                        _readers.CollectionChanged += FixupReaders;
                    }
                    OnNavigationPropertyChanged("Readers");
                }
            }
        }
        private TrackableCollection<Reader> _readers;

        public static readonly string ReadersName = "Readers";

        #endregion

        #region RelatedProperty Property

        /// <summary>
        /// Reference behind ManualActionUserUID; FixupUser adds this group to User.InputGroups and
        /// writes the key.
        /// </summary>
        [DataMember]
        public User User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    var previousValue = _user;
                    _user = value;
                    FixupUser(previousValue);
                    OnNavigationPropertyChanged("User");
                }
            }
        }
        private User _user;

        /// <summary>
        /// Key name for OriginalValues; it has no relation to User.UserName, which UserFullName
        /// reads.
        /// </summary>
        public static readonly string UserName = "User";

        #endregion

        #region RelatedProperty Property

        /// <summary>
        /// Reference behind GalaxyControllerUID; FixupController adds this group to
        /// Controller.InputGroups and writes the key.
        /// </summary>
        [DataMember]
        public Controller Controller
        {
            get { return _controller; }
            set
            {
                if (!ReferenceEquals(_controller, value))
                {
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;

        public static readonly string ControllerName = "Controller";

        #endregion

        #region RelatedProperty Property

        [DataMember]
        public bool Profiles_InputGroupsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Profiles_InputGroups> Profiles_InputGroups
        {
            // Third owned collection with cascade delete, handled the same way as
            // Controllers_InputGroups.
            get
            {
                if (_profiles_InputGroups == null)
                {
                    _profiles_InputGroups = new TrackableCollection<Profiles_InputGroups>();
                    _profiles_InputGroups.CollectionChanged += FixupProfiles_InputGroups;
                }
                return _profiles_InputGroups;
            }
            set
            {
                if (!ReferenceEquals(_profiles_InputGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_profiles_InputGroups != null)
                    {
                        _profiles_InputGroups.CollectionChanged -= FixupProfiles_InputGroups;
                        foreach (var item in _profiles_InputGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _profiles_InputGroups = value;
                    if (_profiles_InputGroups != null)
                    {
                        _profiles_InputGroups.CollectionChanged += FixupProfiles_InputGroups;
                        foreach (var item in _profiles_InputGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Profiles_InputGroups");
                }
            }
        }
        private TrackableCollection<Profiles_InputGroups> _profiles_InputGroups;

        public static readonly string Profiles_InputGroupsName = "Profiles_InputGroups";

        #endregion

        #region RelatedProperty Property

        /// <summary>
        /// Owner site reference; FixupSite moves this group between the old and new
        /// Site.InputGroups and writes OwnerSiteUID.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        private Site _site;

        public static readonly string SiteName = "Site";

        #endregion

        #region RelatedProperty Property

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Site> Sites
        {
            // Both sides hold collections here: FixupSites keeps this group in each site's
            // InputGroups1 instead of setting a single back-reference, and no key is written on
            // either side. It is separate from Site, whose inverse is Site.InputGroups.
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
                if (!ReferenceEquals(_sites, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sites != null)
                    {
                        _sites.CollectionChanged -= FixupSites;
                    }
                    _sites = value;
                    if (_sites != null)
                    {
                        _sites.CollectionChanged += FixupSites;
                    }
                    OnNavigationPropertyChanged("Sites");
                }
            }
        }
        private TrackableCollection<Site> _sites;

        public static readonly string SitesName = "Sites";

        #endregion

        #region ChangeTracking

        #region Property Changed
        /// <summary>
        /// An Added entity stays Added and a Deleted one stays Deleted; any other state, Unchanged
        /// included, becomes Modified. The state is set whether or not anything is subscribed to
        /// the event.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Navigation changes raise the event but leave the tracker state alone; relationship
        /// changes are recorded by the fixup methods through OriginalValues and the key setters.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: code holding an InputGroup must cast to INotifyPropertyChanged
        /// to subscribe, as the constructor does.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region Change Tracking

        /// <summary>
        /// Object ChangeTracker class that manages object state and original values
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read so every path, including setters run during construction,
                // has a tracker; the new tracker is hooked to HandleObjectStateChanging at
                // creation.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the HandleObjectStateChanging subscription from the old tracker to the new
                // one; after null is assigned, the next read creates a fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// When the object's State property is set to deleted, this method will be called through
        /// the ObjectStateChanging event to clear all collections and singleton (reference) navigation properties.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Setting the four references to null runs their fixups, which remove this group from
            // the related entities' InputGroups collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When attached to another entity's ObjectStateChanging event, it marks this group deleted
        /// as soon as that entity's new state is Deleted; other transitions are ignored.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Methods

        /// <summary>
        /// Property to determine if the entity is currently being deserialized
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// DataContractSerializer calls this before members are populated. While IsDeserializing is
        /// set every fixup returns at once and the key setters keep their references, so members
        /// assigned in any order do not undo each other.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is enabled once the graph is complete, so changes to a received entity are
            // recorded; from this point the collection setters throw.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        /// <summary>
        /// Detaches this group from its related entities while keeping every foreign key, between
        /// StopTracking and StartTracking. Each child keeps its key pointing at this group and this
        /// group keeps its own keys, so the entity carries its relationships only as Guids
        /// afterwards.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // ToList takes a copy because clearing a child's InputGroup may change this live
            // collection during the loop. The child's key is read first and written back after the
            // reference is cleared, so it still names this group.
            foreach (var item in Controllers_InputGroups.ToList())
            {
                if (item != null)
                {
                    var inputGroupUID = item.InputGroupUID;
                    item.InputGroup = null;
                    item.InputGroupUID = inputGroupUID;
                }
            }
            // The collection setters throw while tracking is enabled, so this replacement relies
            // on the StopTracking call above; the setter hooks the new empty collection to its
            // fixup handler.
            Controllers_InputGroups = new TrackableCollection<Controllers_InputGroups>();
            foreach (var item in Inputs_1.ToList())
            {
                if (item != null)
                {
                    var inputGroupUID = item.InputGroupUID;
                    item.InputGroup = null;
                    item.InputGroupUID = inputGroupUID;
                }
            }
            Inputs_1 = new TrackableCollection<Input>();
            foreach (var item in AlarmZones_GlobalReflexes.ToList())
            {
                if (item != null)
                {
                    var alarmZoneUID = item.AlarmZoneUID;
                    item.InputGroup = null;
                    item.AlarmZoneUID = alarmZoneUID;
                }
            }
            AlarmZones_GlobalReflexes = new TrackableCollection<AlarmZones_GlobalReflexes>();
            foreach (var item in Readers.ToList())
            {
                if (item != null)
                {
                    var alarmZoneUID = item.AlarmZoneUID;
                    item.InputGroup = null;
                    item.AlarmZoneUID = alarmZoneUID;
                }
            }
            Readers = new TrackableCollection<Reader>();
            foreach (var item in Profiles_InputGroups.ToList())
            {
                if (item != null)
                {
                    var inputGroupUID = item.InputGroupUID;
                    item.InputGroup = null;
                    item.InputGroupUID = inputGroupUID;
                }
            }
            Profiles_InputGroups = new TrackableCollection<Profiles_InputGroups>();
            Sites = new TrackableCollection<Site>();

            // The key is taken from the loaded reference when there is one, otherwise from the
            // current key. Clearing the reference makes FixupWeeklyProgram set WeeklyProgramUID to
            // null, and the next line restores it. Example: WeeklyProgram with UID G gives G, the
            // key is nulled, then set back to G.
            var _WeeklyProgram = WeeklyProgram != null ? (Guid?)WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = _WeeklyProgram;

            var _User = User != null ? (Guid?)User.UID : ManualActionUserUID;
            User = null;
            ManualActionUserUID = _User;

            var _Controller = Controller != null ? (Guid?)Controller.UID : GalaxyControllerUID;
            Controller = null;
            GalaxyControllerUID = _Controller;

            // Site.UID is a non-nullable Guid, so no cast is needed. FixupSite leaves OwnerSiteUID
            // as it is, so writing it back changes the key only when a loaded Site's UID differed
            // from it.
            var _Site = Site != null ? Site.UID : OwnerSiteUID;
            Site = null;
            OwnerSiteUID = _Site;
            this.StartTracking();
        }

        /// <summary>
        /// Scalar copy with the same UID. Navigation references, collections, RelatedUIDs,
        /// IsShared, WithSharedSites, WeeklyProgramArmStatus and the IsLoaded flags are not copied,
        /// so the clone has keys but no graph. AcceptChanges runs after all assignments, so the
        /// state the setters left on the clone's tracker is taken as its starting point.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new InputGroup();
            // The clone starts with a random key and is then given this one; the UID setter allows
            // that unless the clone's new tracker is enabled and not Added.
            clone.UID = this.UID;
            clone.Name = this.Name;
            clone.Description = this.Description;
            clone.ActualMode = this.ActualMode;
            clone.PreAlarmProcessUID = this.PreAlarmProcessUID;
            clone.PreAlarmDelay = this.PreAlarmDelay;
            clone.WeeklyProgramUID = this.WeeklyProgramUID;
            clone.ManualActionDurationSeconds = this.ManualActionDurationSeconds;
            clone.ManualActionDurationMinutes = this.ManualActionDurationMinutes;
            clone.ManualActionUserUID = this.ManualActionUserUID;
            clone.ManualActionType = this.ManualActionType;
            clone.IsRealTimeStatusArm = this.IsRealTimeStatusArm;
            clone.IsWPStatusArm = this.IsWPStatusArm;
            clone.LastOperationDateTime = this.LastOperationDateTime;
            clone.WasPastConstantArm = this.WasPastConstantArm;
            clone.WasWPArmWhenManualDefined = this.WasWPArmWhenManualDefined;
            clone.AlarmStatus = this.AlarmStatus;
            clone.LastAlarmActionDate = this.LastAlarmActionDate;
            clone.IsGalaxy = this.IsGalaxy;
            clone.GalaxyGroupNum = this.GalaxyGroupNum;
            clone.GalaxyControllerUID = this.GalaxyControllerUID;
            clone.GalaxyState = this.GalaxyState;
            clone.GalaxyAlarmState = this.GalaxyAlarmState;
            clone.OwnerSiteUID = this.OwnerSiteUID;
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// References are nulled through their setters, so their fixups run and update the related
        /// entities; collections are emptied through Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            WeeklyProgram = null;
            Controllers_InputGroups.Clear();
            Inputs_1.Clear();
            AlarmZones_GlobalReflexes.Clear();
            Readers.Clear();
            User = null;
            Controller = null;
            Profiles_InputGroups.Clear();
            Site = null;
            Sites.Clear();
        }

        #region Association Fixup

        /// <summary>
        /// Keeps both sides in step after WeeklyProgram changes: this group leaves the old
        /// program's InputGroups, joins the new one's, and WeeklyProgramUID follows the reference.
        /// While deserializing it returns at once, and OnDeserializedMethod does not run it
        /// afterwards.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make the removal and addition idempotent, so reentering this
            // method leaves at most one entry for this group.
            if (previousValue != null && previousValue.InputGroups.Contains(this))
            {
                previousValue.InputGroups.Remove(this);
            }

            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.InputGroups.Contains(this))
                {
                    WeeklyProgram.InputGroups.Add(this);
                }
                // This is the scenario where the FK may not have been set.  
                // We need to set it so that the object's state is correctly maintained and in case a save occurs.
                WeeklyProgramUID = WeeklyProgram.UID;
            }
            else if (!skipKeys)
            {
                WeeklyProgramUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example of the original-value rule: a tracked group moves from program A to B,
                // so A is recorded; moving back to A finds A stored and equal, by reference, to
                // the current WeeklyProgram, so the entry is removed and the relationship counts
                // as unchanged.
                if (ChangeTracker.OriginalValues.ContainsKey(WeeklyProgramName) && ChangeTracker.OriginalValues[WeeklyProgramName] == WeeklyProgram)
                {
                    // Setting the original value back to null implies the relationship has not changed, so do not record the change but remove the original value.
                    ChangeTracker.OriginalValues.Remove(WeeklyProgramName);
                }
                else
                {
                    // save original value
                    ChangeTracker.RecordOriginalValue(WeeklyProgramName, previousValue);
                }
                // when the related object isn't currently being tracked we need to fix up its state machine to a modified state if the parent has been modified. 
                if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
                {
                    // set the WeeklyProgram to changed
                    WeeklyProgram.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupWeeklyProgram for the User reference, using User.InputGroups and
        /// ManualActionUserUID.
        /// </summary>
        private void FixupUser(User previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InputGroups.Contains(this))
            {
                previousValue.InputGroups.Remove(this);
            }

            if (User != null)
            {
                if (!User.InputGroups.Contains(this))
                {
                    User.InputGroups.Add(this);
                }
                // This is the scenario where the FK may not have been set.  
                // We need to set it so that the object's state is correctly maintained and in case a save occurs.
                ManualActionUserUID = User.UID;
            }
            else if (!skipKeys)
            {
                ManualActionUserUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey(UserName) && ChangeTracker.OriginalValues[UserName] == User)
                {
                    // Setting the original value back to null implies the relationship has not changed, so do not record the change but remove the original value.
                    ChangeTracker.OriginalValues.Remove(UserName);
                }
                else
                {
                    // save original value
                    ChangeTracker.RecordOriginalValue(UserName, previousValue);
                }
                // when the related object isn't currently being tracked we need to fix up its state machine to a modified state if the parent has been modified. 
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled)
                {
                    // set the User to changed
                    User.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupWeeklyProgram for the Controller reference, using
        /// Controller.InputGroups and GalaxyControllerUID.
        /// </summary>
        private void FixupController(Controller previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InputGroups.Contains(this))
            {
                previousValue.InputGroups.Remove(this);
            }

            if (Controller != null)
            {
                if (!Controller.InputGroups.Contains(this))
                {
                    Controller.InputGroups.Add(this);
                }
                // This is the scenario where the FK may not have been set.  
                // We need to set it so that the object's state is correctly maintained and in case a save occurs.
                GalaxyControllerUID = Controller.UID;
            }
            else if (!skipKeys)
            {
                GalaxyControllerUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey(ControllerName) && ChangeTracker.OriginalValues[ControllerName] == Controller)
                {
                    // Setting the original value back to null implies the relationship has not changed, so do not record the change but remove the original value.
                    ChangeTracker.OriginalValues.Remove(ControllerName);
                }
                else
                {
                    // save original value
                    ChangeTracker.RecordOriginalValue(ControllerName, previousValue);
                }
                // when the related object isn't currently being tracked we need to fix up its state machine to a modified state if the parent has been modified. 
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    // set the Controller to changed
                    Controller.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as the other reference fixups except that clearing Site has no branch for the key,
        /// so OwnerSiteUID keeps its last value.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InputGroups.Contains(this))
            {
                previousValue.InputGroups.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.InputGroups.Contains(this))
                {
                    Site.InputGroups.Add(this);
                }
                // This is the scenario where the FK may not have been set.  
                // We need to set it so that the object's state is correctly maintained and in case a save occurs.
                OwnerSiteUID = Site.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey(SiteName) && ChangeTracker.OriginalValues[SiteName] == Site)
                {
                    // Setting the original value back to null implies the relationship has not changed, so do not record the change but remove the original value.
                    ChangeTracker.OriginalValues.Remove(SiteName);
                }
                else
                {
                    // save original value
                    ChangeTracker.RecordOriginalValue(SiteName, previousValue);
                }
                // when the related object isn't currently being tracked we need to fix up its state machine to a modified state if the parent has been modified. 
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    // set the Site to changed
                    Site.StartTracking();
                }
            }
        }
        /// <summary>
        /// Handles Add and Remove on Controllers_InputGroups. New items point back at this group,
        /// start tracking if this group is tracked, have the addition recorded and get a
        /// cascade-delete subscription. Removed items are unlinked, have the removal recorded, lose
        /// the subscription, and are marked deleted unless they are still Added.
        /// </summary>
        private void FixupControllers_InputGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Controllers_InputGroups item in e.NewItems)
                {
                    item.InputGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A tracked group starts tracking any untracked child added to it, so that
                        // child's later changes are recorded alongside the parent's addition
                        // record.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(Controllers_InputGroupsName, item);
                    }
                    // The subscription is made even while tracking is off, so a later delete of
                    // this group still reaches children added before tracking started.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controllers_InputGroups item in e.OldItems)
                {
                    // Only a child still pointing at this group is cleared, so one already
                    // assigned to another group keeps that assignment.
                    if (ReferenceEquals(item.InputGroup, this))
                    {
                        item.InputGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(Controllers_InputGroupsName, item);
                        // An Added item has nothing stored yet, so it is only dropped from the
                        // collection; any other tracked item is marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Like FixupControllers_InputGroups but without cascade delete: removed inputs only lose
        /// their back-reference and have the removal recorded; they are never marked deleted here.
        /// </summary>
        private void FixupInputs_1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Input item in e.NewItems)
                {
                    item.InputGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(Inputs_1Name, item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Input item in e.OldItems)
                {
                    if (ReferenceEquals(item.InputGroup, this))
                    {
                        item.InputGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(Inputs_1Name, item);
                    }
                }
            }
        }
        /// <summary>
        /// Same owned-child handling as FixupControllers_InputGroups: back-reference, tracking,
        /// records, cascade subscription, and deletion of removed items that are not Added.
        /// </summary>
        private void FixupAlarmZones_GlobalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (AlarmZones_GlobalReflexes item in e.NewItems)
                {
                    item.InputGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(AlarmZones_GlobalReflexesName, item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (AlarmZones_GlobalReflexes item in e.OldItems)
                {
                    if (ReferenceEquals(item.InputGroup, this))
                    {
                        item.InputGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(AlarmZones_GlobalReflexesName, item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Same non-owning handling as FixupInputs_1: readers are linked and unlinked and the
        /// changes recorded, without cascade delete.
        /// </summary>
        private void FixupReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.InputGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(ReadersName, item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.InputGroup, this))
                    {
                        item.InputGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(ReadersName, item);
                    }
                }
            }
        }
        /// <summary>
        /// Same owned-child handling as FixupControllers_InputGroups, applied to
        /// Profiles_InputGroups.
        /// </summary>
        private void FixupProfiles_InputGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Profiles_InputGroups item in e.NewItems)
                {
                    item.InputGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(Profiles_InputGroupsName, item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Profiles_InputGroups item in e.OldItems)
                {
                    if (ReferenceEquals(item.InputGroup, this))
                    {
                        item.InputGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(Profiles_InputGroupsName, item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        /// <summary>
        /// Both sides are collections, so instead of setting a reference this adds or removes the
        /// group in each site's InputGroups1, guarded by Contains so reentry does not duplicate it.
        /// Removed sites are only unlinked and recorded, never marked deleted.
        /// </summary>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    if (!item.InputGroups1.Contains(this))
                    {
                        item.InputGroups1.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                                item.StartTracking();
                        }
                                ChangeTracker.RecordAdditionToCollectionProperties(SitesName, item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Site item in e.OldItems)
                {
                    if (item.InputGroups1.Contains(this))
                    {
                        item.InputGroups1.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                            ChangeTracker.RecordRemovalFromCollectionProperties(SitesName, item);
                    }
                }
            }
        }

        #endregion
        #endregion
    }
}
