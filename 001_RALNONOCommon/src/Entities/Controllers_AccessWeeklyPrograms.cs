/*
 * Models one row that links a Controller to a WeeklyProgram at a memory location, as a
 * self-tracking entity serialized by data contract. The scalar setters keep the foreign keys and
 * the navigation references in agreement. Every scalar change goes through OnPropertyChanged,
 * which moves the tracker to Modified. Assigning either navigation runs a fixup that moves this
 * object between the principals' back-collections, copies the principal's UID into the key, and
 * records the prior reference in ChangeTracker.OriginalValues. The deserialization callbacks
 * suspend the fixups until the object has been read, then turn tracking on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Reactive;
using System.Data.Services.Common;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// The key is ControllerUID plus MemoryLoacation. WeeklyProgramUID is not part of it, so its
    /// setter records an original value instead of throwing. IsReference keeps shared references
    /// and cycles intact when the graph is serialized.
    /// </summary>
    [EntitySetAttribute("Controllers_AccessWeeklyPrograms")]
    [DataServiceKeyAttribute(new[]
                                    {
                                        "ControllerUID",
                                        "MemoryLoacation"
                                    })]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(WeeklyProgram))]
    [DataContractAttribute(IsReference = true)]
    public class Controllers_AccessWeeklyPrograms : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
        public global::System.Guid ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                // Assigning the value already held does nothing, so there is no state change and
                // no event.
                if (_controllerUID != value)
                {
                    // Key rule: once tracking is enabled, only an Added entity may change a key
                    // value, and an entity in any other state throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A new key that no longer matches the attached Controller drops the
                        // reference. For example, with a Controller of UID G1 attached, setting
                        // the key to G2 leaves Controller null. This is skipped while
                        // deserializing.
                        if (this.Controller != null && this.Controller.UID != value)
                        {
                            this.Controller = null;
                        }
                    }
                    // The field is written before the notification so that handlers read the new
                    // value.
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private global::System.Guid _controllerUID;
    
        [DataMemberAttribute()]
        public global::System.Guid WeeklyProgramUID
        {
            get
            {
                return _weeklyProgramUID;
            }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    // This is not a key property, so the old value is saved in the tracker before
                    // it is replaced, rather than the change being refused.
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    if (!IsDeserializing)
                    {
                        if (this.WeeklyProgram != null && this.WeeklyProgram.UID != value)
                        {
                            this.WeeklyProgram = null;
                        }
                    }
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }
        private global::System.Guid _weeklyProgramUID;
    
        [DataMemberAttribute()]
        public global::System.Int16 MemoryLoacation
        {
            get
            {
                return _memoryLoacation;
            }
            set
            {
                if (_memoryLoacation != value)
                {
                    // MemoryLoacation is part of the key but has no navigation to keep in step, so
                    // only the tracked-state check applies.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MemoryLoacation' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _memoryLoacation = value;
                    OnPropertyChanged("MemoryLoacation");
                }
            }
        }
        private global::System.Int16 _memoryLoacation;
    
        [DataMemberAttribute()]
        public global::System.Boolean IsDeployed
        {
            get
            {
                return _isDeployed;
            }
            set
            {
                // A plain flag. The equality check means that assigning the same value neither
                // marks the entity Modified nor raises an event.
                if (_isDeployed != value)
                {
                    _isDeployed = value;
                    OnPropertyChanged("IsDeployed");
                }
            }
        }
        private global::System.Boolean _isDeployed;

        #endregion

        #region Navigation Properties
    
        [DataMemberAttribute()]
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
                    // Null is always accepted. Otherwise, while tracked and not Added, the new
                    // Controller must already carry the current key: with ControllerUID G1, a
                    // Controller of UID G1 is accepted and one of UID G2 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (ControllerUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
    
                    // The old reference is kept so the fixup can take this entity out of that
                    // Controller's collection.
                    Controller previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    // Unlike OnPropertyChanged, this does not set Modified; the reference change
                    // is captured in OriginalValues by the fixup.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;
    
        [DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram
        {
            get
            {
                return _weeklyProgram;
            }
            set
            {
                // There is no identifying-relationship check here. Any WeeklyProgram can be
                // attached while tracked, and the fixup then copies its UID into WeeklyProgramUID.
                if (!ReferenceEquals(_weeklyProgram, value))
                {
                    WeeklyProgram previousValue = _weeklyProgram;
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
            // Unchanged becomes Modified. Added and Deleted are left alone so that a new or
            // removed entity keeps its pending state.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Reachable only through the interface. It is backed by the private event so the class can
        // raise it directly.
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
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access and wired to HandleObjectStateChanging, so this getter
                // never returns null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the subscription, so a discarded tracker can no
                // longer clear this entity's references.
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
    
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted detaches both principals, which through the fixups removes this
            // entity from their collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        // Has the ObjectStateChanging signature. When a tracker it is subscribed to reports
        // Deleted, this entity is marked deleted as well.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Assigning null skips the key-match check in each setter but still runs each fixup.
            Controller = null;
            WeeklyProgram = null;
        }

        #endregion

        #region Association Fixup
    
        private void FixupController(Controller previousValue)
        {
            // While deserializing, nothing is synchronized; only the field set by the caller
            // changes.
            if (IsDeserializing)
            {
                return;
            }

            // Takes this entity out of the previous Controller's collection if it is still listed
            // there.
            if (previousValue != null && previousValue.Controllers_AccessWeeklyPrograms.Contains(this))
            {
                previousValue.Controllers_AccessWeeklyPrograms.Remove(this);
            }

            if (Controller != null)
            {
                // The Contains check prevents a duplicate entry when this entity is already in the
                // collection.
                if (!Controller.Controllers_AccessWeeklyPrograms.Contains(this))
                {
                    Controller.Controllers_AccessWeeklyPrograms.Add(this);
                }
                // Copies the principal's key. If the key already matches, the key setter returns
                // at once, so its tracked-state check cannot fire.
                ControllerUID = Controller.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A revert cancels the record. Setting Controller from A to B records A; setting
                // it back to A finds A stored and removes the entry, leaving no recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                     && (ChangeTracker.OriginalValues["Controller"] == Controller))
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A tracked entity brings a newly attached, untracked Controller into tracking.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        private void FixupWeeklyProgram(WeeklyProgram previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Controllers_AccessWeeklyPrograms.Contains(this))
            {
                previousValue.Controllers_AccessWeeklyPrograms.Remove(this);
            }

            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.Controllers_AccessWeeklyPrograms.Contains(this))
                {
                    WeeklyProgram.Controllers_AccessWeeklyPrograms.Add(this);
                }
                WeeklyProgramUID = WeeklyProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram")
                     && (ChangeTracker.OriginalValues["WeeklyProgram"] == WeeklyProgram))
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

        #endregion

        #region Deserialization Methods
    
        // True between the OnDeserializing and OnDeserialized callbacks. The setters and fixups
        // read it to skip synchronization.
        protected bool IsDeserializing
        {
            get;
            private set;
        }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every deserialized instance ends with tracking enabled, whatever the serialized
            // tracker held.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Detach and Clone
    
        // Detaches this entity from both principals but keeps their UIDs as foreign keys, with
        // tracking stopped before the change and started again afterwards.
        public virtual void Unit()
        {
            this.StopTracking();

            // The attached Controller's UID wins over the stored key. For example, key G1 with a
            // Controller of UID G2 attached ends with key G2 and no Controller.
            Guid controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID;

            Guid weeklyProgramUID = WeeklyProgram != null ? WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUID;

            this.StartTracking();
        }
    
        public virtual object Clone()
        {
            // Copies only the four scalar properties. Navigation references, recorded original
            // values and event handlers stay with the source.
            var clone = new Controllers_AccessWeeklyPrograms();
            clone.ControllerUID = ControllerUID;
            clone.WeeklyProgramUID = WeeklyProgramUID;
            clone.MemoryLoacation = MemoryLoacation;
            clone.IsDeployed = IsDeployed;
            // Runs after every assignment, each of which went through OnPropertyChanged on the
            // clone.
            clone.AcceptChanges();
            return clone;
        }

        #endregion
        // These equal the navigation property names and the keys the fixups use in OriginalValues.
        public static readonly string ControllerName = "Controller";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
    }
}
