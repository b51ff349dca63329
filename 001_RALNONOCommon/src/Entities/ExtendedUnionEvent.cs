/*
 * Holds one event record in flat form, with card, reader, input, user, network, controller and
 * site data side by side, as a serializable entity that tracks its own edits. Each property setter
 * compares the new value with the stored one. Only on a real change does it store the value and
 * call OnPropertyChanged, which moves the shared ObjectChangeTracker to Modified unless it is
 * Added or Deleted, and then raises PropertyChanged. The setters for UID, DateTime, EventType and
 * OwnerSiteUID first refuse changes while tracking is on and the state is not Added. The tracker
 * is created lazily on first read, and OnDeserializedMethod switches tracking on once a serialized
 * copy has been rebuilt.
 */
namespace RALNONO.Common.Entities
{
    using System;
    using System.Data.Services.Common;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it by id, so shared or cyclic references survive a round trip. DataServiceKey names only
    /// UID as the key a data service uses to address the entity. The key guard in the setters
    /// covers DateTime, EventType and OwnerSiteUID as well.
    /// </summary>
    [DataContract(IsReference=true)]
    [DataServiceKey("UID")]
    public class ExtendedUnionEvent : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties
        /// <summary>
        /// This is a key property. A change is rejected with InvalidOperationException when
        /// tracking is enabled and the state is anything but Added, for example Unchanged or
        /// Modified. The check sits inside the inequality test, so assigning the value already held
        /// never throws. Because the check runs before the assignment, a rejected change leaves the
        /// field, the tracker state and the listeners untouched.
        /// </summary>
        [DataMember]
        public global::System.Guid UID
        {
            // Getters return the stored field with no side effects and never read the tracker, so
            // reading a property cannot mark the object Modified.
            get
            {
                return _uID;
            }
            set
            {
                // Guid equality is by value, so a separately built Guid equal to the stored one
                // counts as no change and raises nothing.
                if (_uID != value)
                {
                    // Reading ChangeTracker here creates the tracker if none exists yet, so this
                    // guard never dereferences null.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Assignment happens only after the guard passes, and the notification follows
                    // it, so handlers that read UID already see the new key.
                    _uID = value;
                    // The string passed must match the property name exactly, or listeners bound
                    // to UID will not see the change.
                    OnPropertyChanged("UID");
                }
            }
        }
        /// <summary>
        /// Written only through the setter. The data contract serializer also goes through the
        /// setter, because DataMember sits on the property, so deserialized values pass the same
        /// guard.
        /// </summary>
        private global::System.Guid _uID;
    
