/*
 * Holds one local reflex record that points to a controller, an input and an optional weekly
 * program, and owns two child collections, Controllers_Reflexes and LocalReflexes_Outputs. Scalar
 * setters raise change notifications and mark the object Modified through a ChangeTracker that is
 * created on first use. Foreign-key setters drop a loaded navigation object whose UID no longer
 * matches the new key. Navigation setters and collection-changed handlers run the Fixup methods,
 * which keep both ends of each relation in step, copy keys from the related object and record
 * original values once tracking is on. Fixups are skipped while deserializing, and
 * OnDeserializedMethod switches tracking on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using RALNONO.Common.Collective.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// The KnownType list lets the DataContractSerializer resolve every related entity type
    /// reachable from the navigation properties. IsReference = true keeps object identity on the
    /// wire, which the two-way links need: a Controller lists this reflex in LocalReflexes while
    /// this reflex points back at that Controller. DataServiceKey names UID as the data-service
    /// key, and MetadataType sends validation attributes to LocalReflexMetadata.
    /// </summary>
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Controllers_Reflexes))]
    [KnownType(typeof(Input))]
    [KnownType(typeof(LocalReflexes_Outputs))]
    [KnownType(typeof(WeeklyProgram))]
    [DataContract(IsReference = true)]
    [MetadataType(typeof(LocalReflexMetadata))]
    [EntitySet("LocalReflexes")]
    [DataServiceKey("UID")]
    public class LocalReflex : IDataErrorInfo, IEntityWithNameUidAndUpdateStatus, IEntityWithControllerUID, IReflexType, IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Each parameterless construction gets a fresh non-empty Guid, so the UID setter always
        /// sees a change and runs its key check.
        /// </summary>
        public LocalReflex() : this(Guid.NewGuid())
        {
        }

        public LocalReflex(Guid uid)
        {
            // Reading ChangeTracker inside the UID setter creates the tracker here, so it exists
            // before SetDefaults runs. If Guid.Empty is passed, the value equals the field's
            // default and the setter does nothing.
            UID = uid;
            SetDefaults();
        }

        private void SetDefaults()
        {
            // Goes through the property setter, so it raises PropertyChanged and updates the
            // tracker state like any other edit.
            ActivationDelay = 1;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Not a DataMember, so it is never serialized; the DataErrorInfoSupport getter rebuilds it
        /// on first use after deserialization.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
    
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Comparing first means assigning the same key is always allowed, even on a
                // tracked Unchanged object.
                if (_uID != value)
                {
                    // Key edits are refused only when tracking is on and the object is not new.
                    // For example, after OnDeserializedMethod enables tracking on an Unchanged
                    // reflex, any different UID throws, whereas a newly added reflex may still
                    // change its key.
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
        public String Name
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
        private String _name;
    
        [DataMember]
        public String Description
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
        private String _description;
    
        [DataMember]
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    // The old key is handed to the tracker before the field changes, so a later
                    // diff can compare against it.
                    ChangeTracker.RecordOriginalValue("ControllerUID", _controllerUID);
                    if (!IsDeserializing)
                    {
                        // A loaded Controller whose UID differs from the new key is dropped.
                        // Setting it to null runs FixupController, which removes this reflex from
                        // that controller's LocalReflexes. When FixupController itself assigns
                        // Controller.UID here, the UIDs match and this branch is skipped, so the
                        // two setters do not recurse.
                        if (Controller != null && Controller.UID != value)
                        {
                            Controller = null;
                        }
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Guid _controllerUID;
    
        [DataMember]
        public Guid InputUID
        {
            get { return _inputUID; }
            set
            {
                if (_inputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("InputUID", _inputUID);
                    if (!IsDeserializing)
                    {
                        // Same rule as ControllerUID: an Input that no longer matches the key is
                        // detached before the new key is stored.
                        if (Input != null && Input.UID != value)
                        {
                            Input = null;
                        }
                    }
                    _inputUID = value;
                    OnPropertyChanged("InputUID");
                }
            }
        }
        private Guid _inputUID;
    
        [DataMember]
        public Byte? InputStatusType
        {
            get { return _inputStatusType; }
            set
            {
                // Nullable comparison: a change between null and any value counts as a change, and
                // null to null does not.
                if (_inputStatusType != value)
                {
                    _inputStatusType = value;
                    OnPropertyChanged("InputStatusType");
                }
            }
        }
        private Byte? _inputStatusType;
    
        [DataMember]
        public Byte? ActionType
        {
            get { return _actionType; }
            set
            {
                if (_actionType != value)
                {
                    _actionType = value;
                    OnPropertyChanged("ActionType");
                }
            }
        }
        private Byte? _actionType;
    
        [DataMember]
        public Guid? WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    if (!IsDeserializing)
                    {
                        // Guid? is compared with Guid? here, so moving the key to null also drops
                        // a loaded WeeklyProgram, because its UID is never equal to null.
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
        private Guid? _weeklyProgramUID;
    
        [DataMember]
        public bool IsInputWPUsed
        {
            get { return _isInputWPUsed; }
            set
            {
                if (_isInputWPUsed != value)
                {
                    _isInputWPUsed = value;
                    
                    OnPropertyChanged("IsInputWPUsed");
                }
            }
        }
        private bool _isInputWPUsed;
    
        /// <summary>
        /// Starts at 1 through SetDefaults; a null value is still accepted by the setter.
        /// </summary>
        [DataMember]
        public Int32? ActivationDelay
        {
            get { return _activationDelay; }
            set
            {
                if (_activationDelay != value)
                {
                    _activationDelay = value;
                    OnPropertyChanged("ActivationDelay");
                }
            }
        }
        private Int32? _activationDelay;
    
        [DataMember]
        public Byte UpdateStatus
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
        private Byte _updateStatus;
    
        [DataMember]
        public bool IsActionTypeToggle
        {
            get { return _isActionTypeToggle; }
            set
            {
                if (_isActionTypeToggle != value)
                {
                    _isActionTypeToggle = value;
                    
                    OnPropertyChanged("IsActionTypeToggle");
                }
            }
        }
        private bool _isActionTypeToggle;
    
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
        private string _apiKey;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Controller Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                // ReferenceEquals means a different instance with the same UID still counts as a
                // change and runs the fixup.
                if (!ReferenceEquals(_controller, value))
                {
                    var previousValue = _controller;
                    _controller = value;
                    // The field is written first, because FixupController reads the new Controller
                    // from the property while the previous one comes in as an argument.
                    FixupController(previousValue);
                    // Navigation changes only raise PropertyChanged; the Modified state is set by
                    // the foreign-key setter that the fixup calls.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;
    
        [DataMember]
        public bool Controllers_ReflexesIsLoaded
        {
            get;
            set;
        }
    
        [DataMember]
        public TrackableCollection<Controllers_Reflexes> Controllers_Reflexes
        {
            get
            {
                // The collection is created on first read and its fixup handler attached at once.
                // Any read, including the one in ClearNavigationProperties, therefore leaves an
                // empty collection behind.
                if (_controllers_Reflexes == null)
                {
                    _controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();
                    _controllers_Reflexes.CollectionChanged += FixupControllers_Reflexes;
                }
                return _controllers_Reflexes;
            }
            set
            {
                if (!ReferenceEquals(_controllers_Reflexes, value))
                {
                    // Replacing the collection is allowed only while tracking is off. Unit relies
                    // on this by calling StopTracking before it swaps in new collections.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The fixup handler moves from the old collection to the new one, so edits to
                    // a collection this reflex no longer holds run no fixup.
                    if (_controllers_Reflexes != null)
                    {
                        _controllers_Reflexes.CollectionChanged -= FixupControllers_Reflexes;
                    }
                    _controllers_Reflexes = value;
                    if (_controllers_Reflexes != null)
                    {
                        _controllers_Reflexes.CollectionChanged += FixupControllers_Reflexes;
                    }
                    OnNavigationPropertyChanged("Controllers_Reflexes");
                }
            }
        }
        private TrackableCollection<Controllers_Reflexes> _controllers_Reflexes;
    
        [DataMember]
        public Input Input
        {
            get
            {
                return _input;
            }
            set
            {
                if (!ReferenceEquals(_input, value))
                {
                    var previousValue = _input;
                    _input = value;
                    FixupInput(previousValue);
                    OnNavigationPropertyChanged("Input");
                }
            }
        }
        private Input _input;
    
        [DataMember]
        public bool LocalReflexes_OutputsIsLoaded
        {
            get;
            set;
        }
    
        [DataMember]
        public TrackableCollection<LocalReflexes_Outputs> LocalReflexes_Outputs
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Besides the fixup handler, each output's HandleCascadeDelete subscription on
                    // this reflex's tracker moves with the collection, so only outputs in the
                    // current collection react to state changes of this reflex.
                    if (_localReflexes_Outputs != null)
                    {
                        _localReflexes_Outputs.CollectionChanged -= FixupLocalReflexes_Outputs;
                        foreach (var item in _localReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                    }
                    _localReflexes_Outputs = value;
                    if (_localReflexes_Outputs != null)
                    {
                        _localReflexes_Outputs.CollectionChanged += FixupLocalReflexes_Outputs;
                        foreach (var item in _localReflexes_Outputs)
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                    }
                    OnNavigationPropertyChanged("LocalReflexes_Outputs");
                }
            }
        }
        private TrackableCollection<LocalReflexes_Outputs> _localReflexes_Outputs;
    
        [DataMember]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return _weeklyProgram;
            }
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

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new object does not demote it
            // to Modified and editing a deleted one does not revive it. Any other state becomes
            // Modified before listeners are notified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly with a private backing event, so subscribers must go through the
        /// INotifyPropertyChanged interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access and wired to HandleObjectStateChanging, so the
                // deleted-state handling is active from the first use of the tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // When a tracker is swapped in, for example by deserialization, the state handler
                // is moved to it so only the current tracker can trigger clearing of navigation
                // properties.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move into Deleted clears the links. The reflex then drops out of its
            // controller's, input's and weekly program's LocalReflexes, and its child collections
            // are emptied.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Deserialization Methods
    
        /// <summary>
        /// This method is called during an obsolete deserialization callback that only occurs under
        /// the BinaryFormatter and SoapFormatter.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, the foreign-key setters keep loaded navigation objects and
            // every Fixup method returns at once, so values that arrive in any order are stored as
            // they are.
            IsDeserializing = true;
        }
    
        /// <summary>
        /// This method is called after the object is completely deserialized and is the preferred
        /// countepart to OnDeserializingMethod whenusing the BinaryFormatter or SoapFormatter,
        /// and the only such counterpart when using the DataContractSerializer.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after the whole object is in place, so the values set during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Protected so derived types can skip their own fixups; only the two callbacks above
        /// change it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        #endregion
        #region Methods
    
        public virtual void Unit()
        {
            // Tracking is turned off first because both collection setters below throw while
            // tracking is enabled; it is turned back on at the end.
            this.StopTracking();
    
            // ToList iterates a copy, so if clearing a child's back-reference changes this
            // collection, the loop is not disturbed.
            foreach (var controllers_Reflexes in this.Controllers_Reflexes.ToList())
            {
                if (controllers_Reflexes != null)
                {
                    // The child's LocalReflexUID is saved and written back after its LocalReflex_1
                    // is cleared. The object link is cut, but the child still carries this
                    // reflex's key.
                    var __LocalReflexUID = controllers_Reflexes.LocalReflexUID;
                    controllers_Reflexes.LocalReflex_1 = null;
                    controllers_Reflexes.LocalReflexUID = __LocalReflexUID;
                }
            }
            // A new empty collection replaces the old one, which leaves the old collection's items
            // unchanged and unsubscribes the old fixup handler.
            this.Controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();
    
            foreach (var localReflexes_Outputs in this.LocalReflexes_Outputs.ToList())
            {
                if (localReflexes_Outputs != null)
                {
                    var __LocalReflexUID = localReflexes_Outputs.LocalReflexUID;
                    localReflexes_Outputs.LocalReflex_1 = null;
                    localReflexes_Outputs.LocalReflexUID = __LocalReflexUID;
                }
            }
            this.LocalReflexes_Outputs = new TrackableCollection<LocalReflexes_Outputs>();
    
            // The loaded Controller's UID is preferred over the stored key, then restored after
            // the link is cut. The end result is a Controller of null and a ControllerUID that
            // still names the same controller.
            Guid _ControllerUid = this.ControllerUID;
            if (this.Controller != null)
            {
                _ControllerUid = this.Controller.UID;
            }
            this.Controller = null;
            this.ControllerUID = _ControllerUid;
    
            Guid _InputUid = this.InputUID;
            if (this.Input != null)
            {
                _InputUid = this.Input.UID;
            }
            this.Input = null;
            this.InputUID = _InputUid;
    
            // The restore is needed here: setting WeeklyProgram to null runs FixupWeeklyProgram,
            // which sets WeeklyProgramUID to null. For example, a key of K is saved, wiped to null
            // by the fixup, and then set back to K.
            Guid? _WeeklyProgramUid = this.WeeklyProgramUID;
            if (this.WeeklyProgram != null)
            {
                _WeeklyProgramUid = this.WeeklyProgram.UID;
            }
            this.WeeklyProgram = null;
            this.WeeklyProgramUID = _WeeklyProgramUid;
            this.StartTracking();
        }
    
        public virtual object Clone()
        {
            // The clone is a new instance whose UID is then set to this UID, so the copy shares
            // the key. Only scalar values are copied: navigation objects, child collections and
            // the Self* properties stay unset.
            var clone = new LocalReflex();
            clone.UID = this.UID;
            clone.Name = this.Name;
            clone.Description = this.Description;
            clone.ControllerUID = this.ControllerUID;
            clone.InputUID = this.InputUID;
            clone.InputStatusType = this.InputStatusType;
            clone.ActionType = this.ActionType;
            clone.WeeklyProgramUID = this.WeeklyProgramUID;
            clone.IsInputWPUsed = this.IsInputWPUsed;
            clone.ActivationDelay = this.ActivationDelay;
            clone.UpdateStatus = this.UpdateStatus;
            clone.IsActionTypeToggle = this.IsActionTypeToggle;
            clone.ApiKey = this.ApiKey;
            // Called after all values are copied, so the clone starts from its accepted values
            // rather than carrying the edits made while it was filled.
            clone.AcceptChanges();
            return clone;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Each null or Clear goes through the setters or collection events, so the matching
            // fixup updates the other side of every relation.
            this.Controller = null;
            this.Controllers_Reflexes.Clear();
            this.Input = null;
            this.LocalReflexes_Outputs.Clear();
            this.WeeklyProgram = null;
        }
    
        #endregion
        #region Association Fixup
    
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization is controlled by the serializer and uses reflection to directly set
                // properties, by-passing any custom logic contained in the property setters.  This means
                // that any fixup that would normally occur in the property setters will not work.
                // Instead, the serializer also deserializes all navigation properties making all fixup
                // redundant unless there is a serialization issue where a required navigation property is
                // not deserialized or is not deserialized before the object that depends on it is deserialized.
                return;
            }
    
            // Removing from the previous controller first keeps this reflex from staying listed in
            // two controllers' LocalReflexes.
            if (previousValue != null && previousValue.LocalReflexes.Contains(this))
            {
                previousValue.LocalReflexes.Remove(this);
            }
    
            if (Controller != null)
            {
                // Contains guards against adding twice when the controller's collection already
                // holds this reflex, such as when the other side began the link.
                if (!Controller.LocalReflexes.Contains(this))
                {
                    Controller.LocalReflexes.Add(this);
                }
                // When Controller becomes null, ControllerUID is left as it was, unlike
                // FixupWeeklyProgram, which nulls its key.
                ControllerUID = Controller.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the new value, the change has been reverted and
                // the entry is removed. For example, A to B records A, and B back to A finds A
                // equal to the current value and removes it. Any other change records the previous
                // value.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                    && ChangeTracker.OriginalValues["Controller"] == this.Controller)
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A newly attached controller that is not yet tracked is started, so its later
                // changes are recorded too.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        private void FixupInput(Input previousValue)
        {
            if (IsDeserializing)
            {
                // Deserialization is controlled by the serializer and uses reflection to directly set
                // properties, by-passing any custom logic contained in the property setters.  This means
                // that any fixup that would normally occur in the property setters will not work.
                // Instead, the serializer also deserializes all navigation properties making all fixup
                // redundant unless there is a serialization issue where a required navigation property is
                // not deserialized or is not deserialized before the object that depends on it is deserialized.
                return;
            }
    
            if (previousValue != null && previousValue.LocalReflexes.Contains(this))
            {
                previousValue.LocalReflexes.Remove(this);
            }
    
            if (Input != null)
            {
                if (!Input.LocalReflexes.Contains(this))
                {
                    Input.LocalReflexes.Add(this);
                }
                // As with Controller, only a non-null Input writes the key; clearing Input leaves
                // InputUID in place.
                InputUID = Input.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Input")
                    && ChangeTracker.OriginalValues["Input"] == this.Input)
                {
                    ChangeTracker.OriginalValues.Remove("Input");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Input", previousValue);
                }
                if (Input != null && !Input.ChangeTracker.ChangeTrackingEnabled)
                {
                    Input.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Unlike the other reference fixups this takes skipKeys; when it is false, which is the
        /// default used by the setter, a null WeeklyProgram also clears WeeklyProgramUID.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                // Deserialization is controlled by the serializer and uses reflection to directly set
                // properties, by-passing any custom logic contained in the property setters.  This means
                // that any fixup that would normally occur in the property setters will not work.
                // Instead, the serializer also deserializes all navigation properties making all fixup
                // redundant unless there is a serialization issue where a required navigation property is
                // not deserialized or is not deserialized before the object that depends on it is deserialized.
                return;
            }
    
            if (previousValue != null && previousValue.LocalReflexes.Contains(this))
            {
                previousValue.LocalReflexes.Remove(this);
            }
    
            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.LocalReflexes.Contains(this))
                {
                    WeeklyProgram.LocalReflexes.Add(this);
                }
                // The key is copied from the program. Because the WeeklyProgramUID setter then
                // sees a matching UID, it keeps the program just set.
                WeeklyProgramUID = WeeklyProgram.UID;
            }
            else if (!skipKeys)
            {
                WeeklyProgramUID = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram")
                    && ChangeTracker.OriginalValues["WeeklyProgram"] == this.WeeklyProgram)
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
    
        private void FixupControllers_Reflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // Deserialization is controlled by the serializer and uses reflection to directly set
                // properties, by-passing any custom logic contained in the property setters.  This means
                // that any fixup that would normally occur in the property setters will not work.
                // Instead, the serializer also deserializes all navigation properties making all fixup
                // redundant unless there is a serialization issue where a required navigation property is
                // not deserialized or is not deserialized before the object that depends on it is deserialized.
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Controllers_Reflexes item in e.NewItems)
                {
                    // Each added item gets this reflex as its back-reference whether or not
                    // tracking is on; tracking only adds the recording of the addition.
                    item.LocalReflex_1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties(
                            "Controllers_Reflexes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Controllers_Reflexes item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item that
                    // has already moved to another reflex keeps its new owner.
                    if (ReferenceEquals(item.LocalReflex_1, this))
                    {
                        item.LocalReflex_1 = null;
                    }
                    // Removed Controllers_Reflexes items are only recorded as removed; they are
                    // not marked deleted, unlike removed outputs.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties(
                            "Controllers_Reflexes", item);
                    }
                }
            }
        }
    
        private void FixupLocalReflexes_Outputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // Deserialization is controlled by the serializer and uses reflection to directly set
                // properties, by-passing any custom logic contained in the property setters.  This means
                // that any fixup that would normally occur in the property setters will not work.
                // Instead, the serializer also deserializes all navigation properties making all fixup
                // redundant unless there is a serialization issue where a required navigation property is
                // not deserialized or is not deserialized before the object that depends on it is deserialized.
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (LocalReflexes_Outputs item in e.NewItems)
                {
                    item.LocalReflex_1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties(
                            "LocalReflexes_Outputs", item);
                    }
                    // Each added output is subscribed to this reflex's state changes even when
                    // tracking is off, and unsubscribed on removal below.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LocalReflexes_Outputs item in e.OldItems)
                {
                    if (ReferenceEquals(item.LocalReflex_1, this))
                    {
                        item.LocalReflex_1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties(
                            "LocalReflexes_Outputs", item);
                        // An output that was never saved (Added) is just dropped from the
                        // collection; any other removed output is marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

        #region Interfaces

    #region IDataErrorInfo Members
    
        /// <summary>
        /// Exposes <see cref="DataErrorInfoSupport"/> through its implementation of the
        /// <see cref="IDataErrorInfo"/> interface.
        /// </summary>
        public string this[string columnName]
        {
            // Error text for one property comes from the shared DataErrorInfoSupport, which is
            // created for this object the first time it is needed.
            get { return DataErrorInfoSupport[columnName]; }
        }
    
        /// <summary>
        /// Exposes <see cref="DataErrorInfoSupport"/> through its implementation of the
        /// <see cref="IDataErrorInfo"/> interface.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                // Created on first use with this object as its target; later calls reuse the same
                // instance.
                if (_dataErrorInfoSupport == null)
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                return _dataErrorInfoSupport;
            }
        }
    
        /// <summary>
        /// Exposes <see cref="DataErrorInfoSupport"/> through its implementation of the
        /// <see cref="IDataErrorInfo"/> interface.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get
            {
                // NotMapped keeps this computed summary out of the mapped columns; it delegates to
                // the same support object as the indexer.
                return DataErrorInfoSupport.Error;
            }
        }
    #endregion
    

        /// <summary>
        /// These strings equal the navigation property names and the keys used in OriginalValues
        /// and the collection records, so callers can name a relation without writing the literal.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string Controllers_ReflexesName = "Controllers_Reflexes";
        public static readonly string InputName = "Input";
        public static readonly string LocalReflexes_OutputsName = "LocalReflexes_Outputs";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        /// <summary>
        /// These four properties carry no DataMember, so they are not serialized, and Clone does
        /// not copy them.
        /// </summary>
        public string SelfControllerName { get; set; }
        public string SelfNetworkName { get; set; }
        public string SelfSiteName { get; set; }
        public Guid SelfOwnerSiteUID { get; set; }

        /// <summary>
        /// Returns the same value as the UID property.
        /// </summary>
        public Guid GetUID()
        {
            return this.UID;
        }

        #endregion
    }
}
