/*
 * Represents one link between a controller and a weekly program at a memory slot, keyed by
 * ControllerUID and MemoryLoacation, as a self-tracking, serializable entity. Scalar setters mark
 * the lazily created ObjectChangeTracker as Modified and raise PropertyChanged. Navigation setters
 * hand off to Fixup methods, which keep three things in step: the principal's
 * Controllers_EventWeeklyPrograms collection, the foreign-key Guid and the tracker's original
 * values. Once tracking is on, key setters refuse changes unless the row is Added. While
 * IsDeserializing is set, fixups and key-to-navigation clearing are skipped, and tracking is
 * switched on when deserialization ends.
 */
using RALNONO.Common.Aspects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so this row and
    /// its Controller can point at each other in one graph without either being written twice; the
    /// KnownType entries cover the navigation property types.
    /// </summary>
    [EntitySet("Controllers_EventWeeklyPrograms")]
    [DataServiceKey("ControllerUID", "MemoryLoacation")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(WeeklyProgram))]
    public class Controllers_EventWeeklyPrograms : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// First key part. With tracking enabled and a state other than Added, any different value
        /// throws, so a tracked row can only be rekeyed while ChangeTrackingEnabled is false, as in
        /// Unit.
        /// </summary>
        [DataMember]
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Keeps key and navigation consistent: if Controller has UID A and the key
                        // is set to B, Controller is cleared first, which removes this row from
                        // A's collection. This is skipped during deserialization, where Controller
                        // may be filled before its key.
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
    
        /// <summary>
        /// Not part of the key, so it may change while tracked; the old Guid is handed to
        /// RecordOriginalValue before the field is overwritten.
        /// </summary>
        [DataMember]
        public Guid WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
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
    
        /// <summary>
        /// Second key part, guarded like ControllerUID; no navigation property depends on it.
        /// </summary>
        [DataMember]
        public short MemoryLoacation
        {
            get { return _memoryLoacation; }
            set
            {
                if (_memoryLoacation != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MemoryLoacation' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _memoryLoacation = value;
                    OnPropertyChanged("MemoryLoacation");
                }
            }
        }
        private short _memoryLoacation;
    
        /// <summary>
        /// Changing this flag marks the row Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public bool IsDeployed
        {
            get { return _isDeployed; }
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// While tracked outside Added, a non-null Controller is accepted only if its UID already
        /// equals ControllerUID. Otherwise the fixup's key write would hit the key guard; null is
        /// accepted in any state.
        /// </summary>
        [DataMember]
        public Controller Controller
        {
            get { return _controller; }
            set
            {
                if (!ReferenceEquals(_controller, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (ControllerUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old controller is kept so the fixup can take this row out of its
                    // collection and record it as the original value.
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;
    
        /// <summary>
        /// WeeklyProgramUID is not a key, so any program may be assigned while tracked;
        /// FixupWeeklyProgram then copies the program's UID into WeeklyProgramUID, whose setter
        /// records the old Guid.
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

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Unchanged or Modified rows become Modified; Added and Deleted are left as they are so a
        /// scalar edit does not overwrite those states.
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
        /// Navigation changes only notify; the tracker state moves only if the fixup's key write
        /// actually changes a Guid.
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
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created on first read and subscribed to ObjectStateChanging; the setter moves that
        /// subscription from the old tracker to the new one, so a replaced tracker stops calling
        /// back into this row.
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
    
        /// <summary>
        /// When the row goes to Deleted, both navigation properties are cleared, and each fixup
        /// removes the row from its principal's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for another object's ObjectStateChanging event: when that object turns Deleted,
        /// this row is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs objectStateChangingEventArgs)
        {
            if (objectStateChangingEventArgs.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Runs after _controller has changed: the row leaves the old controller's collection and
        /// joins the new one's. Contains prevents a duplicate when the collection side made the
        /// link first. The new UID is copied into ControllerUID; a null controller leaves
        /// ControllerUID unchanged.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_EventWeeklyPrograms.Contains(this))
            {
                previousValue.Controllers_EventWeeklyPrograms.Remove(this);
            }
        
            if (Controller != null)
            {
                if (!Controller.Controllers_EventWeeklyPrograms.Contains(this))
                {
                    Controller.Controllers_EventWeeklyPrograms.Add(this);
                }
                ControllerUID = Controller.UID;
            }
    
            // If the controller is set back to the recorded original, the entry is dropped because
            // nothing differs any more; otherwise previousValue is recorded. Example: original X,
            // set Y records X, set X again removes the entry.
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
                // An untracked controller that becomes attached here is started so it is tracked
                // together with this row.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same steps as FixupController for the weekly program; the UID write goes through
        /// WeeklyProgramUID's setter, which records the old Guid and marks the row Modified when it
        /// differs.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_EventWeeklyPrograms.Contains(this))
            {
                previousValue.Controllers_EventWeeklyPrograms.Remove(this);
            }
        
            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.Controllers_EventWeeklyPrograms.Contains(this))
                {
                    WeeklyProgram.Controllers_EventWeeklyPrograms.Add(this);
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

        #region Serialization Fixup
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; it stops fixups and
        /// key-driven navigation clearing from rewiring a half-built graph while the serializer
        /// fills members.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Each deserialized row ends up tracked, so its key setters throw afterwards unless the
        /// row is Added.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Erase Reference Data
    
        /// <summary>
        /// Detaches the row from its Controller and WeeklyProgram while keeping their Guids. The
        /// work is bracketed by StopTracking and StartTracking because the key guards and
        /// original-value recording act only when ChangeTrackingEnabled is true. Example:
        /// Controller with UID A attached; afterwards Controller is null, ControllerUID is A and
        /// the row is gone from A's collection.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // The attached controller's UID wins over the stored key; it is written back after
            // Controller is cleared.
            Guid? controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID.GetValueOrDefault();;
            Guid? weeklyProgramUID = WeeklyProgram != null ? WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUID.GetValueOrDefault();;
            this.StartTracking();
        }

        #endregion

        #region ICloneable
    
        /// <summary>
        /// Copies key and scalar values only; Controller, WeeklyProgram and the tracker's history
        /// stay behind, and AcceptChanges is called on the copy before it is returned.
        /// </summary>
        public virtual Object Clone()
        {
            var cloned = new Controllers_EventWeeklyPrograms();
            cloned.ControllerUID = this.ControllerUID;
            cloned.WeeklyProgramUID = this.WeeklyProgramUID;
            cloned.MemoryLoacation = this.MemoryLoacation;
            cloned.IsDeployed = this.IsDeployed;
            cloned.AcceptChanges();
            return cloned;
        }

        #endregion

        #region Navigation Methods

        /// <summary>
        /// Assigning null runs each fixup, which removes this row from that principal's collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Controller = null;
            this.WeeklyProgram = null;
        }

        #endregion
    
        /// <summary>
        /// Navigation property names as strings, equal to the keys the fixups use in
        /// OriginalValues.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
    }
}
