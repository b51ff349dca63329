/*
 * Holds one stored fingerprint record for a cardholder: its key, the owner's key, the raw template
 * bytes, a finger index and a quality byte. It keeps these in step with a change tracker and with
 * the owner's BioDevFingerprints collection. Scalar setters report through OnPropertyChanged,
 * which moves the tracker to Modified unless the entity is Added or Deleted. Setting
 * BioDevCardholder runs FixupBioDevCardholder, which moves this record between owner collections,
 * copies the owner's UID into CardholderUID and records the previous owner. The IsDeserializing
 * flag suppresses that fixup while data is being read, and tracking is switched on when
 * deserialization ends.
 */
namespace RALNONO.Common.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    
    
    [DataServiceKeyAttribute("UID")]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(BioDevCardholder))]
    [EntitySetAttribute("BioDevFingerprints")]
    public class BioDevFingerprint : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        [DataMemberAttribute()]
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
                    // The key may change only while tracking is off or the entity is still Added;
                    // otherwise the setter throws before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;

        [DataMemberAttribute()]
        public global::System.Guid CardholderUID
        {
            get
            {
                return _cardholderUID;
            }
            set
            {
                if (_cardholderUID != value)
                {
                    // The old foreign key is handed to RecordOriginalValue before it is
                    // overwritten, so the previous owner's key is available to the tracker.
                    ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
                    // Outside deserialization, a loaded owner whose UID no longer matches is
                    // dropped; setting BioDevCardholder to null runs the fixup that removes this
                    // record from that owner's collection. During deserialization the reference is
                    // left untouched.
                    if (!IsDeserializing)
                    {
                        if (BioDevCardholder != null && BioDevCardholder.UID != value)
                        {
                            BioDevCardholder = null;
                        }
                    }
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private global::System.Guid _cardholderUID;

        [DataMemberAttribute()]
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                // Arrays compare by reference here, so assigning a different array with identical
                // bytes still counts as a change and marks the entity Modified.
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }
        private byte[] _data;

        [DataMemberAttribute()]
        public byte Index
        {
            get
            {
                return _index;
            }
            set
            {
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("Index");
                }
            }
        }
        private byte _index;

        [DataMemberAttribute()]
        public byte Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                if (_quality != value)
                {
                    _quality = value;
                    OnPropertyChanged("Quality");
                }
            }
        }
        private byte _quality;

        #endregion

        #region Navigation Properties
    
        [DataMemberAttribute()]
        public BioDevCardholder BioDevCardholder
        {
            get
            {
                return _bioDevCardholder;
            }
            set
            {
                if (!ReferenceEquals(_bioDevCardholder, value))
                {
                    // The previous owner is kept so FixupBioDevCardholder can take this record out
                    // of its collection and record it as the original value.
                    BioDevCardholder previousValue = _bioDevCardholder;
                    _bioDevCardholder = value;
                    FixupBioDevCardholder(previousValue);
                    // Navigation changes raise PropertyChanged without touching the tracker state;
                    // the original value has already been recorded by the fixup.
                    OnNavigationPropertyChanged("BioDevCardholder");
                }
            }
        }
        private BioDevCardholder _bioDevCardholder;

        #endregion

        /// <summary>
        /// Same text as the key used for the owner reference in ChangeTracker.OriginalValues.
        /// </summary>
        public static readonly string BioDevCardholderName = "BioDevCardholder";    
    
        #region ChangeTracking
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so editing a pending insert or delete does
            // not turn it into an update.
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
    
        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // The tracker is created on first read and hooked at once, so a move to
                    // Deleted always reaches HandleObjectStateChanging.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before replacement so it stops calling into this
                // entity; assigning null leaves the next getter read to create a fresh tracker.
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
            if (e.NewState == ObjectState.Deleted)
            {
                // Clearing the owner reference runs the fixup, which takes this record out of the
                // owner's fingerprint collection.
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Has the ObjectStateChanging handler signature; once attached to another object's
        /// tracker, that object's move to Deleted marks this record deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion

        #region Deserialization Methods
    
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after the flag is cleared, so setters called while
            // reading never run fixup or owner-detaching logic.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected bool IsDeserializing { get; private set; }    
        #endregion

        #region Extension Methods
        /// <summary>
        /// Detach object from its parents
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
    
            // The owner's UID is preferred over the stored foreign key, so after the reference is
            // dropped CardholderUID still names the cardholder the reference pointed to, even if
            // the two had differed.
            global::System.Guid newCardholderUID;
            if (BioDevCardholder != null)
            {
                newCardholderUID = BioDevCardholder.UID;
            }
            else
            {
                newCardholderUID = CardholderUID;
            }
            BioDevCardholder = null;
            CardholderUID = newCardholderUID;
            this.StartTracking();
        }

        public virtual object Clone()
        {
            var obj = new BioDevFingerprint();
            obj.UID = this.UID;
            obj.CardholderUID = this.CardholderUID;
            // The byte array is shared by reference with the clone, not copied.
            obj.Data = this.Data;
            obj.Index = this.Index;
            obj.Quality = this.Quality;
            // The owner reference is not copied, so the clone belongs to no cardholder collection;
            // AcceptChanges runs only after every scalar is set.
            obj.AcceptChanges();
            return obj;
        }

        protected virtual void ClearNavigationProperties()
        {
            BioDevCardholder = null;
        }

        private void FixupBioDevCardholder(BioDevCardholder previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The record is removed from the old owner's collection only if it is still listed
            // there.
            if (previousValue != null && previousValue.BioDevFingerprints.Contains(this))
            {
                previousValue.BioDevFingerprints.Remove(this);
            }
    
            if (BioDevCardholder != null)
            {
                // The Contains check keeps the record from appearing twice when the collection
                // side has already added it.
                if (!BioDevCardholder.BioDevFingerprints.Contains(this))
                {
                    BioDevCardholder.BioDevFingerprints.Add(this);
                }
                // Aligning the foreign key here passes the CardholderUID setter's own check,
                // because the owner's UID now matches and the reference is kept.
                if (CardholderUID != BioDevCardholder.UID)
                {
                    CardholderUID = BioDevCardholder.UID;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new owner equals the recorded original, the change was undone and the
                // entry is removed; otherwise the previous owner is recorded. Example: owner A to
                // B records A; switching B back to A finds A recorded and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("BioDevCardholder")
                    && ChangeTracker.OriginalValues["BioDevCardholder"] == BioDevCardholder)
                {
                    ChangeTracker.OriginalValues.Remove("BioDevCardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("BioDevCardholder", previousValue);
                }
                // A new owner that is not yet tracked is started, so edits on both ends are
                // recorded together.
                if (BioDevCardholder != null && !BioDevCardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    BioDevCardholder.StartTracking();
                }
            }
        }        

        public BioDevFingerprint()
            : this(Guid.NewGuid())
        {
        }

        public BioDevFingerprint(Guid uid)
        {
            this.UID = uid;
        }

        #endregion

    }
}
