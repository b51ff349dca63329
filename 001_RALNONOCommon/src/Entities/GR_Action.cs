/*
 * Defines a change-tracked entity keyed by a Guid. It holds a name, an assembly-qualified type
 * name, a serialized-data string and a collection of Actions_Groups link items. Every scalar
 * setter goes through OnPropertyChanged, which moves the shared ObjectChangeTracker to Modified
 * and raises PropertyChanged. The collection getter lazily creates a TrackableCollection and hooks
 * FixupActions_Groups, so adds and removes keep each link's GR_Action reference, the tracker
 * records and the cascade-delete subscriptions in step. When the tracker signals a move to
 * Deleted, the links are cleared, and deserialization hooks suppress the fixup while members load
 * and switch tracking on afterwards.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// With IsReference=true, DataContractSerializer writes shared instances and the cycle between
    /// this object and its Actions_Groups items once and restores them as references; the KnownType
    /// entry lets those items be deserialized through the collection.
    /// </summary>
    [System.Data.Services.Common.DataServiceKeyAttribute("UID")]
    [System.Data.Services.Common.EntitySetAttribute("GR_Action")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(global::RALNONO.Common.Entities.Actions_Groups))]
    public class GR_Action : global::RALNONO.Common.Collective.Interfaces.IEntity, global::RALNONO.Common.Collective.Interfaces.IUniqueEntity, System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker, System.ICloneable
    {
        #region Primitive Properties
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
                    // The key may change only while tracking is off or the tracker is in the Added
                    // state; for example, once tracking is enabled on an Unchanged object,
                    // assigning a different Guid throws, while assigning the same Guid does
                    // nothing because of the equality check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    // A key change also goes through OnPropertyChanged, so on an object not in
                    // Added or Deleted state it marks the tracker Modified too.
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssemblyQualifiedName
        {
            get
            {
                return _assemblyQualifiedName;
            }
            set
            {
                // Assigning an equal string is ignored, so a redundant write produces neither a
                // Modified state nor an event.
                if (_assemblyQualifiedName != value)
                {
                    _assemblyQualifiedName = value;
                    OnPropertyChanged("AssemblyQualifiedName");
                }
            }
        }
        private string _assemblyQualifiedName;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerializedData
        {
            get
            {
                return _serializedData;
            }
            set
            {
                if (_serializedData != value)
                {
                    _serializedData = value;
                    OnPropertyChanged("SerializedData");
                }
            }
        }
        private string _serializedData;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        private string _name;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Serialized flag with no logic of its own; nothing in this class reads or sets it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Actions_GroupsIsLoaded { get; set; }
    
        /// <summary>
        /// Holds the navigation property name; the same literal is passed to the tracker and to
        /// PropertyChanged below.
        /// </summary>
        public static readonly string Actions_GroupsName = "Actions_Groups";
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.Actions_Groups> Actions_Groups
        {
            get
            {
                // Created on first read, which also covers objects built by DataContract
                // deserialization where no constructor runs; the handler is attached at creation
                // so every later add or remove reaches FixupActions_Groups.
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
                    // Replacing the whole collection raises no CollectionChanged and so bypasses
                    // FixupActions_Groups, leaving the tracker without addition or removal
                    // records; it is therefore refused while tracking is on.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_actions_Groups != null)
                    {
                        // Detaches from the outgoing collection first so its later changes no
                        // longer reach this object.
                        _actions_Groups.CollectionChanged -= FixupActions_Groups;
                        // This is the principal end in an association that performs cascade deletes.
                        // Update the event listener to refer to the new dependent.
                        foreach (var item in _actions_Groups)
                        {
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
                            // Items already in the new collection never pass through
                            // FixupActions_Groups, so their cascade-delete handlers are subscribed
                            // here directly.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Uses OnNavigationPropertyChanged, so replacing the collection raises
                    // PropertyChanged without changing the tracker State.
                    OnNavigationPropertyChanged("Actions_Groups");
                }
            }
        }
        private global::RALNONO.Common.Entities.TrackableCollection<global::RALNONO.Common.Entities.Actions_Groups> _actions_Groups;

        #endregion
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are; any other state, such as Unchanged, becomes
            // Modified on the first scalar change.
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
    
        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference; the backing event is private.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Creates a tracker on demand and subscribes HandleObjectStateChanging; any setter
                // that reads ChangeTracker therefore brings it into existence.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }    
                return _changeTracker;
            }
            set
            {
                // Moves the subscription from the old tracker to the new one; after null is
                // assigned, the next read creates a fresh tracker.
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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to a pending move to Deleted, emptying the navigation collection through
            // ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion
        #region Constructors
        
        /// <summary>
        /// Create a new GR_Action object.
        /// </summary>
        public GR_Action() : this(Guid.NewGuid())
        {
        }
        
        /// <summary>
        /// Create a new GR_Action object.
        /// </summary>
        public GR_Action(global::System.Guid uid)
        {
            // Goes through the UID setter; if uid is Guid.Empty it equals the field's default, the
            // setter does nothing, and neither the tracker nor a change notification is produced
            // here.
            UID = uid;
        }
        public global::System.Guid GetUID()
        {
            return UID;
        }
        /// <summary>
        /// Set while DataContract deserialization fills the members, so FixupActions_Groups returns
        /// early while the collection is being populated.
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
            // Reads ChangeTracker, creating one if none was deserialized, and enables tracking so
            // a received object starts out tracked.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region Methods
        
        /// <summary>
        /// Destroy all the references and references from this object.
        /// </summary>
        public virtual void Unit()
        {
            // The Actions_Groups setter below throws while ChangeTrackingEnabled is true, so
            // StopTracking is called before it and StartTracking after it.
            this.StopTracking();
            // Iterates a ToList snapshot so the loop is not disturbed by any change the item
            // setters make to this collection; null entries are skipped.
            foreach(var item in this.Actions_Groups.ToList())
            {
                if (item == null)
                {
                       continue;
                }
                // The key is read before the reference is dropped and written back after, so the
                // item keeps its ActionUID whatever the GR_Action setter does to it.
                var guid = item.ActionUID;
                            item.GR_Action = null;
                            item.ActionUID = guid;
            }
            // Assigns an empty collection instead of clearing, so the former items never reach
            // FixupActions_Groups' removal branch and are not marked deleted; the setter still
            // drops their cascade-delete handlers.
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
        /// Copies only the four scalar properties, not Actions_Groups; the default constructor
        /// first gives the clone a fresh Guid, which the next line overwrites with this UID.
        /// </summary>
        public virtual GR_Action Clone()
        {
            GR_Action cloned = new GR_Action();
            cloned.UID = this.UID;
            cloned.AssemblyQualifiedName = this.AssemblyQualifiedName;
            cloned.SerializedData = this.SerializedData;
            cloned.Name = this.Name;
            // AcceptChanges runs last, after every setter on the clone has gone through
            // OnPropertyChanged.
            cloned.AcceptChanges();
            return cloned;
        }

        protected virtual void ClearNavigationProperties()
        {
            this.Actions_Groups.Clear();
        }
        
    private void FixupActions_Groups(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // During deserialization added items are only stored; back-references and tracking
            // records are left to the deserialized data.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Actions_Groups item in e.NewItems)
                {
                    // The back-reference is set for each added item whether or not tracking is on.
                    item.GR_Action = this;
                    // When this object is tracked, an untracked item is started too, and the
                    // addition is recorded under the Actions_Groups name.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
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
                    // Clears the back-reference only if it still points here, so an item already
                    // moved to another GR_Action keeps its new owner.
                    if (ReferenceEquals(item.GR_Action, this))
                    {
                        item.GR_Action = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Actions_Groups", item);
                        // For example, an Unchanged link removed while tracking is on is marked
                        // deleted, while a link still in Added state is left as it is.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The cascade-delete handler is removed in every case, matching the
                    // unconditional subscription made on addition.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    
    }
}
