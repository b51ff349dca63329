/*
 * Defines three serializable view records that hold site, network, output and controller data,
 * each with its own change tracking. All three follow one pattern. Each data-member setter first
 * compares the new value with the stored one. Key columns are refused once tracking is on and the
 * state is not Added, and the change then goes through OnPropertyChanged, which marks the tracker
 * Modified and raises PropertyChanged. The ChangeTracker property creates its tracker lazily and
 * keeps HandleObjectStateChanging subscribed to whichever tracker is current. Deserialization
 * callbacks enable tracking after loading, and Clone copies the data members onto a fresh instance
 * before calling AcceptChanges.
 */
namespace RALNONO.Common.Entities 
{
    /// <summary>
	/// There are no comments for RALNONO.Common.Entities.View_SiteNetworks_Sharings in the schema.
	/// </summary>

	[global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class View_SiteNetworks_Sharings : global::RALNONO.Common.Interfaces.EntityInterfaces.ISharedAssetView, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
    {
		/// <summary>
		/// Exposes NetworkUID under the ISharedAssetView member name. It is read-only and has no
		/// DataMember attribute, so it is not serialized by itself and Clone does not copy it; its
		/// value is whatever NetworkUID holds at the time of the read.
		/// </summary>
		public global::System.Guid AssetUID
		{
			get { return NetworkUID; }
		}

		#region Primitive Properties
	
		/// <summary>
		/// Starts as Guid.Empty. In this class only the SiteUID setter writes it, so every change
		/// passes the key guard and the notification path.
		/// </summary>
		private global::System.Guid _siteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid SiteUID
		{
			get
			{
				return _siteUID;
			}
			set
			{
				// Assigning the value already held does nothing: no key check, no state change and
				// no event. For example, setting Guid.Empty on a fresh instance leaves the tracker
				// untouched.
				if (_siteUID != value)
				{
					// Key guard: when tracking is enabled, only an Added entity may change this
					// key, and any other state throws before the field is touched. When tracking
					// is disabled the assignment proceeds and still reaches OnPropertyChanged.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'SiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_siteUID = value;
					// Runs after the field is stored, so a PropertyChanged handler that reads
					// SiteUID sees the new value.
					OnPropertyChanged("SiteUID");
				}
			}
		}
	
		private global::System.Guid _networkUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid NetworkUID
		{
			get
			{
				return _networkUID;
			}
			set
			{
				if (_networkUID != value)
				{
					// Same key rule as SiteUID. Because AssetUID reads NetworkUID, a refused
					// change here also leaves AssetUID unchanged.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'NetworkUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_networkUID = value;
					OnPropertyChanged("NetworkUID");
				}
			}
		}
	
		/// <summary>
		/// Guid.Empty until assigned. It is guarded as a key column like the other two identifiers
		/// in this class.
		/// </summary>
		private global::System.Guid _ownerSiteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid OwnerSiteUID
		{
			get
			{
				return _ownerSiteUID;
			}
			set
			{
				if (_ownerSiteUID != value)
				{
					// A tracked entity in any state other than Added gets an
					// InvalidOperationException here, and the old owner value stays in place.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_ownerSiteUID = value;
					OnPropertyChanged("OwnerSiteUID");
				}
			}
		}

		#endregion
		#region Navigation Properties
		#endregion

		/// <summary>
		/// Moves the tracker to Modified unless the entity is Added or Deleted, so a new entity
		/// keeps its Added state and a deleted one is not turned back into a modified one.
		/// ChangeTrackingEnabled is not checked before the state is assigned. Reading ChangeTracker
		/// here creates a tracker if none exists yet.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
        {
            // Example: changing OwnerSiteUID on an Added entity leaves it Added. On a Modified
            // entity the same change assigns Modified again, and only then is the event raised.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without touching the tracker state, unlike OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// Backing delegate for the explicitly implemented event. It is null until the first
        /// subscriber is added, which is why both raisers test it before invoking.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. The add and remove accessors forward directly to _propertyChanged.
        /// </summary>
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        #endregion INotifyPropertyChanged Members
	    
        #region Change Tracking
    
        /// <summary>
        /// Null until ChangeTracker is first read or assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// Marked as a data member, so the tracker object is serialized along with the entity's
        /// values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read builds a tracker and subscribes
                // HandleObjectStateChanging. Every setter and OnPropertyChanged therefore have a
                // tracker to consult without any separate setup.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribes from the outgoing tracker first, so that tracker no longer calls
                // back into this entity after it is replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null may be assigned. In that case nothing is subscribed, and the next read of
                // ChangeTracker creates a fresh tracker through the getter.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }

        /// <summary>
        /// Reacts only when the new state is Deleted, and then clears navigation properties. This
        /// class declares none of those, so the call currently has no effect.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. Its setter is
        /// private, and those two methods are the only ones here that assign it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // The serializer invokes this before it assigns any data member of this instance.
            IsDeserializing = true;
        }

        /// <summary>
        /// DeSerialization complete, enable change tracker
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // The flag is cleared first, and tracking is then switched on after the serializer has
            // assigned all data members. From this point the key guard in each setter applies.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Restarts tracking: the stop call runs first, so the start call begins from a stopped
        /// state. Neither method is declared in this class.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }
        
        #endregion
        #region ICloneable Members

        /// <summary>
        /// The Clone method returns a copy of the entity. The Clone is not fully deep and does not perform a clone on any of the navigation properties.
        /// Developer is required to perform a clone for any entities that the navigation propery points to if they wish to have a deep copy
        /// </summary>
        public virtual object Clone()
        {
            // The new instance starts with default field values. Its tracker is created lazily on
            // the first setter that reaches ChangeTracker.
            View_SiteNetworks_Sharings cloneOf = new View_SiteNetworks_Sharings();
            
                // Copies go through the public setters, so each value that differs from the
                // default runs the key guard and OnPropertyChanged on the clone. A source SiteUID
                // of Guid.Empty matches the default and is skipped entirely.
                cloneOf.SiteUID = this.SiteUID;
                cloneOf.NetworkUID = this.NetworkUID;
                cloneOf.OwnerSiteUID = this.OwnerSiteUID;


            // AcceptChanges runs only after every copy. The source's tracker and its state are not
            // carried over to the clone.
            cloneOf.AcceptChanges();
            return cloneOf;
        }

        /// <summary>
        /// This virtual method clears all Navigation properties on the entity without making any change to FK properties
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }

/// <summary>
	/// There are no comments for RALNONO.Common.Entities.View_SiteOutputs_OwnedByAndShareds in the schema.
	/// </summary>

	[global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class View_SiteOutputs_OwnedByAndShareds : global::RALNONO.Common.Interfaces.EntityInterfaces.IOwnedByAndShared, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
    {
		/// <summary>
		/// Returns OutputOwnerSiteUID for the IOwnedByAndShared contract. It is read-only and not a
		/// data member, so it always reflects the current owner value.
		/// </summary>
		public global::System.Guid AssetOwnerSiteUID
		{
			get { return OutputOwnerSiteUID; }
		}

		/// <summary>
		/// Mirrors IsConnected. It is not serialized by itself and is not copied by Clone.
		/// </summary>
		public bool IsControllerConnected
		{
			get { return IsConnected; }
		}

		/// <summary>
		/// Auto-property with no DataMember attribute. It is left out of data-contract
		/// serialization, Clone does not copy it, and assigning it neither raises PropertyChanged
		/// nor changes the tracker state.
		/// </summary>
		public string AssetType { get; set; }

		/// <summary>
		/// Explicit interface implementation, so ControllerStatus is reachable only through an
		/// IOwnedByAndShared reference. It returns the Status byte as is.
		/// </summary>
		byte global::RALNONO.Common.Interfaces.EntityInterfaces.IOwnedByAndShared.ControllerStatus
		{
			get { return Status; }
		}

		/// <summary>
		/// Like AssetType, it sits outside serialization, cloning and change notification, and
		/// defaults to false.
		/// </summary>
		public bool IsGalaxy { get; set; }

		/// <summary>
		/// Nullable and null until set. Like the other plain auto-properties here, it is not
		/// serialized, cloned or tracked.
		/// </summary>
		public global::System.Guid? OutAreaUID { get; set; }

		/// <summary>
		/// Same treatment as OutAreaUID: it defaults to null and its changes raise no event.
		/// </summary>
		public global::System.Guid? InAreaUID { get; set; }

		#region Primitive Properties
	
		/// <summary>
		/// Defaults to false. This is the only data member in this class whose setter has no key
		/// guard.
		/// </summary>
		private bool _isShared;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsShared
		{
			get
			{
				return _isShared;
			}
			set
			{
				// With no key guard, IsShared can change in any tracker state. The change still
				// goes through OnPropertyChanged, so a tracked Unchanged-style entity becomes
				// Modified, while an Added or Deleted one keeps its state.
				if (_isShared != value)
				{
					
					_isShared = value;
					OnPropertyChanged("IsShared");
				}
			}
		}
	
		/// <summary>
		/// Guid.Empty until assigned. It is a guarded key column, as in the other two views.
		/// </summary>
		private global::System.Guid _siteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid SiteUID
		{
			get
			{
				return _siteUID;
			}
			set
			{
				if (_siteUID != value)
				{
					// A change is allowed only while the entity is untracked or Added; otherwise
					// the exception leaves the field and the tracker state as they were.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'SiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_siteUID = value;
					OnPropertyChanged("SiteUID");
				}
			}
		}
	
		/// <summary>
		/// Backing field for OutputUID. It is guarded as a key, and AssetOwnerSiteUID does not
		/// depend on it.
		/// </summary>
		private global::System.Guid _outputUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid OutputUID
		{
			get
			{
				return _outputUID;
			}
			set
			{
				if (_outputUID != value)
				{
					// Same guard as SiteUID. Because the throw happens before assignment, a failed
					// set leaves the old output identifier in place.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OutputUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_outputUID = value;
					OnPropertyChanged("OutputUID");
				}
			}
		}
	
		/// <summary>
		/// Guid.Empty until assigned. Changes are guarded as a key column.
		/// </summary>
		private global::System.Guid _controllerUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ControllerUID
		{
			get
			{
				return _controllerUID;
			}
			set
			{
				if (_controllerUID != value)
				{
					// With tracking enabled and a state other than Added, any new ControllerUID
					// value is refused with an exception.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_controllerUID = value;
					OnPropertyChanged("ControllerUID");
				}
			}
		}
	
		/// <summary>
		/// A byte treated as a key column, so changes are guarded just like the Guid identifiers.
		/// </summary>
		private byte _controllerPurpose;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public byte ControllerPurpose
		{
			get
			{
				return _controllerPurpose;
			}
			set
			{
				if (_controllerPurpose != value)
				{
					// Example: setting ControllerPurpose from 0 to 1 on a tracked, Modified entity
					// throws. The same assignment on an Added entity succeeds and keeps the entity
					// Added.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'ControllerPurpose' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_controllerPurpose = value;
					OnPropertyChanged("ControllerPurpose");
				}
			}
		}
	
		/// <summary>
		/// Guid.Empty until assigned, and guarded as a key.
		/// </summary>
		private global::System.Guid _networkUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid NetworkUID
		{
			get
			{
				return _networkUID;
			}
			set
			{
				if (_networkUID != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'NetworkUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_networkUID = value;
					OnPropertyChanged("NetworkUID");
				}
			}
		}
	
		/// <summary>
		/// Backing field for OutputOwnerSiteUID, which AssetOwnerSiteUID returns. Blocking a change
		/// here also freezes the interface value.
		/// </summary>
		private global::System.Guid _outputOwnerSiteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid OutputOwnerSiteUID
		{
			get
			{
				return _outputOwnerSiteUID;
			}
			set
			{
				if (_outputOwnerSiteUID != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OutputOwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_outputOwnerSiteUID = value;
					OnPropertyChanged("OutputOwnerSiteUID");
				}
			}
		}
	
		/// <summary>
		/// Even this flag is a guarded key column, so it cannot be toggled on a tracked entity
		/// unless that entity is Added.
		/// </summary>
		private bool _isNetworkPolling;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsNetworkPolling
		{
			get
			{
				return _isNetworkPolling;
			}
			set
			{
				if (_isNetworkPolling != value)
				{
					// Example: flipping IsNetworkPolling from false to true on a tracked Modified
					// entity throws. Assigning false to a field already false returns early,
					// before this check.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'IsNetworkPolling' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_isNetworkPolling = value;
					OnPropertyChanged("IsNetworkPolling");
				}
			}
		}
	
		/// <summary>
		/// Null until assigned. String key columns use the same guard as the others.
		/// </summary>
		private string _siteName;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string SiteName
		{
			get
			{
				return _siteName;
			}
			set
			{
				// The != comparison is ordinal and case-sensitive. Two names that differ only in
				// letter case count as different and go through the guard and the event.
				if (_siteName != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'SiteName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_siteName = value;
					OnPropertyChanged("SiteName");
				}
			}
		}
	
		/// <summary>
		/// Null until assigned, and guarded as a key column.
		/// </summary>
		private string _networkName;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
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
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'NetworkName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_networkName = value;
					OnPropertyChanged("NetworkName");
				}
			}
		}
	
