/*
 * Defines a change-tracked group entity keyed by a Guid, with a name and a description. It owns
 * two collections: GR_Reflex items and Actions_Groups link items. Scalar setters go through
 * OnPropertyChanged, which moves the tracker to Modified and raises PropertyChanged, and each
 * collection getter lazily creates a TrackableCollection and hooks its own fixup handler. Both
 * fixups keep the item's GR_ActionsGroup back-reference and the tracker records, but only
 * Actions_Groups items get cascade-delete subscriptions and are marked deleted on removal. A
 * pending move to Deleted clears both collections, and deserialization hooks suppress fixups until
 * the members are loaded.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// MetadataType points data-annotation metadata at GR_ActionsGroupMetadata; IsReference=true
    /// lets the serializer keep the cycles between this group and its GR_Reflex and Actions_Groups
    /// items as references, and the KnownType entries cover both item types.
    /// </summary>
    [System.Data.Services.Common.DataServiceKeyAttribute("UID")]
    [System.Data.Services.Common.EntitySetAttribute("GR_ActionsGroup")]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(global::RALNONO.Common.Entities.MetaData.GR_ActionsGroupMetadata))]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(global::RALNONO.Common.Entities.GR_Reflex))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(global::RALNONO.Common.Entities.Actions_Groups))]
    public class GR_ActionsGroup : global::RALNONO.Common.Collective.Interfaces.IEntityWithNameAndUID, global::RALNONO.Common.Collective.Interfaces.IEntity, global::RALNONO.Common.Collective.Interfaces.IUniqueEntity, System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker, System.ICloneable
    {
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    // Changing the key throws once tracking is enabled unless the state is Added;
                    // reassigning the current value never throws because the equality check comes
                    // first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Equal strings are ignored, so only a real change marks the tracker Modified and
                // raises PropertyChanged; Description below follows the same rule.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _description;
            }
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

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Serialized flag that nothing in this class reads or sets.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded { get; set; }
    
        public static readonly string GR_ReflexName = "GR_Reflex";
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.GR_Reflex> GR_Reflex
        {
            get
            {
                // Created on first read, so instances built by deserialization without a
                // constructor still get a collection with FixupGR_Reflex attached.
                if (_gR_Reflex == null)
                {
                    _gR_Reflex = new global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.GR_Reflex>();
                    _gR_Reflex.CollectionChanged += FixupGR_Reflex;
                }
                return _gR_Reflex;
            }
            set
            {
                if (!ReferenceEquals(_gR_Reflex, value))
                {
                    // Swapping the collection bypasses FixupGR_Reflex and its tracker records, so
                    // it is refused while tracking is enabled.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unlike Actions_Groups, no cascade-delete handlers are moved here; reflex
                    // items carry no such subscription in this class.
                    if (_gR_Reflex != null)
                    {
                        _gR_Reflex.CollectionChanged -= FixupGR_Reflex;
                    }
                    _gR_Reflex = value;
                    if (_gR_Reflex != null)
                    {
                        _gR_Reflex.CollectionChanged += FixupGR_Reflex;
                    }
                    // Raises PropertyChanged only; a collection swap never changes the tracker
                    // State.
                    OnNavigationPropertyChanged("GR_Reflex");
                }
            }
        }
        private global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.GR_Reflex> _gR_Reflex;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded { get; set; }
    
        public static readonly string Actions_GroupsName = "Actions_Groups";
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.Actions_Groups> Actions_Groups
        {
            get
            {
                // Created lazily like GR_Reflex, with FixupActions_Groups attached before the
                // collection is handed out.
                if (_actions_Groups == null)
                {
                    _actions_Groups = new global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.Actions_Groups>();
                    _actions_Groups.CollectionChanged += FixupActions_Groups;
                }
                return _actions_Groups;
            }
            set
            {
                if (!ReferenceEquals(_actions_Groups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_actions_Groups != null)
                    {
                        _actions_Groups.CollectionChanged -= FixupActions_Groups;
                        // This is the principal end in an association that performs cascade deletes.
                        // Update the event listener to refer to the new dependent.
                        foreach (var item in _actions_Groups)
                        {
                            // Outgoing link items lose their cascade-delete subscriptions on this
                            // group's tracker.
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _actions_Groups = value;
                    if (_actions_Groups != null)
                    {
                        _actions_Groups.CollectionChanged += FixupActions_Groups;
                        // This is the principal end in an association that performs cascade deletes.
                        // Update the event listener to refer to the new dependent.
                        foreach (var item in _actions_Groups)
                        {
                            // Incoming items were never added through the collection and so never
                            // passed FixupActions_Groups; they are subscribed here directly.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Actions_Groups");
                }
            }
        }
        private global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.Actions_Groups> _actions_Groups;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted survive a scalar change; any other state becomes Modified.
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
        /// Navigation changes notify listeners without touching the tracker State.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit implementation, so subscribers must hold an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get 
            {
                // Creates the tracker on demand and wires HandleObjectStateChanging, so reading
                // ChangeTracker, as every setter does, brings it into existence.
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
                    // Moves the handler between trackers; after null is assigned, the next read
                    // creates a new tracker.
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A pending move to Deleted empties both navigation collections through
            // ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Constructors
        
        /// <summary>
        /// Create a new GR_ActionsGroup object.
        /// </summary>
        public GR_ActionsGroup()
        {
            // Assigns a fresh Guid through the setter, which creates the tracker and raises the
            // UID change.
            UID = Guid.NewGuid();
            
        }
        
        /// <summary>
        /// Create a new GR_ActionsGroup object.
        /// </summary>
        public GR_ActionsGroup(global::System.Guid uid)
        {
            // With Guid.Empty the value equals the field default, so the setter does nothing and
            // no tracker is created at this point.
            UID = uid;
        }
        public global::System.Guid GetUID()
        {
            return UID;
        }
        /// <summary>
        /// Lets both fixup handlers return early while DataContract deserialization fills the
        /// collections.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled on the deserialized tracker, or on a newly created one if none
            // was received.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region Methods
        
        /// <summary>
        /// Destroy all the references and references from this object.
        /// </summary>
        public virtual void Unit()
        {
            // The collection setters used below throw while ChangeTrackingEnabled is true, so
            // tracking is stopped first and restarted at the end.
            this.StopTracking();
            // Iterates a snapshot of GR_Reflex so the item setters cannot disturb the loop; null
            // entries are skipped.
            foreach(var item in this.GR_Reflex.ToList())
            {
                if (item == null)
                {
                       continue;
                }
                // ActionsGroupUID is saved before the GR_ActionsGroup reference is cleared and
                // restored afterwards, so the key value survives dropping the reference.
                var guid = item.ActionsGroupUID;
                            item.GR_ActionsGroup = null;
                            item.ActionsGroupUID = guid;
            }
            // An empty collection replaces the old one; the setter detaches FixupGR_Reflex from
            // the old one first, so the former items go through no removal fixup.
            this.GR_Reflex = new TrackableCollection<GR_Reflex>();
            foreach(var item in this.Actions_Groups.ToList())
            {
                if (item == null)
                {
                       continue;
                }
                // Same save, clear and restore pattern on GroupUID for each link item.
                var guid = item.GroupUID;
                            item.GR_ActionsGroup = null;
                            item.GroupUID = guid;
            }
            // Replacing rather than clearing drops the former links' cascade-delete subscriptions
            // in the setter without marking them deleted.
            this.Actions_Groups = new TrackableCollection<Actions_Groups>();
            this.StartTracking();
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies UID, Name and Description only, not either collection; the default constructor
        /// first assigns a new Guid, which the next line replaces with this UID.
        /// </summary>
        public virtual GR_ActionsGroup Clone()
        {
            GR_ActionsGroup cloned = new GR_ActionsGroup();
            cloned.UID = this.UID;
            cloned.Name = this.Name;
            cloned.Description = this.Description;
            // AcceptChanges runs after all setters on the clone have gone through
            // OnPropertyChanged.
            cloned.AcceptChanges();
            return cloned;
        }

        protected virtual void ClearNavigationProperties()
        {
            // GR_Reflex is cleared before Actions_Groups, each through its own collection's Clear.
            this.GR_Reflex.Clear();
            this.Actions_Groups.Clear();
        }

        private void FixupGR_Reflex(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Skips all fixup work during deserialization.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (GR_Reflex item in e.NewItems)
                {
                    // Each added reflex is pointed back at this group even when tracking is off.
                    item.GR_ActionsGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // If this group is tracked but the added reflex is not, tracking is
                        // started on the reflex before the addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GR_Reflex", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (GR_Reflex item in e.OldItems)
                {
                    // Only a back-reference that still points here is cleared, so a reflex already
                    // assigned to another group keeps its owner.
                    if (ReferenceEquals(item.GR_ActionsGroup, this))
                    {
                        item.GR_ActionsGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is recorded, but a removed reflex is not marked deleted,
                        // unlike a removed Actions_Groups link; it only loses its group.
                        ChangeTracker.RecordRemovalFromCollectionProperties("GR_Reflex", item);
                    }
                }
            }
        }
    
    /// <summary>
    /// Follows the same steps as FixupGR_Reflex and adds cascade-delete wiring for each link.
    /// </summary>
    private void FixupActions_Groups(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Actions_Groups item in e.NewItems)
                {
                    // The back-reference is set for every added link.
                    item.GR_ActionsGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded under the Actions_Groups name only while this group is tracked.
                        ChangeTracker.RecordAdditionToCollectionProperties("Actions_Groups", item);
                    }
                    // This is the principal end in an association that performs cascade deletes.
                    // Update the event listener to refer to the new dependent.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Actions_Groups item in e.OldItems)
                {
                    // The back-reference is cleared only if it still names this group.
                    if (ReferenceEquals(item.GR_ActionsGroup, this))
                    {
                        item.GR_ActionsGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Actions_Groups", item);
                        // For example, an Unchanged link removed while tracking is on goes through
                        // MarkAsDeleted, while a link still in Added state is left as it is.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The handler is removed whether or not tracking is on, mirroring the
                    // unconditional subscription made when the item was added.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    
    }
}
