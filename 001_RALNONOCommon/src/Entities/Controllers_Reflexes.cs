/*
 * Links a controller and a memory location, which together form the key, to an optional parking
 * zone and up to three kinds of reflex, and tracks its own changes. Each relation is stored twice:
 * as a Guid foreign-key property and as a navigation property. The Fixup methods keep the two in
 * step and keep each related entity's Controllers_Reflexes collection in step with this object.
 * Scalar setters report changes through OnPropertyChanged, which also sets the tracker state;
 * navigation setters record original values inside their Fixup method instead. While
 * IsDeserializing is true, the Fixup methods and the setters' navigation checks are skipped.
 */
#pragma warning disable 1591

namespace RALNONO.Common.Entities
{
    using RALNONO.Common.Interfaces.EntityInterfaces;
    using System;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The composite key is ControllerUID plus MemoryLocation. Both key setters throw once tracking
    /// is enabled, unless the state is Added.
    /// </summary>
    [DataServiceKey(new[]{ "ControllerUID","MemoryLocation" })]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(ParkingZone))]
    [KnownType(typeof(LocalReflex))]
    [KnownType(typeof(LiftLocalReflex))]
    [KnownType(typeof(LiftNetworkReflex))]
    [EntitySet("Controllers_Reflexes")]
    public class Controllers_Reflexes: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
        // Picks the target field from the runtime type, and the first matching check wins. It
        // writes backing fields directly, so no PropertyChanged event is raised, no original value
        // is recorded and no navigation property is cleared. A null reflex fails every type check,
        // so nothing is written and UID is never read; a reflex of any other type also leaves all
        // fields unchanged.
        public void SetReflexUID(IReflexType reflex)
        {
            if (reflex is LocalReflex)
            {
                this._localReflexUID = reflex.UID;
            }
            else if (reflex is LiftNetworkReflex)
            {
                this._liftNetworkReflexUID = reflex.UID;
            }
            else if (reflex is LiftLocalReflex)
            {
                this._liftLocalReflexUID = reflex.UID;
            }
        }

        // Key property, so the setter never records an original value. Unlike the other foreign
        // keys, FixupController never writes null here.
        [DataMember]
        public Guid ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                if (_controllerUID != value)
                {
                    // For example, an Unchanged entity with tracking on throws on any new value. A
                    // new entity in the Added state, or any entity while tracking is stopped,
                    // accepts it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A navigation pointing at a different controller would contradict the new
                        // key. Setting it to null runs FixupController, which removes this object
                        // from that controller's collection. This is skipped during
                        // deserialization because the navigation may not have been read yet.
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
        public Nullable<System.Guid> LocalReflexUID
        {
            get
            {
                return _localReflexUID;
            }
            set
            {
                if (_localReflexUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LocalReflexUID", _localReflexUID);
                    if (!IsDeserializing)
                    {
                        if (LocalReflex_1 != null && LocalReflex_1.UID != value)
                        {
                            LocalReflex_1 = null;
                        }
                    }
                    _localReflexUID = value;
                    OnPropertyChanged("LocalReflexUID");
                }
            }
        }
        private Nullable<System.Guid> _localReflexUID;
    
        // Follows the same pattern as LocalReflexUID, with ParkingZone as the navigation. Clearing
        // ParkingZone runs FixupParkingZone, which writes null back through this setter before
        // value is stored.
        [DataMember]
        public Nullable<System.Guid> LogicalZoneUID
        {
            get
            {
                return _logicalZoneUID;
            }
            set
            {
                if (_logicalZoneUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LogicalZoneUID", _logicalZoneUID);
                    if (!IsDeserializing)
                    {
                        if (ParkingZone != null && ParkingZone.UID != value)
                        {
                            ParkingZone = null;
                        }
                    }
                    _logicalZoneUID = value;
                    OnPropertyChanged("LogicalZoneUID");
                }
            }
        }
        private Nullable<System.Guid> _logicalZoneUID;
    
        // Second half of the key. It has no navigation property to reconcile, so only the key
        // guard applies.
        [DataMember]
        public int MemoryLocation
        {
            get
            {
                return _memoryLocation;
            }
            set
            {
                if (_memoryLocation != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MemoryLocation' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _memoryLocation = value;
                    OnPropertyChanged("MemoryLocation");
                }
            }
        }
        private int _memoryLocation;
    
        // A change here still moves an Unchanged entity to Modified through OnPropertyChanged.
        [DataMember]
        public bool IsDeployed
        {
            get
            {
                return _isDeployed;
            }
            set
            {
                if (_isDeployed != value)
                {
                    _isDeployed = value;
                    OnPropertyChanged("IsDeployed");
                }
            }
        }
        private bool _isDeployed;
    
        // No original value is recorded and no navigation property is tied to this key, so this
        // setter only stores the value and notifies.
        [DataMember]
        public Nullable<System.Guid> NetworkReflexUID
        {
            get
            {
                return _networkReflexUID;
            }
            set
            {
                if (_networkReflexUID != value)
                {
                    _networkReflexUID = value;
                    OnPropertyChanged("NetworkReflexUID");
                }
            }
        }
        private Nullable<System.Guid> _networkReflexUID;
    
        // Same pattern as LocalReflexUID: record the original, drop a mismatched LiftLocalReflex
        // (whose fixup writes null here first), then store the value.
        [DataMember]
        public Nullable<System.Guid> LiftLocalReflexUID
        {
            get
            {
                return _liftLocalReflexUID;
            }
            set
            {
                if (_liftLocalReflexUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LiftLocalReflexUID", _liftLocalReflexUID);
                    if (!IsDeserializing)
                    {
                        if (LiftLocalReflex != null && LiftLocalReflex.UID != value)
                        {
                            LiftLocalReflex = null;
                        }
                    }
                    _liftLocalReflexUID = value;
                    OnPropertyChanged("LiftLocalReflexUID");
                }
            }
        }
        private Nullable<System.Guid> _liftLocalReflexUID;
    
        // Same pattern as LiftLocalReflexUID, for LiftNetworkReflex.
        [DataMember]
        public Nullable<System.Guid> LiftNetworkReflexUID
        {
            get
            {
                return _liftNetworkReflexUID;
            }
            set
            {
                if (_liftNetworkReflexUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LiftNetworkReflexUID", _liftNetworkReflexUID);
                    if (!IsDeserializing)
                    {
                        if (LiftNetworkReflex != null && LiftNetworkReflex.UID != value)
                        {
                            LiftNetworkReflex = null;
                        }
                    }
                    _liftNetworkReflexUID = value;
                    OnPropertyChanged("LiftNetworkReflexUID");
                }
            }
        }
        private Nullable<System.Guid> _liftNetworkReflexUID;
        #endregion
    
        #region Navigation Properties
    
        // Assigning null is always allowed. A non-null value passes the guard only if the entity
        // is untracked or Added, or if the value's UID already equals ControllerUID.
        [DataMember]
        public Controller Controller
        {
            get
            {
                return _controller;
            }
            set
            {
                if (!ReferenceEquals(_controller, value))
                {
                    // For example, a tracked Unchanged row with ControllerUID G1 accepts a
                    // controller whose UID is G1 but throws for one with UID G2.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same value as the dependent's foreign key.
                        if (ControllerUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _controller;
                    _controller = value;
                    // Fixup runs after the field is written because it reads the new value from
                    // the property and receives the old one as an argument.
                    FixupController(previousValue);
                    // Navigation changes raise only the event and leave the tracker state alone;
                    // FixupController records the original value instead.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;

        // The string matches the OriginalValues key that FixupController uses for this relation.
        public static readonly string ControllerName = "Controller";
    
        // Unlike Controller, this relation is not identifying, so any value can be assigned
        // regardless of tracker state.
        [DataMember]
        public ParkingZone ParkingZone
        {
            get
            {
                return _parkingZone;
            }
            set
            {
                if (!ReferenceEquals(_parkingZone, value))
                {
                    var previousValue = _parkingZone;
                    _parkingZone = value;
                    FixupParkingZone(previousValue);
                    OnNavigationPropertyChanged("ParkingZone");
                }
            }
        }
        private ParkingZone _parkingZone;

        public static readonly string ParkingZoneName = "ParkingZone";
    
        // Unguarded like ParkingZone; FixupLocalReflex_1 keeps LocalReflexUID and the reflex's
        // collection aligned.
        [DataMember]
        public LocalReflex LocalReflex_1
        {
            get
            {
                return _localReflex_1;
            }
            set
            {
                if (!ReferenceEquals(_localReflex_1, value))
                {
                    var previousValue = _localReflex_1;
                    _localReflex_1 = value;
                    FixupLocalReflex_1(previousValue);
                    OnNavigationPropertyChanged("LocalReflex_1");
                }
            }
        }
        private LocalReflex _localReflex_1;

        public static readonly string LocalReflex_1Name = "LocalReflex_1";
    
        // Unguarded; FixupLiftLocalReflex keeps LiftLocalReflexUID and the reflex's collection
        // aligned.
        [DataMember]
        public LiftLocalReflex LiftLocalReflex
        {
            get
            {
                return _liftLocalReflex;
            }
            set
            {
                if (!ReferenceEquals(_liftLocalReflex, value))
                {
                    var previousValue = _liftLocalReflex;
                    _liftLocalReflex = value;
                    FixupLiftLocalReflex(previousValue);
                    OnNavigationPropertyChanged("LiftLocalReflex");
                }
            }
        }
        private LiftLocalReflex _liftLocalReflex;

        public static readonly string LiftLocalReflexName = "LiftLocalReflex";
    
        // Unguarded; FixupLiftNetworkReflex keeps LiftNetworkReflexUID and the reflex's collection
        // aligned.
        [DataMember]
        public LiftNetworkReflex LiftNetworkReflex
        {
            get
            {
                return _liftNetworkReflex;
            }
            set
            {
                if (!ReferenceEquals(_liftNetworkReflex, value))
                {
                    var previousValue = _liftNetworkReflex;
                    _liftNetworkReflex = value;
                    FixupLiftNetworkReflex(previousValue);
                    OnNavigationPropertyChanged("LiftNetworkReflex");
                }
            }
        }
        private LiftNetworkReflex _liftNetworkReflex;

        public static readonly string LiftNetworkReflexName = "LiftNetworkReflex";
        #endregion
        #region ChangeTracking
    
        #region INotifyPropertyChanged Members
    
        // Unchanged or Modified becomes Modified. Added and Deleted are kept, so a new entity
        // stays Added and still gets inserted rather than updated.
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
    
        // Does not touch the tracker state; the Fixup methods record original values for
        // navigation changes instead.
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        // Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        // reference.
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
    
        #region IObjectWithChangeTracker Members
    
        // Created lazily on first access, so reading it never returns null. The setter moves the
        // ObjectStateChanging subscription to the new tracker, including one supplied by
        // deserialization, so only the current tracker can trigger ClearNavigationProperties.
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
    
        #endregion
        #region ChangeTracking Methods
    
        // On a transition to Deleted, every navigation is cleared. Each Fixup then removes this
        // object from the related entity's collection.
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition of the principal to Deleted cascades to this entity; any other
            // state change is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
    
        #region IsDeserializing Helpers
        // True between the two serialization callbacks. Setters and Fixup methods check it so that
        // relations half-read from the stream are not reconciled.
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
        // Tracking is switched on after every deserialization, whatever it was on the sending
        // side.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion
    
        #region Data Recovery
    
        // Detaches every related entity while keeping each foreign key. For each relation, the key
        // is taken from the navigation if one is set, otherwise from the scalar. The navigation is
        // then nulled, and the key is written back. Tracking is stopped first so that writing the
        // ControllerUID key does not throw.
        public virtual void Unit()
        {
            this.StopTracking();
            Guid? controllerUID = null;
            if (this.Controller != null)
            {
                controllerUID = this.Controller.UID;
            }
            else
            {
                controllerUID = this.ControllerUID;
            }
            this.Controller = null;
            // .Value cannot fail here, since both branches assign a non-nullable Guid.
            this.ControllerUID = controllerUID.Value;
            // Example: LocalReflex_1 has UID G. Nulling it runs the fixup, which removes this
            // object from G's collection and sets LocalReflexUID to null; the next line restores
            // G.
            Guid? localReflexUID12 = null;
            if (this.LocalReflex_1 != null)
            {
                localReflexUID12 = this.LocalReflex_1.UID;
            }
            else
            {
                localReflexUID12 = this.LocalReflexUID;
            }
            this.LocalReflex_1 = null;
            this.LocalReflexUID = localReflexUID12;
            Guid? logicalZoneUID13 = null;
            if (this.ParkingZone != null)
            {
                logicalZoneUID13 = this.ParkingZone.UID;
            }
            else
            {
                logicalZoneUID13 = this.LogicalZoneUID;
            }
            this.ParkingZone = null;
            this.LogicalZoneUID = logicalZoneUID13;
            Guid? liftLocalReflexUID14 = null;
            if (this.LiftLocalReflex != null)
            {
                liftLocalReflexUID14 = this.LiftLocalReflex.UID;
            }
            else
            {
                liftLocalReflexUID14 = this.LiftLocalReflexUID;
            }
            this.LiftLocalReflex = null;
            this.LiftLocalReflexUID = liftLocalReflexUID14;
            Guid? liftNetworkReflexUID15 = null;
            if (this.LiftNetworkReflex != null)
            {
                liftNetworkReflexUID15 = this.LiftNetworkReflex.UID;
            }
            else
            {
                liftNetworkReflexUID15 = this.LiftNetworkReflexUID;
            }
            this.LiftNetworkReflex = null;
            this.LiftNetworkReflexUID = liftNetworkReflexUID15;
            // Resumes tracking only after every key has been restored.
            this.StartTracking();
        }
    
        // Copies only scalar values, so the copy has no navigation properties and belongs to no
        // related collection. Each initializer assignment goes through a setter that calls
        // OnPropertyChanged, which can move the state to Modified. AcceptChanges follows so the
        // copy starts from its accepted state.
        public virtual object Clone()
        {
            var clone = new Controllers_Reflexes
            {
                ControllerUID = this.ControllerUID,
                LocalReflexUID = this.LocalReflexUID,
                LogicalZoneUID = this.LogicalZoneUID,
                MemoryLocation = this.MemoryLocation,
                IsDeployed = this.IsDeployed,
                NetworkReflexUID = this.NetworkReflexUID,
                LiftLocalReflexUID = this.LiftLocalReflexUID,
                LiftNetworkReflexUID = this.LiftNetworkReflexUID
            };
            clone.AcceptChanges();
            return clone;
        }
    
        // Each assignment runs its Fixup. The optional foreign keys become null, but ControllerUID
        // keeps its value because FixupController never clears it.
        protected virtual void ClearNavigationProperties()
        {
            this.Controller = null;
            this.ParkingZone = null;
            this.LocalReflex_1 = null;
            this.LiftLocalReflex = null;
            this.LiftNetworkReflex = null;
        }
        #endregion
        #region Association Fixup
        // Reconciles the relation after the field is written. It leaves the old controller's
        // collection, joins the new one, aligns ControllerUID, updates the original-value record,
        // and starts tracking on the new controller.
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            // The Contains checks make these steps no-ops when the collection is already correct.
            // This stops the add or remove from repeating if the controller's collection fixup
            // sets this property in turn.
            if (previousValue != null && previousValue.Controllers_Reflexes.Contains(this))
            {
                previousValue.Controllers_Reflexes.Remove(this);
            }
            if (Controller != null)
            {
                if (!Controller.Controllers_Reflexes.Contains(this))
                {
                    Controller.Controllers_Reflexes.Add(this);
                }
                // With tracking on and a state other than Added, the Controller setter has already
                // thrown on a mismatch. This write therefore only changes the key when the entity
                // is untracked or Added.
                if (ControllerUID != Controller.UID)
                {
                    ControllerUID = Controller.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original controller is A, and the property moves to B and then back
                // to A. If the entry holds A, it is dropped, so the relation no longer counts as
                // changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Controller"], Controller))
                {
                    // Restore the original value since Fixup has returned the object to it's original state
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    //Record the original value
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A newly attached controller that is not being tracked starts tracking, so later
                // changes through it are recorded too.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }


        // skipKeys defaults to false, and every call in this class uses the default. When it is
        // true, clearing the navigation leaves LogicalZoneUID as it is.
        private void FixupParkingZone(ParkingZone previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Controllers_Reflexes.Contains(this))
            {
                previousValue.Controllers_Reflexes.Remove(this);
            }
            if (ParkingZone != null)
            {
                if (!ParkingZone.Controllers_Reflexes.Contains(this))
                {
                    ParkingZone.Controllers_Reflexes.Add(this);
                }
                // Written whenever a zone is set; the setter's equality check suppresses the event
                // when the key already matches.
                LogicalZoneUID = ParkingZone.UID;
            }
            else if (!skipKeys)
            {
                // This write goes back through LogicalZoneUID's setter. When the fixup was started
                // from that setter, the setter then overwrites the null with its own value.
                LogicalZoneUID = null;
            }
            // Uses the same original-value bookkeeping as FixupController, under the "ParkingZone"
            // key.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ParkingZone")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ParkingZone"], ParkingZone))
                {
                    // Restore the original value since Fixup has returned the object to it's original state
                    ChangeTracker.OriginalValues.Remove("ParkingZone");
                }
                else
                {
                    //Record the original value
                    ChangeTracker.RecordOriginalValue("ParkingZone", previousValue);
                }
                if (ParkingZone != null && !ParkingZone.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParkingZone.StartTracking();
                }
            }
        }

        // Same steps as FixupParkingZone, for LocalReflex_1 and LocalReflexUID.
        private void FixupLocalReflex_1(LocalReflex previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Controllers_Reflexes.Contains(this))
            {
                previousValue.Controllers_Reflexes.Remove(this);
            }
            if (LocalReflex_1 != null)
            {
                if (!LocalReflex_1.Controllers_Reflexes.Contains(this))
                {
                    LocalReflex_1.Controllers_Reflexes.Add(this);
                }
                LocalReflexUID = LocalReflex_1.UID;
            }
            else if (!skipKeys)
            {
                // When the fixup was started from the LocalReflexUID setter, this null is the
                // intermediate value that the setter then replaces.
                LocalReflexUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LocalReflex_1")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LocalReflex_1"], LocalReflex_1))
                {
                    // Restore the original value since Fixup has returned the object to it's original state
                    ChangeTracker.OriginalValues.Remove("LocalReflex_1");
                }
                else
                {
                    //Record the original value
                    ChangeTracker.RecordOriginalValue("LocalReflex_1", previousValue);
                }
                if (LocalReflex_1 != null && !LocalReflex_1.ChangeTracker.ChangeTrackingEnabled)
                {
                    LocalReflex_1.StartTracking();
                }
            }
        }

        // Same steps as FixupParkingZone, for LiftLocalReflex and LiftLocalReflexUID.
        private void FixupLiftLocalReflex(LiftLocalReflex previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Controllers_Reflexes.Contains(this))
            {
                previousValue.Controllers_Reflexes.Remove(this);
            }
            if (LiftLocalReflex != null)
            {
                if (!LiftLocalReflex.Controllers_Reflexes.Contains(this))
                {
                    LiftLocalReflex.Controllers_Reflexes.Add(this);
                }
                LiftLocalReflexUID = LiftLocalReflex.UID;
            }
            else if (!skipKeys)
            {
                LiftLocalReflexUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LiftLocalReflex")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LiftLocalReflex"], LiftLocalReflex))
                {
                    // Restore the original value since Fixup has returned the object to it's original state
                    ChangeTracker.OriginalValues.Remove("LiftLocalReflex");
                }
                else
                {
                    //Record the original value
                    ChangeTracker.RecordOriginalValue("LiftLocalReflex", previousValue);
                }
                // Starts tracking on a newly attached lift local reflex so its own changes are
                // recorded.
                if (LiftLocalReflex != null && !LiftLocalReflex.ChangeTracker.ChangeTrackingEnabled)
                {
                    LiftLocalReflex.StartTracking();
                }
            }
        }

        // Same steps as FixupParkingZone, for LiftNetworkReflex and LiftNetworkReflexUID.
        private void FixupLiftNetworkReflex(LiftNetworkReflex previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.Controllers_Reflexes.Contains(this))
            {
                previousValue.Controllers_Reflexes.Remove(this);
            }
            if (LiftNetworkReflex != null)
            {
                if (!LiftNetworkReflex.Controllers_Reflexes.Contains(this))
                {
                    LiftNetworkReflex.Controllers_Reflexes.Add(this);
                }
                LiftNetworkReflexUID = LiftNetworkReflex.UID;
            }
            else if (!skipKeys)
            {
                LiftNetworkReflexUID = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The entry is dropped only if it refers to the very same object, not merely one
                // with an equal UID.
                if (ChangeTracker.OriginalValues.ContainsKey("LiftNetworkReflex")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LiftNetworkReflex"], LiftNetworkReflex))
                {
                    // Restore the original value since Fixup has returned the object to it's original state
                    ChangeTracker.OriginalValues.Remove("LiftNetworkReflex");
                }
                else
                {
                    //Record the original value
                    ChangeTracker.RecordOriginalValue("LiftNetworkReflex", previousValue);
                }
                if (LiftNetworkReflex != null && !LiftNetworkReflex.ChangeTracker.ChangeTrackingEnabled)
                {
                    LiftNetworkReflex.StartTracking();
                }
            }
        }
        #endregion
        #endregion
    }
}