		/// <summary>
		/// Null until assigned, and guarded as a key column. Renaming a tracked entity that is not
		/// Added throws.
		/// </summary>
		private string _controllerName;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ControllerName
		{
			get
			{
				return _controllerName;
			}
			set
			{
				if (_controllerName != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'ControllerName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_controllerName = value;
					OnPropertyChanged("ControllerName");
				}
			}
		}
	
		/// <summary>
		/// Null until assigned, and guarded as a key column like the other names.
		/// </summary>
		private string _outputName;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string OutputName
		{
			get
			{
				return _outputName;
			}
			set
			{
				if (_outputName != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OutputName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_outputName = value;
					OnPropertyChanged("OutputName");
				}
			}
		}
	
		/// <summary>
		/// Defaults to false. It is guarded as a key column, like IsNetworkPolling.
		/// </summary>
		private bool _isSitePolling;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsSitePolling
		{
			get
			{
				return _isSitePolling;
			}
			set
			{
				if (_isSitePolling != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'IsSitePolling' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_isSitePolling = value;
					OnPropertyChanged("IsSitePolling");
				}
			}
		}
	
		/// <summary>
		/// Short value that starts at 0. It is a guarded key column.
		/// </summary>
		private short _number;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public short Number
		{
			get
			{
				return _number;
			}
			set
			{
				if (_number != value)
				{
					// Any new Number on a tracked entity that is not Added throws. Reassigning the
					// current number returns early, before this check.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'Number' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_number = value;
					OnPropertyChanged("Number");
				}
			}
		}
	
