/*
 * Models one row that assigns a DailyProgram to a Controller at a memory location, as a
 * self-tracking entity serialized by data contract. ControllerUID and DailyProgramUID together
 * form the key, and each is locked once the entity is tracked outside the Added state. Both
 * navigations are identifying, so a tracked entity only accepts a principal whose UID matches its
 * key. The fixups run on each navigation assignment: they move this row between the principals'
 * Controllers_DailyPrograms collections, copy the UID into the key and log the previous reference
 * in OriginalValues. The serialization callbacks disable the fixups while reading and enable
 * tracking afterwards.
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
    /// Keyed by ControllerUID plus DailyProgramUID. MemoryLocation and IsDepoloyed are ordinary
    /// values. IsReference keeps object identity across serialization.
    /// </summary>
    [EntitySetAttribute("Controllers_DailyPrograms")]
    [DataServiceKeyAttribute(new[]
                                    {
                                        "ControllerUID",
                                        "DailyProgramUID"
                                    })]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(DailyProgram))]
    [DataContractAttribute(IsReference = true)]
    public class Controllers_DailyPrograms : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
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
                // The inequality guard makes re-assigning an identical GUID a no-op.
                if (_controllerUID != value)
                {
                    // Once tracked, a key may only change while the entity is Added; in any other
                    // state the assignment throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A Controller with a different UID is detached so that the key and the
                        // reference agree. For example, Controller G1 with a new key G2 leaves
                        // Controller null.
                        if (this.Controller != null && this.Controller.UID != value)
                        {
                            this.Controller = null;
                        }
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private global::System.Guid _controllerUID;
    
        [DataMemberAttribute()]
        public global::System.Guid DailyProgramUID
        {
            get
            {
                return _dailyProgramUID;
            }
            set
            {
                if (_dailyProgramUID != value)
                {
                    // DailyProgramUID is also part of the key, so it follows the same
                    // tracked-state rule.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DailyProgramUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A DailyProgram whose UID differs from the new key is detached. This is
                        // skipped during deserialization, when members may be set in any order.
                        if (this.DailyProgram != null && this.DailyProgram.UID != value)
                        {
                            this.DailyProgram = null;
                        }
                    }
                    // The new value is stored before OnPropertyChanged runs, so listeners observe
                    // it.
                    _dailyProgramUID = value;
                    OnPropertyChanged("DailyProgramUID");
                }
            }
        }
        private global::System.Guid _dailyProgramUID;
    
        [DataMemberAttribute()]
        public global::System.Int16 MemoryLocation
        {
            get
            {
                return _memoryLocation;
            }
            set
            {
                // Not a key property, so MemoryLocation only triggers the Modified marking and the
                // notification.
                if (_memoryLocation != value)
                {
                    _memoryLocation = value;
                    OnPropertyChanged("MemoryLocation");
                }
            }
        }
        private global::System.Int16 _memoryLocation;
    
        [DataMemberAttribute()]
        public global::System.Boolean IsDepoloyed
        {
            get
            {
                return _isDepoloyed;
            }
            set
            {
                // Only a real change dirties the entity and raises the event.
                if (_isDepoloyed != value)
                {
                    _isDepoloyed = value;
                    OnPropertyChanged("IsDepoloyed");
                }
            }
        }
        private global::System.Boolean _isDepoloyed;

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
                    // Null is accepted. Otherwise, while tracked and not Added, a Controller must
                    // carry the current ControllerUID; with key G1, a Controller of UID G3 throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (ControllerUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
    
                    // The old Controller is kept so that its collection can drop this row in the
                    // fixup.
                    Controller previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    // Does not change the tracker state. The fixup records the old reference in
                    // OriginalValues.
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;
    
        [DataMemberAttribute()]
        public DailyProgram DailyProgram
        {
            get
            {
                return _dailyProgram;
            }
            set
            {
                if (!ReferenceEquals(_dailyProgram, value))
                {
                    // With DailyProgramUID D1, only a DailyProgram of UID D1, or null, may be set
                    // while tracked and not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (DailyProgramUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
    
                    // The old DailyProgram is kept so that FixupDailyProgram can remove this row
                    // from it.
                    DailyProgram previousValue = _dailyProgram;
                    _dailyProgram = value;
                    FixupDailyProgram(previousValue);
                    OnNavigationPropertyChanged("DailyProgram");
                }
            }
        }
        private DailyProgram _dailyProgram;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged turns Modified. Added and Deleted entities keep their state so the pending
            // operation is preserved.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // The explicit implementation exposes the private event to INotifyPropertyChanged
        // consumers only.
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
                // Created lazily and wired to HandleObjectStateChanging, so the getter always
                // returns a usable tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the handler, so only the current tracker's delete clears
                // the references.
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
            // On a move to Deleted, both references are nulled, and the fixups remove this row
            // from both principals' collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Used as an ObjectStateChanging handler on another tracker; a Deleted state there
            // marks this row deleted as well.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        protected virtual void ClearNavigationProperties()
        {
            // Nulling skips the identifying checks, so this works in any tracked state.
            Controller = null;
            DailyProgram = null;
        }

        #endregion

        #region Association Fixup
    
        private void FixupController(Controller previousValue)
        {
            // Returns early during deserialization, leaving the collections and keys untouched.
            if (IsDeserializing)
            {
                return;
            }

            // Unlinks this row from the previous Controller when it is still listed there.
            if (previousValue != null && previousValue.Controllers_DailyPrograms.Contains(this))
            {
                previousValue.Controllers_DailyPrograms.Remove(this);
            }

            if (Controller != null)
            {
                // The Contains test keeps a single entry per row in the Controller's list.
                if (!Controller.Controllers_DailyPrograms.Contains(this))
                {
                    Controller.Controllers_DailyPrograms.Add(this);
                }
                // Synchronizes the key with the attached Controller; an equal value makes the
                // setter return at once.
                ControllerUID = Controller.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the recorded original clears the record. For example, Controller A to
                // B logs A, and B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                     && (ChangeTracker.OriginalValues["Controller"] == Controller))
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A Controller that is not tracking is started when it joins a tracked row.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        private void FixupDailyProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlinks this row from the previous DailyProgram when it is still present.
            if (previousValue != null && previousValue.Controllers_DailyPrograms.Contains(this))
            {
                previousValue.Controllers_DailyPrograms.Remove(this);
            }

            if (DailyProgram != null)
            {
                // Adds this row to the new DailyProgram's list only if it is missing.
                if (!DailyProgram.Controllers_DailyPrograms.Contains(this))
                {
                    DailyProgram.Controllers_DailyPrograms.Add(this);
                }
                // Copies the DailyProgram's UID into the second half of the key.
                DailyProgramUID = DailyProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The same revert logic applies to DailyProgram: a match with the stored value
                // removes the entry, otherwise the previous value is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("DailyProgram")
                     && (ChangeTracker.OriginalValues["DailyProgram"] == DailyProgram))
                {
                    ChangeTracker.OriginalValues.Remove("DailyProgram");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DailyProgram", previousValue);
                }
                // Starts tracking on an attached DailyProgram that is not yet tracking.
                if (DailyProgram != null && !DailyProgram.ChangeTracker.ChangeTrackingEnabled)
                {
                    DailyProgram.StartTracking();
                }
            }
        }

        #endregion

        #region Deserialization Methods
    
        // True only between the OnDeserializing and OnDeserialized callbacks. Both the setters and
        // the fixups consult it.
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
            // Each deserialized instance ends with change tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Detach and Clone
    
        // Disconnects both principals while keeping their UIDs as the row's key, with tracking
        // stopped before the change and started again afterwards.
        public virtual void Unit()
        {
            this.StopTracking();

            // The attached Controller's UID takes precedence. For example, stored key G1 with a
            // Controller of UID G2 attached ends with key G2.
            Guid controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID;

            // With no DailyProgram attached, the stored DailyProgramUID is simply written back
            // unchanged.
            Guid dailyProgramUID = DailyProgram != null ? DailyProgram.UID : DailyProgramUID;
            DailyProgram = null;
            DailyProgramUID = dailyProgramUID;

            this.StartTracking();
        }
    
        public virtual object Clone()
        {
            // Only the keys, MemoryLocation and IsDepoloyed are copied. The clone has no
            // navigation references and none of the source's recorded values.
            var clone = new Controllers_DailyPrograms();
            clone.ControllerUID = ControllerUID;
            clone.DailyProgramUID = DailyProgramUID;
            clone.MemoryLocation = MemoryLocation;
            clone.IsDepoloyed = IsDepoloyed;
            // Runs once every property has been assigned to the clone.
            clone.AcceptChanges();
            return clone;
        }

        #endregion
        // These match the navigation property names and the OriginalValues keys written by the
        // fixups.
        public static readonly string ControllerName = "Controller";
        public static readonly string DailyProgramName = "DailyProgram";
    }
}
