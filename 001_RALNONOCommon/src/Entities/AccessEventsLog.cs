/*
 * Holds one access event: reader, card, cardholder, escort, site and controller data, as a
 * data-contract entity keyed by UID. Nearly every setter compares the new value with the stored
 * one, and only on a change calls OnPropertyChanged. That method marks the lazily created
 * ChangeTracker as Modified, unless the object is Added or Deleted, and then raises
 * PropertyChanged. Deserialization flags IsDeserializing while members load and afterwards turns
 * change tracking on. When the tracker moves to Deleted, ClearNavigationProperties runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.Services.Common;

using RALNONO.Common.Collective;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// UID is declared as the data-service key. IsReference = true makes the DataContractSerializer
    /// keep object identity, so an instance reached twice in one graph is written once and
    /// referenced after that.
    /// </summary>
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [DataServiceEntity]
    public class AccessEventsLog : IObjectWithChangeTracker, INotifyPropertyChanged, IEventLogOwnedSites,IEventWithPastFlag,IEventWithTypeMember, IRelatedUIDs
    {
        #region Primitive Properties
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // The equality test comes before the key guard, so re-assigning the current UID is
                // a no-op and never throws, even on a tracked object.
                if (_uID != value)
                {
                    // Once tracking is on, the key can change only while the object is Added. For
                    // example, after OnDeserializedMethod enables tracking, an object in any other
                    // state throws here on a real UID change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    // Raising the change also moves a non-Added, non-Deleted tracker to Modified,
                    // so a permitted key change counts as an edit.
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
        [DataMember]
        public System.DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                if (_dateTime != value)
                {
                    _dateTime = value;
                    OnPropertyChanged("DateTime");
                }
            }
        }
        private System.DateTime _dateTime;

        [DataMember]
        public System.Guid ReaderUID
        {
            get { return _readerUID; }
            set
            {
                if (_readerUID != value)
                {
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private System.Guid _readerUID;

        [DataMember]
        public string CardCode
        {
            get { return _cardCode; }
            set
            {
                // String != compares contents, so assigning an equal string from a different
                // instance raises nothing and leaves the tracker state alone.
                if (_cardCode != value)
                {
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }
        private string _cardCode;

        [DataMember]
        public string ReaderName
        {
            get { return _readerName; }
            set
            {
                if (_readerName != value)
                {
                    _readerName = value;
                    OnPropertyChanged("ReaderName");
                }
            }
        }
        private string _readerName;

        /// <summary>
        /// Treated as bit flags by IsAccessGranted, which reads only the lowest bit; the other bits
        /// are not interpreted in this class.
        /// </summary>
        [DataMember]
        public int Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        private int _type;

        [DataMember]
        public int AccessDeniedCode
        {
            get { return _accessDeniedCode; }
            set
            {
                if (_accessDeniedCode != value)
                {
                    _accessDeniedCode = value;
                    OnPropertyChanged("AccessDeniedCode");
                }
            }
        }
        private int _accessDeniedCode;

        [DataMember]
        public bool IsEscort
        {
            get { return _isEscort; }
            set
            {
                if (_isEscort != value)
                {
                    _isEscort = value;
                    OnPropertyChanged("IsEscort");
                }
            }
        }
        private bool _isEscort;

        [DataMember]
        public string EscortCardCode
        {
            get { return _escortCardCode; }
            set
            {
                if (_escortCardCode != value)
                {
                    _escortCardCode = value;
                    OnPropertyChanged("EscortCardCode");
                }
            }
        }
        private string _escortCardCode;

        [DataMember]
        public bool IsSlave
        {
            get { return _isSlave; }
            set
            {
                if (_isSlave != value)
                {
                    _isSlave = value;
                    OnPropertyChanged("IsSlave");
                }
            }
        }
        private bool _isSlave;

        [DataMember]
        public string CardholderFirstName
        {
            get { return _cardholderFirstName; }
            set
            {
                if (_cardholderFirstName != value)
                {
                    _cardholderFirstName = value;
                    OnPropertyChanged("CardholderFirstName");
                }
            }
        }
        private string _cardholderFirstName;

        [DataMember]
        public string CardholderLastName
        {
            get { return _cardholderLastName; }
            set
            {
                if (_cardholderLastName != value)
                {
                    _cardholderLastName = value;
                    OnPropertyChanged("CardholderLastName");
                }
            }
        }

        private string _cardholderLastName;

        [DataMember]
        public System.Guid CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private System.Guid _cardholderUID;

        [DataMember]
        public string EscortFirstName
        {
            get { return _escortFirstName; }
            set
            {
                if (_escortFirstName != value)
                {
                    _escortFirstName = value;
                    OnPropertyChanged("EscortFirstName");
                }
            }
        }
        private string _escortFirstName;

        [DataMember]
        public string EscortLastName
        {
            get { return _escortLastName; }
            set
            {
                if (_escortLastName != value)
                {
                    _escortLastName = value;
                    OnPropertyChanged("EscortLastName");
                }
            }
        }
        private string _escortLastName;

        [DataMember]
        public System.Guid? EscortUID
        {
            get { return _escortUID; }
            set
            {
                // Lifted Guid? comparison: null to null is no change, while null to a value or a
                // value to null counts as a change and is tracked.
                if (_escortUID != value)
                {
                    _escortUID = value;
                    OnPropertyChanged("EscortUID");
                }
            }
        }
        private System.Guid? _escortUID;

        [DataMember]
        public System.Guid? CardholderTypeUID
        {
            get { return _cardholderTypeUID; }
            set
            {
                if (_cardholderTypeUID != value)
                {
                    _cardholderTypeUID = value;
                    OnPropertyChanged("CardholderTypeUID");
                }
            }
        }
        private System.Guid? _cardholderTypeUID;

        [DataMember]
        public string CardholderTypeName
        {
            get { return _cardholderTypeName; }
            set
            {
                if (_cardholderTypeName != value)
                {
                    _cardholderTypeName = value;
                    OnPropertyChanged("CardholderTypeName");
                }
            }
        }
        private string _cardholderTypeName;

        [DataMember]
        public byte TransactionCode
        {
            get { return _transactionCode; }
            set
            {
                if (_transactionCode != value)
                {
                    _transactionCode = value;
                    OnPropertyChanged("TransactionCode");
                }
            }
        }
        /// <summary>
        /// Also read by VisibleTransactionCode, which has no setter, no DataMember and no
        /// notification of its own. It returns 0 for codes 1 and 20–29, except 26 and 27, and
        /// passes any other code through. For example, 22 gives 0, 26 gives 26 and 5 gives 5.
        /// </summary>
        private byte _transactionCode;

        /// <summary>
        /// Indicates whether the transaction should be shown in the events grid (LiveView). 
        /// </summary>
        public byte VisibleTransactionCode =>
            (TransactionCode == 1 || TransactionCode>=20 &&
             TransactionCode<=29) ? 
                (TransactionCode == 26 || 
                  TransactionCode == 27) ? TransactionCode : (byte)0 : TransactionCode;

        [DataMember]
        public DateTime JournalUpdateDateTime
        {
            get { return _journalUpdateDateTime; }
            set
            {
                if (_journalUpdateDateTime != value)
                {
                    _journalUpdateDateTime = value;
                    OnPropertyChanged("JournalUpdateDateTime");
                }
            }
        }
        private System.DateTime _journalUpdateDateTime;

        [DataMember]
        public bool IsPastEvent
        {
            get { return _isPastEvent; }
            set
            {
                if (_isPastEvent != value)
                {
                    _isPastEvent = value;
                    OnPropertyChanged("IsPastEvent");
                }
            }
        }
        private bool _isPastEvent;

        [DataMember]
        public long LogID
        {
            get { return _logID; }
            set
            {
                if (_logID != value)
                {
                    _logID = value;
                    OnPropertyChanged("LogID");
                }
            }
        }
        private long _logID;

        /// <summary>
        /// Auto-property with no notification, so setting it never marks the object Modified.
        /// DepartmentUID and AccessType behave the same way.
        /// </summary>
        [DataMember]
        public System.Nullable<System.Guid> AlarmZoneUID { get; set; }

        [DataMember]
        public string CarRegistrationNum
        {
            get { return _carRegistrationNum; }
            set
            {
                if (_carRegistrationNum != value)
                {
                    _carRegistrationNum = value;
                    OnPropertyChanged("CarRegistrationNum");
                }
            }
        }
        private string _carRegistrationNum;

        [DataMember]
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                if (_companyName != value)
                {
                    _companyName = value;
                    OnPropertyChanged("CompanyName");
                }
            }
        }
        private string _companyName;

        [DataMember]
        public string DepartmentName
        {
            get { return _departmentName; }
            set
            {
                if (_departmentName != value)
                {
                    _departmentName = value;
                    OnPropertyChanged("DepartmentName");
                }
            }
        }
        private string _departmentName;

        [DataMember]
        public System.Nullable<System.Guid> DepartmentUID { get; set; }

        [DataMember]
        public byte InOutType
        {
            get { return _inOutType; }
            set
            {
                if (_inOutType != value)
                {
                    _inOutType = value;
                    OnPropertyChanged("InOutType");
                }
            }
        }
        private byte _inOutType;

        [DataMember]
        public byte AccessType { get; set; }

        [DataMember]
        public int ReaderFunctionCodes
        {
            get { return _readerFunctionCodes; }
            set
            {
                if (_readerFunctionCodes != value)
                {
                    _readerFunctionCodes = value;
                    OnPropertyChanged("ReaderFunctionCodes");
                }
            }
        }
        private int _readerFunctionCodes;

        /// <summary>
        /// Carries no DataMember, so it is not serialized. Nothing in this class ties it to
        /// ReaderFunctionCodes, which is serialized.
        /// </summary>
        public ReaderEnums.ReaderFunctionType ReaderFunctionCode1 { get; set; }

        [DataMember]
        public string CardholderIdNumber
        {
            get { return _cardholderIdNumber; }
            set
            {
                if (_cardholderIdNumber != value)
                {
                    _cardholderIdNumber = value;
                    OnPropertyChanged("CardholderIdNumber");
                }
            }
        }
        private string _cardholderIdNumber;

        [DataMember]
        public string ControllerName
        {
            get { return _controllerName; }
            set
            {
                if (_controllerName != value)
                {
                    _controllerName = value;
                    OnPropertyChanged("ControllerName");
                }
            }
        }
        private string _controllerName;

        [DataMember]
        public System.Nullable<System.Guid> ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private System.Nullable<System.Guid> _controllerUID;

        /// <summary>
        /// Unlike RelatedUIDs it has no initializer, so it stays null until assigned or
        /// deserialized, and replacing it raises no change notification.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<System.Guid> ConnectedAgUIDs { get; set; }

        /// <summary>
        /// Indicates whether the access was granted
        /// </summary>
        public bool IsAccessGranted()
        {
            // Tests the lowest bit of Type: Type 3 (binary 11) gives true and Type 2 (binary 10)
            // gives false. As a method rather than a property, it is never part of the serialized
            // data.
            bool res = (Type & 1) != 0;
            return res;
        }

        [DataMember] 
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }

        }
        private Guid _ownerSiteUID;

        [DataMember] 
        public string AdditionalSites
        {
            get { return _additionalSites; }
            set
            {
                if (_additionalSites != value)
                {
                    _additionalSites = value;
                    OnPropertyChanged("AdditionalSites");
                }
            }

        }
        private string _additionalSites;

        [DataMember]
        public string OwnerSiteName
        {
            get { return _ownerSiteName; }
            set
            {
                if (_ownerSiteName != value)
                {
                    _ownerSiteName = value;
                    OnPropertyChanged("OwnerSiteName");
                }
            }

        }
        private string _ownerSiteName;

        [DataMember]
        public string AdditionalSitesNames
        {
            get { return _additionalSitesNames; }
            set
            {
                if (_additionalSitesNames != value)
                {
                    _additionalSitesNames = value;
                    OnPropertyChanged("AdditionalSitesNames");
                }
            }

        }
        private string _additionalSitesNames;


        #endregion

        #region Navigation Properties
        /// <summary>
        /// Neither navigation property is a DataMember, so neither travels with the serialized
        /// object.
        /// </summary>
        public Cardholder Cardholder
        {
            get => _cardholder;
            // There is no equality check here, so every assignment, even of the same instance,
            // raises PropertyChanged. Because it goes through OnPropertyChanged rather than
            // OnNavigationPropertyChanged, it also marks the object Modified.
            set
            {
                _cardholder = value;
                OnPropertyChanged("Cardholder");
            }
        }
        private Cardholder _cardholder;

        public Cardholder Escort
        {
            get { return _escort; }
            set
            {
                _escort = value;
                OnPropertyChanged("Escort");
            }
        }
        private Cardholder _escort;

        #endregion

        /// <summary>
        /// The initializer runs only for instances built through a constructor. The
        /// DataContractSerializer does not run initializers, so a deserialized object holds only
        /// what the payload supplied here. Changes made inside the collection do not reach
        /// OnPropertyChanged.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// Added is preserved so a new object is still treated as new, and Deleted is preserved so
        /// an edit cannot revive it. Any other state becomes Modified. Reading ChangeTracker here
        /// creates a tracker if none exists yet.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the event is skipped, so a change with no listeners only updates
            // the tracker state.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises the same notification as OnPropertyChanged but leaves ChangeTracker.State
        /// untouched.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation, so handlers can be attached only through an
        /// INotifyPropertyChanged reference; they are stored in the private _propertyChanged
        /// delegate.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;

        #region ChangeTracking
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means the getter never returns null. The state-changing handler is
                // attached only when the tracker is created here or assigned through the setter.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker first stops a replaced tracker from still
                // clearing this object's navigation properties. It also prevents the handler being
                // attached twice when the same tracker is assigned again.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Assigning null leaves the field empty; the next read of the getter then builds a
                // fresh tracker.
                if (_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted acts here; every other state change is ignored.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// The attribute targets the property's backing field; as the property is not a DataMember,
        /// the DataContractSerializer also skips it.
        /// </summary>
        [field: NonSerialized]
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Runs before any member is read, so the flag is true while setters fire during
            // loading.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking turns on only after every member is loaded, so the key guard in UID does
            // not block setting the key during deserialization. Reading ChangeTracker here creates
            // a tracker if the payload carried none.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        /// <summary>
        /// Empty here, so deleting this object leaves Cardholder and Escort set; an override can
        /// drop them when the state becomes Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {

        }
        #endregion
    }
}
