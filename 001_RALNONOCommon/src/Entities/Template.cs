/*
 * Holds a named template and its collection of Profiles_TemplatesAuthorizations links, with
 * self-tracking state kept in an ObjectChangeTracker. Scalar setters mark the tracker Modified
 * through OnPropertyChanged. Collection edits go through FixupProfiles_TemplatesAuthorizations,
 * which keeps each link's Template back-reference, the tracker's recorded additions and removals,
 * and the cascade-delete subscriptions in step. When the tracker moves to Deleted, the collection
 * is cleared, which runs the removal branch of that fixup. During deserialization the fixup is
 * skipped, and tracking is switched on only once the object is fully read.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// KnownType lets the serializer accept link objects in the collection, and IsReference
    /// preserves shared references such as a link pointing back at this template.
    /// </summary>
    [EntitySet("Templates")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Profiles_TemplatesAuthorizations))]
    public class Template : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
    	/// <summary>
    	/// Assigning UID here goes through the key guard, which creates the tracker on its first
    	/// access.
    	/// </summary>
    	public Template()
        {
            this.UID = System.Guid.NewGuid();
        }
    	
    	public Template(global::System.Guid uid) 
    	{
            this.UID = uid;
    	}


        private System.Guid _uID;
        [DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    // UID is the key, so once tracking is on it may change only while the state is
                    // Added. Renumbering a freshly added template works, but doing so on a tracked
                    // Unchanged or Modified one throws.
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
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _description;
        [DataMemberAttribute()]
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
        /// <summary>
        /// Plain flag with no notification and no change marking.
        /// </summary>
        [DataMemberAttribute()]
        public bool Profiles_TemplatesAuthorizationsIsLoaded { get; set; }

        private TrackableCollection<Profiles_TemplatesAuthorizations> _profiles_TemplatesAuthorizations;
        [DataMemberAttribute()]
        public TrackableCollection<Profiles_TemplatesAuthorizations> Profiles_TemplatesAuthorizations
        {
            get
            {
                // Created on first read with the fixup handler attached, so items added to a
                // never-assigned collection are still fixed up.
                if (_profiles_TemplatesAuthorizations == null)
                {
                    _profiles_TemplatesAuthorizations = new TrackableCollection<Profiles_TemplatesAuthorizations>();
                    _profiles_TemplatesAuthorizations.CollectionChanged += FixupProfiles_TemplatesAuthorizations;
                }
                return _profiles_TemplatesAuthorizations;
            }
            set
            {
                if (!ReferenceEquals(_profiles_TemplatesAuthorizations, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because the
                    // tracker records only per-item additions and removals; Unit stops tracking
                    // before it replaces the collection.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
        
                    if (_profiles_TemplatesAuthorizations != null)
                    {
                        // The old collection is fully unhooked: its change handler and each item's
                        // cascade-delete subscription are removed, so the old items no longer
                        // react to this template's state.
                        _profiles_TemplatesAuthorizations.CollectionChanged -= FixupProfiles_TemplatesAuthorizations;
       
                        foreach (var item in _profiles_TemplatesAuthorizations)
                        {
                            this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _profiles_TemplatesAuthorizations = value;
                    if (_profiles_TemplatesAuthorizations != null)
                    {
                        _profiles_TemplatesAuthorizations.CollectionChanged += FixupProfiles_TemplatesAuthorizations;
                        // Items already in the new collection are subscribed here, because the
                        // CollectionChanged fixup only sees items added later.
                        foreach (var item in _profiles_TemplatesAuthorizations)
                        {
                            this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }

                    }
                    // Uses the navigation notification, which does not mark the template Modified.
                    OnNavigationPropertyChanged("Profiles_TemplatesAuthorizations");
                }
            }
        }

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new or deleted template doesn't
            // turn it into Modified; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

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

        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily with this template's state handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the handler from the old tracker to the new one, so
                // only the current tracker triggers clearing on delete.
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
    
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing the collection on Deleted raises removal fixups, which mark each non-Added
            // link as deleted when tracking is on.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this is true, collection fixups are skipped, so items filled in during
            // deserialization aren't treated as new additions.
            IsDeserializing = true;
        }

        [System.Runtime.Serialization.OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking switches on only after deserialization completes, so the UID key guard and
            // the collection-swap guard don't fire while members are being filled in.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        public virtual void Unit()
        {
            // Tracking is stopped first, because the collection setter below throws while tracking
            // is enabled.
            this.StopTracking();
            
            // ToList takes a snapshot, so the loop doesn't enumerate the live collection while
            // links are being changed.
            foreach (var item in this.Profiles_TemplatesAuthorizations.ToList())
            {
                if (item == null)
                {
                    continue;
                }
                // TemplateUID is read before Template is cleared and written back afterwards, so
                // the link keeps its foreign key value while losing the object reference.
                var uid = item.TemplateUID;
                item.Template = null;
                item.TemplateUID = uid;
            }
            // A fresh empty collection replaces the old one, and the setter unhooks the old one
            // from this template.
            this.Profiles_TemplatesAuthorizations = new TrackableCollection<Profiles_TemplatesAuthorizations>();
    
            this.StartTracking();
        }

        public virtual object Clone()
        {
            // Only UID, Name and Description are copied, so the copy starts with an empty link
            // collection.
            var instance = new Template();
            instance.UID = this.UID;
            instance.Name = this.Name;
            instance.Description = this.Description;

            instance.AcceptChanges();
            return instance;
        }

        /// <summary>
        /// Holds the collection property's name as text, matching the key passed to the tracker's
        /// addition and removal records.
        /// </summary>
        public static readonly string Profiles_TemplatesAuthorizationsName = "Profiles_TemplatesAuthorizations";
        
        protected virtual void ClearNavigationProperties()
        {
            // Clear raises a collection change, so the removals go through
            // FixupProfiles_TemplatesAuthorizations.
            this.Profiles_TemplatesAuthorizations.Clear();
        }
        private void FixupProfiles_TemplatesAuthorizations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Profiles_TemplatesAuthorizations item in e.NewItems)
                {
                    // Each added link points back at this template. If tracking is on, an
                    // untracked link starts tracking before it is recorded as an addition.
                    item.Template = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Profiles_TemplatesAuthorizations", item);
                    }
                    // Subscribed whether or not tracking is on, so a later delete of this template
                    // cascades to the link.
                    this.ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (Profiles_TemplatesAuthorizations item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, leaving alone a
                    // link already moved to another template.
                    if (ReferenceEquals(item.Template, this))
                    {
                        item.Template = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_TemplatesAuthorizations", item);
                        // A removed link that was itself newly Added is only recorded as removed;
                        // any other link is marked deleted.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    this.ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

    }
}