		/// <summary>
		/// Backing field read by IsControllerConnected. Its changes are key-guarded, so the
		/// interface value cannot drift on a tracked entity.
		/// </summary>
		private bool _isConnected;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsConnected
		{
			get
			{
				return _isConnected;
			}
			set
			{
				if (_isConnected != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'IsConnected' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_isConnected = value;
					OnPropertyChanged("IsConnected");
				}
			}
		}
	
		/// <summary>
		/// Backing field for Status, which the explicit ControllerStatus member also returns.
		/// </summary>
		private byte _status;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public byte Status
		{
			get
			{
				return _status;
			}
			set
			{
				// Only a differing byte reaches the guard. For example, assigning the stored value
				// again raises nothing, while any other value on a tracked, non-Added entity
				// throws.
				if (_status != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'Status' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_status = value;
					OnPropertyChanged("Status");
				}
			}
		}
	
		/// <summary>
		/// Short value that starts at 0. It is a guarded key column.
		/// </summary>
		private short _controllerType;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public short ControllerType
		{
			get
			{
				return _controllerType;
			}
			set
			{
				if (_controllerType != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'ControllerType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_controllerType = value;
					OnPropertyChanged("ControllerType");
				}
			}
		}
	
		/// <summary>
		/// Byte value that starts at 0. It is the last guarded key column in this class.
		/// </summary>
		private byte _updateStatus;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public byte UpdateStatus
		{
			get
			{
				return _updateStatus;
			}
			set
			{
				if (_updateStatus != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'UpdateStatus' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_updateStatus = value;
					OnPropertyChanged("UpdateStatus");
				}
			}
		}

