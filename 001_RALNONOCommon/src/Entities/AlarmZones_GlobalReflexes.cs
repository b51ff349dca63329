/*
 * Links an alarm zone, held here as an InputGroup, to a global reflex, GR_Reflex, as a
 * self-tracking entity whose composite key is the pair AlarmZoneUID and GlobalReflexUID. Each key
 * setter blocks key changes while the entity is tracked and detaches a navigation object whose UID
 * no longer matches. Each navigation setter refuses, once tracked and past Added, a principal with
 * a different UID. The fixup methods keep both principals' AlarmZones_GlobalReflexes collections,
 * the keys and the recorded originals in step, and the deserialization callbacks hold all of this
 * off until the object is complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    #region Entity AlarmZones_GlobalReflexes

    /// <summary>
    /// IsReference keeps object identity, so the back-references from both principals' collections
    /// serialize without duplicating this link.
    /// </summary>
    [DataServiceKey("AlarmZoneUID", "GlobalReflexUID")]
    [DataContract(IsReference = true)]
    [EntitySet("AlarmZones_GlobalReflexes")]
    [KnownType(typeof(GR_Reflex))]
    [KnownType(typeof(InputGroup))]
    public class AlarmZones_GlobalReflexes : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Plain auto-property: it raises no notification, leaves the tracker state alone and is
        /// not copied by Clone.
        /// </summary>
        [DataMember]
        public string GlobalReflexName { get; set; }

        #region Primitive Properties

        [DataMember]
        public System.Guid AlarmZoneUID
        {
            get
            { 
                return _alarmZoneUID;
            }
            set
            {
                if (_alarmZoneUID != value)
                {
                    // Key guard: once tracking is on and the entity is not Added, any real change
                    // throws, while equal values pass silently.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AlarmZoneUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Outside deserialization, a loaded InputGroup with a different UID is dropped
                    // so the key and the link agree. FixupInputGroup assigns the group's own UID,
                    // so its key update keeps the group.
                    if (!IsDeserializing)
                    {
                        if (InputGroup != null && InputGroup.UID != value)
                        {
                            InputGroup = null;
                        }
                    }
                    _alarmZoneUID = value;
                    OnPropertyChanged("AlarmZoneUID");
                }
            }
        }
        private System.Guid _alarmZoneUID;

        [DataMember]
        public System.Guid GlobalReflexUID
        {
            get
            { 
                return _globalReflexUID;
            }
            set
            {
                if (_globalReflexUID != value)
                {
                    // Same guard and detach rule as AlarmZoneUID, applied to GR_Reflex.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'GlobalReflexUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (GR_Reflex != null && GR_Reflex.UID != value)
                        {
                            GR_Reflex = null;
                        }
                    }
                    _globalReflexUID = value;
                    OnPropertyChanged("GlobalReflexUID");
                }
            }
        }
        private System.Guid _globalReflexUID;

        /// <summary>
        /// The only non-key flag; a real change marks the tracker Modified through
        /// OnPropertyChanged.
        /// </summary>
        [DataMember]
        public bool NotInUse
        {
            get
            { 
                return _notInUse;
            }
            set
            {
                if (_notInUse != value)
                {
                    _notInUse = value;
                    OnPropertyChanged("NotInUse");
                }
            }
        }
        private bool _notInUse;

        #endregion

        #region Navigation Properties

        [DataMember]
        public GR_Reflex GR_Reflex
        {
            get
            { 
                return _gR_Reflex;
            }
            set
            {
                if (!ReferenceEquals(_gR_Reflex, value))
                {
                    // Null always passes this check. A non-null principal is accepted by a
                    // tracked, non-Added entity only if its UID equals GlobalReflexUID: with key
                    // G1, any instance with UID G1 is accepted, but one with G2 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same as the dependent's foreign key.
                        if (GlobalReflexUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _gR_Reflex;
                    _gR_Reflex = value;
                    FixupGR_Reflex(previousValue);
                    OnNavigationPropertyChanged("GR_Reflex");
                }
            }
        }
        private GR_Reflex _gR_Reflex;

        [DataMember]
        public InputGroup InputGroup
        {
            get
            { 
                return _inputGroup;
            }
            set
            {
                if (!ReferenceEquals(_inputGroup, value))
                {
                    // Same rule against AlarmZoneUID: a tracked, non-Added entity accepts only a
                    // group whose UID matches its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that is the same as the dependent's foreign key.
                        if (AlarmZoneUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _inputGroup;
                    _inputGroup = value;
                    FixupInputGroup(previousValue);
                    OnNavigationPropertyChanged("InputGroup");
                }
            }
        }
        private InputGroup _inputGroup;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted states are kept; any other state becomes Modified before listeners are
        /// told.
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
        /// Does not change the tracker state; the fixups record relationship changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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
        /// Created lazily, so instances built by deserialization also get a tracker. The setter
        /// moves the deletion handler from the old tracker to the new one.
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
        /// On deletion both links are cleared, which removes this row from the reflex's and the
        /// group's collections. The keys remain, because these fixups never clear them.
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
        /// When the sender's new state is Deleted, this row is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        /// <summary>
        /// True only between the serialization callbacks; key setters and fixups check it so that
        /// members arriving in any order do not undo each other.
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
            // Tracking begins only after the object is complete, so deserialized values are not
            // recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Drops both navigation objects but keeps the keys. Neither fixup clears a key when its
        /// link becomes null, so each write-back normally assigns the same value and has no effect.
        /// Tracking is stopped around the swap, and the key setters throw only while tracking is
        /// enabled on a non-Added entity.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            Guid inputGroupClone;
            if (InputGroup != null)
            {
                inputGroupClone = InputGroup.UID;
            }
            else
            {
                inputGroupClone = this.AlarmZoneUID;
            }
            InputGroup = null;
            this.AlarmZoneUID = inputGroupClone;

            Guid gR_ReflexClone;
            if (GR_Reflex != null)
            {
                gR_ReflexClone = GR_Reflex.UID;
            }
            else
            {
                gR_ReflexClone = this.GlobalReflexUID;
            }
            GR_Reflex = null;
            this.GlobalReflexUID = gR_ReflexClone;

            this.StartTracking();
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies the two keys and NotInUse only. GlobalReflexName and both navigation objects stay
        /// unset, and AcceptChanges leaves the copy with no pending changes.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new AlarmZones_GlobalReflexes();
            clone.AlarmZoneUID = this.AlarmZoneUID;
            clone.GlobalReflexUID = this.GlobalReflexUID;
            clone.NotInUse = this.NotInUse;
            clone.AcceptChanges();
            return clone;
        }

        #endregion

        protected virtual void ClearNavigationProperties()
        {
            GR_Reflex = null;
            InputGroup = null;
        }
                
        #region Nested classes
        /// <summary>
        /// These strings equal the keys that the fixups use in ChangeTracker.OriginalValues.
        /// </summary>
        public static readonly string GR_ReflexName = "GR_Reflex";
        public static readonly string InputGroupName = "InputGroup";

        /// <summary>
        /// Moves this row from the old reflex's collection to the new one's and copies the new
        /// reflex's UID into GlobalReflexUID. A null reflex leaves the key untouched, and during
        /// deserialization nothing happens. For a tracked, non-Added row, the setter's guard has
        /// already made the UIDs equal, so the key assignment here cannot trip the key guard.
        /// </summary>
        private void FixupGR_Reflex(GR_Reflex previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AlarmZones_GlobalReflexes.Contains(this))
            {
                previousValue.AlarmZones_GlobalReflexes.Remove(this);
            }
    
            if (GR_Reflex != null)
            {
                if (!GR_Reflex.AlarmZones_GlobalReflexes.Contains(this))
                {
                    GR_Reflex.AlarmZones_GlobalReflexes.Add(this);
                }
                if (GlobalReflexUID != GR_Reflex.UID)
                {
                    GlobalReflexUID = GR_Reflex.UID;
                }
            }
    
            // A new value equal to the recorded original is a revert and removes the record;
            // otherwise the previous reflex is recorded.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GR_Reflex")
                    && (ChangeTracker.OriginalValues["GR_Reflex"] == GR_Reflex))
                {
                    ChangeTracker.OriginalValues.Remove("GR_Reflex");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GR_Reflex", previousValue);
                }
                // A tracked row brings its new reflex into tracking.
                if (GR_Reflex != null && !GR_Reflex.ChangeTracker.ChangeTrackingEnabled)
                {
                    GR_Reflex.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupGR_Reflex for InputGroup and AlarmZoneUID, using the group's
        /// AlarmZones_GlobalReflexes collection and the same revert rule for recorded originals.
        /// </summary>
        private void FixupInputGroup(InputGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AlarmZones_GlobalReflexes.Contains(this))
            {
                previousValue.AlarmZones_GlobalReflexes.Remove(this);
            }
    
            if (InputGroup != null)
            {
                if (!InputGroup.AlarmZones_GlobalReflexes.Contains(this))
                {
                    InputGroup.AlarmZones_GlobalReflexes.Add(this);
                }
                if (AlarmZoneUID != InputGroup.UID)
                {
                    AlarmZoneUID = InputGroup.UID;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InputGroup")
                    && (ChangeTracker.OriginalValues["InputGroup"] == InputGroup))
                {
                    ChangeTracker.OriginalValues.Remove("InputGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InputGroup", previousValue);
                }
                if (InputGroup != null && !InputGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    InputGroup.StartTracking();
                }
            }
        }

        #endregion

    }

    #endregion

}
