/*
 * Holds one GR_Reflex record: its key, name, type name and serialized payload, plus links to an
 * actions group, an owner site and a collection of AlarmZones_GlobalReflexes, with per-object
 * change tracking. Scalar setters go through OnPropertyChanged, which marks the entity Modified
 * and raises PropertyChanged. Reference setters and collection edits go through the Fixup methods,
 * which keep the other side's collection, the matching foreign key and the tracker's original
 * values in step. While IsDeserializing is set, these fixups and the key-driven reference clearing
 * are skipped; OnDeserializedMethod then turns tracking on. Unit detaches the references but keeps
 * the keys, and Clone copies only the scalar columns.
 */
namespace RALNONO.Common.Entities
{
    using System;
    using System.Data.Services.Common;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Linq;
    using System.Data.Services;
    using static RALNONO.Common.Collective.Constants;
    using RALNONO.Common.Collective.Interfaces;
    using System.Collections.Specialized;
    using RALNONO.Common.CustomTypes.Validation;
    using System.Data;
    [DataServiceKey("UID")]
    [EntitySet("GR_Reflex")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(GR_ActionsGroup))]
    [KnownType(typeof(AlarmZones_GlobalReflexes))]
    [KnownType(typeof(Site))]
    [MetadataType(typeof(MetaData.GR_ReflexMetadata))]
    public class GR_Reflex : IEntity, IObjectWithChangeTracker, INotifyPropertyChanged, IDataErrorInfo, IEntityWithNameAndUID, IAssetEntity, IRelatedUIDs, ICloneable
    {
        /// <summary>
        /// Created on first use by the DataErrorInfoSupport getter, so an entity that is never
        /// validated never allocates one.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// The new Guid is assigned through the UID setter, which reads ChangeTracker and so
        /// creates the tracker here; the assignment only succeeds while tracking is off or the
        /// state is Added.
        /// </summary>
        public GR_Reflex()
        {
            UID = Guid.NewGuid();
            // OwnerSiteUID always starts at Guids.MultiSiteRootSiteUID, and because it goes
            // through the setter this also records an original value and raises PropertyChanged.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        public GR_Reflex(Guid uid)
        {
            UID = uid;
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        [DataMember]
        public string OwnerSiteName { get; set; }

        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }
                return _dataErrorInfoSupport;
            }
            set
            {
                _dataErrorInfoSupport = value;
            }
        }

        /// <summary>
        /// Error and the column indexer pass straight through to DataErrorInfoSupport, so
        /// validation rules live there, not in this class.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        public string this[string columnName]
        {
            get { return DataErrorInfoSupport[columnName]; }
        }

        public Guid GetUID()
        {
            return UID;
        }

        #region Primitive Properties
        private Guid _uID;
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
    			if (_uID != value)
                {			    
                    // The key may change only while the object is untracked or newly Added; for an
                    // entity that is already tracked and persisted, changing its UID throws
                    // instead of silently re-keying it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private string _name;
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
            	if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _assemblyQualifiedName;
        [DataMember]
        public string AssemblyQualifiedName
        {
            get { return _assemblyQualifiedName; }
            set
            {
            	if (_assemblyQualifiedName != value)
                {
                    _assemblyQualifiedName = value;
                    OnPropertyChanged("AssemblyQualifiedName");
                }
            }
        }
        private string _serilizedData;
        [DataMember]
        public string SerilizedData
        {
            get { return _serilizedData; }
            set
            {
            	if (_serilizedData != value)
                {
                    _serilizedData = value;
                    OnPropertyChanged("SerilizedData");
                }
            }
        }
        /// <summary>
        /// Foreign key to GR_ActionsGroup; it must agree with the GR_ActionsGroup reference
        /// whenever that reference is set.
        /// </summary>
        private Nullable<Guid> _actionsGroupUID;
        [DataMember]
        public Nullable<Guid> ActionsGroupUID
        {
            get { return _actionsGroupUID; }
            set
            {
                if (_actionsGroupUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ActionsGroupUID", _actionsGroupUID);
                    // The key and the reference are kept consistent. For example, if
                    // GR_ActionsGroup has UID A and the key is set to B, the reference is set to
                    // null. That runs FixupGR_ActionsGroup, which removes this from A's GR_Reflex
                    // and sets the key to null through a nested call. Control then returns here
                    // and stores B, so the key ends up as B with no reference.
                    if (!IsDeserializing)
                    {
                        if (GR_ActionsGroup != null && GR_ActionsGroup.UID != value)
                        {
                            GR_ActionsGroup = null;
                        }
                    }
                    _actionsGroupUID = value;
                    OnPropertyChanged("ActionsGroupUID");
                }
            }
        }
        private Nullable<Guid> _weeklyProgramUID;
        [DataMember]
        public Nullable<Guid> WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
            	if (_weeklyProgramUID != value)
                {
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }
        private Nullable<bool> _isExecutedByPCSoftware;
        [DataMember]
        public Nullable<bool> IsExecutedByPCSoftware
        {
            get { return _isExecutedByPCSoftware; }
            set
            {
            	if (_isExecutedByPCSoftware != value)
                {
                    _isExecutedByPCSoftware = value;
                    OnPropertyChanged("IsExecutedByPCSoftware");
                }
            }
        }
        private Nullable<bool> _isExecutedByController;
        [DataMember]
        public Nullable<bool> IsExecutedByController
        {
            get { return _isExecutedByController; }
            set
            {
            	if (_isExecutedByController != value)
                {
                    _isExecutedByController = value;
                    OnPropertyChanged("IsExecutedByController");
                }
            }
        }
        private bool _isActive;
        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
            	if (_isActive != value)
                {
                    _isActive = value;
                    OnPropertyChanged("IsActive");
                }
            }
        }
        /// <summary>
        /// Foreign key to Site; unlike ActionsGroupUID, it is not nullable and keeps its value when
        /// Site is cleared.
        /// </summary>
        private Guid _ownerSiteUID;
        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    // A Site whose UID differs from the new key is detached. FixupSite does not
                    // reset this key, so the new value is simply stored after the detach.
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        #endregion


        #region Navigation Properties
        private GR_ActionsGroup _gR_ActionsGroup;
        [DataMember]
        public GR_ActionsGroup GR_ActionsGroup
        {
            get { return _gR_ActionsGroup; }
            set
            {
            	// The comparison is by reference, so assigning the same instance again does not
            	// run the fixup or raise the event.
            	if (!ReferenceEquals(_gR_ActionsGroup, value))
                {
                    var previousValue = _gR_ActionsGroup;
                    _gR_ActionsGroup = value;
                    // FixupGR_ActionsGroup needs the old instance so it can remove this entity
                    // from that group's GR_Reflex collection before adding it to the new one.
                    FixupGR_ActionsGroup(previousValue);
                    // This raises PropertyChanged only, without marking the entity Modified; any
                    // state change comes from the fixup writing ActionsGroupUID.
                    OnNavigationPropertyChanged("GR_ActionsGroup");
                }
            }
        }

        /// <summary>
        /// Starts empty on every instance; Clone and Unit do not copy or touch it.
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<string> RelatedUIDs { get; set;} = new System.Collections.ObjectModel.ObservableCollection<string>(); 

        /// <summary>
        /// Gets a value indicating whether <see cref="AlarmZones_GlobalReflexes"/> is loaded.
        /// </summary>
        [DataMember]
        public bool AlarmZones_GlobalReflexesIsLoaded { get; set; }

        private TrackableCollection<AlarmZones_GlobalReflexes> _alarmZones_GlobalReflexes;
        [DataMember]
        public TrackableCollection<AlarmZones_GlobalReflexes> AlarmZones_GlobalReflexes
        {
            // Created lazily with the fixup handler already attached, so adding items through this
            // getter always wires up the back-reference.
            get
            {
                if (_alarmZones_GlobalReflexes == null)
                {
                    _alarmZones_GlobalReflexes = new TrackableCollection<AlarmZones_GlobalReflexes>();
                    _alarmZones_GlobalReflexes.CollectionChanged += FixupAlarmZones_GlobalReflexes;
                }
                return _alarmZones_GlobalReflexes;
            }
            set
            {
                if (!ReferenceEquals(_alarmZones_GlobalReflexes, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because the
                    // swap bypasses RecordAdditionToCollectionProperties and
                    // RecordRemovalFromCollectionProperties. Unit stops tracking first for this
                    // reason.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    
                    // Handlers are moved from the old collection and its items to the new one, so
                    // every item's HandleCascadeDelete stays subscribed to this tracker. Items in
                    // the new collection do not pass through FixupAlarmZones_GlobalReflexes, so
                    // their GR_Reflex references are left as they are.
                    if (_alarmZones_GlobalReflexes != null)
                    {
                        _alarmZones_GlobalReflexes.CollectionChanged -= FixupAlarmZones_GlobalReflexes;
                        foreach (var item in _alarmZones_GlobalReflexes)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _alarmZones_GlobalReflexes = value;
                    if (_alarmZones_GlobalReflexes != null)
                    {
                        _alarmZones_GlobalReflexes.CollectionChanged += FixupAlarmZones_GlobalReflexes;
                    	foreach (var item in _alarmZones_GlobalReflexes)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("AlarmZones_GlobalReflexes");
                }
            }
        }

        /// <summary>
        /// These names match the keys used in ChangeTracker.OriginalValues and the
        /// collection-change records below.
        /// </summary>
        public static readonly string GR_ActionsGroupName = "GR_ActionsGroup";
        public static readonly string AlarmZones_GlobalReflexesName = "AlarmZones_GlobalReflexes";
        public static readonly string SiteName = "Site";
        private Site _site;
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
            	if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        
        /// <summary>
        /// Added and Deleted are kept, so a new or deleted entity is never downgraded to Modified
        /// by a later property edit.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Unlike OnPropertyChanged, this never touches ChangeTracker.State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    	/// <summary>
    	/// The public interface event is routed to a private backing event, so both
    	/// OnPropertyChanged and OnNavigationPropertyChanged raise the same handlers.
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
        #endregion


        #region ChangeTracking

        #region ChangeTracker

        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // A lazily created tracker is subscribed here, and the setter moves the
                // subscription to any replacement. Whichever tracker is current therefore triggers
                // HandleObjectStateChanging.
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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the entity moves to Deleted, its links to the actions group, the site and the
            // alarm-zone rows are cut, so the deleted object is not left in the other sides'
            // collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

            #region Deserialization Methods
    
            /// <summary>
            /// Marks the object as being deserialized.
            /// </summary>
            [OnDeserializing()]
            public void OnDeserializingMethod(StreamingContext context)
            {
                // While this flag is set, the key setters and the three Fixup methods leave
                // references and collections alone. This lets properties be filled in serializer
                // order without rewriting each other.
                IsDeserializing = true;
            }
    
    		/// <summary>
    		/// The flag indicating whether or not the object is in the process of being deserialized.
    		/// </summary>
    		/// <value>
    		///   <c>true</c> if this instance is deserializing; otherwise, <c>false</c>.
    		/// </value>
    		protected bool IsDeserializing { get; private set; }
    
    		/// <summary>
    		/// Ends deserialization and enables change tracking.
    		/// </summary>
    		/// <param name="context">The context.</param>
    		[OnDeserialized()]
    		public void OnDeserializedMethod(StreamingContext context)
            {
                IsDeserializing = false;
                // Tracking is turned on only after every member has been read, so the values just
                // deserialized are not recorded as edits.
                ChangeTracker.ChangeTrackingEnabled = true;
            }
                
            #endregion


        #endregion
        #region Unit Methods
        /// <summary>
        /// Detaches the navigation properties of the current entity while keeping its foreign keys,
        /// then restarts change tracking.
        /// </summary>
        public virtual void Unit()
        {
            // Tracking has to be off here: the AlarmZones_GlobalReflexes setter below throws while
            // it is on, and the reference changes would otherwise be recorded as edits.
            ObjectWithChangeTrackerExtensions.StopTracking(this);
            // The iteration runs over a copy, in case clearing an item's GR_Reflex changes this
            // collection. Each item's GlobalReflexUID is read before the reference is cleared and
            // written back afterwards, so the row keeps its foreign key whatever the reference
            // change did to it.
            this.AlarmZones_GlobalReflexes.ToList().ForEach(
                item => {
                    if (item != null)
                    {
                        Guid EntityKey = item.GlobalReflexUID;
                        item.GR_Reflex = null;
                        item.GlobalReflexUID = EntityKey;
                    }
            });
            this.AlarmZones_GlobalReflexes = new TrackableCollection<AlarmZones_GlobalReflexes>();
    		Guid? ActionsGroupUIDUncoupled;
            // The UID of the loaded group takes priority over the stored key. It is captured
            // before the reference is cleared, because clearing GR_ActionsGroup runs the fixup,
            // which sets ActionsGroupUID to null; the next assignment restores it.
            if (this.GR_ActionsGroup != null)
            {
                ActionsGroupUIDUncoupled = this.GR_ActionsGroup.UID;
            }
            else
            {
                ActionsGroupUIDUncoupled = this.ActionsGroupUID;
            }
            this.GR_ActionsGroup = null;
            this.ActionsGroupUID = ActionsGroupUIDUncoupled;
            Guid OwnerSiteUIDUncoupled;
            // Here too the loaded Site's UID takes priority. FixupSite keeps OwnerSiteUID when
            // Site is cleared, and the assignment afterwards makes the key match the captured
            // value in either case.
            if (this.Site != null)
            {
                OwnerSiteUIDUncoupled = this.Site.UID;
            }
            else
            {
                OwnerSiteUIDUncoupled = this.OwnerSiteUID;
            }
            this.Site = null;
            this.OwnerSiteUID = OwnerSiteUIDUncoupled;
            ObjectWithChangeTrackerExtensions.StartTracking(this);
        }
        #endregion
        #region Clone Object

        /// <summary>
        /// Creates a new instance with the same values of all the properties of the current instance.
        /// </summary>
        /// <returns>The new instance with the values copied from the current instance.</returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only the scalar columns; the references, AlarmZones_GlobalReflexes, RelatedUIDs,
        /// OwnerSiteName and the error support are left at their defaults, so the clone is
        /// detached.
        /// </summary>
        public virtual GR_Reflex Clone()
        {
            var clone = new GR_Reflex();
            // The clone is created with a fresh Guid and then given this UID. The setter accepts
            // this only while the clone's tracker is off or in the Added state.
            clone.UID = this.UID;
            clone.Name = this.Name;
            clone.AssemblyQualifiedName = this.AssemblyQualifiedName;
            clone.SerilizedData = this.SerilizedData;
            clone.ActionsGroupUID = this.ActionsGroupUID;
            clone.WeeklyProgramUID = this.WeeklyProgramUID;
            clone.IsExecutedByPCSoftware = this.IsExecutedByPCSoftware;
            clone.IsExecutedByController = this.IsExecutedByController;
            clone.IsActive = this.IsActive;
            clone.OwnerSiteUID = this.OwnerSiteUID;
			// Each copy above went through a setter that can mark the clone Modified.
			// AcceptChanges runs once, after all of them.
			ObjectWithChangeTrackerExtensions.AcceptChanges(clone);
			return clone;
        }

        #endregion

        #endregion


        #region Association Fixup
    
        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup, so this entity also leaves the group's and the
            // site's GR_Reflex collections. ActionsGroupUID becomes null, while OwnerSiteUID is
            // kept.
            this.GR_ActionsGroup = null;
            this.AlarmZones_GlobalReflexes.Clear();
            this.Site = null;
        }

        /// <summary>
        /// Moves this entity from the old group's GR_Reflex collection to the new one and copies
        /// the new group's UID into ActionsGroupUID. With skipKeys set, the key is kept when the
        /// reference becomes null; otherwise it is set to null.
        /// </summary>
        private void FixupGR_ActionsGroup(GR_ActionsGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.GR_Reflex.Contains(this))
            {
                previousValue.GR_Reflex.Remove(this);
            }
    
            if (GR_ActionsGroup != null)
            {
                if (!GR_ActionsGroup.GR_Reflex.Contains(this))
                {
                    GR_ActionsGroup.GR_Reflex.Add(this);
                }
				ActionsGroupUID = GR_ActionsGroup.UID;
            }
            else if (!skipKeys)
            {
                ActionsGroupUID = null;
            }
    
            // A reference change that returns to the recorded original cancels the record. For
            // example, changing A to B records A; changing back to A finds A as the original and
            // removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GR_ActionsGroup")
                    && ChangeTracker.OriginalValues["GR_ActionsGroup"] == GR_ActionsGroup)
                {
                    ChangeTracker.OriginalValues.Remove("GR_ActionsGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GR_ActionsGroup", previousValue);
                }
                // A tracked entity pulls a newly attached, untracked group into tracking, so edits
                // on both sides are recorded.
                if (GR_ActionsGroup != null && !GR_ActionsGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    GR_ActionsGroup.StartTracking();
                }
            }
        }

        /// <summary>
        /// Works like FixupGR_ActionsGroup, except that a null Site leaves OwnerSiteUID unchanged.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null && previousValue.GR_Reflex.Contains(this))
            {
                previousValue.GR_Reflex.Remove(this);
            }
    
            if (Site != null)
            {
                if (!Site.GR_Reflex.Contains(this))
                {
                    Site.GR_Reflex.Add(this);
                }
				OwnerSiteUID = Site.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ChangeTracker.OriginalValues["Site"] == Site)
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles CollectionChanged on AlarmZones_GlobalReflexes and keeps each item's GR_Reflex
        /// pointing at the collection it is in.
        /// </summary>
        private void FixupAlarmZones_GlobalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AlarmZones_GlobalReflexes item in e.NewItems)
                {
                    // Tracking starts on an untracked item before the addition is recorded, so the
                    // item and the collection change are tracked together.
                    item.GR_Reflex = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AlarmZones_GlobalReflexes", item);
                    }
    
                    // Subscribed whether or not tracking is on, so a later state change on this
                    // tracker always reaches the item's HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AlarmZones_GlobalReflexes item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another reflex keeps its new owner.
                    if (ReferenceEquals(item.GR_Reflex, this))
                    {
                        item.GR_Reflex = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AlarmZones_GlobalReflexes", item);
                        // A removed item that is already persisted is marked deleted, while an
                        // item still in the Added state is simply dropped.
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
