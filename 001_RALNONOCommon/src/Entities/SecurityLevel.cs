/*
 * Holds one security level's door and access settings (door open, close and lockout delays, door
 * mode, anti-passback and escort flags) and two collections of readers, each reader pointing back
 * through SecurityLevel1 or SecurityLevel2. Scalar setters store a value only when it differs and
 * then call OnPropertyChanged, which marks the change tracker Modified and raises PropertyChanged.
 * Each reader collection is created lazily and wired to a fixup handler that sets the reader's
 * back-reference and records additions and removals while tracking is on. Deserialization turns
 * fixup off until it finishes, and then turns tracking on; moving to the Deleted state empties
 * both collections.
 */
namespace RALNONO.Common.Entities
{
    using RALNONO.Common.Collective;
    using RALNONO.Common.Collective.Interfaces;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The key for the "SecurityLevels" set is UID; IsReference=true lets the serializer keep
    /// shared references, so the cycle between a level and the readers that point back to it can be
    /// written out.
    /// </summary>
    [EntitySetAttribute("SecurityLevels")]
    [DataServiceKeyAttribute("UID")]
    [MetadataTypeAttribute(typeof(MetaData.SecurityLevelMetadata))]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(Reader))]
    public class SecurityLevel : IEntity, IUniqueEntity, INotifyPropertyChanged, IEntityWithUID, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// IsToggleReader is NotMapped but still a DataMember, so it is serialized without being
        /// mapped to storage; Clone does not copy it, so a clone starts with false.
        /// </summary>
        private bool _isToggleReader;
        private System.Guid _uID;
        private bool _isAntiPassBack;
        private bool _isNeedEscortActive;
        private bool _isDoorLockedifBufferFull;
        private bool _isABPCancelledAfter50Sec;
        private int _lockOutDelay;
        private int _doorOpenDelay;
        private int _doorCloseDelay;
        private byte _doorMode;
        private bool _isFreeAccess;
        private byte _accessAuthorizationType;
        private bool _applyApbToEscort;

        /// <summary>
        /// These strings equal the names of the two collection properties, spelling included, and
        /// so equal the names the fixup handlers use when they record collection changes.
        /// </summary>
        public static readonly string SecurityLeve1ReadersName = "SecurityLeve1Readers";
        public static readonly string SecurityLevel2ReadersName = "SecurityLevel2Readers";

        #region Constructors
        /// <summary>
        /// A fresh Guid is the key, so every parameterless instance gets a distinct UID before
        /// defaults are applied.
        /// </summary>
        public SecurityLevel()
            : this(System.Guid.NewGuid())
        {
        }
        
        public SecurityLevel(System.Guid uid)
        {
            // UID is set before SetToDefault; its setter is the first access to ChangeTracker,
            // which creates the tracker lazily.
            this.UID = uid;
            this.SetToDefault();
        }

        #endregion

        public System.Guid GetUID()
        {
            return this.UID;
        }
        
        /// <summary>
        /// Resets delays to the shared constants, clears the flags and sets both byte codes to
        /// their enum defaults; ApplyApbToEscort, IsToggleReader and the reader collections are
        /// left as they are. Each assignment goes through the setter, so only values that actually
        /// change raise notifications.
        /// </summary>
        public void SetToDefault()
        {
            this.DoorCloseDelay = Constants.DefaultSecLevelDoorCloseDelay;
            this.DoorOpenDelay = Constants.DefaultSecLevelDoorOpenDelay;
            this.LockOutDelay = Constants.DefaultSecLevelDoorLockoutDelay;
            this.IsABPCancelledAfter50Sec = false;
            this.IsAntiPassBack = false;
            this.IsFreeAccess = false;
            this.IsNeedEscortActive = false;
            this.IsDoorLockedifBufferFull = false;
            this.AccessAuthorizationType = (byte)EmAccessAuthorizationType.NoFourEyesPrinciple;
            this.DoorMode = (byte)EmDoorMode.NormalMode;
        }
        
        #region Properties

        [NotMapped]
        [DataMember]
        public bool IsToggleReader
        {
            get
            {
                return this._isToggleReader;
            }
            set
            {
                // Turning the flag off writes the field directly, forcing the door open delay to 4
                // and raising DoorOpenDelay even if it already was 4. That notification comes
                // before the flag changes, so a DoorOpenDelay handler still sees IsToggleReader as
                // true. Example: true with delay 122, then set false, gives delay 4 and
                // notifications DoorOpenDelay then IsToggleReader. Turning it on leaves the delay
                // unchanged.
                if (value != this._isToggleReader)
                {
                    if (!value)
                    {
                        this._doorOpenDelay = 4;
                        this.OnPropertyChanged("DoorOpenDelay");
                    }
                    this._isToggleReader = value;
                    this.OnPropertyChanged("IsToggleReader");
                }
            }
        }

        /// <summary>
        /// The setter never raises the delay on its own; after turning IsToggleReader on, a caller
        /// must call this to set DoorOpenDelay to 122. While the flag is false, this does nothing.
        /// </summary>
        public void UpdateDelayFromToggle()
        {
            if (this.IsToggleReader)
            {
                this.DoorOpenDelay = 122;
            }
        }
        
        [DataMember()]
        public System.Guid UID
        {
            get
            {
                return this._uID;
            }
            set
            {
                if (this._uID != value)
                {
                    // UID is the entity key: once tracking is on, it may change only while the
                    // state is Added. Assigning the same value returns early, so it never throws.
                    if (this.ChangeTracker.ChangeTrackingEnabled && this.ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property \'UID\' is part of the object\'s key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    this._uID = value;
                    this.OnPropertyChanged("UID");
                }
            }
        }
        
        [DataMember()]
        public bool IsAntiPassBack
        {
            get
            {
                return this._isAntiPassBack;
            }
            set
            {
                if (this._isAntiPassBack != value)
                {
                    this._isAntiPassBack = value;
                    this.OnPropertyChanged("IsAntiPassBack");
                }
            }
        }
        
        [DataMember()]
        public bool IsNeedEscortActive
        {
            get
            {
                return this._isNeedEscortActive;
            }
            set
            {
                if (this._isNeedEscortActive != value)
                {
                    this._isNeedEscortActive = value;
                    this.OnPropertyChanged("IsNeedEscortActive");
                }
            }
        }
        
        [DataMember()]
        public bool IsDoorLockedifBufferFull
        {
            get
            {
                return this._isDoorLockedifBufferFull;
            }
            set
            {
                if (this._isDoorLockedifBufferFull != value)
                {
                    this._isDoorLockedifBufferFull = value;
                    this.OnPropertyChanged("IsDoorLockedifBufferFull");
                }
            }
        }
        
        [DataMember()]
        public bool IsABPCancelledAfter50Sec
        {
            get
            {
                return this._isABPCancelledAfter50Sec;
            }
            set
            {
                if (this._isABPCancelledAfter50Sec != value)
                {
                    this._isABPCancelledAfter50Sec = value;
                    this.OnPropertyChanged("IsABPCancelledAfter50Sec");
                }
            }
        }
        
        /// <summary>
        /// No range check is made on the delays; any int, including zero or a negative number, is
        /// stored and notified.
        /// </summary>
        [DataMember()]
        public int LockOutDelay
        {
            get
            {
                return this._lockOutDelay;
            }
            set
            {
                if (this._lockOutDelay != value)
                {
                    this._lockOutDelay = value;
                    this.OnPropertyChanged("LockOutDelay");
                }
            }
        }
        
        [DataMember()]
        public int DoorOpenDelay
        {
            get
            {
                return this._doorOpenDelay;
            }
            set
            {
                if (this._doorOpenDelay != value)
                {
                    this._doorOpenDelay = value;
                    this.OnPropertyChanged("DoorOpenDelay");
                }
            }
        }
        
        [DataMember()]
        public int DoorCloseDelay
        {
            get
            {
                return this._doorCloseDelay;
            }
            set
            {
                if (this._doorCloseDelay != value)
                {
                    this._doorCloseDelay = value;
                    this.OnPropertyChanged("DoorCloseDelay");
                }
            }
        }
        
        /// <summary>
        /// Holds an EmDoorMode value cast to byte; AccessAuthorizationType below holds an
        /// EmAccessAuthorizationType the same way. A byte with no matching enum member is still
        /// accepted.
        /// </summary>
        [DataMember()]
        public byte DoorMode
        {
            get
            {
                return this._doorMode;
            }
            set
            {
                if (this._doorMode != value)
                {
                    this._doorMode = value;
                    this.OnPropertyChanged("DoorMode");
                }
            }
        }
        
        [DataMember()]
        public bool IsFreeAccess
        {
            get
            {
                return this._isFreeAccess;
            }
            set
            {
                if (this._isFreeAccess != value)
                {
                    this._isFreeAccess = value;
                    this.OnPropertyChanged("IsFreeAccess");
                }
            }
        }
        
        [DataMember()]
        public byte AccessAuthorizationType
        {
            get
            {
                return this._accessAuthorizationType;
            }
            set
            {
                if (this._accessAuthorizationType != value)
                {
                    this._accessAuthorizationType = value;
                    this.OnPropertyChanged("AccessAuthorizationType");
                }
            }
        }
        
        [DataMember()]
        public bool ApplyApbToEscort
        {
            get
            {
                return this._applyApbToEscort;
            }
            set
            {
                if (this._applyApbToEscort != value)
                {
                    this._applyApbToEscort = value;
                    this.OnPropertyChanged("ApplyApbToEscort");
                }
            }
        }

        /// <summary>
        /// These load flags are plain auto-properties: they raise no notification and are not set
        /// anywhere in this class.
        /// </summary>
        [DataMember]
        public bool SecurityLeve1ReadersIsLoaded { get; set; }

        [DataMember()]
        public TrackableCollection<Reader> SecurityLeve1Readers
        {
            get
            {
                // Reading never returns null: a missing collection is created and hooked to the
                // fixup handler on first access, including after null was assigned.
                if ((this._securityLeve1Readers == null))
                {
                    this._securityLeve1Readers = new TrackableCollection<Reader>();
                    this._securityLeve1Readers.CollectionChanged += FixupSecurityLeve1Readers;
                }
                return this._securityLeve1Readers;
            }
            set
            {
                if ((this._securityLeve1Readers != value))
                {
                    // Replacing the whole collection is refused while tracking is on, because the
                    // tracker could not see the swap as per-item additions and removals. The old
                    // collection is unhooked so that later edits to it no longer touch this level.
                    if ((this.ChangeTracker.ChangeTrackingEnabled))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._securityLeve1Readers != null))
                    {
                        this._securityLeve1Readers.CollectionChanged -= FixupSecurityLeve1Readers;
                    }
                    this._securityLeve1Readers = value;
                    if ((this._securityLeve1Readers != null))
                    {
                        this._securityLeve1Readers.CollectionChanged += FixupSecurityLeve1Readers;
                    }
                    // Swapping the collection only raises the notification and does not mark the
                    // entity Modified; membership changes are recorded item by item by the fixup
                    // handler.
                    this.OnNavigationPropertyChanged("SecurityLeve1Readers");
                }
            }
        }
        private TrackableCollection<Reader> _securityLeve1Readers;

        [DataMember]
        public bool SecurityLevel2ReadersIsLoaded { get; set; }

        [DataMember()]
        public TrackableCollection<Reader> SecurityLevel2Readers
        {
            get
            {
                if ((this._securityLevel2Readers == null))
                {
                    this._securityLevel2Readers = new TrackableCollection<Reader>();
                    this._securityLevel2Readers.CollectionChanged += FixupSecurityLevel2Readers;
                }
                return this._securityLevel2Readers;
            }
            set
            {
                if ((this._securityLevel2Readers != value))
                {
                    if ((this.ChangeTracker.ChangeTrackingEnabled))
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if ((this._securityLevel2Readers != null))
                    {
                        this._securityLevel2Readers.CollectionChanged -= FixupSecurityLevel2Readers;
                    }
                    this._securityLevel2Readers = value;
                    if ((this._securityLevel2Readers != null))
                    {
                        this._securityLevel2Readers.CollectionChanged += FixupSecurityLevel2Readers;
                    }
                    this.OnNavigationPropertyChanged("SecurityLevel2Readers");
                }
            }
        }
        private TrackableCollection<Reader> _securityLevel2Readers;

        /// <summary>
        /// Entities in Added or Deleted state keep that state, so a new or deleted level is still
        /// inserted or deleted rather than updated. Every other state, Unchanged included, becomes
        /// Modified before the event is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if ((this.ChangeTracker.State != ObjectState.Added) 
                        && (this.ChangeTracker.State != ObjectState.Deleted))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// The event is an explicit interface member, so subscribers must go through
        /// INotifyPropertyChanged; handlers are combined into the private delegate the raise
        /// methods invoke.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value);
            }
            remove
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value);
            }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
        #region ChangeTracking
    
        #region ChangeTracker
    
        /// <summary>
        /// Being a DataMember, the tracker and its state are serialized with the entity. It is
        /// created lazily, and each assignment moves the state-changing subscription from the old
        /// tracker to the new one; assigning null makes the next read create a fresh tracker.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if ((this._changeTracker == null))
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            set
            {
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        #endregion
        #region ObjectState

        /// <summary>
        /// When the entity is about to become Deleted, both collections are emptied so that the
        /// fixup handlers clear the readers' back-references to it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }
        
        #endregion
        #region Association Fixup
        
        /// <summary>
        /// True only between the two serialization callbacks; the fixup handlers return at once
        /// while it is set, so filling the collections during deserialization neither rewrites
        /// reader back-references nor records changes.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }
        
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            // Every deserialized instance comes out with tracking on, so its UID and collection
            // setters are restricted from then on.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        #endregion

        #endregion
        
        #region ICloneable

        /// <summary>
        /// Detaches this level from its readers. The collection setters throw while
        /// ChangeTrackingEnabled is true, so tracking is stopped before they are replaced and
        /// started again at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();

            // Iterating a ToList snapshot keeps the loop working even if clearing a reader's
            // reference changes the live collection; null entries are skipped.
            foreach (Reader entitySecurityLevel1Reader in this.SecurityLeve1Readers.ToList())
            {
                if (entitySecurityLevel1Reader == null) continue;

                // The reader's foreign key is saved before its navigation reference is cleared and
                // written back afterwards, so the reader keeps the key value whatever the null
                // assignment does to it.
                var safeProperty = entitySecurityLevel1Reader.SecurityLevel1UID;
                entitySecurityLevel1Reader.SecurityLevel1 = null;
                entitySecurityLevel1Reader.SecurityLevel1UID = safeProperty;
            }
            // The new empty collection replaces the old one, whose handler the setter unhooks
            // first, so no removals are recorded for the detached readers.
            this.SecurityLeve1Readers = new TrackableCollection<RALNONO.Common.Entities.Reader>();

            foreach (Reader entitySecurityLevel2Reader in this.SecurityLevel2Readers.ToList())
            {
                if (entitySecurityLevel2Reader == null) continue;

                var safeProperty = entitySecurityLevel2Reader.SecurityLevel2UID;
                entitySecurityLevel2Reader.SecurityLevel2 = null;
                entitySecurityLevel2Reader.SecurityLevel2UID = safeProperty;
            }
            this.SecurityLevel2Readers = new TrackableCollection<RALNONO.Common.Entities.Reader>();

            this.StartTracking();
        }

        /// <summary>
        /// Copies the key and every persisted scalar setting through the setters; readers,
        /// IsToggleReader, the load flags and tracker state are not copied. The clone therefore
        /// shares this level's UID, and AcceptChanges is called on it before it is returned.
        /// </summary>
        public virtual object Clone()
        {          
            SecurityLevel toClone = new SecurityLevel();
            
            toClone.UID = this.UID;
            toClone.IsAntiPassBack = this.IsAntiPassBack;
            toClone.IsNeedEscortActive = this.IsNeedEscortActive;
            toClone.IsDoorLockedifBufferFull = this.IsDoorLockedifBufferFull;
            toClone.IsABPCancelledAfter50Sec = this.IsABPCancelledAfter50Sec;
            toClone.LockOutDelay = this.LockOutDelay;
            toClone.DoorOpenDelay = this.DoorOpenDelay;
            toClone.DoorCloseDelay = this.DoorCloseDelay;
            toClone.DoorMode = this.DoorMode;
            toClone.IsFreeAccess = this.IsFreeAccess;
            toClone.AccessAuthorizationType = this.AccessAuthorizationType;
            toClone.ApplyApbToEscort = this.ApplyApbToEscort;

            toClone.AcceptChanges();

            return toClone;
        }

        /// <summary>
        /// Clearing goes through each collection's change events, so the fixup handlers run for
        /// whatever items those events report.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.SecurityLeve1Readers.Clear();
            this.SecurityLevel2Readers.Clear();
        }
        
        #endregion



        /// <summary>
        /// Keeps both sides of the level-1 link in step: a reader added to the collection gets this
        /// level as SecurityLevel1, and a removed reader loses it. Nothing is done while
        /// deserializing.
        /// </summary>
        private void FixupSecurityLeve1Readers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (Reader item in e.NewItems)
                {
                    // A reader added to a tracked level starts tracking itself too, and the
                    // addition is recorded under the collection name; when this level is not
                    // tracked, the reader's back-reference is still set but nothing is recorded.
                    item.SecurityLevel1 = this;
                    if ((this.ChangeTracker.ChangeTrackingEnabled 
                                && (item.ChangeTracker.ChangeTrackingEnabled == false)))
                    {
                        item.StartTracking();
                    }
                    if ((this.ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        this.ChangeTracker.RecordAdditionToCollectionProperties("SecurityLeve1Readers", item);
                    }
                }
            }
            if ((e.OldItems != null))
            {
                foreach (Reader item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a reader that
                    // has already been given another level keeps that new reference.
                    if (ReferenceEquals(item.SecurityLevel1, this))
                    {
                        item.SecurityLevel1 = null;
                    }
                    if ((this.ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("SecurityLeve1Readers", item);
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as the level-1 handler, but for SecurityLevel2 and the
        /// SecurityLevel2Readers collection name.
        /// </summary>
        private void FixupSecurityLevel2Readers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (Reader item in e.NewItems)
                {
                    item.SecurityLevel2 = this;
                    if ((this.ChangeTracker.ChangeTrackingEnabled 
                                && (item.ChangeTracker.ChangeTrackingEnabled == false)))
                    {
                        item.StartTracking();
                    }
                    if ((this.ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        this.ChangeTracker.RecordAdditionToCollectionProperties("SecurityLevel2Readers", item);
                    }
                }
            }
            if ((e.OldItems != null))
            {
                foreach (Reader item in e.OldItems)
                {
                    // As for level 1, only a reader whose SecurityLevel2 is still this instance is
                    // reset to null; the removal is recorded whenever tracking is on.
                    if (ReferenceEquals(item.SecurityLevel2, this))
                    {
                        item.SecurityLevel2 = null;
                    }
                    if ((this.ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("SecurityLevel2Readers", item);
                    }
                }
            }
        }
    }
}
