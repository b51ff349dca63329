/*
 * Models one access group unit, which links an access group to a reader, a weekly program and an
 * optional relay output at a crisis level. It works both as a serialized data-contract object and
 * as a self-tracking entity. Each link is held twice, as a foreign-key Guid and as a navigation
 * object: the key setters drop a navigation whose UID no longer matches, and the navigation
 * setters run a Fixup method that moves this unit between the related objects' AccessGroupUnits
 * collections, syncs the key and records the previous value in the ChangeTracker. Scalar setters
 * report through OnPropertyChanged, which also moves the tracker to Modified, while navigation
 * changes use a variant that leaves the state alone. Deserialization callbacks raise
 * IsDeserializing so that keys and navigations can arrive in any order without fixups, then switch
 * tracking on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services;
using System.Data.Services.Common;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Components;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Entities.Resources;
using GalaSoft.MvvmLight.Helpers;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Represents an Access Group Unit entity.
    /// </summary>
    [KnownType(typeof(AccessGroup))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(Output))]
    [MetadataType(typeof(AccessGroupUnitMetadata))]
    [DataServiceKey(new string[] { "UID" })]
    [IgnoreProperties(new string[] { "SelfReaderName", "SelfControllerName", "SelfWeeklyProgramName" })]
    [EntitySet("AccessGroupUnits")]
    [DataContract(IsReference = true)]
    public class AccessGroupUnit : IEntity, IUniqueEntity, INotifyPropertyChanged, IDataErrorInfo, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        // Created lazily by the DataErrorInfoSupport getter, so it stays null until validation is
        // first asked for.
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private bool _isEditable;
        private bool _isMarkedToDelete;
        private bool _isNew;

        // Holds the weekly program key to restore when IsPersonalWeeklyProgram is switched off. If
        // the flag is cleared on an instance that never had it set, the key falls back to this
        // default.
        private Guid _savedWeeklyProgram = Guids.AlwaysWP;

        // These four names match the four navigation properties declared below.
        public static readonly string AccessGroupName = "AccessGroup";
        public static readonly string ReaderName = "Reader";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        public static readonly string OutputName = "Output";

        /// <summary>
        /// All related UIDs
        /// </summary>
        [NotMapped]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessGroupUnit"/> class.
        /// </summary>
        public AccessGroupUnit()
        {
            // A fresh key is assigned here, before any tracking is enabled. The UID setter rejects
            // key changes once tracking is on and the state is not Added.
            UID = Guid.NewGuid();
        }

        // Lets callers rebuild a unit around an existing key rather than a generated one.
        public AccessGroupUnit(Guid uid)
        {
            UID = uid;
        }

        [NotMapped]
        public Guid OwnerSiteUID { get; set; }

        private List<ItemId> _relays;

        [NotMapped]
        public List<ItemId> Relays
        {
            get { return _relays; }
            set
            {
                _relays = value;
                // Like every setter that calls OnPropertyChanged, this also marks a tracked entity
                // as Modified, even though Relays is not mapped.
                OnPropertyChanged("Relays");
            }
        }

        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                // The support object is built on first use and passed this instance, so Error and
                // the indexer can be read without any prior setup.
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }

                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        [DataMember]
        public string SelfRelayName
        {
            get
            {
                return _selfRelayName;
            }
            set
            {
                _selfRelayName = value;
                // This is display data, but because it goes through OnPropertyChanged, setting it
                // still marks a tracked unit as Modified.
                OnPropertyChanged("SelfRelayName");
            }
        }
        private string _selfRelayName = string.Empty;


        /// <summary>
        /// Gets or sets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if this instance is editable; otherwise, <c>false</c>.</value>
        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                _isEditable = value;
                OnPropertyChanged("IsEditable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is marked to delete.
        /// </summary>
        /// <value><c>true</c> if this instance is marked to delete; otherwise, <c>false</c>.</value>
        public bool IsMarkedToDelete
        {
            get { return _isMarkedToDelete; }
            set
            {
                _isMarkedToDelete = value;

                OnPropertyChanged("IsMarkedToDelete");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is new.
        /// </summary>
        /// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                _isNew = value;
                OnPropertyChanged("IsNew");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is personal weekly program.
        /// </summary>
        /// <value><c>true</c> if this instance is personal weekly program; otherwise, <c>false</c>.</value>
        public bool IsPersonalWeeklyProgram
        {
            // This is derived entirely from the weekly program key, so setting WeeklyProgramUID to
            // the personal marker also makes this true.
            get { return WeeklyProgramUID == Guids.UsePersonalWeeklyProgram; }
            set
            {
                // The current state is read from the key itself, so setting the same value twice
                // returns early and leaves _savedWeeklyProgram untouched.
                bool wasPersonnalWeeklyProgram = WeeklyProgramUID == Guids.UsePersonalWeeklyProgram;

                // äë øëîþ èçìåíåíèå ñâîéñòâà? (No change?)
                if (value == wasPersonnalWeeklyProgram)
                {
                    return;
                }

                // For example, with WeeklyProgramUID = X, setting true saves X and stores the
                // personal marker. Setting false afterwards puts X back.
                if (value)
                {
                    // we save the ref
                    _savedWeeklyProgram = _weeklyProgramUID;
                    // This writes the backing field directly instead of using the WeeklyProgramUID
                    // setter. As a result no original value is recorded and any loaded
                    // WeeklyProgram object is kept.
                    this._weeklyProgramUID = Guids.UsePersonalWeeklyProgram;
                }
                else
                {
                    this._weeklyProgramUID = _savedWeeklyProgram;
                }

                // All three notifications go out because the flag, the key and the displayed
                // program name all depend on the same field.
                OnPropertyChanged("IsPersonalWeeklyProgram");
                OnPropertyChanged("SelfWeeklyProgramName");
                OnPropertyChanged("WeeklyProgramUID");
            }
        }
        private List<Reader> _readersOptions;
        /// <summary>
        /// Gets or sets the readers options.
        /// </summary>
        /// <value>The readers options.</value>
        [XmlIgnore]
        public List<Reader> ReadersOptions
        {
            get { return _readersOptions; }
            set
            {
                _readersOptions = value;
                OnPropertyChanged("ReadersOptions");
            }
        }

        [NotMapped]
        [DataMember]
        public string SelfAccessGroupName { get; set; }

        [NotMapped]
        [DataMember]
        public string SelfControllerName { get; set; }

        /// <summary>
        /// Gets or sets the self reader function identifier.
        /// </summary>
        /// <value>The self reader function identifier.</value>
        [NotMapped]
        [DataMember]
        public int SelfReaderFunctionIDs { get; set; }


        /// <summary>
        /// Gets the reader function types (mapping from SelfReaderFunctionIDs).
        /// </summary>
        /// <value>The self reader function types.</value>
        [NotMapped]
        [XmlIgnore]
        public ReaderEnums.ReaderFunctionType SelfReaderFunctionTypes
        {
            get
            {
                // This is a plain cast of the stored integer with no range check. A value outside
                // the enum's defined members passes through unchanged.
                return (ReaderEnums.ReaderFunctionType)SelfReaderFunctionIDs;
            }
        }

        private string _selfNetworkName;

        [DataMember]
        public string SelfNetworkName {
            get
            {
                // The getter refreshes the cached name from Reader.Controller.Network only when
                // the whole chain is loaded. Otherwise it returns whatever was last stored, which
                // is null until something sets it.
                if (Reader != null)
                {
                    if(Reader.Controller!=null)
                    { 
                        if (Reader.Controller.Network != null)
                        {
                            // This goes through the property setter, which only stores the value
                            // and raises no change notification.
                            SelfNetworkName = Reader.Controller.Network.Name;
                        }
                    }
                }


                return _selfNetworkName;
            }

            set
            {
                _selfNetworkName = value;
            }
        }

        private string _selfReaderName;

        [NotMapped]
        [DataMember]
        public string SelfReaderName
        {
            get { return _selfReaderName; }
            set
            {
                _selfReaderName = value;
                OnPropertyChanged("SelfReaderName");
            }
        }


        /// <summary>
        /// Gets or sets the self reader number.
        /// </summary>
        /// <value>The self reader number.</value>
        public short SelfReaderNumber { get; set; }

        private string _selfWeeklyProgramName;

        [DataMember]
        public string SelfWeeklyProgramName
        {
            get { return _selfWeeklyProgramName; }
            set
            {
                _selfWeeklyProgramName = value;
                OnPropertyChanged("SelfWeeklyProgramName");
            }
        }

        #region IDataErrorInfo Implementation

        /// <summary>
        /// Gets the validation result for a specific property or object.
        /// </summary>
        /// <param name="columnName">The name of the property whose errors are to be retrieved.</param>
        /// <returns>
        /// The validation result for the property or object.
        /// </returns>
        public string this[string columnName]
        {
            get
            {
                // An empty string means no error, and it is also the result when the validation
                // lookup throws.
                var error = string.Empty;

                try
                {
                    error = DataErrorInfoSupport[columnName];
                }
                catch (Exception exception)
                {
                    // Validation exceptions are only written to debug output and are not rethrown,
                    // so bindings never see them.
                    Debug.WriteLine(exception);
                }

                return error;
            }
        }
        #endregion

        /// <summary>
        /// Gets UID.
        /// </summary>
        /// <returns>Returns UID of type Guid.</returns>
        public Guid GetUID()
        {
            return UID;
        }


        /// <summary>
        /// Returns true only if we have a weekly program and it is the "$Personal$ OneShot"
        /// </summary>
        /// <returns></returns>
        public bool HasPersonnalWeeklyProgram()
        {
            // This reads the field directly and gives the same answer as the
            // IsPersonalWeeklyProgram getter.
            return this._weeklyProgramUID == Guids.UsePersonalWeeklyProgram;
        }


        public bool IsIdentical(AccessGroupUnit unit)
        {
            // Compares only keys, crisis level and the personal-program flag. Display names,
            // Relays, OwnerSiteUID and navigation objects are ignored, and a null argument throws
            // a NullReferenceException.
            return unit.AccessGroupUID == AccessGroupUID 
                && unit.CrisisLevel == CrisisLevel 
                && unit.UID == UID 
                && unit.ReaderUID == ReaderUID 
                && unit.IsPersonalWeeklyProgram == IsPersonalWeeklyProgram 
                && unit.WeeklyProgramUID == WeeklyProgramUID 
                && unit.RelayUID == RelayUID;
        }


        public void SetSelfNames()
        {
            // Each name is copied only when its related object is loaded. Missing links leave the
            // previously stored name in place rather than clearing it.
            if (Reader != null)
            {
                SelfReaderName = Reader.Name;
                SelfReaderFunctionIDs = Reader.ReaderFunctionIDs;

                if (Reader.Controller != null)
                {
                    SelfControllerName = Reader.Controller.Name;

                    if (Reader.Controller.Network != null)
                    {
                        SelfNetworkName = Reader.Controller.Network.Name;
                    }
                }
            }

            // The relay name is refreshed only when both AccessGroup and Output are loaded. With
            // Output set but AccessGroup null, SelfRelayName keeps its old value.
            if (AccessGroup != null)
            {
                SelfAccessGroupName = AccessGroup.Name;
                if(Output!=null)
                {
                    SelfRelayName = Output.Name;
                }
            }

            if (WeeklyProgram != null)
            {
                SelfWeeklyProgramName = WeeklyProgram.Name;
            }
        }

        [DataMember]
        public Guid ReaderUID
        {
            get { return _readerUID; }
            set
            {
                if (_readerUID != value)
                {
                    // The old key is recorded before it changes, so the tracker can later report
                    // what the unit pointed to originally.
                    ChangeTracker.RecordOriginalValue("ReaderUID", _readerUID);
                    if (!IsDeserializing)
                    {
                        // A loaded Reader that no longer matches the new key is detached. Its
                        // FixupReader call removes this unit from that reader's AccessGroupUnits.
                        // During deserialization this step is skipped because the Reader may
                        // arrive before or after the key.
                        if (Reader != null && Reader.UID != value)
                        {
                            Reader = null;
                        }
                    }
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private Guid _readerUID;

        [DataMember]
        public Guid WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    // This setter bypasses the personal-program logic. Assigning the personal
                    // marker here does not update _savedWeeklyProgram.
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    if (!IsDeserializing)
                    {
                        if (WeeklyProgram != null && WeeklyProgram.UID != value)
                        {
                            WeeklyProgram = null;
                        }
                    }
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }
        private Guid _weeklyProgramUID;

        [DataMember]
        public byte CrisisLevel
        {
            get { return _crisisLevel; }
            set
            {
                if (_crisisLevel != value)
                {
                    // Unlike the foreign-key setters, this does not record an original value in
                    // the ChangeTracker. It only raises the change notification.
                    _crisisLevel = value;
                    OnPropertyChanged("CrisisLevel");
                }
            }
        }
        private byte _crisisLevel;

        [DataMember]
        public Guid AccessGroupUID
        {
            get { return _accessGroupUID; }
            set
            {
                if (_accessGroupUID != value)
                {
                    ChangeTracker.RecordOriginalValue("AccessGroupUID", _accessGroupUID);
                    if (!IsDeserializing)
                    {
                        if (AccessGroup != null && AccessGroup.UID != value)
                        {
                            AccessGroup = null;
                        }
                    }
                    _accessGroupUID = value;
                    OnPropertyChanged("AccessGroupUID");
                }
            }
        }
        private Guid _accessGroupUID;

        
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Key changes are allowed only while tracking is off or the unit is still
                    // Added. Clone depends on this, because it assigns the UID after constructing
                    // the copy.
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

        [DataMember]
        public Guid? RelayUID
        {
            get { return _relayUID; }
            set
            {
                if (_relayUID != value)
                {
                    ChangeTracker.RecordOriginalValue("RelayUID", _relayUID);
                    // Setting Output to null below runs FixupOutput, which assigns null to
                    // RelayUID through this same setter. The outer call then overwrites _relayUID
                    // with value, so the requested key is what remains.
                    if (!IsDeserializing)
                    {
                        // This is a lifted Guid? comparison, so a null value also detaches a
                        // loaded Output.
                        if (Output != null && Output.UID != value)
                        {
                            Output = null;
                        }
                    }
                    _relayUID = value;
                    OnPropertyChanged("RelayUID");
                }
            }
        }
        private Guid? _relayUID;

        [DataMember]
        public AccessGroup AccessGroup
        {
            get { return _accessGroup; }
            set
            {
                // Only a change of reference counts, so assigning an equal but distinct
                // AccessGroup object still runs the fixup.
                if (!ReferenceEquals(_accessGroup, value))
                {
                    var previousValue = _accessGroup;
                    _accessGroup = value;
                    // The field is updated before the fixup, because FixupAccessGroup reads the
                    // new value through the property while it receives the old one as an argument.
                    FixupAccessGroup(previousValue);
                    OnNavigationPropertyChanged("AccessGroup");
                }
            }
        }
        private AccessGroup _accessGroup;

        [DataMember]
        public Reader Reader
        {
            get { return _reader; }
            set
            {
                if (!ReferenceEquals(_reader, value))
                {
                    var previousValue = _reader;
                    _reader = value;
                    FixupReader(previousValue);
                    // This uses the navigation variant of the notification, so replacing the
                    // Reader object does not itself change the tracker state. The ReaderUID update
                    // made inside the fixup does.
                    OnNavigationPropertyChanged("Reader");
                }
            }
        }
        private Reader _reader;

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

        [DataMember]
        public Output Output
        {
            get { return _output; }
            set
            {
                if (!ReferenceEquals(_output, value))
                {
                    var previousValue = _output;
                    _output = value;
                    // The setter passes no skipKeys argument, so it is false here, and a null
                    // Output clears RelayUID.
                    FixupOutput(previousValue);
                    OnNavigationPropertyChanged("Output");
                }
            }
        }
        private Output _output;

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The lazy ChangeTracker getter ensures a tracker exists here. Added and Deleted
            // states are kept so that an insert or delete is not turned into an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        // Raises only the PropertyChanged event, without touching the tracker state.
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        // This is an explicit interface implementation, so subscribers must reach it through an
        // INotifyPropertyChanged reference.
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }

        #endregion

        #region ChangeTracking
        // Each assignment goes through its navigation setter, so the matching fixup removes this
        // unit from every related collection. The foreign keys stay intact, except RelayUID, which
        // FixupOutput clears.
        protected virtual void ClearNavigationProperties()
        {
            AccessGroup = null;
            Reader = null;
            WeeklyProgram = null;
            Output = null;
        }

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and immediately wired to
                // HandleObjectStateChanging, so the delete handling works even when no tracker was
                // ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }

                return _changeTracker;
            }
            set
            {
                // When a tracker is swapped, the handler moves with it. Delegate equality by
                // target and method lets the freshly built delegate unsubscribe the old one.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }
                _changeTracker = value;
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(HandleObjectStateChanging);
                }
            }
        }
        private ObjectChangeTracker _changeTracker;


        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this unit is about to become Deleted, it detaches itself from all related
            // objects before the state change completes.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // When attached as an ObjectStateChanging handler on another entity, this deletes this
            // unit whenever that entity moves to Deleted.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, the key setters keep loaded navigations and every Fixup
            // method returns early, so serialized fields can be restored in any order.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after all members are restored, so the deserialization
            // itself is not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }


        public virtual void Unit()
        {
            // All the assignments below happen between StopTracking and StartTracking, so the
            // detaching is not recorded as original values.
            this.StopTracking();
            Guid readerUIDTemp__;
            if (Reader != null)
            {
                // The key is taken from the loaded object when there is one, since it may differ
                // from the stored key.
                readerUIDTemp__ = Reader.UID;
            }
            else
            {
                readerUIDTemp__ = ReaderUID;
            }
            Reader = null;
            // The key is written back after the navigation is cleared, so the unit keeps its links
            // by key alone.
            ReaderUID = readerUIDTemp__;
            Guid weeklyProgramUIDTemp__;
            if (WeeklyProgram != null)
            {
                weeklyProgramUIDTemp__ = WeeklyProgram.UID;
            }
            else
            {
                weeklyProgramUIDTemp__ = WeeklyProgramUID;
            }
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUIDTemp__;
            Guid accessGroupUIDTemp__;
            if (AccessGroup != null)
            {
                accessGroupUIDTemp__ = AccessGroup.UID;
            }
            else
            {
                accessGroupUIDTemp__ = AccessGroupUID;
            }
            AccessGroup = null;
            AccessGroupUID = accessGroupUIDTemp__;
            Guid? relayUIDTemp__;
            if (Output != null)
            {
                relayUIDTemp__ = Output.UID;
            }
            else
            {
                relayUIDTemp__ = RelayUID;
            }
            Output = null;
            // This restore is needed in practice: clearing Output made FixupOutput set RelayUID to
            // null, and this puts the saved relay key back.
            RelayUID = relayUIDTemp__;
            this.StartTracking();
        }
        #endregion
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        public virtual AccessGroupUnit Clone()
        {
            // The parameterless constructor generates a new UID, which is overwritten by this
            // unit's UID below.
            var copyObj = new AccessGroupUnit();

            // No deep copy for Reader One-Shot Search. We could deep copy it, no point. Will modify ref if needed
            copyObj.ReaderUID = ReaderUID;
            // The key is copied as it stands. If it holds the personal marker, the copy is
            // personal too, but its _savedWeeklyProgram keeps the default.
            copyObj.WeeklyProgramUID = WeeklyProgramUID;
            copyObj.CrisisLevel = CrisisLevel;
            copyObj.AccessGroupUID = AccessGroupUID;
            // This succeeds only while the new copy's tracker allows key changes, as required by
            // the UID setter.
            copyObj.UID = UID;
            copyObj.RelayUID = RelayUID;
            // No need for relays, they will be added afterward by another service reference call

            copyObj.AcceptChanges();

            // The copy carries keys and crisis level only. Navigation objects, display names,
            // Relays, RelatedUIDs, OwnerSiteUID and the editing flags are left at their defaults.
            return copyObj;
        }

        #region Navigation Property Change Handling
    
        private void FixupAccessGroup(AccessGroup previousValue)
        {
            // During deserialization both ends of the relationship are restored independently, so
            // no collection or key is adjusted here.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check guards against removing twice when the collection side has
            // already dropped this unit.
            if (previousValue != null && previousValue.AccessGroupUnits.Contains(this))
            {
                previousValue.AccessGroupUnits.Remove(this);
            }
    
            if (AccessGroup != null)
            {
                // This avoids adding a duplicate when the AccessGroup side triggered the change
                // and already holds this unit.
                if (!AccessGroup.AccessGroupUnits.Contains(this))
                {
                    AccessGroup.AccessGroupUnits.Add(this);
                }
                // The key follows the new object. Setting AccessGroup to null leaves
                // AccessGroupUID unchanged, unlike FixupOutput, which clears its key.
                AccessGroupUID = AccessGroup.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the unit is being pointed back to the object recorded as original, the
                // recorded change is dropped instead of stacking another entry. Otherwise the
                // previous object is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("AccessGroup")
                    && ChangeTracker.OriginalValues["AccessGroup"] == AccessGroup)
                {
                    ChangeTracker.OriginalValues.Remove("AccessGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AccessGroup", previousValue);
                }
                if (AccessGroup != null && !AccessGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A related object brought in while this unit is tracked is itself switched to
                    // tracking, so its own changes are also captured.
                    AccessGroup.StartTracking();
                }
            }
        }
    
        private void FixupReader(Reader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This removes this unit from the old reader's collection before it is linked to the
            // new one.
            if (previousValue != null && previousValue.AccessGroupUnits.Contains(this))
            {
                previousValue.AccessGroupUnits.Remove(this);
            }
    
            if (Reader != null)
            {
                if (!Reader.AccessGroupUnits.Contains(this))
                {
                    Reader.AccessGroupUnits.Add(this);
                }
                // Going through the ReaderUID setter records the old key in the tracker and marks
                // the unit Modified.
                ReaderUID = Reader.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This restores the recorded original when the reader is set back to it, and
                // records the previous value for any other change.
                if (ChangeTracker.OriginalValues.ContainsKey("Reader")
                    && ChangeTracker.OriginalValues["Reader"] == Reader)
                {
                    ChangeTracker.OriginalValues.Remove("Reader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Reader", previousValue);
                }
                if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
                {
                    Reader.StartTracking();
                }
            }
        }
    
        private void FixupWeeklyProgram(WeeklyProgram previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AccessGroupUnits.Contains(this))
            {
                // This detaches this unit from the old weekly program's collection.
                previousValue.AccessGroupUnits.Remove(this);
            }
    
            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.AccessGroupUnits.Contains(this))
                {
                    WeeklyProgram.AccessGroupUnits.Add(this);
                }
                // Setting a WeeklyProgram object overwrites the personal marker if it was in use,
                // because the key now follows the object.
                WeeklyProgramUID = WeeklyProgram.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram")
                    && ChangeTracker.OriginalValues["WeeklyProgram"] == WeeklyProgram)
                {
                    ChangeTracker.OriginalValues.Remove("WeeklyProgram");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("WeeklyProgram", previousValue);
                }
                if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
                {
                    WeeklyProgram.StartTracking();
                }
            }
        }
    
        private void FixupOutput(Output previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // This detaches this unit from the old output's collection before it is linked to the
            // new one.
            if (previousValue != null && previousValue.AccessGroupUnits.Contains(this))
            {
                previousValue.AccessGroupUnits.Remove(this);
            }
    
            if (Output != null)
            {
                if (!Output.AccessGroupUnits.Contains(this))
                {
                    Output.AccessGroupUnits.Add(this);
                }
                // The relay key follows the new output, and it is assigned through the RelayUID
                // setter so the change is tracked.
                RelayUID = Output.UID;
            }
            else if (!skipKeys)
            {
                // This is the only fixup that clears its key when the navigation becomes null. For
                // example, setting Output to null turns RelayUID from a value into null unless
                // skipKeys is true.
                RelayUID = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This keeps the recorded original output in step when the assignment reverts to
                // it, and records the previous output otherwise.
                if (ChangeTracker.OriginalValues.ContainsKey("Output")
                    && ChangeTracker.OriginalValues["Output"] == Output)
                {
                    ChangeTracker.OriginalValues.Remove("Output");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Output", previousValue);
                }
                // A newly linked Output starts tracking so that it matches this unit's tracking
                // state.
                if (Output != null && !Output.ChangeTracker.ChangeTrackingEnabled)
                {
                    Output.StartTracking();
                }
            }
        }
    
        #endregion
    }
}
