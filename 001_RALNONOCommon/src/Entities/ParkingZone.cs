/*
 * Represents a parking zone as a change-tracked entity that keeps its scalar values, its links to
 * a parking lot and a user group, and two collections of related rows consistent with one another.
 * Every property setter routes through OnPropertyChanged or OnNavigationPropertyChanged, which
 * update ChangeTracker.State and notify listeners. Assigning a navigation property or changing a
 * collection triggers a Fixup method that updates the other end of the relationship and the
 * matching UID, and records original values while tracking is on. Deserialization sets
 * IsDeserializing so fixups are skipped until OnDeserializedMethod turns tracking on. Unit and
 * Clone produce a detached or scalar-only copy of this state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;


namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the cycles
    /// between a zone and its lot, group and child rows serialize without looping. The KnownType
    /// list names the related entity types that can appear in the graph.
    /// </summary>
    [DataServiceKey("UID")]
    [EntitySet("ParkingZones")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Controllers_Reflexes))]
    [KnownType(typeof(LogicalZones_Readers))]
    [KnownType(typeof(ParkingLot))]
    [KnownType(typeof(ParkingUserGroup))]
    public class ParkingZone: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// A new zone gets a fresh random key.
        /// </summary>
        public ParkingZone()
        {
            UID = Guid.NewGuid();
        }

        /// <summary>
        /// Used when the key is already known, for example when rebuilding an existing zone.
        /// </summary>
        public ParkingZone(Guid uid)
        {
            UID = uid;
        }

        #region Primitive Properties
    
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            // The key may change only while tracking is off or the object is still Added.
            // Otherwise the assignment throws before anything is stored, so a tracked Unchanged or
            // Modified zone keeps its UID.
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // String comparison is by value, so assigning an equal string raises no event and
                // does not mark the zone Modified.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _description;
    
        [DataMember]
        public System.Guid ParkingLotUID
        {
            get { return _parkingLotUID; }
            // The old value is recorded before the change, so the tracker can report the
            // foreign-key change. If a loaded ParkingLot has a different UID, the reference is
            // dropped so the key and the object cannot disagree. That step is skipped while
            // deserializing, because members can arrive in any order. Setting ParkingLot to null
            // runs FixupParkingLot, which removes this zone from that lot's ParkingZones.
            set
            {
                if (_parkingLotUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ParkingLotUID", _parkingLotUID);
                    if (!IsDeserializing)
                    {
                        if (ParkingLot != null && ParkingLot.UID != value)
                        {
                            ParkingLot = null;
                        }
                    }
                    _parkingLotUID = value;
                    OnPropertyChanged("ParkingLotUID");
                }
            }
        }
        private System.Guid _parkingLotUID;
    
        [DataMember]
        public System.Guid ParkingUserGroupUID
        {
            get { return _parkingUserGroupUID; }
            // Same pattern as ParkingLotUID: record the original, then drop a loaded
            // ParkingUserGroup whose UID no longer matches.
            set
            {
                if (_parkingUserGroupUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ParkingUserGroupUID", _parkingUserGroupUID);
                    if (!IsDeserializing)
                    {
                        if (ParkingUserGroup != null && ParkingUserGroup.UID != value)
                        {
                            ParkingUserGroup = null;
                        }
                    }
                    _parkingUserGroupUID = value;
                    OnPropertyChanged("ParkingUserGroupUID");
                }
            }
        }
        private System.Guid _parkingUserGroupUID;
    
        [DataMember]
        public Nullable<int> MaxNumOfPlaces
        {
            get { return _maxNumOfPlaces; }
            set
            {
                // Nullable, so null means no limit has been set. Nothing here checks it against
                // ActualFreePlaces.
                if (_maxNumOfPlaces != value)
                {
                    _maxNumOfPlaces = value;
                    OnPropertyChanged("MaxNumOfPlaces");
                }
            }
        }
        private Nullable<int> _maxNumOfPlaces;
    
        [DataMember]
        public Nullable<int> ActualFreePlaces
        {
            get { return _actualFreePlaces; }
            set
            {
                if (_actualFreePlaces != value)
                {
                    _actualFreePlaces = value;
                    OnPropertyChanged("ActualFreePlaces");
                }
            }
        }
        private Nullable<int> _actualFreePlaces;
    
        [DataMember]
        public Nullable<System.Guid> ProcessToActivateIfFullUID
        {
            get { return _processToActivateIfFullUID; }
            set
            {
                if (_processToActivateIfFullUID != value)
                {
                    _processToActivateIfFullUID = value;
                    OnPropertyChanged("ProcessToActivateIfFullUID");
                }
            }
        }
        private Nullable<System.Guid> _processToActivateIfFullUID;
    
        [DataMember]
        public Nullable<System.Guid> ProcessToActivateIfNotFullUID
        {
            get { return _processToActivateIfNotFullUID; }
            set
            {
                if (_processToActivateIfNotFullUID != value)
                {
                    _processToActivateIfNotFullUID = value;
                    OnPropertyChanged("ProcessToActivateIfNotFullUID");
                }
            }
        }
        private Nullable<System.Guid> _processToActivateIfNotFullUID;
    
        [DataMember]
        public Nullable<System.Guid> SiteUID
        {
            get { return _siteUID; }
            set
            {
                if (_siteUID != value)
                {
                    _siteUID = value;
                    OnPropertyChanged("SiteUID");
                }
            }
        }
        private Nullable<System.Guid> _siteUID;
    
        [DataMember]
        public bool IsFull
        {
            get { return _isFull; }
            // Stored as given; this class never derives it from MaxNumOfPlaces or
            // ActualFreePlaces.
            set
            {
                if (_isFull != value)
                {
                    _isFull = value;
                    OnPropertyChanged("IsFull");
                }
            }
        }
        private bool _isFull;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Plain flag that this class never sets; callers use it to mark whether the collection was
        /// loaded.
        /// </summary>
        [DataMember]
        public bool Controllers_ReflexesIsLoaded
        {
            get;
            set;
        }
        
        [DataMember]
        public TrackableCollection<Controllers_Reflexes> Controllers_Reflexes
        {
            // The collection is created on first read with the fixup handler already attached, so
            // adding to it at once links each item back to this zone.
            get
            {
                if (_controllers_Reflexes == null)
                {
                    _controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();
                    _controllers_Reflexes.CollectionChanged += FixupControllers_Reflexes;
                }
                return _controllers_Reflexes;
            }
            // Replacing the whole collection is refused while tracking is on. Otherwise the
            // handler moves from the old collection to the new one so only the current collection
            // drives fixups.
            set
            {
                if (!ReferenceEquals(_controllers_Reflexes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers_Reflexes != null)
                    {
                        _controllers_Reflexes.CollectionChanged -= FixupControllers_Reflexes;
                    }
                    _controllers_Reflexes = value;
                    if (_controllers_Reflexes != null)
                    {
                        _controllers_Reflexes.CollectionChanged += FixupControllers_Reflexes;
                    }
                    OnNavigationPropertyChanged("Controllers_Reflexes");
                }
            }
        }
        private TrackableCollection<Controllers_Reflexes> _controllers_Reflexes;

        [DataMember]
        public bool LogicalZones_ReadersIsLoaded
        {
            get;
            set;
        }
        
        [DataMember]
        public TrackableCollection<LogicalZones_Readers> LogicalZones_Readers
        {
            get
            {
                if (_logicalZones_Readers == null)
                {
                    _logicalZones_Readers = new TrackableCollection<LogicalZones_Readers>();
                    _logicalZones_Readers.CollectionChanged += FixupLogicalZones_Readers;
                }
                return _logicalZones_Readers;
            }
            // Besides moving the fixup handler, this moves each reader's HandleCascadeDelete
            // subscription from this zone's tracker. Readers in the old collection stop reacting
            // to this zone's state changes, and readers in the new one start.
            set
            {
                if (!ReferenceEquals(_logicalZones_Readers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_logicalZones_Readers != null)
                    {
                        _logicalZones_Readers.CollectionChanged -= FixupLogicalZones_Readers;
                        foreach (var item in _logicalZones_Readers)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _logicalZones_Readers = value;
                    if (_logicalZones_Readers != null)
                    {
                        _logicalZones_Readers.CollectionChanged += FixupLogicalZones_Readers;
                        foreach (var item in _logicalZones_Readers)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("LogicalZones_Readers");
                }
            }
        }
        private TrackableCollection<LogicalZones_Readers> _logicalZones_Readers;

        [DataMember]
        public ParkingLot ParkingLot
        {
            get { return _parkingLot; }
            // The new reference is stored before FixupParkingLot runs, so the fixup sees the new
            // lot in ParkingLot and the old one in its argument.
            set
            {
                if (!ReferenceEquals(_parkingLot, value))
                {
                    var previousValue = _parkingLot;
                    _parkingLot = value;
                    FixupParkingLot(previousValue);
                    OnNavigationPropertyChanged("ParkingLot");
                }
            }
        }
        private ParkingLot _parkingLot;

        [DataMember]
        public ParkingUserGroup ParkingUserGroup
        {
            get { return _parkingUserGroup; }
            set
            {
                if (!ReferenceEquals(_parkingUserGroup, value))
                {
                    var previousValue = _parkingUserGroup;
                    _parkingUserGroup = value;
                    FixupParkingUserGroup(previousValue);
                    OnNavigationPropertyChanged("ParkingUserGroup");
                }
            }
        }
        private ParkingUserGroup _parkingUserGroup;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// A scalar change turns an Unchanged or Modified zone into Modified. Added and Deleted are
        /// kept, so editing a new or deleted zone does not lose that state.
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
        /// Navigation changes only notify listeners. They leave State alone because the fixups
        /// record them as original values or collection changes.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach.
        /// </summary>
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
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            // Created lazily and wired to HandleObjectStateChanging. The setter rewires that
            // handler, so a replaced tracker still drives cascade clearing.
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
        /// When the zone is marked Deleted, all its relationships are cut, so other entities stop
        /// pointing at it.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the two serialization callbacks. The fixups and the UID setters check it to
        /// avoid rewriting half-built graphs.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Tracking is switched on after every deserialization, so an entity received over the wire
        /// starts recording changes.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion

        #region StopTracking

        /// <summary>
        /// stops the change tracking mechanizem
        /// clears all the navigation properties
        /// starts the change tracking mechanizem
        /// </summary>
        public virtual void Unit()
        {
            // Detaches the zone from all related objects but keeps its foreign-key values. For
            // example, with ParkingLot loaded and UID X, parkingLotUid becomes X, ParkingLot is
            // cleared, and ParkingLotUID is set back to X. When ParkingLot is null, the current
            // ParkingLotUID is kept instead.
            this.StopTracking();
            Guid? parkingLotUid = null;
            Guid? parkingUserGroupUid = null;

            foreach (var item in this.Controllers_Reflexes.ToList())
            {
                if (item == null) continue;
                // The item's LogicalZoneUID is saved and written back after its ParkingZone link
                // is cleared, so detaching it leaves that value as it was.
                var backup = item.LogicalZoneUID;
                item.ParkingZone = null;
                item.LogicalZoneUID = backup;
            }
            // The collection setter throws while ChangeTrackingEnabled is true, which is why this
            // replacement sits between StopTracking and StartTracking.
            this.Controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();

            foreach (var item in this.LogicalZones_Readers.ToList())
            {
                if (item == null) continue;
                var backup = item.LogicalZoneUID;
                item.ParkingZone = null;
                item.LogicalZoneUID = backup;
            }
            this.LogicalZones_Readers = new TrackableCollection<LogicalZones_Readers>();

            if (ParkingLot != null) parkingLotUid = ParkingLot.UID;
            else parkingLotUid = ParkingLotUID;
            ParkingLot = null;
            // Value is safe here because both branches above assign a non-nullable Guid.
            ParkingLotUID = parkingLotUid.Value;

            if (ParkingUserGroup != null) parkingUserGroupUid = ParkingUserGroup.UID;
            else parkingUserGroupUid = ParkingUserGroupUID;
            ParkingUserGroup = null;
            ParkingUserGroupUID = parkingUserGroupUid.Value;

            this.StartTracking();
        }
        #endregion

        #region clone
        /// <summary>
        /// Copies only the scalar properties, including the same UID, and leaves every navigation
        /// property and collection empty. AcceptChanges then resets the clone's tracker, so the
        /// copy does not look like a pending edit.
        /// </summary>
        public virtual Object Clone()
        {
            ParkingZone clone = new ParkingZone();

            clone.UID = UID; 
            clone.Name = Name;
            clone.Description = Description;
            clone.ParkingLotUID = ParkingLotUID;
            clone.ParkingUserGroupUID = ParkingUserGroupUID;
            clone.MaxNumOfPlaces = MaxNumOfPlaces;
            clone.ActualFreePlaces = ActualFreePlaces;
            clone.ProcessToActivateIfFullUID = ProcessToActivateIfFullUID;
            clone.ProcessToActivateIfNotFullUID = ProcessToActivateIfNotFullUID;
            clone.SiteUID = SiteUID;
            clone.IsFull = IsFull;

            clone.AcceptChanges();
            return clone;
        }
        #endregion      

        #region Association Fixup
        
        /// <summary>
        /// Clearing the collections raises their CollectionChanged events, so the fixup handlers
        /// unlink the items. Nulling the references runs FixupParkingLot and FixupParkingUserGroup,
        /// which remove this zone from the parents' ParkingZones.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Controllers_Reflexes.Clear();
            this.LogicalZones_Readers.Clear();
            this.ParkingLot = null;
            this.ParkingUserGroup = null;
        }
        
        // These constants are used to get property names from the Entity Framework metadata.
        // These are not used when property names are passed in explicitly.
        public static readonly string Controllers_ReflexesName = "Controllers_Reflexes";
        /// <summary>
        /// Names match the navigation properties and the keys passed to the tracker's
        /// original-value and collection records.
        /// </summary>
        public static readonly string LogicalZones_ReadersName = "LogicalZones_Readers";
        public static readonly string ParkingLotName = "ParkingLot";
        public static readonly string ParkingUserGroupName = "ParkingUserGroup";
        
        /// <summary>
        /// Keeps both ends of the zone–lot link in step. The zone leaves the previous lot's
        /// ParkingZones, joins the new one without duplicates, and copies the new lot's UID into
        /// ParkingLotUID. Nothing runs while deserializing.
        /// </summary>
        private void FixupParkingLot(ParkingLot previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.ParkingZones.Contains(this))
            {
                previousValue.ParkingZones.Remove(this);
            }
    
            if (ParkingLot != null)
            {
                if (!ParkingLot.ParkingZones.Contains(this))
                {
                    ParkingLot.ParkingZones.Add(this);
                }
                ParkingLotUID = ParkingLot.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has been set back to the value recorded as original, the entry
                // is dropped because the change is undone. Otherwise the previous lot is recorded.
                // For example, setting A to B records A, and setting B back to A removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ParkingLot")
                    && ChangeTracker.OriginalValues["ParkingLot"] == ParkingLot)
                {
                    ChangeTracker.OriginalValues.Remove("ParkingLot");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ParkingLot", previousValue);
                }
                // A lot attached to a tracked zone is made tracked too, so its own later changes
                // are recorded.
                if (ParkingLot != null && !ParkingLot.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParkingLot.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Same rules as FixupParkingLot, applied to the user group, its ParkingZones and
        /// ParkingUserGroupUID.
        /// </summary>
        private void FixupParkingUserGroup(ParkingUserGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.ParkingZones.Contains(this))
            {
                previousValue.ParkingZones.Remove(this);
            }
    
            if (ParkingUserGroup != null)
            {
                if (!ParkingUserGroup.ParkingZones.Contains(this))
                {
                    ParkingUserGroup.ParkingZones.Add(this);
                }
                ParkingUserGroupUID = ParkingUserGroup.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ParkingUserGroup")
                    && ChangeTracker.OriginalValues["ParkingUserGroup"] == ParkingUserGroup)
                {
                    ChangeTracker.OriginalValues.Remove("ParkingUserGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ParkingUserGroup", previousValue);
                }
                if (ParkingUserGroup != null && !ParkingUserGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParkingUserGroup.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// Added items are pointed back at this zone. If this zone is tracked, the items start
        /// tracking and each addition is recorded. Removed items are unlinked only if they still
        /// point here, so an item already moved to another zone keeps that link.
        /// </summary>
        private void FixupControllers_Reflexes(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (Controllers_Reflexes item in e.NewItems)
                {
                    item.ParkingZone = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_Reflexes", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Controllers_Reflexes item in e.OldItems)
                {
                    if (ReferenceEquals(item.ParkingZone, this))
                    {
                        item.ParkingZone = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_Reflexes", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// Like the Controllers_Reflexes fixup, but readers are bound more tightly. Each added
        /// reader subscribes HandleCascadeDelete to this zone's tracker. Each removed reader loses
        /// that subscription and, while tracking is on, is marked deleted unless it is still Added.
        /// </summary>
        private void FixupLogicalZones_Readers(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (LogicalZones_Readers item in e.NewItems)
                {
                    item.ParkingZone = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        
                        ChangeTracker.RecordAdditionToCollectionProperties("LogicalZones_Readers", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LogicalZones_Readers item in e.OldItems)
                {
                    if (ReferenceEquals(item.ParkingZone, this))
                    {
                        item.ParkingZone = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LogicalZones_Readers", item);
                        // A reader still in the Added state was never stored, so removing it just
                        // drops it instead of scheduling a delete.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                           item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion

    }
}
