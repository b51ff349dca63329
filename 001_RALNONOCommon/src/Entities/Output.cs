/*
 * Output is a change-tracked, data-contract entity for one output relay, linked to a controller,
 * weekly program, lift reader, owner site and several child collections. Scalar setters raise
 * PropertyChanged and record original key values. Navigation setters and collection
 * CollectionChanged handlers call Fixup methods that keep both ends of each relationship and the
 * matching foreign-key UID in step. Deserialization turns all fixups off through IsDeserializing
 * and turns change tracking on when it finishes. Unit detaches every navigation link while keeping
 * the foreign keys. Display-only state such as tree names, the wrong-data flag and visibility sits
 * beside the mapped columns for the UI.
 */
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
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// DataContract with IsReference = true serializes shared instances once and then by reference,
    /// so the cycles formed by the two-way links (an output and its controller's Outputs) can cross
    /// the wire; the KnownType list names the related entity types the serializer may meet in those
    /// graphs.
    /// </summary>
    [DataServiceKey("UID")]
    [MetadataType(typeof(OutputMetadata))]
    [EntitySet("Outputs")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(LocalReflexes_Outputs))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(AccessGroupUnit))]
    [KnownType(typeof(LiftLocalReflexes_Outputs))]
    [KnownType(typeof(Site))]
    public class Output :
        INotifyPropertyChanged,
        IObjectWithChangeTracker,
        IDataErrorInfo,
        ICloneable,
        IAssetEntity,
        IEntityWithNameUidAndUpdateStatus,
        IEntityWithControllerUID,
        IHasWrong,
        IRelatedUIDs,
        ISharable6Asset
    {
        /// <summary>
        /// A parameterless construction always gets a fresh random key, so two outputs created this
        /// way never share a UID.
        /// </summary>
        public Output()
            : this(Guid.NewGuid()) // Required, because of business object creation with "new"-operator (from UI)
        {
        }

        /// <summary>
        /// RelatedUIDs is serialized but has no change notification or tracking, so edits to it do
        /// not mark the entity Modified.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Order matters: UID is set first, then SetToDefault forces the lazy LocalReflexes_Outputs
        /// collection (and its fixup handler) into being, and finally OwnerSiteUID goes to the
        /// multi-site root, so a new output belongs to the root site until told otherwise.
        /// </summary>
        public Output(Guid uid)
        {
            UID = uid;
            SetToDefault();
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }
        #region Properties
        /// <summary>
        /// Not a DataMember and has no equality check, so every assignment raises PropertyChanged,
        /// and through OnPropertyChanged it can also move the tracker to Modified.
        /// </summary>
        private Visibility _itemVisibility;
        public Visibility ItemVisibility
        {
            get { return _itemVisibility; }
            set
            {
                _itemVisibility = value;
                OnPropertyChanged("ItemVisibility");
            }
        }

        /// <summary>
        /// Typed view over ConstantState; it holds no value of its own, so assignments notify
        /// "ConstantState" and never "ConstantType".
        /// </summary>
        public RelayConstantType ConstantType
        {
            get { return (RelayConstantType)ConstantState; }
            set { ConstantState = (byte)value; }
        }

        // DATA ERROR HANDLING
        private DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// Created on first use with this entity as its target; Error and the string indexer both
        /// read through it, so they share one instance.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        [NotMapped]
        public string Error => DataErrorInfoSupport.Error;

        /// <summary>
        /// IsExpanded only notifies on a real change, but because it goes through
        /// OnPropertyChanged, expanding a tree node still marks an Unchanged entity Modified.
        /// </summary>
        private bool _isExpanded;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }
            }
        }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// IsWrong and WrongDataInfo together carry the validation result shown in the UI; see
        /// AddWrongData for how they are set.
        /// </summary>
        private bool _isWrong;

        public bool IsWrong
        {
            get { return _isWrong; }
            set
            {
                _isWrong = value;
                OnPropertyChanged("IsWrong");
            }
        }

        /// <summary>
        /// The four Self*Name fields are display copies filled by SetTreeName; they do not follow
        /// later renames of the related objects.
        /// </summary>
        [DataMember]
        public string SelfControllerName { get; set; }

        [DataMember]
        public string SelfReaderName { get; set; }

        [DataMember]
        public string SelfNetworkName { get; set; }

        [DataMember]
        public string SelfSiteName { get; set; }

        [DataMember]
        public int ReaderFunctionIDs { get; set; }

        private string _wrongDataInfo;

        [DataMember]
        public string WrongDataInfo
        {
            get { return _wrongDataInfo; }
            set
            {
                if (value != _wrongDataInfo)
                {
                    _wrongDataInfo = value;
                    OnPropertyChanged("WrongDataInfo");
                }
            }
        }

        /// <summary>
        /// Kept as a plain number so IsGalaxyController can answer from this field alone.
        /// </summary>
        [DataMember]
        public short ControllerTypeNumber { get; set; }

        /// <summary>
        /// Casts ControllerTypeNumber to ControllerType before the check; an unassigned number of 0
        /// is cast as is.
        /// </summary>
        public bool IsGalaxyController => Controller.IsItGalaxyType((ControllerType)ControllerTypeNumber);

        [DataMember]
        public bool IsShared { get; set; }

        [DataMember]
        public bool WithSharedSites { get; set; }

        #endregion

        #region Indexer

        /// <summary>
        /// Column-level validation message for IDataErrorInfo bindings, delegated to
        /// DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName] => DataErrorInfoSupport[columnName];

        #endregion

        #region Methods

        /// <summary>
        /// Sets IsWrong and replaces any earlier WrongDataInfo with data; earlier messages are not
        /// kept, so two calls leave only the second text.
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;
            if (WrongDataInfo == null)
                WrongDataInfo = string.Empty;
            WrongDataInfo = data;
        }

        /// <summary>
        /// Turns a plain enabled status into its constant variant when this relay's ConstantState
        /// says so. Example: status EnableOn with ConstantState equal to
        /// (int)RelayConstantType.ConstantOn gives EnableConstantOn; with any other ConstantState
        /// it returns EnableOn unchanged. Disable and the two constant statuses pass through as
        /// given.
        /// </summary>
        public DigitalOutputStatus GetDataWithConstant(DigitalOutputStatus status)
        {
            switch (status)
            {
                case DigitalOutputStatus.EnableOn:
                    if (ConstantState == (int)RelayConstantType.ConstantOn)
                        return DigitalOutputStatus.EnableConstantOn;
                    return status;

                case DigitalOutputStatus.EnableOff:
                    if (ConstantState == (int)RelayConstantType.ConstantOff)
                        return DigitalOutputStatus.EnableConstantOff;
                    return status;

                case DigitalOutputStatus.Disable:
                case DigitalOutputStatus.EnableConstantOn:
                case DigitalOutputStatus.EnableConstantOff:
                    return status;

                // Any status outside the five handled values is rejected rather than passed
                // through.
                default:
                    throw new ArgumentOutOfRangeException(nameof(status));
            }
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Called from the constructor; clearing the collection also creates it and subscribes
        /// FixupLocalReflexes_Outputs on first use.
        /// </summary>
        public void SetToDefault()
        {
            WeeklyProgramUID = null;
            LocalReflexes_Outputs.Clear();
            IsReadOnly = false;
        }

        /// <summary>
        /// Fills the display names; with loadReaders true it first looks up the reader through the
        /// access-group unit that points at this relay.
        /// </summary>
        public void SetTreeName(bool loadReaders = false)
        {
            if (loadReaders)
            {
                // Takes the first unit whose RelayUID equals this UID; if none matches,
                // SelfReaderName keeps its previous value.
                var accessGroupUnit = AccessGroupUnits.FirstOrDefault(p => p.RelayUID.HasValue && p.RelayUID.Value == UID);
                if (accessGroupUnit != null)
                    SelfReaderName = accessGroupUnit.Reader.Name;
            }

            // Each helper below only writes when every link in its chain is loaded, and none
            // clears a name, so a missing Controller, Network or Site leaves the old text in
            // place.
            SetControllerName();
            SetNetworkName();
            SetSiteName();
        }

        private void SetControllerName()
        {
            if (Controller != null)
                SelfControllerName = Controller.Name;
        }

        private void SetNetworkName()
        {
            if (Controller != null && Controller.Network != null)
                SelfNetworkName = Controller.Network.Name;
        }

        private void SetSiteName()
        {
            if (Controller != null && Controller.Network != null && Controller.Network.Site != null)
                SelfSiteName = Controller.Network.Site.Name;
        }

        #endregion

        #region Primitive Properties

        private Guid _uID;

        /// <summary>
        /// Primary key; it may only change while tracking is off or the entity is still Added,
        /// otherwise the setter throws.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Example: an entity read back from a service (tracking on, state Unchanged)
                    // throws here when given a new UID, while one just created with new Output()
                    // and marked Added can still take one.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        private short _number;

        [DataMember]
        public short Number
        {
            get { return _number; }
            set
            {
                if (_number != value)
                {
                    _number = value;
                    OnPropertyChanged("Number");
                }
            }
        }

        private string _name;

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

        private string _description;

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

        /// <summary>
        /// Foreign key to WeeklyProgram; the setter keeps it consistent with the navigation
        /// property.
        /// </summary>
        private Guid? _weeklyProgramUID;

        [DataMember]
        public Guid? WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    // The old key is recorded before anything else so the tracker can restore it.
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    // During deserialization navigation and key arrive separately in any order, so
                    // no clearing is done then.
                    if (!IsDeserializing)
                    {
                        // A loaded WeeklyProgram that points elsewhere is dropped first.
                        // FixupWeeklyProgram then sets WeeklyProgramUID to null through a nested
                        // call, and the assignment below runs afterwards, so the requested value
                        // still wins: setting X when the key was Y goes Y, null, X.
                        if (WeeklyProgram != null && WeeklyProgram.UID != value)
                            WeeklyProgram = null;
                    }
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }

        /// <summary>
        /// Unlike the nullable keys, FixupController never writes a null back here, so clearing
        /// Controller leaves ControllerUID as it was.
        /// </summary>
        private Guid _controllerUID;

        [DataMember]
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ControllerUID", _controllerUID);
                    if (!IsDeserializing)
                    {
                        if (Controller != null && Controller.UID != value)
                            Controller = null;
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }

        private byte _updateStatus;

        [DataMember]
        public byte UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChanged("UpdateStatus");
                }
            }
        }

        /// <summary>
        /// Foreign key behind the Reader navigation property; follows the same clear-then-assign
        /// order as WeeklyProgramUID.
        /// </summary>
        private Guid? _liftReaderUID;

        [DataMember]
        public Guid? LiftReaderUID
        {
            get { return _liftReaderUID; }
            set
            {
                if (_liftReaderUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LiftReaderUID", _liftReaderUID);
                    if (!IsDeserializing)
                    {
                        if (Reader != null && Reader.UID != value)
                            Reader = null;
                    }
                    _liftReaderUID = value;
                    OnPropertyChanged("LiftReaderUID");
                }
            }
        }

        /// <summary>
        /// Raw byte behind ConstantType and read by GetDataWithConstant.
        /// </summary>
        private byte _constantState;

        [DataMember]
        public byte ConstantState
        {
            get { return _constantState; }
            set
            {
                if (_constantState != value)
                {
                    _constantState = value;
                    OnPropertyChanged("ConstantState");
                }
            }
        }

        private string _apiKey;

        [DataMember]
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }

        /// <summary>
        /// Foreign key behind the Site navigation property; FixupSite never resets it on null, so
        /// it keeps the multi-site root from the constructor until a site is assigned.
        /// </summary>
        private Guid _ownerSiteUID;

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
                            Site = null;
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }

        #endregion

        #region Navigation Properties

        private Controller _controller;

        /// <summary>
        /// Changing the reference hands off to FixupController, which moves this output between
        /// controllers' Outputs and syncs ControllerUID.
        /// </summary>
        [DataMember]
        public Controller Controller
        {
            get { return _controller; }
            set
            {
                // ReferenceEquals stops the loop when the controller's own collection fixup sets
                // this property back to the same object.
                if (!ReferenceEquals(_controller, value))
                {
                    // The previous value is captured before overwriting so the fixup can remove
                    // this output from the old controller and record it as the original.
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    // Navigation changes only notify; they do not switch the tracker to Modified
                    // the way scalar changes do.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }

        /// <summary>
        /// Each *IsLoaded flag is a separate serialized marker, not computed from the collection
        /// contents.
        /// </summary>
        [DataMember]
        public bool LocalReflexes_OutputsIsLoaded { get; set; }

        /// <summary>
        /// Local reflexes owned by this output; removing a saved one from this collection deletes
        /// it, and deleting this output cascades to all of them.
        /// </summary>
        private TrackableCollection<LocalReflexes_Outputs> _localReflexes_Outputs;

        [DataMember]
        public TrackableCollection<LocalReflexes_Outputs> LocalReflexes_Outputs
        {
            get
            {
                // Created on first read with FixupLocalReflexes_Outputs attached, so even the
                // first Add is fixed up.
                if (_localReflexes_Outputs == null)
                {
                    _localReflexes_Outputs = new TrackableCollection<LocalReflexes_Outputs>();
                    _localReflexes_Outputs.CollectionChanged += FixupLocalReflexes_Outputs;
                }
                return _localReflexes_Outputs;
            }
            set
            {
                if (!ReferenceEquals(_localReflexes_Outputs, value))
                {
                    // Replacing the whole collection is only allowed with tracking off; with
                    // tracking on, callers must Add and Remove on the existing instance.
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // Both the collection handler and each item's cascade-delete subscription move
                    // from the old collection to the new one.
                    if (_localReflexes_Outputs != null)
                    {
                        _localReflexes_Outputs.CollectionChanged -= FixupLocalReflexes_Outputs;
                        foreach (LocalReflexes_Outputs item in _localReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _localReflexes_Outputs = value;
                    // Items already inside the assigned collection get no fixup here: their
                    // Output_1 and the tracker's addition records stay as they were.
                    if (_localReflexes_Outputs != null)
                    {
                        _localReflexes_Outputs.CollectionChanged += FixupLocalReflexes_Outputs;
                        foreach (LocalReflexes_Outputs item in _localReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("LocalReflexes_Outputs");
                }
            }
        }

        [DataMember]
        public bool FirstOutputReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _firstOutputReaders;

        /// <summary>
        /// Readers whose FirstOutput is this output; removing one only unlinks it, it is not
        /// deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> FirstOutputReaders
        {
            get
            {
                if (_firstOutputReaders == null)
                {
                    _firstOutputReaders = new TrackableCollection<Reader>();
                    _firstOutputReaders.CollectionChanged += FixupFirstOutputReaders;
                }
                return _firstOutputReaders;
            }
            set
            {
                if (!ReferenceEquals(_firstOutputReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_firstOutputReaders != null)
                        _firstOutputReaders.CollectionChanged -= FixupFirstOutputReaders;
                    _firstOutputReaders = value;
                    if (_firstOutputReaders != null)
                        _firstOutputReaders.CollectionChanged += FixupFirstOutputReaders;
                    OnNavigationPropertyChanged("FirstOutputReaders");
                }
            }
        }

        [DataMember]
        public bool MotorizedRelayReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _motorizedRelayReaders;

        /// <summary>
        /// Readers whose MotorizedReaderRelay is this output; same unlink-only rules as
        /// FirstOutputReaders.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> MotorizedRelayReaders
        {
            get
            {
                if (_motorizedRelayReaders == null)
                {
                    _motorizedRelayReaders = new TrackableCollection<Reader>();
                    _motorizedRelayReaders.CollectionChanged += FixupMotorizedRelayReaders;
                }
                return _motorizedRelayReaders;
            }
            set
            {
                if (!ReferenceEquals(_motorizedRelayReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_motorizedRelayReaders != null)
                        _motorizedRelayReaders.CollectionChanged -= FixupMotorizedRelayReaders;
                    _motorizedRelayReaders = value;
                    if (_motorizedRelayReaders != null)
                        _motorizedRelayReaders.CollectionChanged += FixupMotorizedRelayReaders;
                    OnNavigationPropertyChanged("MotorizedRelayReaders");
                }
            }
        }

        [DataMember]
        public bool SecondOutputReadersIsLoaded { get; set; }

        private TrackableCollection<Reader> _secondOutputReaders;

        /// <summary>
        /// Readers whose SecondOutput is this output; same unlink-only rules as FirstOutputReaders.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> SecondOutputReaders
        {
            get
            {
                if (_secondOutputReaders == null)
                {
                    _secondOutputReaders = new TrackableCollection<Reader>();
                    _secondOutputReaders.CollectionChanged += FixupSecondOutputReaders;
                }
                return _secondOutputReaders;
            }
            set
            {
                if (!ReferenceEquals(_secondOutputReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_secondOutputReaders != null)
                        _secondOutputReaders.CollectionChanged -= FixupSecondOutputReaders;
                    _secondOutputReaders = value;
                    if (_secondOutputReaders != null)
                        _secondOutputReaders.CollectionChanged += FixupSecondOutputReaders;
                    OnNavigationPropertyChanged("SecondOutputReaders");
                }
            }
        }

        private WeeklyProgram _weeklyProgram;

        /// <summary>
        /// Changing it calls FixupWeeklyProgram, which also writes WeeklyProgramUID, including null
        /// when the program is cleared.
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

        private Reader _reader;

        /// <summary>
        /// The Reader navigation is backed by LiftReaderUID, not by a ReaderUID property.
        /// </summary>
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
                    OnNavigationPropertyChanged("Reader");
                }
            }
        }

        [DataMember]
        public bool AccessGroupUnitsIsLoaded { get; set; }

        private TrackableCollection<AccessGroupUnit> _accessGroupUnits;

        /// <summary>
        /// Access-group units whose Output is this relay; SetTreeName searches this collection for
        /// the reader name.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroupUnit> AccessGroupUnits
        {
            get
            {
                if (_accessGroupUnits == null)
                {
                    _accessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                    _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                }
                return _accessGroupUnits;
            }
            set
            {
                if (!ReferenceEquals(_accessGroupUnits, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_accessGroupUnits != null)
                        _accessGroupUnits.CollectionChanged -= FixupAccessGroupUnits;
                    _accessGroupUnits = value;
                    if (_accessGroupUnits != null)
                        _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                    OnNavigationPropertyChanged("AccessGroupUnits");
                }
            }
        }

        [DataMember]
        public bool LiftLocalReflexes_OutputsIsLoaded { get; set; }

        private TrackableCollection<LiftLocalReflexes_Outputs> _liftLocalReflexes_Outputs;

        /// <summary>
        /// Lift local reflexes owned by this output; they follow the same cascade-delete and
        /// delete-on-remove rules as LocalReflexes_Outputs.
        /// </summary>
        [DataMember]
        public TrackableCollection<LiftLocalReflexes_Outputs> LiftLocalReflexes_Outputs
        {
            get
            {
                if (_liftLocalReflexes_Outputs == null)
                {
                    _liftLocalReflexes_Outputs = new TrackableCollection<LiftLocalReflexes_Outputs>();
                    _liftLocalReflexes_Outputs.CollectionChanged += FixupLiftLocalReflexes_Outputs;
                }
                return _liftLocalReflexes_Outputs;
            }
            set
            {
                if (!ReferenceEquals(_liftLocalReflexes_Outputs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_liftLocalReflexes_Outputs != null)
                    {
                        _liftLocalReflexes_Outputs.CollectionChanged -= FixupLiftLocalReflexes_Outputs;
                        foreach (LiftLocalReflexes_Outputs item in _liftLocalReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _liftLocalReflexes_Outputs = value;
                    if (_liftLocalReflexes_Outputs != null)
                    {
                        _liftLocalReflexes_Outputs.CollectionChanged += FixupLiftLocalReflexes_Outputs;
                        foreach (LiftLocalReflexes_Outputs item in _liftLocalReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("LiftLocalReflexes_Outputs");
                }
            }
        }

        private Site _site;

        /// <summary>
        /// Owning site, backed by OwnerSiteUID; distinct from the Sites collection.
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

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        private TrackableCollection<Site> _sites;

        /// <summary>
        /// Many-to-many link: each site in this collection lists this output in its Outputs1
        /// collection.
        /// </summary>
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
                if (!ReferenceEquals(_sites, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sites != null)
                        _sites.CollectionChanged -= FixupSites;
                    _sites = value;
                    if (_sites != null)
                        _sites.CollectionChanged += FixupSites;
                    OnNavigationPropertyChanged("Sites");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves an Unchanged or Modified entity to Modified; Added and Deleted
        /// states are left alone so a new or deleted entity is not downgraded.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Used for navigation and collection properties so relinking does not by itself mark the
        /// entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event over a private delegate, so subscribers must go through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity so its state and original values travel with it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily and always wired to HandleObjectStateChanging, so a deleted
                // output drops its links.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            // A replacement tracker takes over the deletion handler; a null value leaves the
            // entity with no tracker until the getter makes a new one.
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
        /// When this output is marked Deleted, every navigation link is cleared before the state
        /// change completes, which also runs the fixups that delete owned reflexes.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                ClearNavigationProperties();
        }

        /// <summary>
        /// Meant to be attached to a principal's ObjectStateChanging, so deleting that principal
        /// marks this output deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }

        /// <summary>
        /// True only between OnDeserializing and OnDeserialized; every Fixup method returns early
        /// while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // After deserialization the entity always comes back with change tracking on, so
            // collection setters will throw until tracking is stopped again.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this output from every related object and collection while keeping each
        /// foreign-key UID, so the entity can be sent or stored on its own.
        /// </summary>
        public virtual void Unit()
        {
            // The collection setters below throw while ChangeTracker.ChangeTrackingEnabled is
            // true, so all replacements must sit between StopTracking and StartTracking.
            this.StopTracking();

            // ToList takes a snapshot because nulling Output_1 may change the live collection
            // during the loop.
            foreach (var localReflex in LocalReflexes_Outputs.ToList())
            {
                if (localReflex == null)
                    continue;
                // The key is read before the navigation is nulled and written back after, so the
                // child still refers to this output by UID once the object link is gone.
                var outputUID = localReflex.OutputUID;
                localReflex.Output_1 = null;
                localReflex.OutputUID = outputUID;
            }
            // Replacing the collection drops the old one together with its fixup handler and
            // cascade subscriptions.
            LocalReflexes_Outputs = new TrackableCollection<LocalReflexes_Outputs>();

            foreach (var reader in FirstOutputReaders.ToList())
            {
                if (reader == null)
                    continue;
                var firstOutputUID = reader.FirstOutputUID;
                reader.FirstOutput = null;
                reader.FirstOutputUID = firstOutputUID;
            }
            FirstOutputReaders = new TrackableCollection<Reader>();

            foreach (var reader in MotorizedRelayReaders.ToList())
            {
                if (reader == null)
                    continue;
                var motorizedReaderRelayUID = reader.MotorizedReaderRelayUID;
                reader.MotorizedReaderRelay = null;
                reader.MotorizedReaderRelayUID = motorizedReaderRelayUID;
            }
            MotorizedRelayReaders = new TrackableCollection<Reader>();

            foreach (var reader in SecondOutputReaders.ToList())
            {
                if (reader == null)
                    continue;
                var secondOutputUID = reader.SecondOutputUID;
                reader.SecondOutput = null;
                reader.SecondOutputUID = secondOutputUID;
            }
            SecondOutputReaders = new TrackableCollection<Reader>();

            foreach (var accessGroupUnit in AccessGroupUnits.ToList())
            {
                if (accessGroupUnit == null)
                    continue;
                var relayUID = accessGroupUnit.RelayUID;
                accessGroupUnit.Output = null;
                accessGroupUnit.RelayUID = relayUID;
            }
            AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();

            foreach (var liftLocalReflex in LiftLocalReflexes_Outputs.ToList())
            {
                if (liftLocalReflex == null)
                    continue;
                var outputUID = liftLocalReflex.OutputUID;
                liftLocalReflex.Output = null;
                liftLocalReflex.OutputUID = outputUID;
            }
            LiftLocalReflexes_Outputs = new TrackableCollection<LiftLocalReflexes_Outputs>();

            // Sites carries no foreign key on this side, so the many-to-many links are simply
            // dropped.
            Sites = new TrackableCollection<Site>();

            // A loaded navigation object's UID is preferred over the stored key. Restoring is
            // needed here because nulling WeeklyProgram makes FixupWeeklyProgram set
            // WeeklyProgramUID to null.
            Guid? weeklyProgramUID = WeeklyProgram != null ? WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUID;

            // ControllerUID is a non-nullable Guid; it is restored as well, although
            // FixupController never clears it.
            Guid controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID;

            // Same capture-and-restore as WeeklyProgram, since FixupReader nulls LiftReaderUID
            // when Reader is cleared.
            Guid? liftReaderUID = Reader != null ? Reader.UID : LiftReaderUID;
            Reader = null;
            LiftReaderUID = liftReaderUID;

            // OwnerSiteUID keeps its value through Site = null, but taking it from a loaded Site
            // covers a Site that was assigned and not yet synced.
            Guid ownerSiteUID = Site != null ? Site.UID : OwnerSiteUID;
            Site = null;
            OwnerSiteUID = ownerSiteUID;

            // Tracking is switched back on only after every link is cleared, so none of the detach
            // steps above is recorded as a user change.
            this.StartTracking();
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only the mapped scalar columns and keys; navigation properties, child collections
        /// and UI-only fields such as IsWrong and the Self*Name values stay at their defaults.
        /// </summary>
        public virtual Output Clone()
        {
            // new Output() first gives the copy a random UID and the root owner site; both are
            // overwritten just below.
            var clone = new Output();
            clone.UID = UID;
            clone.Number = Number;
            clone.Name = Name;
            clone.Description = Description;
            clone.WeeklyProgramUID = WeeklyProgramUID;
            clone.ControllerUID = ControllerUID;
            clone.UpdateStatus = UpdateStatus;
            clone.LiftReaderUID = LiftReaderUID;
            clone.ConstantState = ConstantState;
            clone.ApiKey = ApiKey;
            clone.OwnerSiteUID = OwnerSiteUID;
            // AcceptChanges runs after all copies so the assignments above are not left as pending
            // changes on the clone.
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// Runs when the entity is marked Deleted; nulling references and clearing collections goes
        /// through the same fixups as normal edits, so the other side of each link is updated too.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Controller = null;
            LocalReflexes_Outputs.Clear();
            FirstOutputReaders.Clear();
            MotorizedRelayReaders.Clear();
            SecondOutputReaders.Clear();
            WeeklyProgram = null;
            Reader = null;
            AccessGroupUnits.Clear();
            LiftLocalReflexes_Outputs.Clear();
            Site = null;
            Sites.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps the controller link two-way: removes this output from the old controller's
        /// Outputs, adds it to the new one, and copies the controller's UID into ControllerUID.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            // During deserialization both sides arrive already linked, so nothing is synced.
            if (IsDeserializing)
                return;

            // The Contains checks keep the two sides from adding or removing this output twice
            // when the controller's own fixup calls back into this setter.
            if (previousValue != null && previousValue.Outputs.Contains(this))
                previousValue.Outputs.Remove(this);

            if (Controller != null)
            {
                if (!Controller.Outputs.Contains(this))
                    Controller.Outputs.Add(this);
                // The key is only written for a non-null controller; clearing Controller leaves
                // ControllerUID unchanged.
                ControllerUID = Controller.UID;
            }

            // Original-value bookkeeping only happens while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds the new controller as the original, the change is a
                // revert and the entry is dropped. Example: A to B records A; B back to A finds A
                // stored, removes it, and no controller change remains.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller") && ReferenceEquals(ChangeTracker.OriginalValues["Controller"], Controller))
                    ChangeTracker.OriginalValues.Remove("Controller");
                else
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);

                // A newly linked controller is put under tracking too, so its later edits are
                // recorded alongside this one.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                    Controller.StartTracking();
            }
        }

        /// <summary>
        /// Same two-way sync as FixupController, plus the key is nulled when the program is cleared
        /// unless skipKeys is true; the setter calls it with the default, so clearing WeeklyProgram
        /// always nulls WeeklyProgramUID.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Outputs.Contains(this))
                previousValue.Outputs.Remove(this);

            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.Outputs.Contains(this))
                    WeeklyProgram.Outputs.Add(this);
                WeeklyProgramUID = WeeklyProgram.UID;
            }
            else if (!skipKeys)
            {
                // This write is why Unit and WeeklyProgramUID capture the key before nulling the
                // navigation property.
                WeeklyProgramUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram") && ReferenceEquals(ChangeTracker.OriginalValues["WeeklyProgram"], WeeklyProgram))
                    ChangeTracker.OriginalValues.Remove("WeeklyProgram");
                else
                    ChangeTracker.RecordOriginalValue("WeeklyProgram", previousValue);

                if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
                    WeeklyProgram.StartTracking();
            }
        }

        /// <summary>
        /// Two-way sync for the lift reader: moves this output between readers' Outputs collections
        /// and keeps LiftReaderUID in step, nulling it when Reader is cleared unless skipKeys is
        /// true.
        /// </summary>
        private void FixupReader(Reader previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Outputs.Contains(this))
                previousValue.Outputs.Remove(this);

            if (Reader != null)
            {
                if (!Reader.Outputs.Contains(this))
                    Reader.Outputs.Add(this);
                LiftReaderUID = Reader.UID;
            }
            else if (!skipKeys)
            {
                LiftReaderUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Reader") && ReferenceEquals(ChangeTracker.OriginalValues["Reader"], Reader))
                    ChangeTracker.OriginalValues.Remove("Reader");
                else
                    ChangeTracker.RecordOriginalValue("Reader", previousValue);

                if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
                    Reader.StartTracking();
            }
        }

        /// <summary>
        /// Two-way sync for the owning site through Site.Outputs; like FixupController it has no
        /// skipKeys and never nulls the key.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Outputs.Contains(this))
                previousValue.Outputs.Remove(this);

            if (Site != null)
            {
                if (!Site.Outputs.Contains(this))
                    Site.Outputs.Add(this);
                // OwnerSiteUID follows an assigned site, replacing the multi-site root default.
                OwnerSiteUID = Site.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site") && ReferenceEquals(ChangeTracker.OriginalValues["Site"], Site))
                    ChangeTracker.OriginalValues.Remove("Site");
                else
                    ChangeTracker.RecordOriginalValue("Site", previousValue);

                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                    Site.StartTracking();
            }
        }

        /// <summary>
        /// Runs on every Add or Remove in LocalReflexes_Outputs and keeps each reflex's Output_1
        /// and cascade subscription in step with membership.
        /// </summary>
        private void FixupLocalReflexes_Outputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            // NewItems and OldItems are each null when the change has none, so both checks are
            // needed; a replace fills both.
            if (e.NewItems != null)
            {
                foreach (LocalReflexes_Outputs item in e.NewItems)
                {
                    // Setting the back-reference on add lets callers fill only the collection
                    // side.
                    item.Output_1 = this;
                    // An added child is put under tracking first, then the tracker records it as
                    // added to this collection under the property's name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("LocalReflexes_Outputs", item);
                    }
                    // The cascade subscription is made whether or not tracking is on, so deleting
                    // this output marks every reflex deleted.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (LocalReflexes_Outputs item in e.OldItems)
                {
                    // The back-reference is only cleared if it still points here; a reflex already
                    // moved to another output keeps its new owner.
                    if (ReferenceEquals(item.Output_1, this))
                        item.Output_1 = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LocalReflexes_Outputs", item);
                        // A saved reflex removed from the collection is marked deleted, since it
                        // cannot live without an output; one still Added is just dropped.
                        if (item.ChangeTracker.State != ObjectState.Added)
                            item.MarkAsDeleted();
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Readers are only linked, not owned: adding sets FirstOutput, removing clears it if it
        /// still points here, and nothing is deleted or cascaded.
        /// </summary>
        private void FixupFirstOutputReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.FirstOutput = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FirstOutputReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    // The same ownership check as for reflexes, so a reader moved to another
                    // output keeps its new FirstOutput.
                    if (ReferenceEquals(item.FirstOutput, this))
                        item.FirstOutput = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("FirstOutputReaders", item);
                }
            }
        }

        /// <summary>
        /// Same linking rules as FixupFirstOutputReaders, applied to MotorizedReaderRelay.
        /// </summary>
        private void FixupMotorizedRelayReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.MotorizedReaderRelay = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("MotorizedRelayReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.MotorizedReaderRelay, this))
                        item.MotorizedReaderRelay = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("MotorizedRelayReaders", item);
                }
            }
        }

        /// <summary>
        /// Same linking rules as FixupFirstOutputReaders, applied to SecondOutput.
        /// </summary>
        private void FixupSecondOutputReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.SecondOutput = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SecondOutputReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecondOutput, this))
                        item.SecondOutput = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("SecondOutputReaders", item);
                }
            }
        }

        /// <summary>
        /// Same linking rules as the reader fixups, applied to AccessGroupUnit.Output; removed
        /// units are unlinked, not deleted.
        /// </summary>
        private void FixupAccessGroupUnits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (AccessGroupUnit item in e.NewItems)
                {
                    item.Output = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroupUnits", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AccessGroupUnit item in e.OldItems)
                {
                    if (ReferenceEquals(item.Output, this))
                        item.Output = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroupUnits", item);
                }
            }
        }

        /// <summary>
        /// Mirror of FixupLocalReflexes_Outputs for lift reflexes, using their Output property as
        /// the back-reference.
        /// </summary>
        private void FixupLiftLocalReflexes_Outputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (LiftLocalReflexes_Outputs item in e.NewItems)
                {
                    item.Output = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("LiftLocalReflexes_Outputs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (LiftLocalReflexes_Outputs item in e.OldItems)
                {
                    if (ReferenceEquals(item.Output, this))
                        item.Output = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiftLocalReflexes_Outputs", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                            item.MarkAsDeleted();
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Many-to-many sync: each site added here also gets this output in Outputs1, and each
        /// removed site loses it.
        /// </summary>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    // The Contains check keeps this output from being added twice when the site's
                    // own Outputs1 fixup adds the site back here.
                    if (!item.Outputs1.Contains(this))
                        item.Outputs1.Add(this);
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
                    // Only removes if present, so a removal that started on the site side does not
                    // fail or repeat.
                    if (item.Outputs1.Contains(this))
                        item.Outputs1.Remove(this);
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                }
            }
        }

        #endregion

        #region Navigation Property Names

        /// <summary>
        /// Names of the navigation properties, equal to the keys the fixups pass to the change
        /// tracker, so callers can refer to those entries without spelling the strings.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string LocalReflexes_OutputsName = "LocalReflexes_Outputs";
        public static readonly string FirstOutputReadersName = "FirstOutputReaders";
        public static readonly string MotorizedRelayReadersName = "MotorizedRelayReaders";
        public static readonly string SecondOutputReadersName = "SecondOutputReaders";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        public static readonly string ReaderName = "Reader";
        public static readonly string AccessGroupUnitsName = "AccessGroupUnits";
        public static readonly string LiftLocalReflexes_OutputsName = "LiftLocalReflexes_Outputs";
        public static readonly string SiteName = "Site";
        public static readonly string SitesName = "Sites";

        #endregion
    }
}
