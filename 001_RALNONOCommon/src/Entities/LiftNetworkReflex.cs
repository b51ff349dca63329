/*
 * Represents a network-level reflex as a self-tracking entity keyed by UID, linked to two
 * Controller references that share one ControllerUID key, to an AccessGroup through LagUID, and to
 * collections of LiftLocalReflex and Controllers_Reflexes entries. Scalar setters route through
 * OnPropertyChanged, which moves the tracker to Modified; reference setters call fixup methods
 * that update the other side's collection, copy the principal's UID into the key and record
 * original values. Each collection raises CollectionChanged into a handler that points added items
 * at this reflex, releases removed ones and records the change. IsDeserializing suppresses all
 * fixups, and a tracker move to Deleted clears every navigation property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    [DataServiceKey("UID")]
    [DataServiceEntity]
    [EntitySet("LiftNetworkReflexes")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(LiftLocalReflex))]
    [KnownType(typeof(Controllers_Reflexes))]
    [KnownType(typeof(AccessGroup))]
    public class LiftNetworkReflex: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable, IReflexType, IEntityWithNameAndUID
    {
        /// <summary>
        /// A new reflex receives a fresh random GUID; the second constructor takes a given key
        /// instead.
        /// </summary>
        public LiftNetworkReflex()
        {
            this.UID = System.Guid.NewGuid();
        }
        
        public LiftNetworkReflex(Guid uid)
        {
            this.UID = uid;
        }

        public System.Guid GetUID()
        {
            return UID;
        }

        #region Primitive Properties
    
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the state is Added; both
                    // constructors also set it through this setter.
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
                // Compared with string inequality, so assigning an equal string raises no change.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [DataMember]
        public System.Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    // The previous key is recorded under "ControllerUID" before anything else,
                    // including during deserialization.
                    this.ChangeTracker.RecordOriginalValue("ControllerUID", _controllerUID);
                    // ControllerUID backs both Controller and Controller1, so a new value detaches
                    // each loaded controller whose UID differs; e.g. with Controller at C1 and
                    // Controller1 at C2, setting C2 keeps only Controller1.
                    if (!IsDeserializing)
                    {
                        if (Controller != null && Controller.UID != value)
                        {
                            Controller = null;
                        }
                        if (Controller1 != null && Controller1.UID != value)
                        {
                            Controller1 = null;
                        }
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private System.Guid _controllerUID;
    
        /// <summary>
        /// Plain flag; setting it goes through OnPropertyChanged like other scalars and does not
        /// touch navigation properties or call MarkAsDeleted.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                if (_isDeleted != value)
                {
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private bool _isDeleted;
    
        [DataMember]
        public System.Guid LagUID
        {
            get { return _lagUID; }
            set
            {
                if (_lagUID != value)
                {
                    // Recorded before the AccessGroup check; LagUID is the key for AccessGroup, so
                    // a group with another UID is detached unless deserializing.
                    this.ChangeTracker.RecordOriginalValue("LagUID", _lagUID);
                    if (!IsDeserializing)
                    {
                        if (this.AccessGroup != null && this.AccessGroup.UID != value)
                        {
                            this.AccessGroup = null;
                        }
                    }
                    _lagUID = value;
                    OnPropertyChanged("LagUID");
                }
            }
        }
        private System.Guid _lagUID;
    
        /// <summary>
        /// No navigation depends on this key; inequality on Nullable&lt;Guid&gt; treats null and a
        /// value as different, so going from null to a GUID raises a change.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> MagUID
        {
            get { return _magUID; }
            set
            {
                if (_magUID != value)
                {
                    _magUID = value;
                    OnPropertyChanged("MagUID");
                }
            }
        }
        private Nullable<System.Guid> _magUID;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Matches the name passed to OnNavigationPropertyChanged and the original-values key used
        /// in FixupController.
        /// </summary>
        public static readonly string ControllerName = "Controller";
        [DataMember]
        public Controller Controller
        {
            get { return _controller; }
            set
            {
                // No identifying-relationship check runs here; any controller or null may be
                // assigned, and FixupController then rewrites ControllerUID, which can in turn
                // detach Controller1 if its UID differs.
                if (!ReferenceEquals(_controller, value))
                {
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }
        private Controller _controller;

        public static readonly string Controller1Name = "Controller1";
        [DataMember]
        public Controller Controller1
        {
            get { return _controller1; }
            set
            {
                // Assigning Controller1 likewise rewrites the shared ControllerUID, so it can drop
                // a Controller with a different UID.
                if (!ReferenceEquals(_controller1, value))
                {
                    var previousValue = _controller1;
                    _controller1 = value;
                    FixupController1(previousValue);
                    OnNavigationPropertyChanged("Controller1");
                }
            }
        }
        private Controller _controller1;

        [DataMember]
        public bool LiftLocalReflexesIsLoaded { get; set; }
        public static readonly string LiftLocalReflexesName = "LiftLocalReflexes";
        [DataMember]
        public TrackableCollection<LiftLocalReflex> LiftLocalReflexes
        {
            get
            {
                // Created on first read and wired to FixupLiftLocalReflexes, so items added to it
                // are fixed up even if the setter was never used.
                if (_liftLocalReflexes == null)
                {
                    _liftLocalReflexes = new TrackableCollection<LiftLocalReflex>();
                    _liftLocalReflexes.CollectionChanged += FixupLiftLocalReflexes;
                }
                return _liftLocalReflexes;
            }
            set
            {
                if (!ReferenceEquals(_liftLocalReflexes, value))
                {
                    // Replacing the whole collection is refused while tracking is enabled; Unit
                    // calls StopTracking before it assigns a new one.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The handler moves to the new collection so the old one no longer fixes up
                    // this reflex; items already inside the new collection raise no
                    // CollectionChanged and so are not fixed up.
                    if (_liftLocalReflexes != null)
                    {
                        _liftLocalReflexes.CollectionChanged -= FixupLiftLocalReflexes;
                    }
                    _liftLocalReflexes = value;
                    if (_liftLocalReflexes != null)
                    {
                        _liftLocalReflexes.CollectionChanged += FixupLiftLocalReflexes;
                    }
                    OnNavigationPropertyChanged("LiftLocalReflexes");
                }
            }
        }
        private TrackableCollection<LiftLocalReflex> _liftLocalReflexes;

        [DataMember]
        public bool Controllers_ReflexesIsLoaded { get; set; }
        public static readonly string Controllers_ReflexesName = "Controllers_Reflexes";
        [DataMember]
        public TrackableCollection<Controllers_Reflexes> Controllers_Reflexes
        {
            get
            {
                // Same lazy creation, wired to FixupControllers_Reflexes.
                if (_controllers_Reflexes == null)
                {
                    _controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();
                    _controllers_Reflexes.CollectionChanged += FixupControllers_Reflexes;
                }
                return _controllers_Reflexes;
            }
            set
            {
                if (!ReferenceEquals(_controllers_Reflexes, value))
                {
                    // Same rule as LiftLocalReflexes: no replacement while tracking, and the
                    // handler follows the collection.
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

        public static readonly string AccessGroupName = "AccessGroup";
        [DataMember]
        public AccessGroup AccessGroup
        {
            get { return _accessGroup; }
            set
            {
                // FixupAccessGroup copies the group's UID into LagUID; no key check guards the
                // assignment.
                if (!ReferenceEquals(_accessGroup, value))
                {
                    var previousValue = _accessGroup;
                    _accessGroup = value;
                    FixupAccessGroup(previousValue);
                    OnNavigationPropertyChanged("AccessGroup");
                }
            }
        }
        private AccessGroup _accessGroup;

        #endregion

        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified, so renaming an
            // Unchanged reflex makes it Modified while renaming a Deleted one leaves it Deleted.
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
            // Reference and collection changes notify listeners without touching the state.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation: subscribers must go through INotifyPropertyChanged.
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
            get
            {
                // Lazily created and subscribed to HandleObjectStateChanging, so deletion clears
                // navigations even for an entity constructed without a tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed first so a discarded tracker cannot trigger
                // ClearNavigationProperties on this entity.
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
           // Only a transition to Deleted clears the navigation properties.
           if (e.NewState == ObjectState.Deleted)
           {
                ClearNavigationProperties();
            }
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before members are set, so the property setters and every fixup handler skip their
        /// cross-entity updates.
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
            // Tracking starts only after every member has been restored.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Severs this reflex from related entities but keeps every foreign key value; collections
        /// are replaced, which their setters allow only while tracking is off, so the work sits
        /// between StopTracking and StartTracking.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            
            // ToList takes a snapshot, so the loop walks a fixed list even if detaching an item
            // alters LiftLocalReflexes.
            var loliftLocalReflexes = this.LiftLocalReflexes.ToList();
            foreach (LiftLocalReflex item in loliftLocalReflexes)
            {
                if (item == null) continue;
                // Each child keeps its LiftNetworkReflexUID: it is read before the reference is
                // nulled and written back afterwards.
                var itemUID = item.LiftNetworkReflexUID;
                item.LiftNetworkReflex = null;
                item.LiftNetworkReflexUID = itemUID;
            }
            // A fresh empty collection replaces the old one, and the setter wires it to
            // FixupLiftLocalReflexes.
            LiftLocalReflexes = new TrackableCollection<LiftLocalReflex>();

            var locontrollers_Reflexes = this.Controllers_Reflexes.ToList();
            foreach (Controllers_Reflexes item in locontrollers_Reflexes)
            {
                if (item == null) continue;
                var itemUID = item.LiftNetworkReflexUID;
                item.LiftNetworkReflex = null;
                item.LiftNetworkReflexUID = itemUID;
            }
            this.Controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();

            // ControllerUID comes from the attached Controller when present, else from the key
            // itself; only when that value differs from the current key does the setter run and
            // drop a Controller1 whose UID does not match.
            var locontrollerUID_old = this.Controller != null ? this.Controller.UID : this.ControllerUID;
            this.Controller = null;
            this.ControllerUID = locontrollerUID_old;


            // Same pattern for AccessGroup: LagUID ends up as the group's UID if one was attached,
            // otherwise unchanged.
            var laglagUID_old = this.AccessGroup != null ? this.AccessGroup.UID : this.LagUID;
            this.AccessGroup = null;
            this.LagUID = laglagUID_old;


            this.StartTracking();
        }

        /// <summary>
        /// Copies the scalar fields, including UID, into a new instance, so the copy shares the key
        /// but has no controllers, access group or child entries; AcceptChanges is called on the
        /// copy before it is returned.
        /// </summary>
        public virtual object Clone()
        {
            LiftNetworkReflex newObj = new LiftNetworkReflex();
            newObj.UID = this.UID;
            newObj.Name = this.Name;
            newObj.ControllerUID = this.ControllerUID;
            newObj.IsDeleted = this.IsDeleted;
            newObj.LagUID = this.LagUID;
            newObj.MagUID = this.MagUID;
            newObj.AcceptChanges();
            return newObj;
        }
        
        protected virtual void ClearNavigationProperties()
        {
            // References are nulled through their setters so their fixups run; the two collections
            // are emptied with Clear.
            Controller = null;
            Controller1 = null;
            LiftLocalReflexes.Clear();
            Controllers_Reflexes.Clear();
            AccessGroup = null;
        }

        #endregion

        #region Association Fixup
        
        /// <summary>
        /// Removes this reflex from the previous controller's LiftNetworkReflexes, adds it to the
        /// new one's at most once, then copies the controller's UID into ControllerUID through its
        /// setter, which may detach Controller1.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.LiftNetworkReflexes.Contains(this))
            {
                previousValue.LiftNetworkReflexes.Remove(this);
            }

            if (Controller != null)
            {
                if (!Controller.LiftNetworkReflexes.Contains(this))
                {
                    Controller.LiftNetworkReflexes.Add(this);
                }
                if (ControllerUID != Controller.UID)
                {
                    ControllerUID = Controller.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A reference restored to its recorded original erases the entry, otherwise the
                // previous reference is recorded; e.g. X to Y records X, and Y back to X removes
                // the "Controller" entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                    && (ChangeTracker.OriginalValues["Controller"] == Controller))
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }
                // A newly attached controller that is not tracking is started along with this
                // reflex.
                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }

        /// <summary>
        /// Mirrors FixupController for the second reference but uses the controller's
        /// LiftNetworkReflexes1 collection; it writes the same ControllerUID key.
        /// </summary>
        private void FixupController1(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.LiftNetworkReflexes1.Contains(this))
            {
                previousValue.LiftNetworkReflexes1.Remove(this);
            }

            if (Controller1 != null)
            {
                if (!Controller1.LiftNetworkReflexes1.Contains(this))
                {
                    Controller1.LiftNetworkReflexes1.Add(this);
                }
                if (ControllerUID != Controller1.UID)
                {
                    ControllerUID = Controller1.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Controller1")
                    && (ChangeTracker.OriginalValues["Controller1"] == Controller1))
                {
                    ChangeTracker.OriginalValues.Remove("Controller1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller1", previousValue);
                }
                if (Controller1 != null && !Controller1.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller1.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Same fixup for AccessGroup, whose UID is copied into LagUID.
        /// </summary>
        private void FixupAccessGroup(AccessGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null && previousValue.LiftNetworkReflexes.Contains(this))
            {
                previousValue.LiftNetworkReflexes.Remove(this);
            }

            if (AccessGroup != null)
            {
                if (!AccessGroup.LiftNetworkReflexes.Contains(this))
                {
                    AccessGroup.LiftNetworkReflexes.Add(this);
                }
                if (LagUID != AccessGroup.UID)
                {
                    LagUID = AccessGroup.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AccessGroup")
                    && (ChangeTracker.OriginalValues["AccessGroup"] == AccessGroup))
                {
                    ChangeTracker.OriginalValues.Remove("AccessGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AccessGroup", previousValue);
                }
                if (AccessGroup != null && !AccessGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    AccessGroup.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Runs on every change to LiftLocalReflexes: added items are pointed back at this reflex,
        /// start tracking if needed and are recorded as additions; removed items are released and
        /// recorded as removals.
        /// </summary>
        private void FixupLiftLocalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            // NewItems and OldItems can both be set in one event, as for a replace, so the two
            // blocks run independently.
            if (e.NewItems != null)
            {
                foreach (LiftLocalReflex item in e.NewItems)
                {
                    item.LiftNetworkReflex = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LiftLocalReflexes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (LiftLocalReflex item in e.OldItems)
                {
                    // An item is released only if it still points here, so a child that has
                    // already moved to another reflex keeps its new parent.
                    if (ReferenceEquals(item.LiftNetworkReflex, this))
                    {
                        item.LiftNetworkReflex = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiftLocalReflexes", item);
                    }
                }
            }
        }
    
        /// <summary>
        /// Same handling for Controllers_Reflexes entries, which also point back through
        /// LiftNetworkReflex.
        /// </summary>
        private void FixupControllers_Reflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (e.NewItems != null)
            {
                foreach (Controllers_Reflexes item in e.NewItems)
                {
                    item.LiftNetworkReflex = this;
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
                    // The reference check likewise leaves entries already reassigned elsewhere
                    // untouched.
                    if (ReferenceEquals(item.LiftNetworkReflex, this))
                    {
                        item.LiftNetworkReflex = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_Reflexes", item);
                    }
                }
            }
        }

        #endregion
    }
}
