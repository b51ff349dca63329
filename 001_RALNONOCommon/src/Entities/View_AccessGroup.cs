/*
 * Maps one access-group row, holding controller, network, relay, reader and WP names with related
 * identifiers, as a self-tracking entity without navigation properties. AGName, AGU_Uid and
 * AccessGroupType are guarded as key parts: once tracking is enabled they can change only while
 * the tracker is in the Added state. Every setter routes through OnPropertyChanged, which raises
 * PropertyChanged and marks the tracker Modified unless it is Added or Deleted. Deserialization
 * callbacks bracket the load with IsDeserializing and enable tracking afterwards. Clone copies all
 * eleven properties into a new instance.
 */
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference keeps object identity when the same instance appears more than once in a
    /// serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    public class View_AccessGroup : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, System.ICloneable
    {
        #region Properties

        /// <summary>
        /// First of the three key properties. The equality check runs before the guard, so
        /// reassigning the current value never throws, even while tracked.
        /// </summary>
        [DataMember]
        public string AGName
        {
            get
            {
                return _aGName;
            }
            set
            {
                if (_aGName != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AGName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _aGName = value;
                    OnPropertyChanged("AGName");
                }
            }
        }
        private string _aGName;

        /// <summary>
        /// Not a key part, so changes are accepted in any tracker state and only mark the entity
        /// Modified. The other non-key properties behave the same.
        /// </summary>
        [DataMember]
        public string ContorollerName
        {
            get
            {
                return _contorollerName;
            }
            set
            {
                if (_contorollerName != value)
                {
                    _contorollerName = value;
                    OnPropertyChanged("ContorollerName");
                }
            }
        }
        private string _contorollerName;

        [DataMember]
        public string NetworkName
        {
            get
            {
                return _networkName;
            }
            set
            {
                if (_networkName != value)
                {
                    _networkName = value;
                    OnPropertyChanged("NetworkName");
                }
            }
        }
        private string _networkName;

        [DataMember]
        public string RelayName
        {
            get
            {
                return _relayName;
            }
            set
            {
                if (_relayName != value)
                {
                    _relayName = value;
                    OnPropertyChanged("RelayName");
                }
            }
        }
        private string _relayName;

        [DataMember]
        public string WPName
        {
            get
            {
                return _wPName;
            }
            set
            {
                if (_wPName != value)
                {
                    _wPName = value;
                    OnPropertyChanged("WPName");
                }
            }
        }
        private string _wPName;

        /// <summary>
        /// Nullable Guid compared with lifted equality, so null to null is no change while null to
        /// any Guid is one. ControllerUID behaves the same.
        /// </summary>
        [DataMember]
        public Nullable<Guid> ReaderUID
        {
            get
            {
                return _readerUID;
            }
            set
            {
                if (_readerUID != value)
                {
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private Nullable<Guid> _readerUID;

        [DataMember]
        public Nullable<Guid> ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Nullable<Guid> _controllerUID;

        /// <summary>
        /// Second key part. Unlike AG_Uid below, it is guarded against change while tracked outside
        /// the Added state.
        /// </summary>
        [DataMember]
        public Guid AGU_Uid
        {
            get
            {
                return _aGU_Uid;
            }
            set
            {
                if (_aGU_Uid != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AGU_Uid' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _aGU_Uid = value;
                    OnPropertyChanged("AGU_Uid");
                }
            }
        }
        private Guid _aGU_Uid;

        [DataMember]
        public Guid AG_Uid
        {
            get
            {
                return _aG_Uid;
            }
            set
            {
                if (_aG_Uid != value)
                {
                    _aG_Uid = value;
                    OnPropertyChanged("AG_Uid");
                }
            }
        }
        private Guid _aG_Uid;

        [DataMember]
        public string ReaderName
        {
            get
            {
                return _readerName;
            }
            set
            {
                if (_readerName != value)
                {
                    _readerName = value;
                    OnPropertyChanged("ReaderName");
                }
            }
        }
        private string _readerName;

        /// <summary>
        /// Third key part, guarded the same way as AGName and AGU_Uid.
        /// </summary>
        [DataMember]
        public byte AccessGroupType
        {
            get
            {
                return _accessGroupType;
            }
            set
            {
                if (_accessGroupType != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AccessGroupType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _accessGroupType = value;
                    OnPropertyChanged("AccessGroupType");
                }
            }
        }
        private byte _accessGroupType;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Reads ChangeTracker, so the first property assignment on a new instance creates the
        /// tracker. Added and Deleted are kept, so an insert or delete is not turned into an
        /// update.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Lazily created and hooked to HandleObjectStateChanging. The setter moves that
        /// subscription from the old tracker to the new one. After null is assigned, the next read
        /// creates a fresh tracker.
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
    
        /// <summary>
        /// A move to Deleted calls ClearNavigationProperties, which has no body in this class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Deserialization Methods
    			
        /// <summary>
        /// Marks the start of data-contract deserialization. The flag stays true until
        /// OnDeserializedMethod runs.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
			
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Enabling tracking here makes the key-property guards apply to the deserialized
            // object from this point on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }

        #endregion

        #region ChangeTracking Methods
    
        /// <summary>
        /// Calls StopTracking and StartTracking back to back with nothing between them. There is no
        /// navigation reference to replace with its key, as VideoConfiguration.Unit does.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }
        #endregion

        #region Cloning
    
        /// <summary>
        /// Assigns the key properties on a fresh instance, whose new tracker handles them the same
        /// way as any other new object, then calls AcceptChanges on the copy. The copy is shallow,
        /// but strings are immutable and Guids are values, so nothing mutable is shared with the
        /// original.
        /// </summary>
        public virtual object Clone()
        {
            var result = new View_AccessGroup();
            result.AGName = this.AGName;
            result.ContorollerName = this.ContorollerName;
            result.NetworkName = this.NetworkName;
            result.RelayName = this.RelayName;
            result.WPName = this.WPName;
            result.ReaderUID = this.ReaderUID;
            result.ControllerUID = this.ControllerUID;
            result.AGU_Uid = this.AGU_Uid;
            result.AG_Uid = this.AG_Uid;
            result.ReaderName = this.ReaderName;
            result.AccessGroupType = this.AccessGroupType;
                
            result.AcceptChanges();
			return result;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Has no body. HandleObjectStateChanging still calls it on a move to Deleted, and a
        /// subclass can override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
    }
}
