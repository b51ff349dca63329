namespace RALNONO.Common.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using RALNONO.Common.Collective.Comparance;
    using static RALNONO.Common.Collective.Enums.BioEnums;
    using static RALNONO.Common.Collective.Enums.ReaderEnums;
    using Entities.MetaData;
    using RALNONO.Common.Collective.Interfaces;
    
    
    [MetadataType(typeof(BioDevReaderMetadata))]
    [DataServiceKeyAttribute("UID")]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(Reader))]
    [EntitySetAttribute("BioDevReaders")]
    public class BioDevReader : INotifyPropertyChanged, IEntityWithNameAndUID, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>Not stored: what was found wrong in the reader's data, shown to the user.</summary>
        public string WrongDataInfo { get; set; }

        /// <summary>Not stored: typed view over the IPAddress string; an empty address reads as 0.0.0.0.</summary>
        public System.Net.IPAddress IPAddressProp
        {
            // IPAddress.Parse throws FormatException for a non-empty string that is not a valid
            // address; only null or empty text falls back to 0.0.0.0.
            get { return System.Net.IPAddress.Parse(string.IsNullOrEmpty(IPAddress) ? "0.0.0.0" : IPAddress); }
            set { IPAddress = value.ToString(); }
        }

        #region Public Properties

        public BioCompanyTypes ManufactureType
        {
            // Enum view of ManufacturerCode. The setter narrows to byte, so ManufacturerCode
            // raises its own change when the byte differs, and then a second notification under
            // this name is always raised.
            get { return (BioCompanyTypes)this.ManufacturerCode; }
            set
            {
                this.ManufacturerCode = (byte)value;
                this.OnPropertyChanged("ManufactureType");
            }
        }

        public WiegandFormat WiegandFormatType
        {
            // WiegandFormat is stored as an int, but the setter passes the enum through byte
            // before storing it.
            get { return (WiegandFormat)WiegandFormat; }
            set
            {
                WiegandFormat = (byte)value;
                this.OnPropertyChanged("WiegandFormatType");
            }
        }

        public BioTechnicalCapacityType CapacityType
        {
            // Derived from the manufacturer and three capability flags; IsFaceSupported is not
            // consulted. A manufacturer of Off returns Off whatever the flags. Example: card and
            // fingerprint set with keypad clear fail the single-flag and all-three tests and
            // return CardBio. Keypad alone, or no flag at all, matches no test and falls through
            // to Off. There is no setter, so callers that change flags raise the CapacityType
            // notification themselves.
            get
            {
                if (ManufactureType == BioCompanyTypes.Off)
                {
                    return BioTechnicalCapacityType.Off;
                }

                if (IsCardSupported && !IsFingerprintSupported && !IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.Card;
                }

                if (IsFingerprintSupported && !IsCardSupported && !IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.Biometric;
                }

                if (IsCardSupported && IsFingerprintSupported && IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.CardBioKeypad;
                }

                if (IsCardSupported && IsFingerprintSupported && !IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.CardBio;
                }

                if (!IsCardSupported && IsFingerprintSupported && IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.BioKeypad;
                }

                if (IsCardSupported && !IsFingerprintSupported && IsKeypadSupported)
                {
                    return BioTechnicalCapacityType.CardKeypad;
                }

                return BioTechnicalCapacityType.Off;
            }
        }

        public string ParameterDescription
        {
            // The port is formatted with the invariant culture, and null strings concatenate as
            // empty. Example: model X, empty address, port 5005, serial S1 gives "X -  :5005 (S1)"
            // with no text between the dash and the colon.
            get { return ReaderModel + " - " + IPAddress + ":" + Port.ToString(CultureInfo.InvariantCulture) + " (" + SerialNumber + ")"; }
        }

        public BioReaderStatusType StatusType
        {
            get
            {
                // Port 0 reads as Offline whatever the stored Status byte, so NoData and an
                // Offline status always go together.
                if (Port == 0)
                {
                    return BioReaderStatusType.Offline;
                }

                return (BioReaderStatusType)Status;
            }
            set
            {
                // Only the Status byte is written; with Port 0 the getter still returns Offline.
                Status = (byte)value;
                this.OnPropertyChanged("StatusType");
            }
        }

        public BioReaderModeOfOperation ModeOfOperationType
        {
            get { return (BioReaderModeOfOperation)ModeOfOperation; }
            set
            {
                ModeOfOperation = (byte)value;
                this.OnPropertyChanged("ModeOfOperationType");
            }
        }

        [DataMember]
        public string RealReaderName
        {
            get { return _realReaderName; }
            // This setter and those of Name, PlannedCardholdersNumber,
            // NumberOfEnrolledCardholders, FirmwareVersion and Model have no equality check, so
            // assigning the same value still raises a change and marks the entity Modified.
            set
            {
                _realReaderName = value;
                this.OnPropertyChanged("RealReaderName");
            }
        }
        private string _realReaderName;

        public string Name
        {
            get
            {
                // An empty own name falls back to the linked Reader's name; with no Reader, a null
                // or empty name is returned as stored.
                if (string.IsNullOrEmpty(_name) && Reader != null)
                {
                    return Reader.Name;
                }

                return _name;
            }
            set
            {
                _name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string _name;

        public int PlannedCardholdersNumber
        {
            get { return _plannedCardholdersNumber; }
            set
            {
                _plannedCardholdersNumber = value;
                this.OnPropertyChanged("PlannedCardholdersNumber");
            }
        }
        private int _plannedCardholdersNumber;

        public bool NoData
        {
            // True exactly when the port is 0, the state ClearData leaves behind.
            get { return Port == 0; }
        }

        [DataMember]
        public string NumberOfEnrolledCardholders
        {
            get
            {
                return _numberOfEnrolledCardholders;
            }
            set
            {
                _numberOfEnrolledCardholders = value;
                OnPropertyChanged("NumberOfEnrolledCardholders");
            }
        }
        private string _numberOfEnrolledCardholders;

        [DataMember]
        public string FirmwareVersion
        {
            get
            {
                return _firmwareVersion;
            }
            set
            {
                _firmwareVersion = value;
                OnPropertyChanged("FirmwareVersion");
            }
        }
        private string _firmwareVersion;

        [DataMember]
        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                OnPropertyChanged("Model");
            }
        }
        private string model;

        #endregion

        #region Public Methods

        public void ClearData()
        {
            // Capabilities and identity are reset first, then the connection data, so afterwards
            // Port 0 makes StatusType read Offline and NoData true.
            this.ClearDataExceptIP();
            IPAddress = "0.0.0.0";
            Port = 0;
            WiegandFormatType = RALNONO.Common.Collective.Enums.ReaderEnums.WiegandFormat.Hid_26_bits;
        }

        public void ClearDataExceptIP()
        {
            IsFingerprintSupported = false;
            IsCardSupported = false;
            IsKeypadSupported = false;
            IsFaceSupported = false;
            // CapacityType has no backing field, so its change is raised by hand once the flags
            // are cleared.
            OnPropertyChanged("CapacityType");

            SerialNumber = string.Empty;
            ManufactureType = BioCompanyTypes.Off;
            // Offline is written into the Status byte, and ManufactureType Off makes CapacityType
            // read Off regardless of flags.
            StatusType = BioReaderStatusType.Offline;
            Model = string.Empty;
            FirmwareVersion = string.Empty;
            ReaderModel = string.Empty;
            UserCapacity = 0;
            // The enrolled count is a display string, so an unknown value is shown as the text N/A
            // instead of a number.
            NumberOfEnrolledCardholders = "N/A";
        }

        public bool HasSameCommunicationData(BioDevReader other)
        {
            // Compares the port and the address text only; other is dereferenced directly. String
            // equality is by content, so two spellings of the same address count as different.
            return other.Port == this.Port && other.IPAddress == this.IPAddress;
        }

        public Guid GetUID()
        {
            return UID;
        }

        public void InitCoreData(BioDevReader item2)
        {
            // Copies capability flags, manufacturer, model, serial, capacity and status from
            // item2; UID, address, port, Wiegand format, mode and names stay as they are.
            IsCardSupported = item2.IsCardSupported;
            IsFingerprintSupported = item2.IsFingerprintSupported;
            IsKeypadSupported = item2.IsKeypadSupported;
            IsFaceSupported = item2.IsFaceSupported;
            ManufactureType = item2.ManufactureType;
            ReaderModel = item2.ReaderModel;
            SerialNumber = item2.SerialNumber;
            UserCapacity = item2.UserCapacity;
            // Status is copied as the raw byte, so the StatusType notification is raised by hand
            // below along with CapacityType.
            Status = item2.Status;
            OnPropertyChanged("CapacityType");
            OnPropertyChanged("StatusType");
        }

        #endregion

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
                    // Because UID is also the link to Reader, a loaded Reader with a different UID
                    // is dropped; the Reader setter accepts null and its fixup clears that
                    // Reader's back reference to this object.
                    if (!IsDeserializing)
                    {
                        if (Reader != null && Reader.UID != value)
                        {
                            Reader = null;
                        }
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private global::System.Guid _uID;

        [DataMemberAttribute()]
        public string IPAddress
        {
            get
            {
                return _iPAddress;
            }
            set
            {
                if (_iPAddress != value)
                {
                    _iPAddress = value;
                    OnPropertyChanged("IPAddress");
                }
            }
        }
        private string _iPAddress;

        [DataMemberAttribute()]
        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                if (_port != value)
                {
                    _port = value;
                    OnPropertyChanged("Port");
                }
            }
        }
        private int _port;

        [DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                if (_serialNumber != value)
                {
                    _serialNumber = value;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        private string _serialNumber;

        [DataMemberAttribute()]
        public bool IsCardSupported
        {
            get
            {
                return _isCardSupported;
            }
            set
            {
                if (_isCardSupported != value)
                {
                    _isCardSupported = value;
                    OnPropertyChanged("IsCardSupported");
                }
            }
        }
        private bool _isCardSupported;

        [DataMemberAttribute()]
        public bool IsFingerprintSupported
        {
            get
            {
                return _isFingerprintSupported;
            }
            set
            {
                if (_isFingerprintSupported != value)
                {
                    _isFingerprintSupported = value;
                    OnPropertyChanged("IsFingerprintSupported");
                }
            }
        }
        private bool _isFingerprintSupported;

        [DataMemberAttribute()]
        public bool IsKeypadSupported
        {
            get
            {
                return _isKeypadSupported;
            }
            set
            {
                if (_isKeypadSupported != value)
                {
                    _isKeypadSupported = value;
                    OnPropertyChanged("IsKeypadSupported");
                }
            }
        }
        private bool _isKeypadSupported;

        [DataMemberAttribute()]
        public string ReaderModel
        {
            get
            {
                return _readerModel;
            }
            set
            {
                if (_readerModel != value)
                {
                    _readerModel = value;
                    OnPropertyChanged("ReaderModel");
                }
            }
        }
        private string _readerModel;

        [DataMemberAttribute()]
        public byte ManufacturerCode
        {
            get
            {
                return _manufacturerCode;
            }
            set
            {
                if (_manufacturerCode != value)
                {
                    _manufacturerCode = value;
                    OnPropertyChanged("ManufacturerCode");
                }
            }
        }
        private byte _manufacturerCode;

        [DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        private byte _status;

        [DataMemberAttribute()]
        public byte ScanQuality
        {
            get
            {
                return _scanQuality;
            }
            set
            {
                if (_scanQuality != value)
                {
                    _scanQuality = value;
                    OnPropertyChanged("ScanQuality");
                }
            }
        }
        private byte _scanQuality;

        [DataMemberAttribute()]
        public byte ModeOfOperation
        {
            get
            {
                return _modeOfOperation;
            }
            set
            {
                if (_modeOfOperation != value)
                {
                    _modeOfOperation = value;
                    OnPropertyChanged("ModeOfOperation");
                }
            }
        }
        private byte _modeOfOperation;

        [DataMemberAttribute()]
        public int UserCapacity
        {
            get
            {
                return _userCapacity;
            }
            set
            {
                if (_userCapacity != value)
                {
                    _userCapacity = value;
                    OnPropertyChanged("UserCapacity");
                }
            }
        }
        private int _userCapacity;

        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DisconnectTime
        {
            get
            {
                return _disconnectTime;
            }
            set
            {
                // The nullable comparison counts a change between null and a time, as well as
                // between two different times.
                if (_disconnectTime != value)
                {
                    _disconnectTime = value;
                    OnPropertyChanged("DisconnectTime");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _disconnectTime;

        [DataMemberAttribute()]
        public byte Pendings
        {
            get
            {
                return _pendings;
            }
            set
            {
                if (_pendings != value)
                {
                    _pendings = value;
                    OnPropertyChanged("Pendings");
                }
            }
        }
        private byte _pendings;

        [DataMemberAttribute()]
        public bool IsEnrollmentReader
        {
            get
            {
                return _isEnrollmentReader;
            }
            set
            {
                if (_isEnrollmentReader != value)
                {
                    _isEnrollmentReader = value;
                    OnPropertyChanged("IsEnrollmentReader");
                }
            }
        }
        private bool _isEnrollmentReader;

        [DataMemberAttribute()]
        public int WiegandFormat
        {
            get
            {
                return _wiegandFormat;
            }
            set
            {
                if (_wiegandFormat != value)
                {
                    _wiegandFormat = value;
                    OnPropertyChanged("WiegandFormat");
                }
            }
        }
        private int _wiegandFormat;

        [DataMemberAttribute()]
        public bool IsFaceSupported
        {
            get
            {
                return _isFaceSupported;
            }
            set
            {
                if (_isFaceSupported != value)
                {
                    _isFaceSupported = value;
                    OnPropertyChanged("IsFaceSupported");
                }
            }
        }
        private bool _isFaceSupported;

        #endregion

        #region Navigation Properties
    
        [DataMemberAttribute()]
        public Reader Reader
        {
            get
            {
                return _reader;
            }
            set
            {
                // Identity is compared by reference, so assigning the same Reader again does
                // nothing.
                if (!ReferenceEquals(_reader, value))
                {
                    // This is the principal end of an identifying relationship, so the only way to change it is if this is a new object (i.e. doesn't have a key yet)
                    // or we are just setting it back to the original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // Example: a tracked, Modified reader with UID X throws when given a
                        // Reader with UID Y, but accepts a Reader with UID X, or null.
                        if (UID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The previous Reader is kept so FixupReader can clear its back reference and
                    // record it as the original value.
                    Reader previousValue = _reader;
                    _reader = value;
                    FixupReader(previousValue);
                    OnNavigationPropertyChanged("Reader");
                }
            }
        }
        private Reader _reader;

        #endregion
    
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
                // Clearing Reader runs FixupReader, which clears that Reader's back reference to
                // this object.
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Has the ObjectStateChanging handler signature; once attached to another object's
        /// tracker, that object's move to Deleted marks this reader deleted as well.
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
            // reading never run fixup or Reader-detaching logic.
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
    
            // The Reader's UID is preferred over the current key, so after the reference is
            // dropped UID still equals the key of the Reader it pointed to.
            global::System.Guid newReaderUID;
            if (Reader != null)
            {
                newReaderUID = Reader.UID;
            }
            else
            {
                newReaderUID = UID;
            }
            Reader = null;
            UID = newReaderUID;
            this.StartTracking();
        }

        /// <summary>
        /// Only stored primitive values are copied; the Reader link, Name, RealReaderName,
        /// PlannedCardholdersNumber, WrongDataInfo, FirmwareVersion, Model and
        /// NumberOfEnrolledCardholders are not. The clone therefore keeps what its constructor set:
        /// empty model and firmware, N/A for the enrolled count, and null names.
        /// </summary>
        public virtual object Clone()
        {
            var obj = new BioDevReader();
            obj.UID = this.UID;
            obj.IPAddress = this.IPAddress;
            obj.Port = this.Port;
            obj.SerialNumber = this.SerialNumber;
            obj.IsCardSupported = this.IsCardSupported;
            obj.IsFingerprintSupported = this.IsFingerprintSupported;
            obj.IsKeypadSupported = this.IsKeypadSupported;
            obj.ReaderModel = this.ReaderModel;
            obj.ManufacturerCode = this.ManufacturerCode;
            obj.Status = this.Status;
            obj.ScanQuality = this.ScanQuality;
            obj.ModeOfOperation = this.ModeOfOperation;
            obj.UserCapacity = this.UserCapacity;
            obj.DisconnectTime = this.DisconnectTime;
            obj.Pendings = this.Pendings;
            obj.IsEnrollmentReader = this.IsEnrollmentReader;
            obj.WiegandFormat = this.WiegandFormat;
            obj.IsFaceSupported = this.IsFaceSupported;
            obj.AcceptChanges();
            return obj;
        }

        protected virtual void ClearNavigationProperties()
        {
            Reader = null;
        }

        private void FixupReader(Reader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // The old Reader's back reference is cleared only if it still points here, so a Reader
            // already linked to another BioDevReader keeps that link.
            if (previousValue != null && ReferenceEquals(previousValue.BioDevReader, this))
            {
                previousValue.BioDevReader = null;
            }
    
            if (Reader != null)
            {
                // The one-to-one link is kept on both ends by pointing the new Reader back at this
                // object.
                Reader.BioDevReader = this;
                // In the tracked, non-Added case the Reader setter has already ensured equal keys,
                // so this assignment happens only when tracking is off or the entity is Added,
                // where the UID setter accepts it.
                if (UID != Reader.UID)
                {
                    UID = Reader.UID;
                }
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new Reader equals the recorded original, the change was undone and the
                // entry is removed; otherwise the previous Reader is recorded as the original
                // value.
                if (ChangeTracker.OriginalValues.ContainsKey("Reader")
                    && ChangeTracker.OriginalValues["Reader"] == Reader)
                {
                    ChangeTracker.OriginalValues.Remove("Reader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Reader", previousValue);
                }
                // A Reader that is not yet tracked is started, so edits on both ends of the link
                // are recorded together.
                if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
                {
                    Reader.StartTracking();
                }
            }
        }        

        #endregion

        public BioDevReader(Guid uid)
        {
            this.UID = uid;
            ClearData();
        }

        public BioDevReader()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Same text as the key used for the Reader link in ChangeTracker.OriginalValues.
        /// </summary>
        public static readonly string ReaderName = "Reader";    
    }
}
