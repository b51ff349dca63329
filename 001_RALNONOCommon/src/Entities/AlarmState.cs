/*
 * Holds one alarm occurrence for a controller and, optionally, one of its inputs, as a
 * self-tracking entity that serializes through DataContract. Scalar setters raise change
 * notification and move the change tracker to Modified. The Controller and Input setters run fixup
 * methods that keep the parent's AlarmStates collection, the foreign key and the tracker's
 * recorded originals in step. FillReflectedProperties copies display values from the loaded
 * controller, network and input into serialized fields, so those values survive when the objects
 * themselves are absent. Deserialization flags hold fixup off until the object is complete, and
 * Unit and Clone produce states that keep only keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Data.Services.Common;
using RALNONO.Common.Collective.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Entities;
using RALNONO.Common.Collective.DataContracts;
using RALNONO.Common.Collective.Json;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces;
using System.ComponentModel;
using log4net;


namespace RALNONO.Common.Entities
{
    #region Entity AlarmState

    /// <summary>
    /// Keyed by UID for data services; IsReference keeps object identity, so the controller and
    /// input whose AlarmStates collections point back to this alarm serialize without being
    /// duplicated.
    /// </summary>
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [EntitySet("AlarmStates")]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Input))]
    public class AlarmState : IEntityWithNameAndUID, INotifyPropertyChanged, IHasAcknowledgedDate, IObjectWithChangeTracker, ICloneable
    {
        #region fields
    
        /// <summary>
        /// Shared by all instances and used only to warn when FillReflectedProperties finds a
        /// navigation object missing.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AlarmState));

        public System.Guid GetUID()
        {
            return (UID);
        }

        /// <summary>
        /// Should run while Controller and Input are loaded. Each missing object logs a warning and
        /// leaves its cached fields as they were, so values from an earlier call or from
        /// deserialization remain. The network name needs both a controller and its Network.
        /// </summary>
        public void FillReflectedProperties()
        {
            if (this.Controller != null)
            {
                _alarmControllerName = this.Controller.Name;
                if (this.Controller.Network != null)
                {
                    _alarmNetworkName = this.Controller.Network.Name;
                }
                else
                {
                    _logger.Warn("NO CONTROLLER IS LOADED!!");
                }
            }
            else
            {
                _logger.Warn("NO CONTROLLER IS LOADED!!");
            }
            if (this.Input != null)
            {
                _alarmInputName = this.Input.Name;
                _alarmInputInstructions = this.Input.Instructions;
                _alarmPriority = this.Input.AlarmPriority;
                _inputOwnerSiteUID = this.Input.OwnerSiteUID;
            }
            else
            {
                _logger.Warn("NO INPUT IS LOADED!!");
            }
        }

        #region EXTRA FIELDS
        /// <summary>
        /// GlobalState of this event. 
        /// </summary>
        public AlarmGlobalState GlobalState => IsAcknowledged ? AlarmGlobalState.AlarmAcknowledge : AlarmGlobalState.AlarmUnacknowledge;

        /// <summary>
        /// Setting this derives IsUnderAlarm and IsAcknowledged from the value, so the value must
        /// not be null. IsAcknowledged then raises its own notification only if it actually
        /// changes. The backing field is not a data member, so only this property carries the value
        /// across serialization.
        /// </summary>
        [DataMember]
        public AlarmStateForInput InputAlarm
        {
            get => _inputAlarm;
            set
            {
                _inputAlarm = value;
                IsUnderAlarm = _inputAlarm.IsUnderAlarm();
                IsAcknowledged = _inputAlarm.IsAcknowledged();
                OnPropertyChanged("AlarmStateForInput");
            }
        }
        /// <summary>
        /// Not a data member, so it is lost in serialization and recomputed only when InputAlarm is
        /// set. This setter notifies even when the value is unchanged, which also moves the tracker
        /// to Modified.
        /// </summary>
        public bool IsUnderAlarm
        {
            get => isUnderAlarm;
            set
            {
                isUnderAlarm = value;
                OnPropertyChanged("IsUnderAlarm");
            }

        }
        public void ManageInputAlarm(Input inputWithController)
        {
        }
        /// <summary>
        /// Actually the AlarmInputName
        /// </summary>
        public string Name => AlarmInputName;

#endregion

        #endregion

        #region to show controller and Input Name when remote
        /// <summary>
        /// These cached display values are data members, so a receiver without the Controller or
        /// Input graph can still show them. They are filled by FillReflectedProperties and
        /// otherwise stay null, Guid.Empty or 0.
        /// </summary>
        [DataMember]
        private string _alarmControllerName = null;
        [DataMember]
        private string _alarmInputName = null;
        [DataMember]
        private Guid _inputOwnerSiteUID = Guid.Empty;
        [DataMember]
        private string _alarmNetworkName = null;
        [DataMember]
        private string _alarmInputInstructions = null;
        private AlarmStateForInput _inputAlarm;
        [DataMember]
        private byte _alarmPriority = 0;
        private bool isUnderAlarm;

        /// <summary>
        /// The setters are protected, so outside this class and its subclasses these values change
        /// only through FillReflectedProperties or deserialization.
        /// </summary>
        public string AlarmControllerName { get => _alarmControllerName; protected set => _alarmControllerName = value; }

        public string AlarmInputName { get => _alarmInputName; protected set => _alarmInputName = value; }

        public Guid AlarmInputOwnerSite { get => _inputOwnerSiteUID; protected set => _inputOwnerSiteUID = value; }

        public string AlarmNetworkName { get => _alarmNetworkName; protected set => _alarmNetworkName = value; }

        public string AlarmInputInstructions { get => _alarmInputInstructions; protected set => _alarmInputInstructions = value; }

        public byte AlarmPriority { get => _alarmPriority; protected set => _alarmPriority = value; }

        #endregion

        

        #region Primitive Properties

        [DataMember]
        public System.Guid UID
        {
            get
            { 
                return _uID;
            }
            set
            {
                // A changed key is rejected only while tracking is enabled and the entity is not
                // Added; assigning the same value does nothing and never throws.
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        [DataMember]
        public System.Guid ControllerUID
        {
            get
            { 
                return _controllerUID;
            }
            set
            {
                if (_controllerUID != value)
                {
                    // The old key is recorded first so the tracker can report it. Outside
                    // deserialization, a loaded Controller whose UID differs is detached, so the
                    // key and the navigation object never disagree. When FixupController assigns
                    // the key itself, the UIDs already match and the Controller is kept.
                    ChangeTracker.RecordOriginalValue("ControllerUID", _controllerUID);
                    if (!IsDeserializing)
                    {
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
        private System.Guid _controllerUID;

        [DataMember]
        public System.Nullable<System.Guid> InputUID
        {
            get
            { 
                return _inputUID;
            }
            set
            {
                if (_inputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("InputUID", _inputUID);
                    // During deserialization the key and the Input may arrive in either order, so
                    // the mismatch check is skipped to avoid discarding a freshly read Input.
                    // Otherwise, for example, with Input.UID = A, setting InputUID to null
                    // detaches the Input, because A differs from null.
                    if (!IsDeserializing)
                    {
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
        private System.Nullable<System.Guid> _inputUID;

        /// <summary>
        /// This and the scalar properties below share one pattern: only a real change raises
        /// notification, and through OnPropertyChanged that change marks the tracker Modified.
        /// </summary>
        [DataMember]
        public bool IsAcknowledged
        {
            get
            { 
                return _isAcknowledged;
            }
            set
            {
                if (_isAcknowledged != value)
                {
                    _isAcknowledged = value;
                    OnPropertyChanged("IsAcknowledged");
                }
            }
        }
    
        private bool _isAcknowledged;

        [DataMember]
        public bool IsInputAlarm
        {
            get
            { 
                return _isInputAlarm;
            }
            set
            {
                if (_isInputAlarm != value)
                {
                    _isInputAlarm = value;
                    OnPropertyChanged("IsInputAlarm");
                }
            }
        }
    
        private bool _isInputAlarm;

        [DataMember]
        public System.Nullable<byte> AlarmType
        {
            get
            { 
                return _alarmType;
            }
            set
            {
                if (_alarmType != value)
                {
                    _alarmType = value;
                    OnPropertyChanged("AlarmType");
                }
            }
        }
    
        private System.Nullable<byte> _alarmType;

        [DataMember]
        public System.Nullable<byte> TechnicalAlarmType
        {
            get
            { 
                return _technicalAlarmType;
            }
            set
            {
                if (_technicalAlarmType != value)
                {
                    _technicalAlarmType = value;
                    OnPropertyChanged("TechnicalAlarmType");
                }
            }
        }
    
        private System.Nullable<byte> _technicalAlarmType;

        [DataMember]
        public System.Nullable<System.DateTime> StartAlarmDate
        {
            get
            { 
                return _startAlarmDate;
            }
            set
            {
                if (_startAlarmDate != value)
                {
                    _startAlarmDate = value;
                    OnPropertyChanged("StartAlarmDate");
                }
            }
        }
    
        private System.Nullable<System.DateTime> _startAlarmDate;

        [DataMember]
        public System.Nullable<System.DateTime> EndAlarmDate
        {
            get
            { 
                return _endAlarmDate;
            }
            set
            {
                if (_endAlarmDate != value)
                {
                    _endAlarmDate = value;
                    OnPropertyChanged("EndAlarmDate");
                }
            }
        }
    
        private System.Nullable<System.DateTime> _endAlarmDate;

        [DataMember]
        public System.Nullable<System.DateTime> AcknowledgedDate
        {
            get
            { 
                return _acknowledgedDate;
            }
            set
            {
                if (_acknowledgedDate != value)
                {
                    _acknowledgedDate = value;
                    OnPropertyChanged("AcknowledgedDate");
                }
            }
        }
    
        private System.Nullable<System.DateTime> _acknowledgedDate;

        [DataMember]
        public System.Nullable<System.Guid> AcknowledgedUserUID
        {
            get
            { 
                return _acknowledgedUserUID;
            }
            set
            {
                if (_acknowledgedUserUID != value)
                {
                    _acknowledgedUserUID = value;
                    OnPropertyChanged("AcknowledgedUserUID");
                }
            }
        }
    
        private System.Nullable<System.Guid> _acknowledgedUserUID;

        private bool _isPastEvent = false;
        [DataMember]
        public bool IsPastEvent
        {
            get { return _isPastEvent; }
            set
            {
                if (_isPastEvent != value)
                {
                    _isPastEvent = value;
                    OnPropertyChanged("IsPastEvent");
                }
            }
        }

        [DataMember]
        public bool IsDelayed
        {
            get
            { 
                return _isDelayed;
            }
            set
            {
                if (_isDelayed != value)
                {
                    _isDelayed = value;
                    OnPropertyChanged("IsDelayed");
                }
            }
        }
    
        private bool _isDelayed;

        [DataMember]
        public long IdentityForV
        {
            get
            { 
                return _identityForV;
            }
            set
            {
                if (_identityForV != value)
                {
                    _identityForV = value;
                    OnPropertyChanged("IdentityForV");
                }
            }
        }
    
        private long _identityForV;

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
                // The comparison is by reference, so assigning a different instance with the same
                // UID still runs fixup. The previous value is kept so FixupController can remove
                // this alarm from that controller's collection.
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

        #endregion

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Added and Deleted are kept, because an unsaved entity or one pending deletion must stay
        /// in that state; any other state becomes Modified before listeners are told.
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
        /// Leaves the tracker state alone; the fixup method has already recorded the relationship
        /// change in OriginalValues.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so listeners subscribe through the INotifyPropertyChanged
        /// interface.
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

        #endregion

        #region Change Tracking
    
        /// <summary>
        /// Created on first access, so even an instance built by deserialization without a
        /// constructor call has a tracker. Both the getter and the setter keep
        /// HandleObjectStateChanging attached to exactly the current tracker. Detaching it from a
        /// replaced tracker stops that tracker from clearing this entity's links.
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
        /// Moving to Deleted drops both navigation links, and through the fixups this removes the
        /// alarm from both parents' AlarmStates collections.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion

        #region Association Fixup

        /// <summary>
        /// Has the ObjectStateChanging handler signature; when the sender's new state is Deleted,
        /// this alarm is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the two serialization callbacks. Setters and fixups check it so that
        /// members arriving in any order neither clear each other nor touch parent collections.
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
            // Tracking starts only once the object is complete, so values assigned during
            // deserialization are not recorded as changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Replaces both navigation objects with bare keys while tracking is stopped. Each key
        /// comes from the navigation object when present, because fixup keeps the two equal, and
        /// otherwise from the existing key. Setting Input to null clears InputUID through
        /// FixupInput, which is why the saved value is written back: with Input.UID = A, InputUID
        /// goes A, null, then A again. Clearing the links also removes this alarm from both
        /// parents' AlarmStates.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            Guid controllerClone;
            if (Controller != null)
            {
                controllerClone = Controller.UID;
            }
            else
            {
                controllerClone = this.ControllerUID;
            }
            Controller = null;
            this.ControllerUID = controllerClone;

            Guid? inputClone;
            if (Input != null)
            {
                inputClone = Input.UID;
            }
            else
            {
                inputClone = this.InputUID;
            }
            Input = null;
            this.InputUID = inputClone;

            this.StartTracking();
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies the key and every scalar data member, but not Controller, Input, InputAlarm or
        /// the cached display fields, so the copy is detached. The new Guid from the constructor is
        /// overwritten with this UID, and AcceptChanges is called so the copy starts with no
        /// pending changes.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new AlarmState();
            clone.UID = this.UID;
            clone.ControllerUID = this.ControllerUID;
            clone.InputUID = this.InputUID;
            clone.IsAcknowledged = this.IsAcknowledged;
            clone.IsInputAlarm = this.IsInputAlarm;
            clone.AlarmType = this.AlarmType;
            clone.TechnicalAlarmType = this.TechnicalAlarmType;
            clone.StartAlarmDate = this.StartAlarmDate;
            clone.EndAlarmDate = this.EndAlarmDate;
            clone.AcknowledgedDate = this.AcknowledgedDate;
            clone.AcknowledgedUserUID = this.AcknowledgedUserUID;
            clone.IsPastEvent = this.IsPastEvent;
            clone.IsDelayed = this.IsDelayed;
            clone.IdentityForV = this.IdentityForV;
            clone.AcceptChanges();
            return clone;
        }

        #endregion

        #region Public AlarmState Constructors

        /// <summary>
        /// Generates a fresh UID for a new alarm; the other constructor builds an instance for an
        /// existing key.
        /// </summary>
        public AlarmState() : this(Guid.NewGuid())
        {
        }
        public AlarmState(System.Guid uid)
        {
            UID = uid;
        }
        #endregion


        // This entity type is the dependent end in an association that 
        // ensures that it will be deleted when the principal is deleted.
        protected virtual void ClearNavigationProperties()
        {
            Controller = null;
            Input = null;
        }
                
        #region Nested classes

        /// <summary>
        /// These strings equal the keys that the fixup methods use in ChangeTracker.OriginalValues.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string InputName = "Input";

        /// <summary>
        /// Runs after _controller has been replaced. It moves this alarm from the old controller's
        /// AlarmStates to the new one's, then copies the new controller's UID into ControllerUID.
        /// When Controller becomes null, ControllerUID is left as it was. During deserialization it
        /// does nothing.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AlarmStates.Contains(this))
            {
                previousValue.AlarmStates.Remove(this);
            }
    
            if (Controller != null)
            {
                if (!Controller.AlarmStates.Contains(this))
                {
                    Controller.AlarmStates.Add(this);
                }
                if (ControllerUID != Controller.UID)
                {
                    ControllerUID = Controller.UID;
                }
            }
    
            // If the recorded original equals the new value, the change is a revert and the record
            // is dropped; otherwise the previous object is recorded. Example: with original C1,
            // setting C2 records C1, and setting C1 back removes the record.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                    && (ChangeTracker.OriginalValues["Controller"] == Controller))
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A tracked alarm brings its new controller into tracking, so changes on both ends
                // are recorded.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as FixupController, except that clearing Input also clears the
        /// nullable InputUID unless skipKeys is true. The Input setter calls it with the default,
        /// false.
        /// </summary>
        private void FixupInput(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AlarmStates.Contains(this))
            {
                previousValue.AlarmStates.Remove(this);
            }
    
            if (Input != null)
            {
                if (!Input.AlarmStates.Contains(this))
                {
                    Input.AlarmStates.Add(this);
                }
                if (InputUID != Input.UID)
                {
                    InputUID = Input.UID;
                }
            }
            else if (!skipKeys)
            {
                InputUID = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Input")
                    && (ChangeTracker.OriginalValues["Input"] == Input))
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

        #endregion

    }

    #endregion

}
