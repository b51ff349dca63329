/*
 * Models the biometric-device side of a cardholder as a self-tracking entity. It shares its key
 * with one Cardholder, owns collections of BioDevFingerprint and BioDevFace items, and records
 * edits in an ObjectChangeTracker. Scalar setters mark the entity Modified and raise
 * notifications. Navigation setters and collection events run the fixup methods in the second
 * partial block, which keep both ends of each link and the key values in step and feed the
 * tracker's original values and collection records. Deserialization suspends fixup until
 * OnDeserializedMethod enables tracking; Unit detaches related objects while keeping key values,
 * and Clone copies only UID and BioUID.
 */
using RALNONO.Common.Collective.Interfaces;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    [DataServiceKey("UID")]
    [EntitySet("BioDevCardholders")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(BioDevFingerprint))]
    [KnownType(typeof(BioDevFace))]
    public partial class BioDevCardholder : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key shared with the Cardholder principal. Once tracking is enabled it can change only
        /// while the entity is Added. Outside deserialization, a new value that differs from the
        /// linked Cardholder's UID drops that link, so the key and the navigation do not disagree.
        /// </summary>
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        [DataMember]
        public string BioUID
        {
            get { return _bioUID; }
            set
            {
                if (_bioUID != value)
                {
                    _bioUID = value;
                    OnPropertyChanged("BioUID");
                }
            }
        }
        private string _bioUID;

        /// <summary>
        /// Serialized with the entity, unlike WrongCards, which is excluded from the data contract
        /// and so has to be recreated in OnDeserializingMethod.
        /// </summary>
        [DataMember]
        public List<Card> Cards { get; set; }
        [IgnoreDataMember]
        public List<Card> WrongCards { get; set; }

        /// <summary>
        /// Both helpers require WrongCards to be non-null; the constructors and
        /// OnDeserializingMethod set it to an empty list.
        /// </summary>
        public void ClearWrongCards()
        {
            WrongCards.Clear();
        }

        public bool HasWrongCard()
        {
            return WrongCards.Any();
        }
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Principal end of the one-to-one identifying relationship; the dependent's UID follows
        /// the Cardholder's UID.
        /// </summary>
        [DataMember]
        public Cardholder Cardholder
        {
            get { return _cardholder; }
            set
            {
                // Assigning the object already held does nothing, so a repeated assignment of the
                // same object, such as one made during fixup, does not run the fixup a second
                // time.
                if (!ReferenceEquals(_cardholder, value))
                {
                    // A tracked, non-Added entity may only be pointed at a Cardholder with the
                    // same UID, because any other would rewrite the key in FixupCardholder; null
                    // is always accepted.
                    if (ChangeTracker.ChangeTrackingEnabled &&
                        ChangeTracker.State != ObjectState.Added &&
                        value != null)
                    {
                        // This the dependent and we should be setting the principal
                        // unless we are doing fixup during deserialization or
                        // this is a new object without a key.
                        if (this.UID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old value goes to FixupCardholder so it can unlink the old Cardholder
                    // and be recorded as an original value.
                    var previousValue = _cardholder;
                    _cardholder = value;
                    FixupCardholder(previousValue);
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        private Cardholder _cardholder;

        /// <summary>
        /// Serialized flag; nothing in this class reads or sets it.
        /// </summary>
        [DataMember]
        public bool BioDevFingerprintsIsLoaded { get; set; }
        
        [DataMember]
        public TrackableCollection<BioDevFingerprint> BioDevFingerprints
        {
            get
            {
                // Created lazily with the CollectionChanged handler attached, so every Add and
                // Remove runs through FixupBioDevFingerprints.
                if (_bioDevFingerprints == null)
                {
                    _bioDevFingerprints = new TrackableCollection<BioDevFingerprint>();
                    _bioDevFingerprints.CollectionChanged += FixupBioDevFingerprints;
                }
                return _bioDevFingerprints;
            }
            set
            {
                if (!ReferenceEquals(_bioDevFingerprints, value))
                {
                    // Swapping the whole collection is refused while tracking is on, since it
                    // would bypass the per-item fixup and change recording.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Handlers move from the old collection and its items to the new ones, so this
                    // entity stops reacting to the replaced list and each current fingerprint
                    // keeps its cascade-delete subscription on this tracker.
                    if (_bioDevFingerprints != null)
                    {
                        _bioDevFingerprints.CollectionChanged -= FixupBioDevFingerprints;
                        foreach (var item in _bioDevFingerprints)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _bioDevFingerprints = value;
                    if (_bioDevFingerprints != null)
                    {
                        _bioDevFingerprints.CollectionChanged += FixupBioDevFingerprints;
                        foreach (var item in _bioDevFingerprints)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("BioDevFingerprints");
                }
            }
        }
        private TrackableCollection<BioDevFingerprint> _bioDevFingerprints;
    
        [DataMember]
        public bool BioDevFacesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<BioDevFace> BioDevFaces
        {
            get
            {
                if (_bioDevFaces == null)
                {
                    _bioDevFaces = new TrackableCollection<BioDevFace>();
                    _bioDevFaces.CollectionChanged += FixupBioDevFaces;
                }
                return _bioDevFaces;
            }
            set
            {
                if (!ReferenceEquals(_bioDevFaces, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    // Unlike BioDevFingerprints, faces carry no cascade-delete subscription, so
                    // only the CollectionChanged handler is moved.
                    if (_bioDevFaces != null)
                    {
                        _bioDevFaces.CollectionChanged -= FixupBioDevFaces;
                    }
                    _bioDevFaces = value;
                    if (_bioDevFaces != null)
                    {
                        _bioDevFaces.CollectionChanged += FixupBioDevFaces;
                    }
                    OnNavigationPropertyChanged("BioDevFaces");
                }
            }
        }
        private TrackableCollection<BioDevFace> _bioDevFaces;

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any state other than Added or Deleted becomes Modified, so a new entity stays Added and
        /// a deleted one stays Deleted.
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
        /// Navigation changes only notify listeners and leave ChangeTracker.State as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Implemented explicitly, so listeners must subscribe through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        /// <summary>
        /// Created lazily on first access. The setter moves the state-change handler from the old
        /// tracker to the new one, so only the current tracker can clear this entity's links.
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

        /// <summary>
        /// A transition to Deleted drops the Cardholder link and empties both collections through
        /// the same setters and collection events as any other unlink.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        } 

        protected bool IsDeserializing { get; private set; }
        
        /// <summary>
        /// DataContractSerializer does not run constructors, so WrongCards, which is not
        /// serialized, is created here. IsDeserializing makes setters and fixups skip link
        /// maintenance while the graph is only partly read.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
            WrongCards = new List<Card>();
        }

        /// <summary>
        /// Tracking is enabled only after all members are read, so values set by the serializer are
        /// not recorded as edits.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        protected virtual void ClearNavigationProperties()
        {
            Cardholder = null;
            BioDevFingerprints.Clear();
            BioDevFaces.Clear();
        }
    
        // This entity type is the dependent end in at least one association that performs cascade deletes.
        // This event handler will process notifications that occur when the principal end is deleted.
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts to a tracker this entity is subscribed to: when that tracker's object moves
            // to Deleted, this entity is marked deleted as well.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion
        /// <summary>
        /// These hold the navigation property names, the same strings used as change-tracker keys
        /// and in change notifications.
        /// </summary>
        public static readonly string CardholderName = "Cardholder";
        public static readonly string BioDevFingerprintsName = "BioDevFingerprints";
        public static readonly string BioDevFacesName = "BioDevFaces";

        /// <summary>
        /// A new entity gets a fresh random key, while the overload takes an existing one; both
        /// start with empty card lists.
        /// </summary>
        public BioDevCardholder() : this(Guid.NewGuid())
        {
        }

        public BioDevCardholder(Guid uid)
        {
            UID = uid;

            Cards = new List<Card>();
            WrongCards = new List<Card>();
        }

        /// <summary>
        /// Detaches this entity from every related object while keeping all keys. The collection
        /// setters throw while ChangeTrackingEnabled is set, and so does the final UID assignment
        /// unless the state is Added, so this sequence relies on the StopTracking call that comes
        /// first.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            var uid = UID;
            // A snapshot is iterated because clearing an item's link can remove it from the live
            // collection, as FixupBioDevCardholder does for faces.
            foreach (var item in BioDevFingerprints.ToList())
            {
                if (item == null) continue;
                // CardholderUID is saved and written back so the fingerprint keeps its key value
                // whatever the navigation setter does to it.
                var save = item.CardholderUID;
                item.BioDevCardholder = null;
                item.CardholderUID = save;
            }
            BioDevFingerprints = new TrackableCollection<BioDevFingerprint>();  // clear the list
            foreach (var item in BioDevFaces.ToList())
            {
                if (item == null) continue;
                // Clearing the link runs FixupBioDevCardholder, which removes the face from
                // BioDevFaces and sets BioDevCardholder_UID to null; the saved value is then
                // restored. Example: a face holding key G ends detached with BioDevCardholder_UID
                // still G.
                var save = item.BioDevCardholder_UID;
                item.BioDevCardholder = null;
                item.BioDevCardholder_UID = save;
            }
            BioDevFaces = new TrackableCollection<BioDevFace>();    // clear the list
            // When linked, the Cardholder's UID is taken as the key. Setting Cardholder to null
            // leaves UID alone, and reassigning an equal value is a no-op in the setter.
            if (Cardholder != null) uid = Cardholder.UID; // save the key temporarily
            Cardholder = null;
            UID = uid;
            this.StartTracking();
        }

        /// <summary>
        /// The copy has the same UID and BioUID but no cards, Cardholder, fingerprints or faces;
        /// AcceptChanges is called on it before it is returned.
        /// </summary>
        public virtual object Clone()
        {
            var biodevCardholder = new BioDevCardholder();
            biodevCardholder.UID = UID;
            biodevCardholder.BioUID = BioUID;

            biodevCardholder.AcceptChanges();

            return biodevCardholder;
        }
    }

    #region Association Fixup
    public partial class BioDevCardholder
    {

        /// <summary>
        /// Keeps both ends of the one-to-one link consistent: the old Cardholder is unlinked only
        /// if it still points here, the new one is pointed back at this entity, and UID is copied
        /// from it. Example: with tracking off, linking a Cardholder whose UID is C sets this UID
        /// to C.
        /// </summary>
        private void FixupCardholder(Cardholder previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && ReferenceEquals(previousValue.BioDevCardholder, this))
            {
                previousValue.BioDevCardholder = null;
            }

            if (Cardholder != null)
            {
                Cardholder.BioDevCardholder = this;
                this.UID = Cardholder.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new value equals the recorded original, the link is back where it started
                // and the record is dropped; otherwise the previous value is passed to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && ChangeTracker.OriginalValues["Cardholder"] == Cardholder)
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                // A linked Cardholder whose tracking is off has StartTracking called on it, so
                // both ends share the same tracking setting.
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cardholder.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Added fingerprints are pointed at this entity, recorded as additions when tracking is
        /// on, and subscribed to this tracker's state changes for cascade delete. Removed ones are
        /// unlinked only if they still point here, recorded as removals, and unsubscribed.
        /// </summary>
        private void FixupBioDevFingerprints(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (BioDevFingerprint item in e.NewItems)
                {
                    item.BioDevCardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("BioDevFingerprints", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (BioDevFingerprint item in e.OldItems)
                {
                    if (ReferenceEquals(item.BioDevCardholder, this))
                    {
                        item.BioDevCardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("BioDevFingerprints", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    
        /// <summary>
        /// Follows the same steps as FixupBioDevFingerprints, except that faces are not subscribed
        /// for cascade delete.
        /// </summary>
        private void FixupBioDevFaces(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (BioDevFace item in e.NewItems)
                {
                    // Setting the back-reference runs the face's fixup, which finds the face
                    // already in this collection and does not add it again.
                    item.BioDevCardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("BioDevFaces", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (BioDevFace item in e.OldItems)
                {
                    if (ReferenceEquals(item.BioDevCardholder, this))
                    {
                        item.BioDevCardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("BioDevFaces", item);
                    }
                }
            }
        }

        #endregion

    }
}
