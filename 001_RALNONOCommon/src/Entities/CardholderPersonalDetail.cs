/*
 * A tracked entity holding a cardholder's contact and identification details. Its key UID is
 * shared with its Cardholder, and it also holds a collection of Users that point back to it.
 * Scalar setters raise PropertyChanged and, through OnPropertyChanged, move ChangeTracker.State to
 * Modified. Navigation setters and the Users collection events run Fixup methods that keep the
 * other side's back-reference in step and record original values or collection additions and
 * removals while tracking is enabled. Deserialization suspends those fixups through
 * IsDeserializing and enables tracking once it finishes. Unit detaches every relation with
 * tracking stopped, and Clone copies only the scalar fields.
 */
using System;
using System.Linq;

namespace RALNONO.Common.Entities
{
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(RALNONO.Common.Entities.MetaData.CardholderPersonalDetailsMetadata))]
    [System.Data.Services.Common.EntitySetAttribute("CardholderPersonalDetails")]
    [System.Data.Services.Common.DataServiceKeyAttribute("UID")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cardholder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    public class CardholderPersonalDetail : System.ComponentModel.IDataErrorInfo, RALNONO.Common.Collective.Interfaces.IEntityWithUID, RALNONO.Common.Collective.Interfaces.IEntity, RALNONO.Common.Collective.Interfaces.IUniqueEntity, System.ComponentModel.INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Built on first read of DataErrorInfoSupport; Error and the indexer both forward to it.
        /// </summary>
        private RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// Has no DataMember attribute, so DataContract serialization leaves it out, and Clone does
        /// not copy it either; the constructor starts it as an empty string rather than null.
        /// </summary>
        private string _calculatedPlateInternalCode;
        private System.Guid _uID;
        private string _officePhone;
        private string _cityOrDistrict;
        private string _streetOrApartment;
        private string _postCode;
        private string _privatePhoneOrFax;
        private string _carRegistrationNum;
        private string _company;
        private string _iDFreeText;
        private byte _iDType;
        private string _defaultBPTemplate;
        private string _mobile;
        private string _email;
    
        /// <summary>
        /// Every instance made this way gets a fresh random Guid as its key.
        /// </summary>
        public CardholderPersonalDetail() : this(System.Guid.NewGuid())
        {
        }
    
        public CardholderPersonalDetail(System.Guid uid)
        {
            // Assigned through the properties rather than the fields, so each assignment runs
            // OnPropertyChanged and can touch ChangeTracker.State.
            this.UID = uid;
            this.IDType = ((byte)(0));
            this.CalculatedPlateInternalCode = string.Empty;
        }
    
        public string CalculatedPlateInternalCode
        {
            get
            {
                return this._calculatedPlateInternalCode;
            }
            set
            {
                // Assigning the current value raises no notification and does not mark the object
                // Modified; string comparison is by value, so null and empty still count as
                // different.
                if (value != this._calculatedPlateInternalCode)
                {
                    this._calculatedPlateInternalCode = value;
                    this.OnPropertyChanged("CalculatedPlateInternalCode");
                }
            }
        }
    
        /// <summary>
        /// The setter may replace the support object; assigning null makes the getter build a new
        /// one on the next read.
        /// </summary>
        public RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if ((this._dataErrorInfoSupport == null))
                {
                    this._dataErrorInfoSupport = new RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport(this);
                }
                return this._dataErrorInfoSupport;
            }
            set
            {
                this._dataErrorInfoSupport = value;
            }
        }
    
        /// <summary>
        /// NotMapped keeps this validation-only property out of the persistence mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped()]
        public string Error
        {
            get
            {
                return this.DataErrorInfoSupport.Error;
            }
        }
    
        /// <summary>
        /// IDataErrorInfo indexer: returns whatever the support object reports for the named
        /// column.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return this.DataErrorInfoSupport[columnName];
            }
        }
    
        public System.Guid GetUID()
        {
            return this.UID;
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this._uID;
            }
            set
            {
                if (this._uID != value)
                {
                    // Key changes are only allowed while tracking is off or the entity is Added;
                    // for example, a tracked entity in the Modified state throws here.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added)))
                    {
                        throw new System.InvalidOperationException("The property \'UID\' is part of the object\'s key and cannot be changed. Changes to key pro" +
                                "perties can only be made when the object is not being tracked or is in the Added" +
                                " state.");
                    }
                    // While deserializing, members are restored as sent, so the Cardholder
                    // consistency check is skipped.
                    if ((IsDeserializing == false))
                    {
                        if ((this.Cardholder != null))
                        {
                            // The Cardholder must share this key, so a UID that no longer matches
                            // drops the link; setting Cardholder to null runs FixupCardholder,
                            // which clears the old Cardholder's back-reference.
                            if ((this.Cardholder.UID != value))
                            {
                                this.Cardholder = null;
                            }
                        }
                    }
                    this._uID = value;
                    this.OnPropertyChanged("UID");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficePhone
        {
            get
            {
                return this._officePhone;
            }
            set
            {
                if (this._officePhone != value)
                {
                    this._officePhone = value;
                    this.OnPropertyChanged("OfficePhone");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityOrDistrict
        {
            get
            {
                return this._cityOrDistrict;
            }
            set
            {
                if (this._cityOrDistrict != value)
                {
                    this._cityOrDistrict = value;
                    this.OnPropertyChanged("CityOrDistrict");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetOrApartment
        {
            get
            {
                return this._streetOrApartment;
            }
            set
            {
                if (this._streetOrApartment != value)
                {
                    this._streetOrApartment = value;
                    this.OnPropertyChanged("StreetOrApartment");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode
        {
            get
            {
                return this._postCode;
            }
            set
            {
                if (this._postCode != value)
                {
                    this._postCode = value;
                    this.OnPropertyChanged("PostCode");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivatePhoneOrFax
        {
            get
            {
                return this._privatePhoneOrFax;
            }
            set
            {
                if (this._privatePhoneOrFax != value)
                {
                    this._privatePhoneOrFax = value;
                    this.OnPropertyChanged("PrivatePhoneOrFax");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarRegistrationNum
        {
            get
            {
                return this._carRegistrationNum;
            }
            set
            {
                if (this._carRegistrationNum != value)
                {
                    this._carRegistrationNum = value;
                    this.OnPropertyChanged("CarRegistrationNum");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get
            {
                return this._company;
            }
            set
            {
                if (this._company != value)
                {
                    this._company = value;
                    this.OnPropertyChanged("Company");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDFreeText
        {
            get
            {
                return this._iDFreeText;
            }
            set
            {
                if (this._iDFreeText != value)
                {
                    this._iDFreeText = value;
                    this.OnPropertyChanged("IDFreeText");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IDType
        {
            get
            {
                return this._iDType;
            }
            set
            {
                // Same equality guard as the string properties, comparing byte values.
                if ((this._iDType != value))
                {
                    this._iDType = value;
                    this.OnPropertyChanged("IDType");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultBPTemplate
        {
            get
            {
                return this._defaultBPTemplate;
            }
            set
            {
                if (this._defaultBPTemplate != value)
                {
                    this._defaultBPTemplate = value;
                    this.OnPropertyChanged("DefaultBPTemplate");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                if (this._mobile != value)
                {
                    this._mobile = value;
                    this.OnPropertyChanged("Mobile");
                }
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if (this._email != value)
                {
                    this._email = value;
                    this.OnPropertyChanged("Email");
                }
            }
        }

        /// <summary>
        /// Principal of the identifying relationship; FixupCardholder copies its UID into this
        /// entity's UID.
        /// </summary>
        private Cardholder _cardholder;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get
            {
                return this._cardholder;
            }
            set
            {
                if ((this._cardholder != value))
                {
                    // When tracked and not Added, only a Cardholder with this same UID may be
                    // attached; null always passes, so the link can be cleared in any state.
                    if ((this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added)))
                    {
                        if ((value != null))
                        {
                            if ((this.UID != value.UID))
                            {
                                throw new System.InvalidOperationException("The principal end of an identifying relationship can only be changed when the depe" +
                                        "ndent end is in the Added state.");
                            }
                        }
                    }
                    // The old value is kept so FixupCardholder can detach it and record it as the
                    // original.
                    Cardholder previousValue = this._cardholder;
                    this._cardholder = value;
                    this.FixupCardholder(previousValue);
                    // Navigation changes raise PropertyChanged without changing State; the change
                    // is captured in OriginalValues instead.
                    this.OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded { get; set; }
    
        private TrackableCollection<User> _users;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TrackableCollection<User> Users
        {
            get
            {
                // The lazily created collection is subscribed to FixupUsers, so every add or
                // remove updates User.CardholderPersonalDetail.
                if ((this._users == null))
                {
                    this._users = new TrackableCollection<User>();
                    this._users.CollectionChanged += FixupUsers;
                }
                return this._users;
            }
            set
            {
                if ((this._users != value))
                {
                    // Swapping the collection raises no CollectionChanged, so its items would be
                    // neither fixed up nor recorded; this is why replacement is refused while
                    // tracking.
                    if ((this.ChangeTracker.ChangeTrackingEnabled == true))
                    {
                        throw new System.InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // Unsubscribing first stops the old collection from driving this entity's
                    // fixups after it is replaced.
                    if ((this._users != null))
                    {
                        this._users.CollectionChanged -= FixupUsers;
                    }
                    this._users = value;
                    if ((this._users != null))
                    {
                        this._users.CollectionChanged += FixupUsers;
                    }
                    this.OnNavigationPropertyChanged("Users");
                }
            }
        }
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted are kept as they are, and any other state becomes Modified; the event
        /// is raised after the state change, so handlers see the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if ((this.ChangeTracker.State != ObjectState.Added && this.ChangeTracker.State != ObjectState.Deleted))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Unlike OnPropertyChanged, this leaves ChangeTracker.State untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if ((this._propertyChanged != null))
            {
                this._propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers attach through an INotifyPropertyChanged
        /// reference; handlers are stored in _propertyChanged.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                this._propertyChanged += value;
            }
            remove
            {
                this._propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
        private ObjectChangeTracker _changeTracker;
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation also subscribes HandleObjectStateChanging, so a deletion is seen
                // however the tracker first came into being.
                if ((this._changeTracker == null))
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return this._changeTracker;
            }
            // A replacement tracker, such as one restored by deserialization, takes over the
            // subscription from the old one.
            set
            {
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                this._changeTracker = value;
                if ((this._changeTracker != null))
                {
                    this._changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        
        /// <summary>
        /// Moving to Deleted clears Cardholder and empties Users, which runs the fixups that detach
        /// the other sides.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                this.ClearNavigationProperties();
            }
        }
        
        /// <summary>
        /// Once subscribed to another object's ObjectStateChanging, this makes that object's
        /// deletion cascade to this entity through MarkAsDeleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if ((e.NewState == ObjectState.Deleted))
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; FixupCardholder,
        /// FixupUsers and the UID setter's Cardholder check all skip their work while it is set.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            this.IsDeserializing = true;
        }
        
        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            this.IsDeserializing = false;
            // Tracking is switched on only after every member has been restored.
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        #endregion
        /// <summary>
        /// These names match the keys used in OriginalValues and the collection records
        /// ("Cardholder" and "Users").
        /// </summary>
        public static readonly string CardholderName = "Cardholder";

        public static readonly string UsersName = "Users";

        /// <summary>
        /// Detaches this entity from its graph. With tracking stopped, the changes below create no
        /// original-value or collection records, and the Users setter does not throw. Tracking is
        /// restarted at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // Iterates over a snapshot, so the loop stays valid if detaching a User changes Users.
            foreach (var relatedEnd in Users.ToList())
            {
                if (relatedEnd == null)
                {
                    continue;
                }
                // The User's CardholderUID is saved and put back after the reference is cleared,
                // so it keeps the key value without holding the object.
                var cardholderUidTemp = relatedEnd.CardholderUID;
                relatedEnd.CardholderPersonalDetail = null;
                relatedEnd.CardholderUID = cardholderUidTemp;
            }
            // This must follow StopTracking, because the Users setter throws while tracking is
            // enabled; the new empty collection is subscribed to FixupUsers.
            Users = new TrackableCollection<User>();
            Guid uIDTemp;
            // The key is taken from the Cardholder when one is attached, so the detached entity
            // keeps the shared key after Cardholder becomes null.
            if (this.Cardholder != null)
            {
                uIDTemp = this.Cardholder.UID;
            }
            else
            {
                uIDTemp = this.UID;
            }
            this.Cardholder = null;
            this.UID = uIDTemp;
            this.StartTracking();
        }

        /// <summary>
        /// Shallow copy of the scalar data members only; Cardholder, Users,
        /// CalculatedPlateInternalCode and the validation support are not carried over.
        /// </summary>
        public virtual System.Object Clone()
        {
            // The fresh Guid made by the constructor is overwritten on the next line by this
            // entity's UID.
            CardholderPersonalDetail cloneObj = new CardholderPersonalDetail();
            cloneObj.UID = this.UID;
            cloneObj.OfficePhone = this.OfficePhone;
            cloneObj.CityOrDistrict = this.CityOrDistrict;
            cloneObj.StreetOrApartment = this.StreetOrApartment;
            cloneObj.PostCode = this.PostCode;
            cloneObj.PrivatePhoneOrFax = this.PrivatePhoneOrFax;
            cloneObj.CarRegistrationNum = this.CarRegistrationNum;
            cloneObj.Company = this.Company;
            cloneObj.IDFreeText = this.IDFreeText;
            cloneObj.IDType = this.IDType;
            cloneObj.DefaultBPTemplate = this.DefaultBPTemplate;
            cloneObj.Mobile = this.Mobile;
            cloneObj.Email = this.Email;
            // Called after all copies, so the clone does not keep the copying as pending
            // modifications.
            cloneObj.AcceptChanges();
            return cloneObj;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting null runs FixupCardholder, which clears the Cardholder's back-reference when
            // it still points here.
            this.Cardholder = null;
            this.Users.Clear();
        }
        private void FixupCardholder(Cardholder previousValue)
        {
            // Skipped during deserialization, so restored members are not rewritten or recorded.
            if (this.IsDeserializing)
            {
                return;
            }
            // ReferenceEquals stops this from clearing a back-reference that the old Cardholder
            // has already moved to a different detail object.
            if ((previousValue != null) && ReferenceEquals(previousValue.CardholderPersonalDetail, this))
            {
                previousValue.CardholderPersonalDetail = null;
            }
            if ((this.Cardholder != null))
            {
                this.Cardholder.CardholderPersonalDetail = this;
                // When tracked and not Added, the Cardholder setter has already required equal
                // keys, so this assignment changes nothing and cannot throw.
                this.UID = this.Cardholder.UID;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original is A and the Cardholder changes to B, so A is recorded;
                // setting it back to A finds OriginalValues["Cardholder"] == A and removes the
                // entry, leaving no net change.
                if (this.ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && (this.ChangeTracker.OriginalValues["Cardholder"] == this.Cardholder))
                {
                    this.ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                // Tracking spreads to a newly attached Cardholder.
                if ((this.Cardholder != null) && !this.Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Cardholder.StartTracking();
                }
            }
        }
        /// <summary>
        /// Reacts to Users changes. Added items get their back-reference and tracking and are
        /// recorded as additions. Removed items lose their back-reference only if it still points
        /// here, and are recorded as removals. A Replace event carries both lists and is handled in
        /// that order.
        /// </summary>
        private void FixupUsers(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (User item in e.NewItems)
                {
                    // The back-reference is set before tracking starts on the item, so the item's
                    // tracking begins from the already linked state.
                    item.CardholderPersonalDetail = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        this.ChangeTracker.RecordAdditionToCollectionProperties("Users", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (User item in e.OldItems)
                {
                    // Skipped when the removed User already points to another detail object, so
                    // that link is not broken.
                    if (ReferenceEquals(item.CardholderPersonalDetail, this))
                    {
                        item.CardholderPersonalDetail = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("Users", item);
                    }
                }
            }
        }
    }
}