        /// <summary>
        /// This is also a guarded key part. The != operator on DateTime compares ticks only and
        /// ignores DateTimeKind. A Local value replaced by a Utc value with the same tick count
        /// therefore counts as no change: nothing is stored, no event fires and the guard does not
        /// throw.
        /// </summary>
        [DataMember]
        public global::System.DateTime DateTime
        {
            get
            {
                return _dateTime;
            }
            set
            {
                if (_dateTime != value)
                {
                    // This is the same rule as for UID. With tracking on, only an Added object may
                    // take a new timestamp, and an Unchanged or Modified one throws before any
                    // field is written.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DateTime' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dateTime = value;
                    OnPropertyChanged("DateTime");
                }
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue, the default for the type, until the setter runs.
        /// </summary>
        private global::System.DateTime _dateTime;
    
        /// <summary>
        /// A nullable Guid with no key guard, so it may change in any tracking state. The lifted !=
        /// treats null and any value as different and two nulls as equal. Clearing an already null
        /// reader therefore raises nothing, while setting a Guid over null marks the entity
        /// Modified.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> ReaderUID
        {
            get
            {
                return _readerUID;
            }
            set
            {
                if (_readerUID != value)
                {
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _readerUID;
    
        /// <summary>
        /// String != compares content ordinally, so an equal string built elsewhere is ignored.
        /// Strings that differ only in letter case count as different, for example upper and lower
        /// case versions of the same code, so that change notifies and marks the object Modified.
        /// </summary>
        [DataMember]
        public string CardCode
        {
            get
            {
                return _cardCode;
            }
            set
            {
                if (_cardCode != value)
                {
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }
        private string _cardCode;
    
        /// <summary>
        /// The third guarded key part, and the only string among the guarded properties. Because
        /// the comparison is ordinal, changing only the letter case still counts as a key change
        /// and throws on a tracked object that is not Added.
        /// </summary>
        [DataMember]
        public string EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                if (_eventType != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'EventType' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _eventType = value;
                    OnPropertyChanged("EventType");
                }
            }
        }
        private string _eventType;
    
        /// <summary>
        /// Free to change in any state. Like every unguarded setter it moves a tracked Unchanged
        /// object to Modified on the first real change, and later changes keep it Modified.
        /// </summary>
        [DataMember]
        public string Access_ReaderName
        {
            get
            {
                return _access_ReaderName;
            }
            set
            {
                if (_access_ReaderName != value)
                {
                    _access_ReaderName = value;
                    OnPropertyChanged("Access_ReaderName");
                }
            }
        }
        private string _access_ReaderName;
    
        /// <summary>
        /// A nullable int with no range check in this setter, so any int or null is stored. Setting
        /// 0 over null is a change, because the lifted comparison treats null as distinct from
        /// every number.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> AccessType
        {
            get
            {
                return _accessType;
            }
            set
            {
                if (_accessType != value)
                {
                    _accessType = value;
                    OnPropertyChanged("AccessType");
                }
            }
        }
        private global::System.Nullable<int> _accessType;
    
        /// <summary>
        /// Nothing in this class ties this value to AccessType, AlarmType, TechnicalType or
        /// CommType; each is set and notified on its own.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> AuditType
        {
            get
            {
                return _auditType;
            }
            set
            {
                if (_auditType != value)
                {
                    _auditType = value;
                    OnPropertyChanged("AuditType");
                }
            }
        }
        private global::System.Nullable<int> _auditType;
    
        /// <summary>
        /// The notification uses the literal name AlarmType. If the property is renamed the string
        /// must change with it, or bound listeners will wait for a name that never fires.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                if (_alarmType != value)
                {
                    _alarmType = value;
                    OnPropertyChanged("AlarmType");
                }
            }
        }
        private global::System.Nullable<int> _alarmType;
    
        /// <summary>
        /// Like every notifying setter, a change here moves only the single tracker state to
        /// Modified. This class keeps no list of which properties changed.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> TechnicalType
        {
            get
            {
                return _technicalType;
            }
            set
            {
                if (_technicalType != value)
                {
                    _technicalType = value;
                    OnPropertyChanged("TechnicalType");
                }
            }
        }
        private global::System.Nullable<int> _technicalType;
    
        /// <summary>
        /// Assigning an equal value does nothing. Writing 3 over 3 neither raises CommType nor
        /// touches the state, so repeated loads of the same data leave an Unchanged object
        /// Unchanged.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> CommType
        {
            get
            {
                return _commType;
            }
            set
            {
                if (_commType != value)
                {
                    _commType = value;
                    OnPropertyChanged("CommType");
                }
            }
        }
        private global::System.Nullable<int> _commType;
    
        /// <summary>
        /// The code is stored as given; this class maps no codes to meanings and rejects none.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> AccessDeniedCode
        {
            get
            {
                return _accessDeniedCode;
            }
            set
            {
                if (_accessDeniedCode != value)
                {
                    _accessDeniedCode = value;
                    OnPropertyChanged("AccessDeniedCode");
                }
            }
        }
        private global::System.Nullable<int> _accessDeniedCode;
    
        /// <summary>
        /// A nullable bool has three states: null, false and true. Moving from null to false is a
        /// change that notifies and marks the object Modified, even if a caller treats null as
        /// false.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> IsEscort
        {
            get
            {
                return _isEscort;
            }
            set
            {
                if (_isEscort != value)
                {
                    _isEscort = value;
                    OnPropertyChanged("IsEscort");
                }
            }
        }
        private global::System.Nullable<bool> _isEscort;
    
        /// <summary>
        /// Not checked against IsEscort, so an escort card code can be stored while IsEscort is
        /// false or null.
        /// </summary>
        [DataMember]
        public string EscortCardCode
        {
            get
            {
                return _escortCardCode;
            }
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
    
        /// <summary>
        /// Only a move between two of null, false and true notifies; writing true over true is
        /// skipped.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> IsSlave
        {
            get
            {
                return _isSlave;
            }
            set
            {
                if (_isSlave != value)
                {
                    _isSlave = value;
                    OnPropertyChanged("IsSlave");
                }
            }
        }
        private global::System.Nullable<bool> _isSlave;
    
        /// <summary>
        /// Name fields are stored exactly as given, with no trimming or case change. A value with a
        /// trailing space therefore differs from the trimmed one and triggers a change.
        /// </summary>
        [DataMember]
        public string CardholderFirstName
        {
            get
            {
                return _cardholderFirstName;
            }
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
    
        /// <summary>
        /// Each name half notifies separately. Setting first and last name raises two
        /// PropertyChanged events, and the state moves to Modified on the first of them.
        /// </summary>
        [DataMember]
        public string CardholderLastName
        {
            get
            {
                return _cardholderLastName;
            }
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
    
        /// <summary>
        /// Nothing here keeps CardholderUID, the cardholder name fields and CardholderIdNumber
        /// consistent with each other; each is a separate field with its own notification.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> CardholderUID
        {
            get
            {
                return _cardholderUID;
            }
            set
            {
                if (_cardholderUID != value)
                {
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _cardholderUID;
    
        /// <summary>
        /// Escort name fields follow the same rules as the cardholder ones: stored verbatim,
        /// compared ordinally and notified one at a time.
        /// </summary>
        [DataMember]
        public string EscortFirstName
        {
            get
            {
                return _escortFirstName;
            }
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
            get
            {
                return _escortLastName;
            }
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
    
        /// <summary>
        /// Independent of EscortCardCode and IsEscort; this class applies no cross-field rule among
        /// them.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> EscortUID
        {
            get
            {
                return _escortUID;
            }
            set
            {
                if (_escortUID != value)
                {
                    _escortUID = value;
                    OnPropertyChanged("EscortUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _escortUID;
    
        /// <summary>
        /// Changing this UID does not refresh CardholderTypeName. Both are plain fields that
        /// callers set separately.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> CardholderTypeUID
        {
            get
            {
                return _cardholderTypeUID;
            }
            set
            {
                if (_cardholderTypeUID != value)
                {
                    _cardholderTypeUID = value;
                    OnPropertyChanged("CardholderTypeUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _cardholderTypeUID;
    
        /// <summary>
        /// Stored with no lookup against CardholderTypeUID, so the two can disagree if only one is
        /// updated.
        /// </summary>
        [DataMember]
        public string CardholderTypeName
        {
            get
            {
                return _cardholderTypeName;
            }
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
    
        /// <summary>
        /// A nullable byte, so the range is 0 to 255. A wider number must be converted before
        /// assignment, and in C#'s default unchecked context a cast wraps, so 256 becomes 0.
        /// </summary>
        [DataMember]
        public global::System.Nullable<byte> TransactionCode
        {
            get
            {
                return _transactionCode;
            }
            set
            {
                if (_transactionCode != value)
                {
                    _transactionCode = value;
                    OnPropertyChanged("TransactionCode");
                }
            }
        }
        private global::System.Nullable<byte> _transactionCode;
    
        /// <summary>
        /// The acknowledged and confirmed flags are independent. The class does not require
        /// IsAcknowledged before IsConfirmed, and it does not clear one when the other changes.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> IsAcknowledged
        {
            get
            {
                return _isAcknowledged;
            }
            set
            {
                if (_isAcknowledged != value)
                {
                    _isAcknowledged = value;
                    OnPropertyChanged("IsAcknowledged");
                }
            }
        }
        private global::System.Nullable<bool> _isAcknowledged;
    
        /// <summary>
        /// Setting true here leaves IsAcknowledged as it was; each flag moves only through its own
        /// setter.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> IsConfirmed
        {
            get
            {
                return _isConfirmed;
            }
            set
            {
                if (_isConfirmed != value)
                {
                    _isConfirmed = value;
                    OnPropertyChanged("IsConfirmed");
                }
            }
        }
        private global::System.Nullable<bool> _isConfirmed;
    
        /// <summary>
        /// The user name parts are separate from UserName and from the audit, alarm and general
        /// user fields further down. None of them is derived from another.
        /// </summary>
        [DataMember]
        public string UserLastName
        {
            get
            {
                return _userLastName;
            }
            set
            {
                if (_userLastName != value)
                {
                    _userLastName = value;
                    OnPropertyChanged("UserLastName");
                }
            }
        }
        private string _userLastName;
    
        /// <summary>
        /// A nullable Guid; assigning null over a value is a real change and notifies.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> UserUID
        {
            get
            {
                return _userUID;
            }
            set
            {
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _userUID;
    
        [DataMember]
        public string UserFirstName
        {
            get
            {
                return _userFirstName;
            }
            set
            {
                if (_userFirstName != value)
                {
                    _userFirstName = value;
                    OnPropertyChanged("UserFirstName");
                }
            }
        }
        private string _userFirstName;
    
        /// <summary>
        /// A plain string with no link to InputUID; renaming the input here does not alter the UID.
        /// </summary>
        [DataMember]
        public string InputName
        {
            get
            {
                return _inputName;
            }
            set
            {
                if (_inputName != value)
                {
                    _inputName = value;
                    OnPropertyChanged("InputName");
                }
            }
        }
        private string _inputName;
    
        /// <summary>
        /// Like every nullable Guid here, null and a value compare as unequal, so either direction
        /// of change notifies.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> InputUID
        {
            get
            {
                return _inputUID;
            }
            set
            {
                if (_inputUID != value)
                {
                    _inputUID = value;
                    OnPropertyChanged("InputUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _inputUID;
    
        /// <summary>
        /// Kept apart from Access_ReaderName and CommReaderName. Each reader name is set and
        /// notified on its own, with nothing copied between them.
        /// </summary>
        [DataMember]
        public string ReaderName
        {
            get
            {
                return _readerName;
            }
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
        /// The Tech-prefixed fields do not derive from the matching plain ones; TechInputName is
        /// not filled from InputName.
        /// </summary>
        [DataMember]
        public string TechInputName
        {
            get
            {
                return _techInputName;
            }
            set
            {
                if (_techInputName != value)
                {
                    _techInputName = value;
                    OnPropertyChanged("TechInputName");
                }
            }
        }
        private string _techInputName;
    
        /// <summary>
        /// A nullable Guid with no key guard, so it can be set in any tracking state.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> TechReaderUID
        {
            get
            {
                return _techReaderUID;
            }
            set
            {
                if (_techReaderUID != value)
                {
                    _techReaderUID = value;
                    OnPropertyChanged("TechReaderUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _techReaderUID;
    
        [DataMember]
        public global::System.Nullable<global::System.Guid> TechInputUID
        {
            get
            {
                return _techInputUID;
            }
            set
            {
                if (_techInputUID != value)
                {
                    _techInputUID = value;
                    OnPropertyChanged("TechInputUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _techInputUID;
    
        /// <summary>
        /// Stored verbatim; NetworkUID does not have to be set for a name to be stored.
        /// </summary>
        [DataMember]
        public string NetworkName
        {
            get
            {
                return _networkName;
            }
            set
            {
                if (_networkName != value)
                {
                    _networkName = value;
                    OnPropertyChanged("NetworkName");
                }
            }
        }
        private string _networkName;
    
        /// <summary>
        /// Clearing this to null when it is already null is skipped and raises nothing.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> NetworkUID
        {
            get
            {
                return _networkUID;
            }
            set
            {
                if (_networkUID != value)
                {
                    _networkUID = value;
                    OnPropertyChanged("NetworkUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _networkUID;
    
        /// <summary>
        /// Plain text stored as given; no parsing or lookup happens on assignment.
        /// </summary>
        [DataMember]
        public string ObjectName
        {
            get
            {
                return _objectName;
            }
            set
            {
                if (_objectName != value)
                {
                    _objectName = value;
                    OnPropertyChanged("ObjectName");
                }
            }
        }
        private string _objectName;
    
        /// <summary>
        /// Free to change at any time, with the same compare, store and notify pattern as the other
        /// strings.
        /// </summary>
        [DataMember]
        public string OperationName
        {
            get
            {
                return _operationName;
            }
            set
            {
                if (_operationName != value)
                {
                    _operationName = value;
                    OnPropertyChanged("OperationName");
                }
            }
        }
        private string _operationName;
    
        /// <summary>
        /// A free-form string with no length limit or format check in this setter. Any content,
        /// including null, is stored and compared as a whole.
        /// </summary>
        [DataMember]
        public string Data
        {
            get
            {
                return _data;
            }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }
        private string _data;
    
        /// <summary>
        /// Separate from UserFirstName and UserLastName; nothing joins or splits names between
        /// these fields.
        /// </summary>
        [DataMember]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
        private string _userName;
    
        /// <summary>
        /// Comments are stored verbatim. Editing them moves an Unchanged object to Modified like
        /// any other field, even though IsConfirmed stays as it is.
        /// </summary>
        [DataMember]
        public string ConfirmationComments
        {
            get
            {
                return _confirmationComments;
            }
            set
            {
                if (_confirmationComments != value)
                {
                    _confirmationComments = value;
                    OnPropertyChanged("ConfirmationComments");
                }
            }
        }
        private string _confirmationComments;
    
        /// <summary>
        /// Compared exactly, so a version of the same registration with extra spaces or different
        /// letter case counts as a change.
        /// </summary>
        [DataMember]
        public string CarRegistrationNum
        {
            get
            {
                return _carRegistrationNum;
            }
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
    
        /// <summary>
        /// The Comm-prefixed reader fields are independent of ReaderUID and TechReaderUID; each
        /// holds its own value.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> CommReaderUID
        {
            get
            {
                return _commReaderUID;
            }
            set
            {
                if (_commReaderUID != value)
                {
                    _commReaderUID = value;
                    OnPropertyChanged("CommReaderUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _commReaderUID;
    
        /// <summary>
        /// Stored verbatim, with no check that it matches CommReaderUID.
        /// </summary>
        [DataMember]
        public string CommReaderName
        {
            get
            {
                return _commReaderName;
            }
            set
            {
                if (_commReaderName != value)
                {
                    _commReaderName = value;
                    OnPropertyChanged("CommReaderName");
                }
            }
        }
        private string _commReaderName;
    
        /// <summary>
        /// The audit user fields are their own set; they are not filled from UserUID or the general
        /// user fields.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> AuditUserUID
        {
            get
            {
                return _auditUserUID;
            }
            set
            {
                if (_auditUserUID != value)
                {
                    _auditUserUID = value;
                    OnPropertyChanged("AuditUserUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _auditUserUID;
    
        [DataMember]
        public string AuditUserFirstName
        {
            get
            {
                return _auditUserFirstName;
            }
            set
            {
                if (_auditUserFirstName != value)
                {
                    _auditUserFirstName = value;
                    OnPropertyChanged("AuditUserFirstName");
                }
            }
        }
        private string _auditUserFirstName;
    
        /// <summary>
        /// Like the other name halves, notifies on its own and triggers the first Modified
        /// transition if none has happened yet.
        /// </summary>
        [DataMember]
        public string AuditUserLastName
        {
            get
            {
                return _auditUserLastName;
            }
            set
            {
                if (_auditUserLastName != value)
                {
                    _auditUserLastName = value;
                    OnPropertyChanged("AuditUserLastName");
                }
            }
        }
        private string _auditUserLastName;
    
        /// <summary>
        /// Company and department are stored as text only, with no identifiers beside them in this
        /// class.
        /// </summary>
        [DataMember]
        public string CompanyName
        {
            get
            {
                return _companyName;
            }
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
    
        /// <summary>
        /// Free to change in any tracking state; no key guard applies.
        /// </summary>
        [DataMember]
        public string DepartmentName
        {
            get
            {
                return _departmentName;
            }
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
    
        /// <summary>
        /// A nullable byte, range 0 to 255; the class gives no meaning to particular values.
        /// </summary>
        [DataMember]
        public global::System.Nullable<byte> InOutType
        {
            get
            {
                return _inOutType;
            }
            set
            {
                if (_inOutType != value)
                {
                    _inOutType = value;
                    OnPropertyChanged("InOutType");
                }
            }
        }
        private global::System.Nullable<byte> _inOutType;
    
        /// <summary>
        /// This is a string, while GxZone is a nullable int; the class stores both without deriving
        /// one from the other.
        /// </summary>
        [DataMember]
        public string GxZoneName
        {
            get
            {
                return _gxZoneName;
            }
            set
            {
                if (_gxZoneName != value)
                {
                    _gxZoneName = value;
                    OnPropertyChanged("GxZoneName");
                }
            }
        }
        private string _gxZoneName;
    
        /// <summary>
        /// A nullable Guid, unrelated in this class to InputUID or TechInputUID.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> GxInputUID
        {
            get
            {
                return _gxInputUID;
            }
            set
            {
                if (_gxInputUID != value)
                {
                    _gxInputUID = value;
                    OnPropertyChanged("GxInputUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _gxInputUID;
    
        [DataMember]
        public string GxDescription
        {
            get
            {
                return _gxDescription;
            }
            set
            {
                if (_gxDescription != value)
                {
                    _gxDescription = value;
                    OnPropertyChanged("GxDescription");
                }
            }
        }
        private string _gxDescription;
    
        /// <summary>
        /// GxEventCode is text, not a number, so codes with leading zeros keep them, and a code
        /// differing only in case compares as different.
        /// </summary>
        [DataMember]
        public string GxEventCode
        {
            get
            {
                return _gxEventCode;
            }
            set
            {
                if (_gxEventCode != value)
                {
                    _gxEventCode = value;
                    OnPropertyChanged("GxEventCode");
                }
            }
        }
        private string _gxEventCode;
    
        /// <summary>
        /// GxEventDescription and GxLogDescription are separate strings, and neither is built from
        /// the other here.
        /// </summary>
        [DataMember]
        public string GxEventDescription
        {
            get
            {
                return _gxEventDescription;
            }
            set
            {
                if (_gxEventDescription != value)
                {
                    _gxEventDescription = value;
                    OnPropertyChanged("GxEventDescription");
                }
            }
        }
        private string _gxEventDescription;
    
        /// <summary>
        /// A nullable long, so values beyond the int range are stored without loss.
        /// </summary>
        [DataMember]
        public global::System.Nullable<long> GxExternalID
        {
            get
            {
                return _gxExternalID;
            }
            set
            {
                if (_gxExternalID != value)
                {
                    _gxExternalID = value;
                    OnPropertyChanged("GxExternalID");
                }
            }
        }
        private global::System.Nullable<long> _gxExternalID;
    
        /// <summary>
        /// A nullable int; membership in a group is not checked against GxEventCode.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> GxEventGroup
        {
            get
            {
                return _gxEventGroup;
            }
            set
            {
                if (_gxEventGroup != value)
                {
                    _gxEventGroup = value;
                    OnPropertyChanged("GxEventGroup");
                }
            }
        }
        private global::System.Nullable<int> _gxEventGroup;
    
        /// <summary>
        /// A nullable bool, independent of IsAcknowledged and GxIsAcknowledged.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> GxNewAlarm
        {
            get
            {
                return _gxNewAlarm;
            }
            set
            {
                if (_gxNewAlarm != value)
                {
                    _gxNewAlarm = value;
                    OnPropertyChanged("GxNewAlarm");
                }
            }
        }
        private global::System.Nullable<bool> _gxNewAlarm;
    
        /// <summary>
        /// A nullable int stored as given, with no range check.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> GxPeripheral
        {
            get
            {
                return _gxPeripheral;
            }
            set
            {
                if (_gxPeripheral != value)
                {
                    _gxPeripheral = value;
                    OnPropertyChanged("GxPeripheral");
                }
            }
        }
        private global::System.Nullable<int> _gxPeripheral;
    
        /// <summary>
        /// Stored verbatim as a single string; this class does not parse it.
        /// </summary>
        [DataMember]
        public string GxSiaDataBlock
        {
            get
            {
                return _gxSiaDataBlock;
            }
            set
            {
                if (_gxSiaDataBlock != value)
                {
                    _gxSiaDataBlock = value;
                    OnPropertyChanged("GxSiaDataBlock");
                }
            }
        }
        private string _gxSiaDataBlock;
    
        /// <summary>
        /// A nullable long, separate from OwnerSiteUID, which is a Guid key; nothing converts
        /// between them here.
        /// </summary>
        [DataMember]
        public global::System.Nullable<long> GxSiteCode
        {
            get
            {
                return _gxSiteCode;
            }
            set
            {
                if (_gxSiteCode != value)
                {
                    _gxSiteCode = value;
                    OnPropertyChanged("GxSiteCode");
                }
            }
        }
        private global::System.Nullable<long> _gxSiteCode;
    
        /// <summary>
        /// Despite the name, this holds a nullable int, not text. AlarmUserName and UserName are
        /// the string fields.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> GxUserName
        {
            get
            {
                return _gxUserName;
            }
            set
            {
                if (_gxUserName != value)
                {
                    _gxUserName = value;
                    OnPropertyChanged("GxUserName");
                }
            }
        }
        private global::System.Nullable<int> _gxUserName;
    
        /// <summary>
        /// A numeric zone held beside the textual GxZoneName; updating one leaves the other
        /// unchanged.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> GxZone
        {
            get
            {
                return _gxZone;
            }
            set
            {
                if (_gxZone != value)
                {
                    _gxZone = value;
                    OnPropertyChanged("GxZone");
                }
            }
        }
        private global::System.Nullable<int> _gxZone;
    
        /// <summary>
        /// A string, unlike GxUserName; the two are not kept in step.
        /// </summary>
        [DataMember]
        public string AlarmUserName
        {
            get
            {
                return _alarmUserName;
            }
            set
            {
                if (_alarmUserName != value)
                {
                    _alarmUserName = value;
                    OnPropertyChanged("AlarmUserName");
                }
            }
        }
        private string _alarmUserName;
    
        /// <summary>
        /// A nullable short, range -32768 to 32767, stored as given.
        /// </summary>
        [DataMember]
        public global::System.Nullable<short> TechTableError
        {
            get
            {
                return _techTableError;
            }
            set
            {
                if (_techTableError != value)
                {
                    _techTableError = value;
                    OnPropertyChanged("TechTableError");
                }
            }
        }
        private global::System.Nullable<short> _techTableError;
    
        /// <summary>
        /// A nullable byte, so values above 255 cannot be held without a conversion first.
        /// </summary>
        [DataMember]
        public global::System.Nullable<byte> CommSatelliteNumber
        {
            get
            {
                return _commSatelliteNumber;
            }
            set
            {
                if (_commSatelliteNumber != value)
                {
                    _commSatelliteNumber = value;
                    OnPropertyChanged("CommSatelliteNumber");
                }
            }
        }
        private global::System.Nullable<byte> _commSatelliteNumber;
    
        /// <summary>
        /// Stored independently of CommSatelliteNumber; an error can be set with no number, and the
        /// reverse.
        /// </summary>
        [DataMember]
        public global::System.Nullable<byte> CommSatelliteError
        {
            get
            {
                return _commSatelliteError;
            }
            set
            {
                if (_commSatelliteError != value)
                {
                    _commSatelliteError = value;
                    OnPropertyChanged("CommSatelliteError");
                }
            }
        }
        private global::System.Nullable<byte> _commSatelliteError;
    
        [DataMember]
        public string GxLogDescription
        {
            get
            {
                return _gxLogDescription;
            }
            set
            {
                if (_gxLogDescription != value)
                {
                    _gxLogDescription = value;
                    OnPropertyChanged("GxLogDescription");
                }
            }
        }
        private string _gxLogDescription;
    
        /// <summary>
        /// Text rather than a number, so formatting such as leading zeros is kept and counts in the
        /// comparison.
        /// </summary>
        [DataMember]
        public string CardholderIdNumber
        {
            get
            {
                return _cardholderIdNumber;
            }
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
    
        /// <summary>
        /// An auto-property with no DataMember and no notifying setter. The data contract
        /// serializer skips it, so it comes back null after a round trip. Setting it raises no
        /// PropertyChanged and does not move the tracker to Modified.
        /// </summary>
        public global::System.Nullable<global::System.Guid> AlarmUID
        {
            get;
            set;
        }
    
        /// <summary>
        /// GenType and GenOwnerType are plain nullable ints, with no check that they fit together.
        /// </summary>
        [DataMember]
        public global::System.Nullable<int> GenType
        {
            get
            {
                return _genType;
            }
            set
            {
                if (_genType != value)
                {
                    _genType = value;
                    OnPropertyChanged("GenType");
                }
            }
        }
        private global::System.Nullable<int> _genType;
    
        [DataMember]
        public global::System.Nullable<int> GenOwnerType
        {
            get
            {
                return _genOwnerType;
            }
            set
            {
                if (_genOwnerType != value)
                {
                    _genOwnerType = value;
                    OnPropertyChanged("GenOwnerType");
                }
            }
        }
        private global::System.Nullable<int> _genOwnerType;
    
        /// <summary>
        /// Free text stored as given; GenTechnicalInformation is a separate field with its own
        /// notification.
        /// </summary>
        [DataMember]
        public string GenAdditionalInformation
        {
            get
            {
                return _genAdditionalInformation;
            }
            set
            {
                if (_genAdditionalInformation != value)
                {
                    _genAdditionalInformation = value;
                    OnPropertyChanged("GenAdditionalInformation");
                }
            }
        }
        private string _genAdditionalInformation;
    
        [DataMember]
        public string GenTechnicalInformation
        {
            get
            {
                return _genTechnicalInformation;
            }
            set
            {
                if (_genTechnicalInformation != value)
                {
                    _genTechnicalInformation = value;
                    OnPropertyChanged("GenTechnicalInformation");
                }
            }
        }
        private string _genTechnicalInformation;
    
        /// <summary>
        /// The Gen user fields are independent of UserUID and AuditUserUID.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> GenUserUID
        {
            get
            {
                return _genUserUID;
            }
            set
            {
                if (_genUserUID != value)
                {
                    _genUserUID = value;
                    OnPropertyChanged("GenUserUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _genUserUID;
    
        [DataMember]
        public string GenUserLastName
        {
            get
            {
                return _genUserLastName;
            }
            set
            {
                if (_genUserLastName != value)
                {
                    _genUserLastName = value;
                    OnPropertyChanged("GenUserLastName");
                }
            }
        }
        private string _genUserLastName;
    
        [DataMember]
        public string GenUserFirstName
        {
            get
            {
                return _genUserFirstName;
            }
            set
            {
                if (_genUserFirstName != value)
                {
                    _genUserFirstName = value;
                    OnPropertyChanged("GenUserFirstName");
                }
            }
        }
        private string _genUserFirstName;
    
        /// <summary>
        /// The acknowledged and confirmed flags per category are independent. Setting one does not
        /// update IsAcknowledged, IsConfirmed or the flags of any other category.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> TechIsAcknowledged
        {
            get
            {
                return _techIsAcknowledged;
            }
            set
            {
                if (_techIsAcknowledged != value)
                {
                    _techIsAcknowledged = value;
                    OnPropertyChanged("TechIsAcknowledged");
                }
            }
        }
        private global::System.Nullable<bool> _techIsAcknowledged;
    
        [DataMember]
        public global::System.Nullable<bool> TechIsConfirmed
        {
            get
            {
                return _techIsConfirmed;
            }
            set
            {
                if (_techIsConfirmed != value)
                {
                    _techIsConfirmed = value;
                    OnPropertyChanged("TechIsConfirmed");
                }
            }
        }
        private global::System.Nullable<bool> _techIsConfirmed;
    
        /// <summary>
        /// A nullable bool. Changing null to false notifies, just as changing false to true does.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> CommIsAcknowledged
        {
            get
            {
                return _commIsAcknowledged;
            }
            set
            {
                if (_commIsAcknowledged != value)
                {
                    _commIsAcknowledged = value;
                    OnPropertyChanged("CommIsAcknowledged");
                }
            }
        }
        private global::System.Nullable<bool> _commIsAcknowledged;
    
        [DataMember]
        public global::System.Nullable<bool> CommIsConfirmed
        {
            get
            {
                return _commIsConfirmed;
            }
            set
            {
                if (_commIsConfirmed != value)
                {
                    _commIsConfirmed = value;
                    OnPropertyChanged("CommIsConfirmed");
                }
            }
        }
        private global::System.Nullable<bool> _commIsConfirmed;
    
        /// <summary>
        /// Each category's flag pair changes only through its own setters; nothing here keeps the
        /// pairs in step.
        /// </summary>
        [DataMember]
        public global::System.Nullable<bool> GxIsAcknowledged
        {
            get
            {
                return _gxIsAcknowledged;
            }
            set
            {
                if (_gxIsAcknowledged != value)
                {
                    _gxIsAcknowledged = value;
                    OnPropertyChanged("GxIsAcknowledged");
                }
            }
        }
        private global::System.Nullable<bool> _gxIsAcknowledged;
    
        [DataMember]
        public global::System.Nullable<bool> GxIsConfirmed
        {
            get
            {
                return _gxIsConfirmed;
            }
            set
            {
                if (_gxIsConfirmed != value)
                {
                    _gxIsConfirmed = value;
                    OnPropertyChanged("GxIsConfirmed");
                }
            }
        }
        private global::System.Nullable<bool> _gxIsConfirmed;
    
        /// <summary>
        /// A plain string; the class does not decide which of the two kinds of name it holds.
        /// </summary>
        [DataMember]
        public string GenUserOrGlobalReflexName
        {
            get
            {
                return _genUserOrGlobalReflexName;
            }
            set
            {
                if (_genUserOrGlobalReflexName != value)
                {
                    _genUserOrGlobalReflexName = value;
                    OnPropertyChanged("GenUserOrGlobalReflexName");
                }
            }
        }
        private string _genUserOrGlobalReflexName;
    
        /// <summary>
        /// A nullable byte, range 0 to 255, with no relation checked against GenType.
        /// </summary>
        [DataMember]
        public global::System.Nullable<byte> GenOperationSubType
        {
            get
            {
                return _genOperationSubType;
            }
            set
            {
                if (_genOperationSubType != value)
                {
                    _genOperationSubType = value;
                    OnPropertyChanged("GenOperationSubType");
                }
            }
        }
        private global::System.Nullable<byte> _genOperationSubType;

        /// <summary>
        /// A nullable Guid; ControllerName is not looked up from it.
        /// </summary>
        [DataMember]
        public global::System.Nullable<global::System.Guid> ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private global::System.Nullable<global::System.Guid> _controllerUID;
    
        [DataMember]
        public string ControllerName
        {
            get
            {
                return _controllerName;
            }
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

        /// <summary>
        /// The fourth guarded key part. With tracking on, a site change is accepted only while the
        /// state is Added. Moving a tracked event that is not Added to another site throws before
        /// the field or the tracker changes.
        /// </summary>
        [DataMember]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'OwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        private global::System.Guid _ownerSiteUID;

        /// <summary>
        /// A single string that this class does not parse. It is compared as a whole, so reordering
        /// the same entries still counts as a change.
        /// </summary>
        [DataMember]
        public string AdditionalSites
        {
            get
            {
                return _additionalSites;
            }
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

        /// <summary>
        /// Not guarded like the key. Renaming the site is allowed in any state, while changing
        /// OwnerSiteUID itself is not.
        /// </summary>
        [DataMember]
        public string OwnerSiteName
        {
            get
            {
                return _ownerSiteName;
            }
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

        /// <summary>
        /// Kept apart from AdditionalSites; the class does not check that the two strings describe
        /// the same sites.
        /// </summary>
        [DataMember]
        public string AdditionalSitesNames
        {
            get
            {
                return _additionalSitesNames;
            }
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

        #region ChangeTracking
    
        /// <summary>
        /// This is the shared tail of every notifying setter. The state becomes Modified only from
        /// a state other than Added or Deleted: Unchanged becomes Modified, while Added stays Added
        /// and Deleted stays Deleted, so an edit never hides a pending add or delete.
        /// ChangeTrackingEnabled is not read here. The state changes before the event fires, so
        /// handlers already see Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, so this check avoids a
            // NullReferenceException.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises PropertyChanged like OnPropertyChanged but leaves the tracker state alone, so a
        /// notification sent through it does not mark the entity Modified. It is virtual, so a
        /// derived class can extend it.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// This is an explicit interface implementation, so subscribers must go through an
        /// INotifyPropertyChanged reference. The class exposes no public PropertyChanged event of
        /// its own. Handlers are stored on the private _propertyChanged event.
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
        /// <summary>
        /// This private multicast event backs the interface event; both notification methods invoke
        /// it.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Null until ChangeTracker is first read or assigned. Code should read the property rather
        /// than this field, so that lazy creation and event wiring take place.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Marked DataMember, so the tracker and its state are serialized with the entity. The
        /// getter builds a tracker on demand. The setter moves the HandleObjectStateChanging
        /// subscription from the old tracker to the new one.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // When this object is deserialized, the ChangeTracker property will initially be null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing at creation means a lazily made tracker reports a move to
                    // Deleted just as an assigned one does.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking first means a replaced tracker no longer drives this entity. Without
                // it, a later Deleted transition on the old tracker would still clear this
                // object's navigation data.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null is accepted and only skips the subscription. The next read of ChangeTracker
                // then creates a fresh tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// Acts only on a move to Deleted, by calling ClearNavigationProperties. Any other new
        /// state, such as Modified, is ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The setter is private,
        /// so only those callbacks change it, while derived classes can read it to tell
        /// serializer-driven assignments from normal ones.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The OnDeserializing attribute makes the data contract serializer call this before it
        /// fills any member.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Runs after all members are filled. The flag is cleared first, and tracking is switched
        /// on afterwards. Setters that ran during deserialization therefore used whatever tracking
        /// state existed then, and key properties are guarded from this point on.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Reading ChangeTracker here creates and wires a tracker if none came with the
            // serialized data.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// The hook called when the tracker moves to Deleted. This class has no navigation
        /// properties, so the body is empty, and a derived class can override it to clear its own
        /// references.
        /// </summary>
        protected virtual void ClearNavigationProperties()         { // nothing to do
        }

        #endregion

    }
}
