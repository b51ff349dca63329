/*
 * Represents the link between a controller and an input group, keyed by ControllerUID and
 * InputGroupUID, as a self-tracking, serializable entity that also holds a memory slot and a
 * deployed flag. Scalar setters mark the lazily created ObjectChangeTracker as Modified and raise
 * PropertyChanged. Both navigation properties are identifying: their setters check the UID against
 * the key and then call a Fixup method. Each fixup keeps the principal's Controllers_InputGroups
 * collection, the key Guid and the tracker's original values consistent. IsDeserializing suspends
 * fixups while the serializer fills the object, and tracking is enabled when it finishes.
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
    /// IsReference=true keeps object identity in data contract serialization, so the row and its
    /// InputGroup and Controller can point at each other in one graph.
    /// </summary>
    [EntitySet("Controllers_InputGroups")]
    [DataServiceKey("ControllerUID", "InputGroupUID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(Controller))]
    public class Controllers_InputGroups : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key part. Under tracking, a different value throws unless the row is Added; rekeying a
        /// tracked row requires ChangeTrackingEnabled to be false, as in Unit.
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
                        // Detaches a Controller whose UID no longer matches before the new key is
                        // stored. Example: Controller UID A, key set to B, Controller becomes null
                        // and leaves A's collection. Not done during deserialization, when the
                        // members may arrive in either order.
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
        /// Second key part, guarded like ControllerUID and kept in step with InputGroup.
        /// </summary>
        [DataMember]
        public Guid InputGroupUID
        {
            get { return _inputGroupUID; }
            set
            {
                if (_inputGroupUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'InputGroupUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // An InputGroup with a different UID is cleared before the new key is
                        // stored, except while deserializing.
                        if (InputGroup != null && InputGroup.UID != value)
                        {
                            InputGroup = null;
                        }
                    }
                    _inputGroupUID = value;
                    OnPropertyChanged("InputGroupUID");
                }
            }
        }
        private Guid _inputGroupUID;
    
        /// <summary>
        /// Unlike the keys, this slot number can be changed on a tracked row; the change marks the
        /// row Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public short MemoryLocation
        {
            get { return _memoryLocation; }
            set
            {
                if (_memoryLocation != value)
                {
                    _memoryLocation = value;
                    OnPropertyChanged("MemoryLocation");
                }
            }
        }
        private short _memoryLocation;
    
        /// <summary>
        /// Changing this flag marks the row Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public bool IsDepoloyed
        {
            get { return _isDepoloyed; }
            set 
            { 
                if (_isDepoloyed != value)
                {
                    _isDepoloyed = value;
                    OnPropertyChanged("IsDepoloyed");
                }
            }
        }
        private bool _isDepoloyed;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// While tracked outside Added, a non-null InputGroup must already carry the UID in
        /// InputGroupUID. Otherwise FixupInputGroup's key write would throw; null passes in any
        /// state.
        /// </summary>
        [DataMember]
        public InputGroup InputGroup
        {
            get { return _inputGroup; }
            set
            {
                if (!ReferenceEquals(_inputGroup, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (InputGroupUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old group is kept so the fixup can remove this row from its collection
                    // and record it as the original value.
                    var previousValue = _inputGroup;
                    _inputGroup = value;
                    FixupInputGroup(previousValue);
                    OnNavigationPropertyChanged("InputGroup");
                }
            }
        }
        private InputGroup _inputGroup;
    
        /// <summary>
        /// Same identifying rule for Controller: while tracked outside Added, only a controller
        /// whose UID equals ControllerUID may be assigned.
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
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Unchanged or Modified rows turn Modified; Added and Deleted are preserved so a scalar
        /// edit does not overwrite them.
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
        /// Navigation changes only notify; tracker state changes only when the fixup's key write
        /// alters a Guid.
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
        /// Created on first read and subscribed to ObjectStateChanging; replacing the tracker moves
        /// the handler from the old instance to the new one.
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
        /// When the row goes to Deleted, InputGroup and Controller are cleared, and their fixups
        /// remove it from both principals' collections.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler for a principal's ObjectStateChanging event: this row is marked deleted when
        /// that object turns Deleted.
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
        /// Moves the row from the old group's collection to the new one's; Contains prevents a
        /// duplicate when the collection side linked first. Then InputGroupUID is set from the new
        /// group; with a null group the key keeps its value.
        /// </summary>
        private void FixupInputGroup(InputGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_InputGroups.Contains(this))
            {
                previousValue.Controllers_InputGroups.Remove(this);
            }
        
            if (InputGroup != null)
            {
                if (!InputGroup.Controllers_InputGroups.Contains(this))
                {
                    InputGroup.Controllers_InputGroups.Add(this);
                }
                InputGroupUID = InputGroup.UID;
            }
    
            // If the group is set back to the recorded original, that entry is removed as no
            // longer a change; otherwise previousValue is recorded. Example: original G1, set G2
            // records G1, set G1 again removes it.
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
                // A newly attached group that is not tracked is started so both ends are tracked.
                if (InputGroup != null && !InputGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    InputGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Controller counterpart of FixupInputGroup: collection membership follows the new
        /// controller, and ControllerUID takes its UID, which the Controller setter already checked
        /// on tracked rows.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.Controllers_InputGroups.Contains(this))
            {
                previousValue.Controllers_InputGroups.Remove(this);
            }
        
            if (Controller != null)
            {
                if (!Controller.Controllers_InputGroups.Contains(this))
                {
                    Controller.Controllers_InputGroups.Add(this);
                }
                ControllerUID = Controller.UID;
            }
    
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
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }

        #endregion

        #region Serialization Fixup
    
        /// <summary>
        /// True only between the serialization callbacks; fixups and key-driven navigation clearing
        /// are skipped while it is set so a partial graph is not rewired.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Every deserialized row finishes with tracking enabled, so later key changes throw unless
        /// the row is Added.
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
        /// Detaches Controller and InputGroup while keeping their Guids in the keys. The work is
        /// bracketed by StopTracking and StartTracking because the key guards and original-value
        /// recording act only when ChangeTrackingEnabled is true. Example: InputGroup with UID G
        /// attached; afterwards InputGroup is null, InputGroupUID is G and the row is gone from G's
        /// collection.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // The attached principal's UID takes precedence over the stored key and is restored
            // after the navigation is nulled.
            Guid? controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID.GetValueOrDefault();;
            Guid? inputGroupUID = InputGroup != null ? InputGroup.UID : InputGroupUID;
            InputGroup = null;
            InputGroupUID = inputGroupUID.GetValueOrDefault();;
            this.StartTracking();
        }

        #endregion

        #region ICloneable
    
        /// <summary>
        /// Copies keys, slot and flag only; InputGroup, Controller and tracker history are not
        /// copied, and AcceptChanges is called on the new object.
        /// </summary>
        public virtual Object Clone()
        {
            var cloned = new Controllers_InputGroups();
            cloned.ControllerUID = this.ControllerUID;
            cloned.InputGroupUID = this.InputGroupUID;
            cloned.MemoryLocation = this.MemoryLocation;
            cloned.IsDepoloyed = this.IsDepoloyed;
            cloned.AcceptChanges();
            return cloned;
        }

        #endregion

        #region Navigation Methods

        /// <summary>
        /// Nulling each navigation runs its fixup, so the row leaves the input group's collection
        /// and then the controller's.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.InputGroup = null;
            this.Controller = null;
        }

        #endregion
    
        /// <summary>
        /// Navigation property names as strings, matching the OriginalValues keys the fixups use.
        /// </summary>
        public static readonly string InputGroupName = "InputGroup";
        public static readonly string ControllerName = "Controller";
    }
}