		#endregion
		#region Navigation Properties
		#endregion

		/// <summary>
		/// Same state rule as the other views: Added and Deleted are kept, and any other state
		/// becomes Modified before PropertyChanged is raised.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Notifies listeners but leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// Null until the first subscription is made through the explicit INotifyPropertyChanged
        /// event.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        #endregion INotifyPropertyChanged Members
	    
        #region Change Tracking
    
        /// <summary>
        /// Null until first read or assigned. The getter fills it on demand.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read both creates the tracker and wires HandleObjectStateChanging.
                // That keeps the Deleted handling in place even when no tracker was supplied from
                // outside.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaches the handler from the previous tracker before the swap, so the old
                // tracker does not call back into this entity.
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
        /// Only a transition to Deleted triggers ClearNavigationProperties, which does nothing in
        /// this class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }
        
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Set before the serializer assigns any data member.
            IsDeserializing = true;
        }

        /// <summary>
        /// DeSerialization complete, enable change tracker
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after the load finishes, so from here on every guarded
            // setter refuses key changes unless the entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Stops and then restarts tracking, in that order.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }
        
        #endregion
        #region ICloneable Members

        /// <summary>
        /// The Clone method returns a copy of the entity. The Clone is not fully deep and does not perform a clone on any of the navigation properties.
        /// Developer is required to perform a clone for any entities that the navigation propery points to if they wish to have a deep copy
        /// </summary>
        public virtual object Clone()
        {
            // Starts from defaults, so unset strings are null and numbers and flags are zero or
            // false.
            View_SiteOutputs_OwnedByAndShareds cloneOf = new View_SiteOutputs_OwnedByAndShareds();
            
                // IsShared has no key guard. The copies after it go through guarded setters on the
                // clone.
                cloneOf.IsShared = this.IsShared;
                cloneOf.SiteUID = this.SiteUID;
                cloneOf.OutputUID = this.OutputUID;
                cloneOf.ControllerUID = this.ControllerUID;
                cloneOf.ControllerPurpose = this.ControllerPurpose;
                cloneOf.NetworkUID = this.NetworkUID;
                cloneOf.OutputOwnerSiteUID = this.OutputOwnerSiteUID;
                cloneOf.IsNetworkPolling = this.IsNetworkPolling;
                // Strings are assigned by reference. Because strings are immutable, neither entity
                // can alter the other's text.
                cloneOf.SiteName = this.SiteName;
                cloneOf.NetworkName = this.NetworkName;
                cloneOf.ControllerName = this.ControllerName;
                cloneOf.OutputName = this.OutputName;
                cloneOf.IsSitePolling = this.IsSitePolling;
                cloneOf.Number = this.Number;
                cloneOf.IsConnected = this.IsConnected;
                cloneOf.Status = this.Status;
                cloneOf.ControllerType = this.ControllerType;
                // AssetType, IsGalaxy, OutAreaUID and InAreaUID are not copied, so a clone has
                // them at null, false, null and null.
                cloneOf.UpdateStatus = this.UpdateStatus;


            // AcceptChanges runs after every copied value is in place. The source's tracker state
            // is not transferred.
            cloneOf.AcceptChanges();
            return cloneOf;
        }

        /// <summary>
        /// This virtual method clears all Navigation properties on the entity without making any change to FK properties
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }

