/*
 * Card entity that keeps its scalar values, its links to a cardholder, a reader function and
 * controller link items, and an ObjectChangeTracker consistent with one another. Each scalar
 * setter goes through OnPropertyChanged, which moves the tracker to Modified unless the card is
 * Added or Deleted, then raises PropertyChanged. The card itself listens to that event so that
 * every CardCode change is rearranged. Navigation setters call fixup methods that update the other
 * side's Cards list, the foreign key and the tracker's original values, and all fixups are skipped
 * while IsDeserializing is set. Helper methods derive technology type and reader function from
 * each other and test card codes.
 */
using RALNONO.Common;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Helpers;
using RALNONO.Common.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    [MetadataType(typeof(CardMetadata))]
    [DataServiceKey("UID")]
    [EntitySet("Cards")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Controllers_Cards))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(ReaderFunction))]
    public class Card : IDataErrorInfo, IHasNewAndWrong, IHasWrong, IHasNew, IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Card));

        #region Private Fields
    
        /// <summary>
        /// Holds the last value given to the ChFullName setter; the getter rebuilds the text from
        /// Cardholder and does not read this field.
        /// </summary>
        private string _chFullName;
        /// <summary>
        /// Created lazily by the DataErrorInfoSupport property and handed this card, so validation
        /// always has a target.
        /// </summary>
        private RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport _dataErrorInfoSupport;



        /// <summary>
        /// Raw flags behind IsNew and IsWrong; CanEditCardCode reads IsNew, and AddWrongData sets
        /// IsWrong.
        /// </summary>
        private bool _isNew;

        private bool _isWrong;
        private string _wrongDataInfo;

        private System.Guid _uID;
        private string _description;
        private byte _technologyType;
        private string _cardCode;
        private byte _status;
        private Nullable<System.Guid> _cardholderUID;
        private bool _isVirtual;
        private System.Guid _readerFunctionUID;
        private byte _badgeType;
        private string _data;
        /// <summary>
        /// Backing list for the controller link items; it is null until the getter first runs,
        /// which then attaches FixupControllers_Cards.
        /// </summary>
        private TrackableCollection<Controllers_Cards> _controllers_Cards;
        private Cardholder _cardholder;
        private ReaderFunction _readerFunction;
        /// <summary>
        /// Created on first access by the ChangeTracker getter, so every property that reads
        /// ChangeTracker also creates it.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        #endregion

        public Card() : this(System.Guid.NewGuid()) { }
        /// <summary>
        /// UID is assigned before the defaults and the event hookup, so the key is in place before
        /// any other setter goes through the tracker.
        /// </summary>
        public Card(System.Guid uid)
        {
            UID = uid;
            SetToDefault();

            RefreshNonSerializedMembers();

            // The listener is attached last, so no CardCode rearranging happens while the
            // constructor sets defaults.
            _propertyChanged += Card_PropertyChanged;
        }


        [IgnoreDataMember]
        [XmlIgnore]
        [NotMapped]
        public bool CanEditCardCode
        {
            // The code can be edited while no cardholder key is set, or at any time on a new card,
            // even one that already has a cardholder.
            get { return !CardholderUID.HasValue || IsNew; }
        }

        [IgnoreDataMember]
        [XmlIgnore]
        [NotMapped]
        public bool CannotEditCardCode
        {
            get { return !CanEditCardCode; }
        }

        [XmlIgnore]
        [NotMapped]
        public string ChFullName
        {
            get
            {
                // Computed on every read, e.g. "Smith John (A12)", or "Smith John" when the id
                // number is null or empty; an empty string means no cardholder is loaded.
                if (Cardholder == null) return string.Empty;
                string result = Cardholder.LastName + " " + Cardholder.FirstName;
                string idText = string.IsNullOrEmpty(Cardholder.CardholderIdNumber) ? string.Empty : " (" + this.Cardholder.CardholderIdNumber + ")";
                return result + idText;
            }
            set
            {
                // The setter only stores the value and raises a change notification;
                // RefreshNonSerializedMembers uses it to notify listeners after the cardholder
                // changes.
                if (value != _chFullName)
                {
                    _chFullName = value;
                    OnPropertyChanged("ChFullName");
                }
            }
        }



        public DataErrorInfoSupport DataErrorInfoSupport
        {
            // Lazily creates the validation helper on first use, so Error and the indexer always
            // have one to call.
            get { return _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport(this)); }
            set { _dataErrorInfoSupport = value; }
        }

        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>Whether the card is marked for deletion.</summary>
        public bool Deleted
        {
            // Reads the tracker state, so this is only true once the card has been marked deleted
            // through the tracker.
            get { return ChangeTracker.State == ObjectState.Deleted; }
        }

        [DataMember]
        public bool IsNew
        {
            get { return _isNew; }
            set
            {
                // Unlike the other flags, this raises a notification on every assignment, even
                // when the value does not change.
                _isNew = value;
                OnPropertyChanged("IsNew");
            }
        }

        [DataMember]
        public bool IsWrong
        {
            get { return _isWrong; }
            set
            {
                if (value != _isWrong)
                {
                    _isWrong = value;
                    OnPropertyChanged("IsWrong");
                }
            }
        }

        /// <summary>
        /// LPR cards are named by Description; all other technologies are named by CardCode.
        /// </summary>
        public string Name => IsLprCard() ? Description : CardCode;

        [DataMember]
        public string WrongDataInfo 
        {
            get { return _wrongDataInfo; }
            set
            {
                if (value != _wrongDataInfo)
                {
                    _wrongDataInfo = value;
                    OnPropertyChanged("WrongDataInfo");
                }
            }
        }



        /// <summary>
        /// Plain auto-property with no notification or tracking.
        /// </summary>
        public bool DoesNotExistInDatabase { get; set; }
        public string this[string columnName]
        {
            get
            {
                // Any exception from the validation helper is logged at debug level and reported
                // as an empty string, which IDataErrorInfo treats as "no error".
                string result = string.Empty;
                try
                {
                    result = DataErrorInfoSupport[columnName];
                }
                catch (Exception e)
                {
                    _logger.Debug(e);
                }
                return result;
            }
        }

        #region Methods
        
        /// <summary>
        /// Appends the text to the existing info with no separator; a null info is treated as empty
        /// first, so "a" then "b" gives "ab".
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;
            if (WrongDataInfo == null) WrongDataInfo = string.Empty;
            WrongDataInfo += data;
        }


        /// <summary>
        /// Virtual cards keep their reader function; for others, OSDP_RDR maps to the Wiegand
        /// function and Magnetic to the magnetic one, and any other technology, such as LPR, leaves
        /// ReaderFunctionUID as it is.
        /// </summary>
        public void UpdateReaderFunctionFromData()
        {
            if (!IsVirtual)
            {
                if (TechnologyType == (byte)CardEnums.TechnologyType.OSDP_RDR)
                    ReaderFunctionUID = ReaderFunction.WiegandUID;
                else if (TechnologyType == (byte)CardEnums.TechnologyType.Magnetic)
                    ReaderFunctionUID = ReaderFunction.MagneticUID;
            }
        }

        /// <summary>
        /// Reverse mapping: an LPR function gives LPR technology, Magnetic gives Magnetic, and
        /// every other function type falls back to OSDP_RDR.
        /// </summary>
        public void UpdateTechnologyFromFunction()
        {
            if (ReaderFunctionType == ReaderEnums.ReaderFunctionType.LPR)
                TechnologyType = (byte)CardEnums.TechnologyType.LPR;
            else TechnologyType = (byte)(ReaderFunctionType == ReaderEnums.ReaderFunctionType.Magnetic ? CardEnums.TechnologyType.Magnetic : CardEnums.TechnologyType.OSDP_RDR);
        }

        /// <summary>
        /// Runs again on each CardCode change through Card_PropertyChanged.
        /// </summary>
        public void ArrangeCardCode()
        {
            CardCode = ControllerHelper.CompleteAndArrangeCardCode(CardCode, 8);
        }

        /// <summary>
        /// The cardholder is assigned first because its fixup writes CardholderUID. The final
        /// CardholderUID assignment then keeps the cloned cardholder only if the keys match; the
        /// setter drops it otherwise. When the source has no cardholder, the current one stays only
        /// if its UID equals the copied key.
        /// </summary>
        public void CopyFromCard(Card card)
        {
            // The cardholder is cloned rather than shared, so this card is linked to a separate
            // Cardholder instance.
            if(card.Cardholder != null) Cardholder = (Cardholder)card.Cardholder.Clone();

            // Assigning a different UID throws if change tracking is enabled and the card is not
            // in the Added state.
            UID = card.UID;
            Description = card.Description;
            TechnologyType = card.TechnologyType;
            CardCode = card.CardCode;
            Status = card.Status;
            CardholderUID = card.CardholderUID;
        }

        public override bool Equals(object obj)
        {
            // The exact runtime types must match, so a subclass instance never equals a plain
            // Card.
            if (obj == null || GetType() != obj.GetType()) return false;

            Card card = obj as Card;

            // Seven key and scalar values are compared. IsVirtual, BadgeType, Data, the flags and
            // the navigation properties do not affect equality.
            if (_description == card.Description &&
                _status == card.Status &&
                _technologyType == card.TechnologyType &&
                _uID == card.UID &&
                _cardCode == card.CardCode &&
                _cardholderUID == card.CardholderUID &&
                _readerFunctionUID == card.ReaderFunctionUID
                ) return true;

            return false;
        }

        public System.Guid GetUID()
        {
            return UID;
        }

        public bool IsCardCodeEmpty()
        {
            // A null, empty or whitespace code counts as empty, and so does a code made only of
            // zeros with 8 to 12 digits; "0000000" (7 zeros) counts as not empty.
            if (string.IsNullOrWhiteSpace(CardCode)) return true;
            switch (CardCode)
            {
                case "0000000000":
                case "000000000":
                case "00000000":
                case "00000000000":
                case "000000000000":
                    return true;
            }

            return false;
        }

        public bool IsLongCardCode()
        {
            // Requires a non-null CardCode; for example, "123456789" (9 characters) returns true
            // and "12345678" returns false.
            return CardCode.Length > 8;
        }

        public bool IsLprCard()
        {
            return TechnologyType == (byte) CardEnums.TechnologyType.LPR;
        }

        public bool IsUnedited()
        {
            // A card counts as untouched only when it has no cardholder key, an empty code as
            // defined by IsCardCodeEmpty, and no description.
            bool isUnEdited = !CardholderUID.HasValue && IsCardCodeEmpty() && string.IsNullOrEmpty(Description);
            return isUnEdited;
        }

        public void MakeAsUsedIfFree()
        {
            // Only a Free card becomes Used; a card in any other status is left as it is.
            if (Status == (byte)CardStatuses.Free)
            {
                Status = (byte?)CardStatuses.Used ?? 1;
            }
        }

        public void DetachFromCardholder()
        {
            // Only a Used card goes back to Free; other statuses stay as they are and a warning is
            // logged, but the cardholder link is cleared in both cases.
            if (Status == (byte)CardStatuses.Used)
            {
                Status = (byte?)CardStatuses.Free ?? 0;
            }
            else
            {
                _logger.WarnFormat("The CARD {1} WAS NOT FREE BECAUSE IF WAS {0}", Status, CardCode);
            }
            // Clearing the navigation runs FixupCardholder, which also nulls the key; the explicit
            // CardholderUID assignment covers the case where only the key was set.
            Cardholder = null;
            CardholderUID = null;
            // OnPropertyChanged already marks the card Modified when a setter above changed a
            // value. This call covers a detach where nothing changed, so the card is still saved
            // as edited.
            if(ChangeTracker.State == ObjectState.Unchanged) this.MarkAsModified();
        }

        /// <summary>
        /// Builds the same text as the ChFullName getter and assigns it, so listeners are notified
        /// whenever the computed name differs from the last stored one.
        /// </summary>
        public void RefreshNonSerializedMembers()
        {
            if (Cardholder != null)
            {
                string result = Cardholder.LastName + " " + Cardholder.FirstName;
                string idText = string.IsNullOrEmpty(Cardholder.CardholderIdNumber) ? string.Empty : " (" + Cardholder.CardholderIdNumber + ")";
                ChFullName = result + idText;
            }
            else
            {
                ChFullName = string.Empty;
            }
        }

        /// <summary>
        /// Same steps as RefreshNonSerializedMembers: builds the name from the loaded Cardholder
        /// and assigns it to ChFullName.
        /// </summary>
        public void SetCardholderNames(IGetSingleItem provider)
        {
            if (Cardholder != null)
            {
                string result = Cardholder.LastName + " " + Cardholder.FirstName;
                string idText = string.IsNullOrEmpty(Cardholder.CardholderIdNumber) ? string.Empty : " (" + Cardholder.CardholderIdNumber + ")";
                ChFullName = result + idText;
            }
            else
            {
                ChFullName = string.Empty;
            }
        }
        public bool IsCardCodeCompatibleToFormat(bool decimal26)
        {
            // Leading zeros are ignored, and an all-zero code becomes "0". For example,
            // "00012345678" trims to "12345678".
            string trimmedCardCode = CardCode.TrimStart('0');
            if (trimmedCardCode.Length == 0) trimmedCardCode = "0";
            if (decimal26)
            {
                // With decimal26 set, the trimmed code must fit an Int32: "2147483647" passes and
                // "3000000000" fails, as does any code with non-digit characters.
                return int.TryParse(trimmedCardCode, out _);
            }

            // Otherwise only length counts: "12345678" passes, "123456789" fails.
            return trimmedCardCode.Length <= 8;
        }

        public void SetToDefault()
        {
            TechnologyType = (byte) CardEnums.TechnologyType.OSDP_RDR;
            // Resets technology, status, the new flag and the reader function. Each assignment
            // goes through the setters, so change tracking and notifications apply.
            Status = (byte?)CardStatuses.Free ?? 0;
            IsNew = false;
            ReaderFunctionUID = ReaderFunction.WiegandUID;
        }

        #endregion
        [NotMapped]
        [XmlIgnore]
        public ReaderEnums.ReaderFunctionType ReaderFunctionType
        {
            // Converts between the stored function key and the enum through the two static lookup
            // tables on ReaderFunction; the setter indexes the table by the enum's integer value.
            get { return ReaderFunction.GuidToReaderFunctionDictionary[ReaderFunctionUID]; }
            set { ReaderFunctionUID = ReaderFunction.FunctionGuidDictionary[(int)value]; }
        }

        /// <summary>
        /// Navigation property names kept as strings, matching the property names used in change
        /// notifications and tracker keys.
        /// </summary>
        public static readonly string Controllers_CardsName = "Controllers_Cards";
        public static readonly string CardholderName = "Cardholder";
        public static readonly string ReaderFunctionName = "ReaderFunction";

        public override string ToString()
        {
            return $"{CardCode} - ({UID.ToString()}) - {Description}";
        }

        private void Card_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CardCode")
            {
                // ArrangeCardCode sets CardCode again. The CardCode setter only raises the event
                // when the value differs, so this re-entry stops once the arranged code equals the
                // stored one.
                ArrangeCardCode();
            }
        }

        public void MarkAsModifiedIfUnchanged()
        {
            // Unlike OnPropertyChanged, this leaves Added and Deleted cards alone.
            if (ChangeTracker.State == ObjectState.Unchanged) this.MarkAsModified();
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
                    // The key may change only while tracking is off or while the card is Added;
                    // otherwise the change is refused with an exception.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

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

        [DataMember]
        public byte TechnologyType
        {
            get { return _technologyType; }
            set
            {
                if (_technologyType != value)
                {
                    _technologyType = value;
                    OnPropertyChanged("TechnologyType");
                }
            }
        }

        [DataMember]
        public string CardCode
        {
            get { return _cardCode; }
            set
            {
                if (_cardCode != value)
                {
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }

        [DataMember]
        public byte Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public Nullable<System.Guid> CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    // The old key is recorded before it changes, so the tracker keeps the original
                    // value.
                    ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
                    // Outside deserialization, a loaded cardholder whose UID no longer matches the
                    // new key is dropped, so the navigation and the key never disagree. During
                    // deserialization, the members arrive in no fixed order and are left alone.
                    if (!IsDeserializing)
                    {
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }

        [DataMember]
        public bool IsVirtual
        {
            get { return _isVirtual; }
            set
            {
                if (_isVirtual != value)
                {
                    _isVirtual = value;
                    OnPropertyChanged("IsVirtual");
                }
            }
        }

        [DataMember]
        public System.Guid ReaderFunctionUID
        {
            get { return _readerFunctionUID; }
            set
            {
                if (_readerFunctionUID != value)
                {
                    // Same pattern as CardholderUID: the original is recorded, and a loaded
                    // ReaderFunction with a different UID is cleared unless the card is being
                    // deserialized.
                    ChangeTracker.RecordOriginalValue("ReaderFunctionUID", _readerFunctionUID);
                    if (!IsDeserializing)
                    {
                        if (ReaderFunction != null && ReaderFunction.UID != value)
                        {
                            ReaderFunction = null;
                        }
                    }
                    _readerFunctionUID = value;
                    OnPropertyChanged("ReaderFunctionUID");
                }
            }
        }

        [DataMember]
        public byte BadgeType
        {
            get { return _badgeType; }
            set
            {
                if (_badgeType != value)
                {
                    _badgeType = value;
                    OnPropertyChanged("BadgeType");
                }
            }
        }

        [DataMember]
        public string Data
        {
            get { return _data; }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public bool Controllers_CardsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Controllers_Cards> Controllers_Cards
        {
            get
            {
                if (_controllers_Cards == null)
                {
                    _controllers_Cards = new TrackableCollection<Controllers_Cards>();
                    _controllers_Cards.CollectionChanged += FixupControllers_Cards;
                }
                return _controllers_Cards;
            }
            set
            {
                // The list can only be replaced while tracking is off, e.g. from Unit. The
                // collection-changed handler and the cascade-delete subscriptions move from the
                // old items to the new ones, so deleting this card still reaches each current link
                // item.
                if (!ReferenceEquals(_controllers_Cards, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers_Cards != null)
                    {
                        _controllers_Cards.CollectionChanged -= FixupControllers_Cards;
                        foreach (Controllers_Cards item in _controllers_Cards)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _controllers_Cards = value;
                    if (_controllers_Cards != null)
                    {
                        _controllers_Cards.CollectionChanged += FixupControllers_Cards;
                        foreach (Controllers_Cards item in _controllers_Cards)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Controllers_Cards");
                }
            }
        }

        [DataMember]
        public Cardholder Cardholder
        {
            get { return _cardholder; }
            set
            {
                // Assigning the same instance again does nothing; this also stops re-entry if
                // adding this card to the cardholder's Cards sets this property back.
                if (!ReferenceEquals(_cardholder, value))
                {
                    Cardholder previousValue = _cardholder;
                    _cardholder = value;
                    // The fixup runs after the field is updated, so it sees the new cardholder and
                    // gets the old one as an argument.
                    FixupCardholder(previousValue);
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }

        [DataMember]
        public ReaderFunction ReaderFunction
        {
            get { return _readerFunction; }
            set
            {
                if (!ReferenceEquals(_readerFunction, value))
                {
                    ReaderFunction previousValue = _readerFunction;
                    _readerFunction = value;
                    // Unlike the cardholder fixup, this one never clears ReaderFunctionUID, so
                    // setting the navigation to null keeps the key.
                    FixupReaderFunction(previousValue);
                    OnNavigationPropertyChanged("ReaderFunction");
                }
            }
        }

        #endregion

        #region ChangeTracking

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept so that a new or removed card is not downgraded to a
            // plain update; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify; the tracker state is handled by the fixup methods
        /// instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly over a private backing event, which the constructor
        /// also subscribes to for CardCode handling.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The state-change handler is attached as soon as the tracker is created, so a
                // delete always clears the navigation properties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // When a tracker is replaced, for example by deserialization, the handler moves
                // from the old tracker to the new one.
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
            // On delete, the links to the cardholder, the reader function and the controller link
            // items are all released.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Attached to another object's tracker; when that object moves to Deleted, this card is
        /// marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set for the whole time the serializer fills in members, so the key setters and
            // fixups don't null or rewire links that are only partly restored.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are restored, so the deserialized values are
            // not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches the card from every related object but keeps all foreign keys. Tracking is
        /// stopped first, both so that these steps are not recorded as edits and because
        /// Controllers_Cards can't be replaced while tracking is on.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();

            // The loop runs over a copy, so the loop does not depend on the collection staying the
            // same while each link item is detached. Each item's CardUID is saved and restored
            // around clearing its Card reference.
            foreach (Controllers_Cards item in Controllers_Cards.ToList())
            {
                if (item == null) continue;
                System.Guid cardUID = item.CardUID;
                item.Card = null;
                item.CardUID = cardUID;
            }
            Controllers_Cards = new TrackableCollection<Controllers_Cards>();

            // The key is taken from the loaded cardholder when there is one. It is written back
            // after the navigation is cleared, because FixupCardholder nulls CardholderUID when
            // Cardholder becomes null.
            Nullable<System.Guid> cardholderUID = Cardholder != null ? Cardholder.UID : CardholderUID;
            Cardholder = null;
            CardholderUID = cardholderUID;

            // Same save-and-restore as the cardholder, although clearing ReaderFunction alone
            // leaves its key in place.
            System.Guid readerFunctionUID = ReaderFunction != null ? ReaderFunction.UID : ReaderFunctionUID;
            ReaderFunction = null;
            ReaderFunctionUID = readerFunctionUID;

            this.StartTracking();
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        public virtual Card Clone()
        {
            // The parameterless constructor gives the clone a new Guid, which the next line
            // overwrites with this card's UID.
            Card clone = new Card();
            // Only scalar values are copied; navigation properties, IsNew, IsWrong and
            // WrongDataInfo are not.
            clone.UID = UID;
            clone.Description = Description;
            clone.TechnologyType = TechnologyType;
            clone.CardCode = CardCode;
            clone.Status = Status;
            clone.CardholderUID = CardholderUID;
            clone.IsVirtual = IsVirtual;
            clone.ReaderFunctionUID = ReaderFunctionUID;
            clone.BadgeType = BadgeType;
            clone.Data = Data;
            // Each assignment above went through the tracker, so AcceptChanges is called once they
            // are all done.
            clone.AcceptChanges();
            return clone;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing Cardholder also clears CardholderUID through its fixup, but clearing
            // ReaderFunction keeps ReaderFunctionUID.
            Controllers_Cards.Clear();
            Cardholder = null;
            ReaderFunction = null;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both sides in step: the card leaves the old cardholder's Cards list and joins the
        /// new one's, and the key follows the navigation. With skipKeys set, a null cardholder
        /// leaves CardholderUID unchanged.
        /// </summary>
        private void FixupCardholder(Cardholder previousValue, bool skipKeys = false)
        {
            if (IsDeserializing) return;

            if (previousValue != null && previousValue.Cards.Contains(this))
            {
                previousValue.Cards.Remove(this);
            }

            if (Cardholder != null)
            {
                if (!Cardholder.Cards.Contains(this))
                {
                    Cardholder.Cards.Add(this);
                }
                CardholderUID = Cardholder.UID;
            }
            else if (!skipKeys)
            {
                CardholderUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new cardholder equals the recorded original, the change has been undone
                // and the entry is removed; otherwise the previous cardholder is stored as the
                // original.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder") && ChangeTracker.OriginalValues["Cardholder"] == (object)Cardholder)
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                // A cardholder that is attached while this card is tracked also starts tracking,
                // so edits to it are recorded as well.
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cardholder.StartTracking();
                }
            }
        }

        private void FixupReaderFunction(ReaderFunction previousValue)
        {
            // The steps match FixupCardholder, except that a null reader function does not clear
            // ReaderFunctionUID.
            if (IsDeserializing) return;

            if (previousValue != null && previousValue.Cards.Contains(this))
            {
                previousValue.Cards.Remove(this);
            }

            if (ReaderFunction != null)
            {
                if (!ReaderFunction.Cards.Contains(this))
                {
                    ReaderFunction.Cards.Add(this);
                }
                ReaderFunctionUID = ReaderFunction.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A change back to the recorded original removes the entry; any other change
                // records the previous reader function.
                if (ChangeTracker.OriginalValues.ContainsKey("ReaderFunction") && ChangeTracker.OriginalValues["ReaderFunction"] == (object)ReaderFunction)
                {
                    ChangeTracker.OriginalValues.Remove("ReaderFunction");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ReaderFunction", previousValue);
                }
                if (ReaderFunction != null && !ReaderFunction.ChangeTracker.ChangeTrackingEnabled)
                {
                    ReaderFunction.StartTracking();
                }
            }
        }

        private void FixupControllers_Cards(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handles additions and removals in the link list. Each new item points back to this
            // card, is tracked if this card is, and follows this card's deletion.
            if (IsDeserializing) return;

            if (e.NewItems != null)
            {
                foreach (Controllers_Cards item in e.NewItems)
                {
                    // The item's back-reference is set to this card before tracking is recorded,
                    // so the link item and the recorded addition refer to the same card.
                    item.Card = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_Cards", item);
                    }
                    // Subscribing here means a later delete of this card cascades to the item
                    // through HandleCascadeDelete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controllers_Cards item in e.OldItems)
                {
                    // The back-reference is cleared only when it still points to this card, so an
                    // item that has already moved to another card keeps its new link.
                    if (ReferenceEquals(item.Card, this))
                    {
                        item.Card = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_Cards", item);
                        // A removed item that was saved before is marked deleted; an item that was
                        // still Added is only dropped from the list.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // The cascade subscription is removed, so deleting this card later does not
                    // affect an item that has left the list.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
