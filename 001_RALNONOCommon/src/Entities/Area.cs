#pragma warning disable 1591

namespace RALNONO.Common.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Runtime.Serialization;
    using static RALNONO.Common.Collective.Constants;
    using RALNONO.Common.Collective.Interfaces;     

    [DataServiceKey("UID")]
    [EntitySet("Areas")]
    [KnownType(typeof(Area))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(Site))]
    [DataContract(IsReference = true)]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(RALNONO.Common.Entities.MetaData.AreaMetadata))]
    public class Area : IEntity, IUniqueEntity, INotifyPropertyChanged, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        #region Primitive Properties
    
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // A key may only change while the object is untracked or still in the Added
                    // state. Once it is known to the store as Unchanged, Modified or Deleted,
                    // changing it would point the saved changes at a different row.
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
        public int Capacity
        {
            get { return _capacity; }
            set
            {
                if (_capacity != value)
                {
                    _capacity = value;
                    OnPropertyChanged("Capacity");
                }
            }
        }
        private int _capacity;
    
        [DataMember]
        public string Path
        {
            get { return _path; }
            set
            {
                if (_path != value)
                {
                    _path = value;
                    OnPropertyChanged("Path");
                }
            }
        }
        private string _path;
    
        [DataMember]
        public int CurrentCount
        {
            get { return _currentCount; }
            set
            {
                if (_currentCount != value)
                {
                    _currentCount = value;
                    OnPropertyChanged("CurrentCount");
                }
            }
        }
        private int _currentCount;
    
        [DataMember]
        public System.DateTime LastUpdatedOn
        {
            get { return _lastUpdatedOn; }
            set
            {
                if (_lastUpdatedOn != value)
                {
                    _lastUpdatedOn = value;
                    OnPropertyChanged("LastUpdatedOn");
                }
            }
        }
        private System.DateTime _lastUpdatedOn;
    
        [DataMember]
        public byte State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    OnPropertyChanged("State");
                }
            }
        }
        private byte _state;
    
        [DataMember]
        public System.Guid ParentAreaUID
        {
            get { return _parentAreaUID; }
            set
            {
                if (_parentAreaUID != value)
                {
                    // The old key is recorded before any change, so the tracker can report the
                    // original foreign key even when ParentArea is later cleared.
                    ChangeTracker.RecordOriginalValue("ParentAreaUID", _parentAreaUID);
                    // During deserialization, ParentArea may arrive before or after this key, so
                    // the reference is left alone. Outside deserialization, a key that no longer
                    // matches the attached parent drops that parent so the two never disagree.
                    if (!IsDeserializing)
                    {
                        // If the new key equals the attached parent's UID, the reference is kept.
                        // Setting ParentArea to null also unlinks this area from the old parent's
                        // ChildAreas through FixupParentArea.
                        if (ParentArea != null && ParentArea.UID != value)
                        {
                            ParentArea = null;
                        }
                    }
                    _parentAreaUID = value;
                    OnPropertyChanged("ParentAreaUID");
                }
            }
        }
        private System.Guid _parentAreaUID;

        /// <summary>
        /// Fixed UIDs for the special areas, read from the shared constants.
        /// </summary>
        public static readonly System.Guid OutOfSiteUID = Guids.OutOfSiteAreaUID;

        public static readonly System.Guid RootUID = Guids.RootAreaUID;

        public static readonly System.Guid SiteUID = Guids.SiteAreaUID;

        public static readonly System.Guid UnlocatedUID = Guids.UnlocatedAreaUID;

        public static readonly System.Guid UndefinedUID = Guids.UndefinedAreaUID;

        [DataMember]
        public int TotalCount
        {
            get { return _totalCount; }
            set
            {
                if (_totalCount != value)
                {
                    _totalCount = value;
                    OnPropertyChanged("TotalCount");
                }
            }
        }
        private int _totalCount;
    
        [DataMember]
        public System.Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    // Same rule as ParentAreaUID: the original value is recorded, then a
                    // mismatched Site reference is dropped, except during deserialization.
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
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
        private System.Guid _ownerSiteUID;
    
        [DataMember]
        public byte AntipassbackLevel
        {
            get { return _antipassbackLevel; }
            set
            {
                if (_antipassbackLevel != value)
                {
                    _antipassbackLevel = value;
                    OnPropertyChanged("AntipassbackLevel");
                }
            }
        }
        private byte _antipassbackLevel;

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        #endregion

        #region Navigation Properties
    
        public static readonly string ChildAreasName = "ChildAreas";

        [DataMember]
        public bool ChildAreasIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Area> ChildAreas
        {
            // The collection is created lazily and always wired to FixupChildAreas, so the getter
            // never returns null.
            get
            {
                if (_childAreas == null)
                {
                    _childAreas = new TrackableCollection<Area>();
                    _childAreas.CollectionChanged += FixupChildAreas;
                }
                return _childAreas;
            }
            set
            {
                // Swapping in a new collection instance is only allowed while tracking is off,
                // because the tracker records additions and removals against the collection it is
                // watching. The handler is moved from the old instance to the new one so fix-up
                // keeps firing.
                if (!ReferenceEquals(_childAreas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_childAreas != null)
                    {
                        _childAreas.CollectionChanged -= FixupChildAreas;
                    }
                    _childAreas = value;
                    if (_childAreas != null)
                    {
                        _childAreas.CollectionChanged += FixupChildAreas;
                    }
                    OnNavigationPropertyChanged("ChildAreas");
                }
            }
        }
        private TrackableCollection<Area> _childAreas;

        public static readonly string ParentAreaName = "ParentArea";

        [DataMember]
        public Area ParentArea
        {
            get { return _parentArea; }
            set
            {
                // Assigning the same instance again is a no-op, which stops the two-way fix-up
                // from looping forever between parent and child.
                if (!ReferenceEquals(_parentArea, value))
                {
                    // The previous parent is kept so FixupParentArea can remove this area from its
                    // ChildAreas.
                    var previousValue = _parentArea;
                    _parentArea = value;
                    FixupParentArea(previousValue);
                    OnNavigationPropertyChanged("ParentArea");
                }
            }
        }
        private Area _parentArea;

        public static readonly string InsideCardholdersName = "InsideCardholders";

        [DataMember]
        public bool InsideCardholdersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Cardholder> InsideCardholders
        {
            get
            {
                if (_insideCardholders == null)
                {
                    _insideCardholders = new TrackableCollection<Cardholder>();
                    _insideCardholders.CollectionChanged += FixupInsideCardholders;
                }
                return _insideCardholders;
            }
            set
            {
                if (!ReferenceEquals(_insideCardholders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_insideCardholders != null)
                    {
                        _insideCardholders.CollectionChanged -= FixupInsideCardholders;
                    }
                    _insideCardholders = value;
                    if (_insideCardholders != null)
                    {
                        _insideCardholders.CollectionChanged += FixupInsideCardholders;
                    }
                    OnNavigationPropertyChanged("InsideCardholders");
                }
            }
        }
        private TrackableCollection<Cardholder> _insideCardholders;
    
        public static readonly string InReadersName = "InReaders";

        [DataMember]
        public bool InReadersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Reader> InReaders
        {
            get
            {
                if (_inReaders == null)
                {
                    _inReaders = new TrackableCollection<Reader>();
                    _inReaders.CollectionChanged += FixupInReaders;
                }
                return _inReaders;
            }
            set
            {
                if (!ReferenceEquals(_inReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_inReaders != null)
                    {
                        _inReaders.CollectionChanged -= FixupInReaders;
                    }
                    _inReaders = value;
                    if (_inReaders != null)
                    {
                        _inReaders.CollectionChanged += FixupInReaders;
                    }
                    OnNavigationPropertyChanged("InReaders");
                }
            }
        }
        private TrackableCollection<Reader> _inReaders;
    
        public static readonly string OutReadersName = "OutReaders";

        [DataMember]
        public bool OutReadersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Reader> OutReaders
        {
            get
            {
                if (_outReaders == null)
                {
                    _outReaders = new TrackableCollection<Reader>();
                    _outReaders.CollectionChanged += FixupOutReaders;
                }
                return _outReaders;
            }
            set
            {
                if (!ReferenceEquals(_outReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_outReaders != null)
                    {
                        _outReaders.CollectionChanged -= FixupOutReaders;
                    }
                    _outReaders = value;
                    if (_outReaders != null)
                    {
                        _outReaders.CollectionChanged += FixupOutReaders;
                    }
                    OnNavigationPropertyChanged("OutReaders");
                }
            }
        }
        private TrackableCollection<Reader> _outReaders;

        public static readonly string SiteName = "Site";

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
        private Site _site;
    
        public static readonly string SitesName = "Sites";

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Site> Sites
        {
            get
            {
                if (_sites == null)
                {
                    _sites = new TrackableCollection<Site>();
                    _sites.CollectionChanged += FixupSites;
                }
                return _sites;
            }
            set
            {
                if (!ReferenceEquals(_sites, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_sites != null)
                    {
                        _sites.CollectionChanged -= FixupSites;
                    }
                    _sites = value;
                    if (_sites != null)
                    {
                        _sites.CollectionChanged += FixupSites;
                    }
                    OnNavigationPropertyChanged("Sites");
                }
            }
        }
        private TrackableCollection<Site> _sites;

        #endregion

        #region Change Tracking and Navigation Property methods

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, because a new or removed entity must stay
            // that way for saving. Any other state becomes Modified on the first scalar change.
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
        /// Navigation changes raise the event but do not mark the entity Modified. Relationship
        /// changes are recorded separately in the tracker's original values and collection lists.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region INotifyPropertyChanged

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion
        #region IObjectWithChangeTracker Members

        /// <summary>
        /// All Entities must provide a way to track changes made to their instances.  This is used within the self-tracking
        /// entity framework to recording instance level changes to object state.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// This method is called when the State property of the ChangeTracker is changing.
        /// </summary>
        /// <param name="sender">The object that initiated the change</param>
        /// <param name="e">Event arguments which contain the new state value</param>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the entity is marked Deleted, every link is cut on both ends, so no other
            // entity keeps pointing at a deleted one.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for the principal end's state change. When the principal becomes Deleted, this
        /// dependent is marked Deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        #endregion
        #region Deserialization Methods
        
        /// <summary>
        /// This method is called during the object deserialization process.  It can be overridden to add any
        /// post deserialization functionality to the self-tracking entity.
        /// </summary>
        /// <param name="context">The deserialization context - ignored by this implementation</param>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Fix-up is switched back on, and tracking is enabled, only after the whole graph has
            // been read in.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// This method is called when the object is mid-deserialization.  It is used to set the internal 
        /// '_isDeserializing' flag so that fix-up code does not run.
        /// </summary>
        /// <param name="context">The deserialization context - ignored by this implementation</param>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any members are read, so the setters skip key checks against references
            // and all relationship fix-up.
            IsDeserializing = true;
        }

        protected bool IsDeserializing { get; private set; }

        #endregion

        #region Unit Method

        /// <summary>
        /// Detaches this area from every related entity while keeping each foreign-key value, so
        /// the object can be sent or stored on its own. Tracking is stopped first so none of these
        /// unlinks is recorded as a change, and restarted at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            Guid parentAreaUID;
            // ToList takes a snapshot because nulling a child's ParentArea removes it from
            // ChildAreas, and changing a collection during foreach would throw.
            foreach (var childArea in ChildAreas.ToList())
            { 
                if (childArea == null) continue;
                
                // The UID is read before ParentArea is nulled, because nulling the navigation
                // reference may change or clear the key through the child's own fix-up. Writing it
                // back afterwards keeps the child pointing at this area by key alone.
                var uid = childArea.ParentAreaUID;
                childArea.ParentArea = null;
                childArea.ParentAreaUID = uid;
            }
            // The collection is replaced rather than cleared. This setter throws while tracking is
            // enabled, so it only works here because StopTracking ran above.
            ChildAreas = new TrackableCollection<Area>();
            foreach (var insideCardholder in InsideCardholders.ToList())
            { 
                if (insideCardholder == null) continue;
                
                // Same pattern as for child areas: the key is kept while the object link is
                // dropped.
                var uid = insideCardholder.InsideAreaUID;
                insideCardholder.InsideArea = null;
                insideCardholder.InsideAreaUID = uid;
            }
            InsideCardholders = new TrackableCollection<Cardholder>();
            foreach (var inReader in InReaders.ToList())
            { 
                if (inReader == null) continue;
                
                var uid = inReader.InAreaUID;
                inReader.InArea = null;
                inReader.InAreaUID = uid;
            }
            InReaders = new TrackableCollection<Reader>();
            foreach (var outReader in OutReaders.ToList())
            { 
                if (outReader == null) continue;
                
                var uid = outReader.OutAreaUID;
                outReader.OutArea = null;
                outReader.OutAreaUID = uid;
            }
            OutReaders = new TrackableCollection<Reader>();
            // Sites has no foreign key on either side in this class, so it is simply replaced
            // without saving any keys.
            Sites = new TrackableCollection<Site>();
            // When a parent object is attached, its UID is preferred over the stored key, because
            // the object is the more current of the two. Example: if ParentArea.UID is A and
            // ParentAreaUID still holds B, the result is ParentAreaUID = A.
            if (ParentArea != null)
            {
                parentAreaUID = ParentArea.UID;
            }
            else
            {
                parentAreaUID = ParentAreaUID;
            }
            ParentArea = null;
            // This runs after ParentArea = null, because the parent fix-up would otherwise leave a
            // stale key.
            ParentAreaUID = parentAreaUID;
            Guid ownerSiteUID;
            // Same rule for the owning site: the attached Site's UID wins over OwnerSiteUID.
            if (Site != null)
            {
                ownerSiteUID = Site.UID;
            }
            else
            {
                ownerSiteUID = OwnerSiteUID;
            }
            Site = null;
            OwnerSiteUID = ownerSiteUID;
            this.StartTracking();
        }
        
        #endregion
        #region Cloning Methods

        /// <summary>
        /// Creates a new instance of the Area object.
        /// </summary>
        public virtual object Clone()
        {
            // Only scalar values and keys are copied. Navigation properties are not, so the clone
            // shares no links with the source.
            Area area = new Area();
            area.UID = UID;
            area.Name = Name;
            area.Description = Description;
            area.Capacity = Capacity;
            area.Path = Path;
            area.CurrentCount = CurrentCount;
            area.LastUpdatedOn = LastUpdatedOn;
            area.State = State;
            area.ParentAreaUID = ParentAreaUID;
            area.TotalCount = TotalCount;
            area.OwnerSiteUID = OwnerSiteUID;
            area.AntipassbackLevel = AntipassbackLevel;
            // Accepting changes makes the clone start out Unchanged instead of Modified from the
            // assignments above.
            area.AcceptChanges();

            return area;
        }
        
        /// <summary>
        /// Overridden in derived classes to cleanup any navigation properties when the object is removed from the context
        /// </summary>
        protected virtual void ClearNavigationProperties()
        { 
            // Clearing each collection fires its fix-up, which nulls the back-reference on every
            // former member.
            ChildAreas.Clear(); 
            ParentArea = null;
            InsideCardholders.Clear(); 
            InReaders.Clear(); 
            OutReaders.Clear(); 
            Site = null;
            Sites.Clear(); 
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="previousValue">The entity previously stored at the end to which a new value has been assigned</param>
        private void FixupParentArea(Area previousValue)
        {
            // While deserializing, both ends are filled in by the serializer, and running fix-up
            // would add duplicates or record false changes.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains check stops recursion. Removing this area fires FixupChildAreas on the
            // old parent, which only clears ParentArea if it still points to that parent, and by
            // now it does not.
            if (previousValue != null && previousValue.ChildAreas.Contains(this))
            {
                previousValue.ChildAreas.Remove(this);
            }
    
            if (ParentArea != null)
            {
                if (!ParentArea.ChildAreas.Contains(this))
                {
                    ParentArea.ChildAreas.Add(this);
                }
                // The foreign key follows the object reference. When the parent is null, the key
                // is left unchanged, so Unit can restore it.
                ParentAreaUID = ParentArea.UID;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to its recorded original value, the entry is
                // dropped, so a round trip with no net change leaves nothing to save.
                if (ChangeTracker.OriginalValues.ContainsKey("ParentArea")
                    && ChangeTracker.OriginalValues["ParentArea"] == ParentArea)
                {
                    ChangeTracker.OriginalValues.Remove("ParentArea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ParentArea", previousValue);
                }
                // A newly attached parent is pulled into tracking, so changes made to it later are
                // also recorded.
                if (ParentArea != null && !ParentArea.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParentArea.StartTracking();
                }
            }
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="previousValue">The entity previously stored at the end to which a new value has been assigned</param>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Keeps Site.Areas in step with this reference. The Contains checks make the two-way
            // update stop after one round.
            if (previousValue != null && previousValue.Areas.Contains(this))
            {
                previousValue.Areas.Remove(this);
            }
    
            if (Site != null)
            {
                if (!Site.Areas.Contains(this))
                {
                    Site.Areas.Add(this);
                }
                // OwnerSiteUID follows the attached Site. It is left as it was when Site becomes
                // null.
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
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="sender">
        /// The collection of ParentArea entities that has changed
        /// </param>
        /// <param name="e">
        /// Describes how the collection of ParentArea entities has changed
        /// </param>
        private void FixupChildAreas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                // Every added child has its ParentArea set to this area, which in turn removes it
                // from any former parent's ChildAreas. Children added under tracking are made
                // tracked too, so the whole graph is saved together.
                foreach (Area item in e.NewItems)
                {
                    item.ParentArea = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ChildAreas", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Area item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item being
                    // moved to another parent has already been re-pointed, and clearing it would
                    // undo that move.
                    if (ReferenceEquals(item.ParentArea, this))
                    {
                        item.ParentArea = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ChildAreas", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="sender">
        /// The collection of InsideArea entities that has changed
        /// </param>
        /// <param name="e">
        /// Describes how the collection of InsideArea entities has changed
        /// </param>
        private void FixupInsideCardholders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    item.InsideArea = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InsideCardholders", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    if (ReferenceEquals(item.InsideArea, this))
                    {
                        item.InsideArea = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InsideCardholders", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="sender">
        /// The collection of InArea entities that has changed
        /// </param>
        /// <param name="e">
        /// Describes how the collection of InArea entities has changed
        /// </param>
        private void FixupInReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.InArea = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InReaders", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.InArea, this))
                    {
                        item.InArea = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InReaders", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="sender">
        /// The collection of OutArea entities that has changed
        /// </param>
        /// <param name="e">
        /// Describes how the collection of OutArea entities has changed
        /// </param>
        private void FixupOutReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.OutArea = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("OutReaders", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.OutArea, this))
                    {
                        item.OutArea = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("OutReaders", item);
                    }
                }
            }
        }
        
        /// <summary>
        /// When the entity is being tracked and one end of a navigation property with a foreign key constraint is modified, we remove the reference (ie: the foreign key)
        /// to the entity stored at the other end of the navigation property to maintain a consistent state in the entity and because the database has a foreign key 
        /// constraint that would prevent the relationship being severed at the database anyway.
        /// </summary>
        /// <param name="sender">
        /// The collection of Sites entities that has changed
        /// </param>
        /// <param name="e">
        /// Describes how the collection of Sites entities has changed
        /// </param>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    // Sites and Site.Areas1 form a many-to-many link with no foreign key. Only
                    // membership is mirrored, and the Contains checks keep the two collections
                    // from re-adding each other without end.
                    if (!item.Areas1.Contains(this))
                    {
                        item.Areas1.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sites", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Site item in e.OldItems)
                {
                    if (item.Areas1.Contains(this))
                    {
                        item.Areas1.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Each new area gets a freshly generated UID.
        /// </summary>
        public Area() : this(Guid.NewGuid())
        {
        }
        
        public Area(Guid uid)
        {
            // UID is set while the new tracker is not yet tracking, so the key check in its setter
            // does not throw.
            UID = uid;
            // Path starts as an empty string instead of null.
            Path = string.Empty;
            // A new area belongs to the multi-site root site until it is assigned another owner.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }
        public Guid GetUID() => UID;
    }
}