/// <summary>
	/// There are no comments for RALNONO.Common.Entities.View_SiteOutputs_Sharings in the schema.
	/// </summary>

	[global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class View_SiteOutputs_Sharings : global::RALNONO.Common.Interfaces.EntityInterfaces.ISharedAssetView, IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable
    {
		/// <summary>
		/// Exposes OutputUID as the ISharedAssetView asset identifier. It is read-only and not a
		/// data member.
		/// </summary>
		public global::System.Guid AssetUID
		{
			get { return OutputUID; }
		}

		#region Primitive Properties
	
		/// <summary>
		/// Guid.Empty until assigned, and guarded as a key column.
		/// </summary>
		private global::System.Guid _siteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid SiteUID
		{
			get
			{
				return _siteUID;
			}
			set
			{
				if (_siteUID != value)
				{
					// A tracked entity that is not Added throws here, before the field changes.
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'SiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_siteUID = value;
					OnPropertyChanged("SiteUID");
				}
			}
		}
	
		/// <summary>
		/// Backing field for OutputUID, which AssetUID returns.
		/// </summary>
		private global::System.Guid _outputUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid OutputUID
		{
			get
			{
				return _outputUID;
			}
			set
			{
				if (_outputUID != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OutputUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_outputUID = value;
					OnPropertyChanged("OutputUID");
				}
			}
		}
	
		/// <summary>
		/// Guid.Empty until assigned, and guarded as a key column.
		/// </summary>
		private global::System.Guid _ownerSiteUID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid OwnerSiteUID
		{
			get
			{
				return _ownerSiteUID;
			}
			set
			{
				if (_ownerSiteUID != value)
				{
					if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
					{
						throw new global::System.InvalidOperationException("The property 'OwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
					}
					_ownerSiteUID = value;
					OnPropertyChanged("OwnerSiteUID");
				}
			}
		}

		#endregion
		#region Navigation Properties
		#endregion

		/// <summary>
		/// Added and Deleted states are preserved, and any other state is set to Modified before
		/// subscribers are told of the change.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged without changing the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
        
        /// <summary>
        /// Null until a handler subscribes through INotifyPropertyChanged.
        /// </summary>
        private event global::System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        event global::System.ComponentModel.PropertyChangedEventHandler global::System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        #endregion INotifyPropertyChanged Members
	    
        #region Change Tracking
    
        /// <summary>
        /// Null until first read or assigned.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation, with the state-change handler subscribed at the same moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribes from the old tracker before the new one is stored.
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
        /// Acts only on a move to Deleted. ClearNavigationProperties is empty in this class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between the two deserialization callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// DeSerialization complete, enable change tracker
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            // Clears the flag and then enables tracking, so key guards apply from here on.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Stop runs before start.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }
        
        #endregion
        #region ICloneable Members

        /// <summary>
        /// The Clone method returns a copy of the entity. The Clone is not fully deep and does not perform a clone on any of the navigation properties.
        /// Developer is required to perform a clone for any entities that the navigation propery points to if they wish to have a deep copy
        /// </summary>
        public virtual object Clone()
        {
            // Fresh instance with Guid.Empty keys and no tracker until a setter reaches
            // ChangeTracker.
            View_SiteOutputs_Sharings cloneOf = new View_SiteOutputs_Sharings();
            
                // Only values that differ from Guid.Empty go through the setter's guard and
                // notification. Empty identifiers are skipped by the equality check.
                cloneOf.SiteUID = this.SiteUID;
                cloneOf.OutputUID = this.OutputUID;
                cloneOf.OwnerSiteUID = this.OwnerSiteUID;


            // AcceptChanges is called only after all three keys are copied.
            cloneOf.AcceptChanges();
            return cloneOf;
        }

        /// <summary>
        /// This virtual method clears all Navigation properties on the entity without making any change to FK properties
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion

    }

}
