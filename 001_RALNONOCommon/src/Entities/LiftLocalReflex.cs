/*
 * A self-tracking data-contract entity keyed by UID. It links one reader and one network reflex
 * both by a foreign-key UID and by an object reference, and it owns two child collections. Setting
 * a reference runs a Fixup method: it removes this object from the old parent's LiftLocalReflexes,
 * adds it to the new parent's, and copies the parent's UID into the foreign key. Setting a foreign
 * key to a different value drops a loaded reference that no longer matches. Scalar changes mark
 * the ObjectChangeTracker as Modified, while navigation changes record original values or
 * collection additions and removals. Every Fixup returns early during deserialization, and
 * tracking is switched on once deserialization ends. Unit detaches the graph but keeps the foreign
 * keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    [DataServiceEntity]
    [DataContract(IsReference = true)]
    [KnownType(typeof (LiftNetworkReflex))]
    [KnownType(typeof (LiftLocalReflexes_Outputs))]
    [KnownType(typeof (Reader))]
    [KnownType(typeof (Controllers_Reflexes))]
    [EntitySet("LiftLocalReflexes")]
    [DataServiceKey("UID")]
    public class LiftLocalReflex : IEntityWithNameAndUID, INotifyPropertyChanged, IReflexType, IObjectWithChangeTracker, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// The key may change only while tracking is off or the object is in the Added state.
        /// Otherwise a changed value throws, and the field keeps its old value.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get
            {
                return _uID;
            }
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
        private Guid _uID;
    
        [DataMember]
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
    
        [DataMember]
        public Guid ReaderUID
        {
            get
            {
                return _readerUID;
            }
            set
            {
                // The old value is recorded before anything changes. Outside deserialization, a
                // loaded Reader whose UID differs from the new key is cleared first; through
                // FixupReader this removes the entity from that reader's LiftLocalReflexes, so
                // reference and key never disagree. When FixupReader itself sets this key to
                // Reader.UID, the UIDs match and Reader stays.
                if (_readerUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ReaderUID", _readerUID);
                    if (!IsDeserializing)
                    {
                        if (Reader != null && Reader.UID != value)
                        {
                            Reader = null;
                        }
                    }
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private Guid _readerUID;
    
        [DataMember]
        public Guid LiftNetworkReflexUID
        {
            get
            {
                return _liftNetworkReflexUID;
            }
            set
            {
                if (_liftNetworkReflexUID != value)
                {
                    // Same pattern as ReaderUID: a stale LiftNetworkReflex reference is cleared
                    // before the new key is stored.
                    ChangeTracker.RecordOriginalValue("LiftNetworkReflexUID", _liftNetworkReflexUID);
                    if (!IsDeserializing)
                    {
                        if (LiftNetworkReflex != null && LiftNetworkReflex.UID != value)
                        {
                            LiftNetworkReflex = null;
                        }
                    }
                    _liftNetworkReflexUID = value;
                    OnPropertyChanged("LiftNetworkReflexUID");
                }
            }
        }
        private Guid _liftNetworkReflexUID;
    
        [DataMember]
        public short MemoryLocation
        {
            get
            {
                return _memoryLocation;
            }
            set
            {
                if (_memoryLocation != value)
                {
                    _memoryLocation = value;
                    OnPropertyChanged("MemoryLocation");
                }
            }
        }
        private short _memoryLocation;
    
        [DataMember]
        public byte ReaderNumber
        {
            get
            {
                return _readerNumber;
            }
            set
            {
                if (_readerNumber != value)
                {
                    _readerNumber = value;
                    OnPropertyChanged("ReaderNumber");
                }
            }
        }
        private byte _readerNumber;

        #endregion
    
        #region Navigation Properties
    
        [DataMember]
        public LiftNetworkReflex LiftNetworkReflex
        {
            get
            {
                return _liftNetworkReflex;
            }
            set
            {
                // The field is assigned before FixupLiftNetworkReflex runs. The fixup reads the
                // new value through the property and receives the old one as previousValue.
                if(!ReferenceEquals(_liftNetworkReflex, value))
                {
                    var previousValue = _liftNetworkReflex;
                    _liftNetworkReflex = value;
                    FixupLiftNetworkReflex(previousValue);
                    OnNavigationPropertyChanged("LiftNetworkReflex");
                }
            }
        }
        private LiftNetworkReflex _liftNetworkReflex;
    
        [DataMember]
        public bool LiftLocalReflexes_OutputsIsLoaded { get; set; }
        [DataMember]
        public TrackableCollection<LiftLocalReflexes_Outputs> LiftLocalReflexes_Outputs
        {
            get
            {
                // Created on first read and hooked to FixupLiftLocalReflexes_Outputs. Adding to or
                // removing from the collection therefore keeps each child's back reference, the
                // change records and the cascade-delete subscription in step.
                if (_liftLocalReflexes_Outputs == null)
                {
                    _liftLocalReflexes_Outputs = new TrackableCollection<LiftLocalReflexes_Outputs>();
                    _liftLocalReflexes_Outputs.CollectionChanged += FixupLiftLocalReflexes_Outputs;
                }
                return _liftLocalReflexes_Outputs;
            }
            set
            {
                if (!ReferenceEquals(_liftLocalReflexes_Outputs, value))
                {
                    // Swapping the whole collection is refused while tracking is on, because a
                    // swap would bypass the per-item change records. Unit stops tracking before it
                    // replaces the collections.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // The handlers move from the old collection to the new one. This includes each
                    // child's HandleCascadeDelete on this tracker's ObjectStateChanging, so only
                    // children in the current collection react to this entity's state changes.
                    if (_liftLocalReflexes_Outputs != null)
                    {
                        _liftLocalReflexes_Outputs.CollectionChanged -= FixupLiftLocalReflexes_Outputs;
                        foreach (var item in _liftLocalReflexes_Outputs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;

                        }
                    }
                    _liftLocalReflexes_Outputs = value;
                    if (_liftLocalReflexes_Outputs != null)
                    {
                        _liftLocalReflexes_Outputs.CollectionChanged += FixupLiftLocalReflexes_Outputs;
                        foreach (var item in _liftLocalReflexes_Outputs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                            
                        }
                    }
                    OnNavigationPropertyChanged("LiftLocalReflexes_Outputs");
                }
            }
        }

        [DataMember]
        public Reader Reader
        {
            get
            {
                return _reader;
            }
            set
            {
                if(!ReferenceEquals(_reader, value))
                {
                    var previousValue = _reader;
                    _reader = value;
                    FixupReader(previousValue);
                    OnNavigationPropertyChanged("Reader");
                }
            }
        }
        private Reader _reader;
    
        [DataMember]
        public bool Controllers_ReflexesIsLoaded { get; set; }
        [DataMember]
        public TrackableCollection<Controllers_Reflexes> Controllers_Reflexes
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Unlike the outputs collection, items here have no cascade-delete
                    // subscription, so only the CollectionChanged handler is moved.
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
        private TrackableCollection<LiftLocalReflexes_Outputs> _liftLocalReflexes_Outputs;
        private TrackableCollection<Controllers_Reflexes> _controllers_Reflexes;

        #endregion
    
        #region ChangeTracking
    
        /// <summary>
        /// Not a data member and not tracked; setting it raises no change notification.
        /// </summary>
        public Guid ControllerUID { get; set; }

        /// <summary>
        /// Any scalar change sets the state to Modified unless the state is Added or Deleted.
        /// Listeners are then told the property name.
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
        /// Navigation changes only notify listeners and leave the entity state alone. The Fixup
        /// methods record these changes in the tracker instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation backed by the private event, so both kinds of change
        /// notification raise it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so the entity never has a null tracker. Both here and in the
                // setter, HandleObjectStateChanging is moved onto the current tracker, so a
                // replaced tracker no longer reaches this entity.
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
            // When the entity is about to become Deleted, its references and child collections are
            // cleared. Through the Fixup methods this detaches it from its parents and children.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before the serializer fills the members, so navigation setters and collection
            // handlers skip their fixups and store incoming values as they are.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once the graph is filled, fixups are allowed again and tracking is enabled, so later
            // changes are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        public LiftLocalReflex()
        {
            // A new entity gets a fresh random key. This runs through the UID property, so its key
            // guard applies.
            UID = Guid.NewGuid();
        }

        public LiftLocalReflex(Guid uid)
        {
            UID = uid;
        }
    
        /// <summary>
        /// These strings are the same keys that the Fixup methods use for OriginalValues and for
        /// collection change records.
        /// </summary>
        public static readonly string LiftNetworkReflexName = "LiftNetworkReflex";
    
        public static readonly string LiftLocalReflexes_OutputsName = "LiftLocalReflexes_Outputs";
    
        public static readonly string ReaderName = "Reader";
    
        public static readonly string Controllers_ReflexesName = "Controllers_Reflexes";

        // method to untracking a tracked entity and setting up all the ChangeTracker
        public virtual void Unit()
        {
            // Tracking is stopped first because the collection setters below throw while it is
            // enabled.
            this.StopTracking();
            if (LiftLocalReflexes_Outputs != null)
            {
                // A snapshot is iterated because clearing a child's reference may change this
                // collection during the loop. The child's foreign key is saved and restored, so
                // the child still names this entity by UID after losing the reference.
                foreach (var item in LiftLocalReflexes_Outputs.ToList())
                {
                    if (item == null) continue;
                    //running also encapsulated entities
                    var localUid = item.LiftLocalReflexUID;
                    item.LiftLocalReflex = null;
                    //setting back original UID not modified
                    item.LiftLocalReflexUID = localUid;
                }
                // The collection is replaced rather than cleared, so the removal handler does not
                // run for the detached children.
                LiftLocalReflexes_Outputs = new TrackableCollection<LiftLocalReflexes_Outputs>();
            }
            if (Controllers_Reflexes != null)
            {
                foreach (var item in Controllers_Reflexes.ToList())
                {
                    if (item == null) continue;
                    //running also encapsulated entities
                    var localUid = item.LiftLocalReflexUID;
                    item.LiftLocalReflex = null;
                    //setting back original UID not modified
                    item.LiftLocalReflexUID = localUid;
                }
                Controllers_Reflexes = new TrackableCollection<Controllers_Reflexes>();
            }
            Guid myUID;
            // The key is taken from the loaded Reader when one is present, otherwise from
            // ReaderUID. It is written back after the reference is cleared, so the entity keeps
            // pointing at its reader by UID alone.
            if(Reader != null) myUID = Reader.UID;
            else myUID = this.ReaderUID;
            Reader = null;
            this.ReaderUID = myUID;
            Guid myLiftNetworkReflexUID;
            if(LiftNetworkReflex != null) myLiftNetworkReflexUID = LiftNetworkReflex.UID;
            else myLiftNetworkReflexUID = this.LiftNetworkReflexUID;
            LiftNetworkReflex = null;
            this.LiftNetworkReflexUID = myLiftNetworkReflexUID;
            // Tracking restarts on the detached entity, which is left with keys but no object
            // references or children.
            this.StartTracking();
        }
        public virtual object Clone()
        {
            // The copy gets only the key and the scalar values, including both foreign keys;
            // references and child collections are not copied. The fresh key made by the
            // constructor is overwritten, and AcceptChanges is called on the copy before it is
            // returned.
            var localVar = new LiftLocalReflex();
            localVar.UID = this.UID;
            localVar.Name = this.Name;
            localVar.ReaderUID = this.ReaderUID;
            localVar.LiftNetworkReflexUID = this.LiftNetworkReflexUID;
            localVar.MemoryLocation = this.MemoryLocation;
            localVar.ReaderNumber = this.ReaderNumber;
            localVar.AcceptChanges();  
            return localVar;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Runs when the entity turns Deleted. Nulling the references and clearing the
            // collections runs the Fixup methods, which remove this entity from its parents'
            // collections.
            LiftNetworkReflex = null;
            LiftLocalReflexes_Outputs.Clear();
            Reader = null;
            Controllers_Reflexes.Clear();
        }
    
        private void FixupLiftNetworkReflex(LiftNetworkReflex previousValue)
        {
            // Skipped during deserialization, so incoming references are stored without touching
            // the parent's collection or the tracker.
            if (IsDeserializing)
            {
                return;
            }
    
            // Keeps both sides in step. The entity leaves the old parent's LiftLocalReflexes and
            // joins the new one's only once, thanks to the Contains check. The foreign key then
            // takes the parent's UID through LiftNetworkReflexUID, whose check sees matching UIDs
            // and keeps the reference.
            if (previousValue != null && previousValue.LiftLocalReflexes.Contains(this))
            {
                previousValue.LiftLocalReflexes.Remove(this);
            }
    
            if (LiftNetworkReflex != null)
            {
                if (!LiftNetworkReflex.LiftLocalReflexes.Contains(this))
                {
                    LiftNetworkReflex.LiftLocalReflexes.Add(this);
                }
                LiftNetworkReflexUID = LiftNetworkReflex.UID;
            }
            // If the new reference equals the recorded original, the change has been undone and
            // the original entry is dropped; otherwise the previous reference is recorded. For
            // example, changing A to B records A, and changing back from B to A finds A recorded
            // and removes it.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LiftNetworkReflex")
                    && ChangeTracker.OriginalValues["LiftNetworkReflex"] == LiftNetworkReflex)
                {
                    ChangeTracker.OriginalValues.Remove("LiftNetworkReflex");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LiftNetworkReflex", previousValue);
                }
                // A newly linked parent starts tracking when this entity is tracked, so the
                // parent's own later changes are recorded too.
                if (LiftNetworkReflex != null && !LiftNetworkReflex.ChangeTracker.ChangeTrackingEnabled)
                {
                    LiftNetworkReflex.StartTracking();
                }
            }
        }

        private void FixupReader(Reader previousValue)
        {
            // Mirrors FixupLiftNetworkReflex for Reader: collection membership, ReaderUID,
            // original-value bookkeeping and starting the reader's tracking follow the same steps.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.LiftLocalReflexes.Contains(this))
            {
                previousValue.LiftLocalReflexes.Remove(this);
            }
    
            if (Reader != null)
            {
                if (!Reader.LiftLocalReflexes.Contains(this))
                {
                    Reader.LiftLocalReflexes.Add(this);
                }
                ReaderUID = Reader.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Reader")
                    && ChangeTracker.OriginalValues["Reader"] == Reader)
                {
                    ChangeTracker.OriginalValues.Remove("Reader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Reader", previousValue);
                }
                if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
                {
                    Reader.StartTracking();
                }
            }
        }
    
        private void FixupLiftLocalReflexes_Outputs(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Each added child points back to this entity and starts tracking when this entity is
            // tracked. It is recorded as an addition and subscribes to this tracker's state
            // changes for cascade delete.
            if (e.NewItems != null)
            {
                foreach (LiftLocalReflexes_Outputs item in e.NewItems)
                {
                    item.LiftLocalReflex = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LiftLocalReflexes_Outputs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LiftLocalReflexes_Outputs item in e.OldItems)
                {
                    // The back reference is cleared only if the child still points here, so a
                    // child already moved to another parent keeps its new one. A tracked removal
                    // marks the child as deleted unless the child is still Added; in that case it
                    // was never stored and simply leaves the collection.
                    if (ReferenceEquals(item.LiftLocalReflex, this))
                    {
                        item.LiftLocalReflex = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiftLocalReflexes_Outputs", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        private void FixupControllers_Reflexes(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Same as the outputs handler, but with no cascade-delete subscriptions and no marking
            // of removed children as deleted.
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Controllers_Reflexes item in e.NewItems)
                {
                    item.LiftLocalReflex = this;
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
                    if (ReferenceEquals(item.LiftLocalReflex, this))
                    {
                        item.LiftLocalReflex = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_Reflexes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the key, the same value as the UID property.
        /// </summary>
        public Guid GetUID()
        {
            return UID;
        }
    }
}
