/*
 * Represents one holiday entry stored on a controller at a memory slot, keyed by ControllerUID,
 * holidayUID and MemoryLocation, as a self-tracking, serializable entity that also carries
 * HolidayDate and HolidayType. Scalar setters mark the lazily created ObjectChangeTracker as
 * Modified and raise PropertyChanged. Both navigation properties are identifying: their setters
 * check the UID against the key and then call a Fixup method. Each fixup keeps the principal's
 * Controllers_Holidays collection, the key Guid and the tracker's original values in step.
 * Deserialization sets IsDeserializing to suspend fixups and enables tracking when it completes.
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
    /// IsReference=true keeps object identity during data contract serialization, so the row and
    /// its principals can reference each other in one graph; the KnownType entries cover Controller
    /// and Holiday.
    /// </summary>
    [EntitySet("Controllers_Holidays")]
    [DataServiceKey("ControllerUID", "holidayUID", "MemoryLocation")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Holiday))]
    public class Controllers_Holidays : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key part. Once tracking is enabled, a different value throws unless the state is Added,
        /// so rekeying a tracked row needs ChangeTrackingEnabled to be false, as Unit arranges.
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
                        // Clears a Controller whose UID no longer matches the new key before the
                        // key is stored. Example: Controller UID A, key set to B, Controller
                        // becomes null and leaves A's collection. Skipped while deserializing,
                        // when Controller and key may arrive in either order.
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
        /// Key part tied to Holiday, with the same tracked-state guard as ControllerUID.
        /// </summary>
        [DataMember]
        public Guid holidayUID
        {
            get { return _holidayUID; }
            set
            {
                if (_holidayUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'holidayUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Mirrors the ControllerUID check: a Holiday whose UID differs from the
                        // new key is detached first, except during deserialization.
                        if (Holiday != null && Holiday.UID != value)
                        {
                            Holiday = null;
                        }
                    }
                    _holidayUID = value;
                    OnPropertyChanged("holidayUID");
                }
            }
        }
        private Guid _holidayUID;
    
        /// <summary>
        /// Key part with no navigation property; under tracking outside Added any change throws.
        /// </summary>
        [DataMember]
        public short MemoryLocation
        {
            get { return _memoryLocation; }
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
        private short _memoryLocation;
    
        /// <summary>
        /// Plain flags and data below: changing any of them marks the row Modified unless it is
        /// Added or Deleted.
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
    
        /// <summary>
        /// Not part of the key, so it may be edited on a tracked row.
        /// </summary>
        [DataMember]
        public System.DateTime HolidayDate
        {
            get { return _holidayDate; }
            set
            {
                if (_holidayDate != value)
                {
                    _holidayDate = value;
                    OnPropertyChanged("HolidayDate");
                }
            }
        }
        private System.DateTime _holidayDate;
    
        [DataMember]
        public byte HolidayType
        {
            get { return _holidayType; }
            set
            {
                if (_holidayType != value)
                {
                    _holidayType = value;
                    OnPropertyChanged("HolidayType");
                }
            }
        }
        private byte _holidayType;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// While tracked outside Added, a non-null Controller must already have ControllerUID as
        /// its UID. Otherwise FixupController's key write would throw; null is always accepted.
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
                    // The old reference lets the fixup remove this row from that controller's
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
        /// Holiday is also identifying: while tracked outside Added, a non-null Holiday must carry
        /// the UID already in holidayUID.
        /// </summary>
        [DataMember]
        public Holiday Holiday
        {
            get { return _holiday; }
            set
            {
                if (!ReferenceEquals(_holiday, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (holidayUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _holiday;
                    _holiday = value;
                    FixupHoliday(previousValue);
                    OnNavigationPropertyChanged("Holiday");
                }
            }
        }
        private Holiday _holiday;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Unchanged or Modified rows become Modified; Added and Deleted are kept so a scalar edit
        /// does not replace them.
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
        /// Navigation changes only notify listeners; tracker state moves only if the fixup's key
        /// write changes a Guid.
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
        /// Created lazily with a subscription to ObjectStateChanging; the setter detaches that
        /// handler from the replaced tracker and attaches it to the new one, so only the current
        /// tracker drives HandleObjectStateChanging.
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
        /// On a transition to Deleted, Controller and Holiday are nulled, and each fixup takes the
        /// row out of its principal's collection.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for a principal's ObjectStateChanging event: once that object turns Deleted,
        /// this row is marked deleted too.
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
        /// Takes the row out of the previous controller's collection and adds it to the new one's
        /// unless already present; the Contains check avoids duplicates when the collection side
        /// linked first. Then ControllerUID is set from the new controller; a null controller
        /// leaves the key as it was.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_Holidays.Contains(this))
            {
                previousValue.Controllers_Holidays.Remove(this);
            }
        
            if (Controller != null)
            {
                if (!Controller.Controllers_Holidays.Contains(this))
                {
                    Controller.Controllers_Holidays.Add(this);
                }
                ControllerUID = Controller.UID;
            }
    
            // Assigning back the controller recorded as original drops the entry, since the link
            // is unchanged again; any other change records previousValue. Example: original X, set
            // Y records X, set X removes it.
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
                // An attached controller that is not yet tracked is started so both ends are
                // tracked.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Holiday counterpart of FixupController: collection membership moves from old to new
        /// holiday and holidayUID takes the new UID. The Holiday setter's UID check is what keeps
        /// this write from tripping the key guard on a tracked row.
        /// </summary>
        private void FixupHoliday(Holiday previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_Holidays.Contains(this))
            {
                previousValue.Controllers_Holidays.Remove(this);
            }
        
            if (Holiday != null)
            {
                if (!Holiday.Controllers_Holidays.Contains(this))
                {
                    Holiday.Controllers_Holidays.Add(this);
                }
                holidayUID = Holiday.UID;
            }
    
            // Original-value handling for Holiday, as for Controller: a return to the recorded
            // original removes the entry, anything else records previousValue.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Holiday")
                    && (ChangeTracker.OriginalValues["Holiday"] == Holiday))
                {
                    ChangeTracker.OriginalValues.Remove("Holiday");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Holiday", previousValue);
                }
                if (Holiday != null && !Holiday.ChangeTracker.ChangeTrackingEnabled)
                {
                    Holiday.StartTracking();
                }
            }
        }

        #endregion

        #region Serialization Fixup
    
        /// <summary>
        /// True only between the two serialization callbacks; while set, fixups and key-driven
        /// navigation clearing are skipped so a partly built graph is not rewired.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Deserialized rows come out with tracking on, so their key setters throw afterwards
        /// unless the row is Added.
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
        /// Detaches Controller and Holiday but keeps their Guids in the keys. StopTracking and
        /// StartTracking bracket the work because the key guards and original-value recording act
        /// only while ChangeTrackingEnabled is true. Example: Holiday with UID H attached;
        /// afterwards Holiday is null, holidayUID is H and the row is no longer in H's collection.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // The attached principal's UID takes precedence over the stored key and is written
            // back after the navigation is cleared.
            Guid? controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID.GetValueOrDefault();;
            // Same save, clear and restore sequence for the holiday key.
            Guid? previousHolidayUID = Holiday != null ? Holiday.UID : holidayUID;
            Holiday = null;
            holidayUID = previousHolidayUID.GetValueOrDefault();;
            this.StartTracking();
        }

        #endregion

        #region ICloneable
    
        /// <summary>
        /// Copies keys, flags, date and type; the navigation properties and tracker history are
        /// left out, and AcceptChanges is called on the new object.
        /// </summary>
        public virtual Object Clone()
        {
            var cloned = new Controllers_Holidays();
            cloned.ControllerUID = this.ControllerUID;
            cloned.holidayUID = this.holidayUID;
            cloned.MemoryLocation = this.MemoryLocation;
            cloned.IsDeployed = this.IsDeployed;
            cloned.HolidayDate = this.HolidayDate;
            cloned.HolidayType = this.HolidayType;
            cloned.AcceptChanges();
            return cloned;
        }

        #endregion

        #region Navigation Methods

        /// <summary>
        /// Nulling each navigation runs its fixup, removing the row from that principal's
        /// collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Controller = null;
            this.Holiday = null;
        }

        #endregion
    
        /// <summary>
        /// Navigation property names as strings, equal to the OriginalValues keys the fixups use.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        public static readonly string HolidayName = "Holiday";
    }
}
