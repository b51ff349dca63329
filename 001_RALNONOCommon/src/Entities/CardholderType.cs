/*
 * Defines the cardholder category entity, which holds a key, a name and a default template string,
 * plus the collection of cardholders that belong to it. Every scalar setter goes through
 * OnPropertyChanged, which moves the ChangeTracker to Modified and raises PropertyChanged. The
 * Cardholders collection is wired to FixupCardholders, which keeps each cardholder's
 * back-reference in step with membership and, while tracking is on, records additions and removals
 * on the tracker. Deleting the entity clears the collection, and deserialization turns tracking on
 * once it completes.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming
namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Self-tracking entity keyed by UID; validation is delegated to DataErrorInfoSupport and
    /// cloning copies scalar values only.
    /// </summary>
    [DataServiceKey("UID")]
    [MetadataType(typeof(CardholderTypeMetadata))]
    [EntitySet("CardholderTypes")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Cardholder))]
    public class CardholderType : IDataErrorInfo, IEntity
          , INotifyPropertyChanged, IObjectWithChangeTracker, IEntityWithUID, ICloneable, IUniqueEntity
    {

        #region Static members

        public static Guid Employee
        {
            // Returns the same fixed Guid on every call; Visitor below works the same way with its
            // own constant.
            get { return Collective.Constants.Guids.CardholderEmployee; }
        }

        public static Guid Visitor
        {
            get { return Collective.Constants.Guids.CardholderVisitor; }
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Created on first use by the DataErrorInfoSupport getter, so it stays null until
        /// validation is queried.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private Guid _uID;
        private string _typeName;
        private string _defaultBPTemplate;
        /// <summary>
        /// Null until Cardholders is first read or assigned; the getter creates it and subscribes
        /// FixupCardholders.
        /// </summary>
        private TrackableCollection<Cardholder> _cardholders;


        #endregion
        #region Constructors
        public CardholderType()
        {
            // Each new instance gets a fresh random key.
            UID = Guid.NewGuid();
        }

        public CardholderType(Guid uid)
        {
            // Used when the key is already known; any Guid, including Guid.Empty, is accepted
            // here.
            UID = uid;
        }

        #endregion

        #region Interface implementations

        #region IDataErrorInfo

        public DataErrorInfoSupport DataErrorInfoSupport
        {
            // Lazily builds the helper around this instance; a value assigned through the setter
            // replaces it.
            get { return _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new DataErrorInfoSupport(this)); }
            set { _dataErrorInfoSupport = value; }
        }

        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        public string this[string columnName]
        {
            // Returns the helper's message for the named column; Error above gives the
            // object-level message.
            get { return DataErrorInfoSupport[columnName]; }
        }

        #endregion
        #region IUniqueEntity

        public Guid GetUID()
        {
            return UID;
        }

        #endregion
        
        #endregion
        
        #region Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Assigning the current value returns early, so the state is not flipped to
                // Modified.
                if (_uID == value) return;
                // The key may change only while tracking is off or the object is still Added; a
                // tracked Unchanged or Modified object throws.
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                _uID = value;
                OnPropertyChanged( "UID");
            }
        }
        
        [DataMember]
        public string TypeName
        {
            get { return _typeName; }
            set
            {
                if (_typeName == value) return;
                _typeName = value;
                OnPropertyChanged("TypeName");
            }
        }
        
        [DataMember]
        public string DefaultBPTemplate
        {
            get { return _defaultBPTemplate; }
            set
            {
                if (_defaultBPTemplate == value) return;
                _defaultBPTemplate = value;
                OnPropertyChanged("DefaultBPTemplate");
            }
        }

        /// <summary>
        /// Plain flag with no change notification; setting it leaves ChangeTracker.State untouched.
        /// </summary>
        [DataMember]
        public bool CardholdersIsLoaded { get; set; } = false;
        
        [DataMember]
        public TrackableCollection<Cardholder> Cardholders
        {
            get
            {
                if (_cardholders == null)
                {
                    // Subscribing on creation ensures items added through the getter also get
                    // their back-reference set.
                    _cardholders = new TrackableCollection<Cardholder>();
                    _cardholders.CollectionChanged += FixupCardholders;
                }
                return _cardholders;
            }
            set
            {
                // Reassigning the same instance is a no-op and raises no event.
                if (!ReferenceEquals(_cardholders, value))
                {
                    // Swapping the whole collection is refused while tracking is enabled, because
                    // the swap would bypass the per-item add and remove records.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cardholders != null)
                    {
                        // The handler moves from the old collection to the new one so the old one
                        // no longer patches this entity's cardholders.
                        _cardholders.CollectionChanged -= FixupCardholders;
                    }
                    _cardholders = value;
                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged += FixupCardholders;
                    }
                    // Raises PropertyChanged without touching ChangeTracker.State.
                    this.OnNavigationPropertyChanged("Cardholders");
                }
            }
        }
        
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified; Added and Deleted are kept, so a new or deleted object
            // keeps its pending action.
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
        /// Explicit interface event backed by the private _propertyChanged delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // Created lazily and subscribed so deletion can clear navigation properties.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // Detaches from the previous tracker so its state changes stop reaching this
                    // entity.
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
            // Only a transition to Deleted triggers clearing; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        protected bool IsDeserializing { get; private set; }
        
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, FixupCardholders skips its work so incoming items are not re-recorded.
            IsDeserializing = true;
        }
        
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after all members have been restored.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        #endregion

        #region Changement tracker

        private ObjectChangeTracker _changeTracker;

        #endregion

        #region Methods

        public virtual void Unit()
        {
            // The Cardholders setter throws while ChangeTracker.ChangeTrackingEnabled is true, so
            // the swap below is bracketed by StopTracking and StartTracking.
            this.StopTracking();
            // Iterates over a copied list so changes to Cardholders during the loop do not break
            // enumeration.
            foreach (var cardholder in Cardholders.ToList())
            {
                if (cardholder == null) continue;
                // The foreign key is saved before the reference is cleared and written back after,
                // so each cardholder keeps its type by UID alone.
                var id = cardholder.CardholderTypeUID;
                cardholder.CardholderType = null;
                cardholder.CardholderTypeUID = id;
            }
            this.Cardholders = new TrackableCollection<Cardholder>();
            this.StartTracking();
        }

        public virtual object Clone()
        {
            // Copies UID, TypeName and DefaultBPTemplate; the Cardholders collection is not
            // copied.
            CardholderType clone = new CardholderType();
            clone.UID = this.UID;
            clone.TypeName = this.TypeName;
            clone.DefaultBPTemplate = this.DefaultBPTemplate;
            // Marks the fresh clone as accepted so the copied values do not appear as pending
            // changes.
            clone.AcceptChanges();
            return clone;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing goes through the collection, so FixupCardholders sees the removal.
            Cardholders.Clear();
        }

        private void FixupCardholders(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns at once during deserialization, leaving back-references and tracking records
            // as they arrive.
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    // Each added cardholder is pointed back at this type.
                    item.CardholderType = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item is made tracked before its addition is recorded, so later
                        // edits to it are captured too.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cardholders", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another type keeps its new link.
                    if (ReferenceEquals(item.CardholderType, this))
                    {
                        item.CardholderType = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders",item);
                    }
                }
            }
        }

        #endregion

        #region Navigation property names
        /// <summary>
        /// Name string matching the one passed to OnNavigationPropertyChanged and the tracker for
        /// the Cardholders collection.
        /// </summary>
        public static readonly string CardholdersName = "Cardholders";
        #endregion
    }
}
