/*
 * Holds a reader's settings as a self-tracking, data-contract entity: scalar fields, foreign-key
 * UIDs paired with navigation references, and child collections. Scalar setters call
 * OnPropertyChanged, which raises PropertyChanged and marks the ChangeTracker Modified unless the
 * entity is Added or Deleted; navigation setters only notify. Key setters record original values
 * and drop a loaded navigation reference whose UID no longer matches. Navigation setters run Fixup
 * methods that keep the related entity's inverse collection and the key in step. IsDeserializing
 * suspends fixup until OnDeserialized enables tracking, and helpers build slave readers, convert
 * the alarm-zone byte for the UI, reset defaults, clone scalars and detach the graph.
 */
using RALNONO.Common.CustomTypes.Editable;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;
using RALNONO.Common.Interfaces.Repositories;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Serialization;
using RALNONO.Common.Collective;
using static RALNONO.Common.Collective.Constants;
using static RALNONO.Common.Collective.Enums.ReaderEnums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;


namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write a shared object once and refer back to
    /// it, which this cyclic graph needs because related entities hold this reader in their own
    /// collections. The KnownType list names the entity types that may appear through the
    /// navigation properties, so the serializer accepts them in the graph.
    /// </summary>
    [DataContract(IsReference = true)]
    [DataServiceKey("UID")]
    [EntitySet("Readers")]
    [MetadataType(typeof(ReaderMetadata))]
    [KnownType(typeof(AccessGroupUnit))]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Input))]
    [KnownType(typeof(Output))]
    [KnownType(typeof(SecurityLevel))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(CardFormat))]
    [KnownType(typeof(ScheduledAdditionalReader))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(LiftLocalReflex))]
    [KnownType(typeof(CrisisLevelScenarios_Readers))]
    [KnownType(typeof(BioDevReader))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(Site))]
    public class Reader : IEntityWithNameUidAndUpdateStatus, IEntityWithControllerUID, IDataErrorInfo, IHasWrong,
        IAssetEntity, IRelatedUIDs, ISharable6Asset, IShareable, IWithSharedSites, ICheckableItem,
        IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties

        /// <summary>
        /// Under [DataContract], only members marked [DataMember] are serialized. This field and
        /// the other UI-state fields whose properties lack that attribute stay on the local
        /// instance and start at their defaults after a round trip.
        /// </summary>
        private Visibility _itemVisibility;
        /// <summary>
        /// Minutes half of the split alarm-zone delay shown in the UI. PrepareAlarmZoneDelayForGUI
        /// fills it from AlarmZoneNumberOrF3, and GetAlarmZoneDelayFromGUI folds it back.
        /// </summary>
        private byte _alarmZoneMinutes;
        /// <summary>
        /// Seconds half of the split delay. The stored form is seconds plus 192, so 30 seconds is
        /// kept as 222 in AlarmZoneNumberOrF3.
        /// </summary>
        private byte _alarmZoneSeconds;

        /// <summary>
        /// Created on first access by the DataErrorInfoSupport getter and wrapped around this
        /// instance. Error and the string indexer both read through it.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// Selects which half GetAlarmZoneDelayFromGUI encodes. PrepareAlarmZoneDelayForGUI sets it
        /// from whether the stored byte is below 192.
        /// </summary>
        private bool _isAlarmZoneDelayInMinutes;
        /// <summary>
        /// The constructor writes true here after SetToDefault, so a newly constructed instance
        /// starts read-only for the UI.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Display names for the tree. SetControllerName writes through the property, while
        /// SetNetworkName and SetSiteName write _selfNetworkName and _selfSiteName directly and
        /// raise no notification.
        /// </summary>
        private string _selfControllerName;
        private string _selfRelayName;
        private string _selfNetworkName;
        private string _selfSiteName;
        private string _selfWeeklyProgramName;
        /// <summary>
        /// Starts as an empty list set by the constructor; it is serialized as a plain List.
        /// </summary>
        private List<Output> _availableOutputs;
        /// <summary>
        /// The text and the flag are written together by AddWrongData and cleared together by
        /// RemoveWrongData.
        /// </summary>
        private string _wrongDataInfo;
        private bool _isWrong;


        #endregion

        #region Public Properties

        private string _slaveName;
        /// <summary>
        /// Navigation reference whose key is stored in _doorRemoteInputUID. FixupInput4 writes
        /// DoorRemoteInputUID, and that setter drops Input4 when the UIDs no longer match.
        /// </summary>
        private Input _input4;
        private WeeklyProgram _weeklyProgram;
        private byte _updateStatus;
        private SecurityLevel _securityLevel2;
        private SecurityLevel _securityLevel1;
        private Output _secondOutput;
        private Output _motorizedReaderRelay;
        private Output _firstOutput;
        private Input _motorizedReaderInput;
        /// <summary>
        /// Pairs with _doorControlInput2UID. The navigation property, its Fixup method and its
        /// tracker key are all named DorrControlInput2, while the key property is
        /// DoorControlInput2UID.
        /// </summary>
        private Input _dorrControlInput2;
        private Input _doorControlInput1;
        private Input _doorAlarmInput;
        private Controller _controller;
        /// <summary>
        /// Child collections such as this one start null and are created on first get, with their
        /// fixup handler attached at creation.
        /// </summary>
        private TrackableCollection<AccessGroupUnit> _accessGroupUnits;
        private Guid _uID;
        private Guid _controllerUID;
        private short _number;
        private string _name;
        private string _description;
        private Guid _cardFormatUID;
        private byte _technologyType;
        private bool _isParkingReader;
        private Guid? _doorAlarmInputUID;
        private bool _isDoorFeedBackRequested;
        private Guid? _firstOutputUID;
        private Guid? _secondOutputUID;
        private bool _isByPassRelay;
        private byte _doorType;
        private Guid? _doorControlInput1UID;
        private Guid? _doorControlInput2UID;
        private byte _actualLevel;
        private byte _previousLevel;
        private Guid _weeklyProgramUID;
        private byte _numOfTrialsBeforeAlarm;
        private bool _isSoftABP;
        private byte _keyF1Code;
        /// <summary>
        /// Holds either a minute count below 192 or a number of seconds offset by 192.
        /// PrepareAlarmZoneDelayForGUI splits it into the two UI fields.
        /// </summary>
        private byte _alarmZoneNumberOrF3;
        private byte _entranceExitDelayOrF2;
        private bool _buzzerOnDoorAlarm;
        private bool _isDoorRelayStayActivated;
        private bool _dontCopyParamToRdr34;
        private Guid? _securityLevel1UID;
        private Guid? _securityLevel2UID;

        private Guid? _motorizedReaderInputUID;
        private Guid? _motorizedReaderRelayUID;
        private bool _isIssueReader;
        private bool _isBioReader;
        private bool _checkReaderConnection;
        private byte _readerCrisisLevel;
        private bool _readerScenario;
        private Guid? _doorRemoteInputUID;
        private Guid? _cameraUID;
        private bool _isMotorizedReader;
        private bool _hasSlavedReader;
        private bool _isFeedbackRequired;
        private byte _defaultTransactionCode;
        private bool _isPinCodeWithoutHash;
        private bool _misc3;
        private bool _misc4;
        private bool _misc5;
        private bool _misc6;
        private bool _isSlaveReader;
        /// <summary>
        /// Key for the InputGroup navigation. AlarmZoneUID's setter drops InputGroup on a mismatch,
        /// and FixupInputGroup writes the group's UID here or clears it.
        /// </summary>
        private Guid? _alarmZoneUID;
        private byte _inOutType;
        /// <summary>
        /// Raw bits of the ReaderFunctionType flags. ReaderFunctionTypes and
        /// SelfReaderFunctionTypes cast this int to the enum.
        /// </summary>
        private int _readerFunctionIDs;
        /// <summary>
        /// _inAreaUID also backs ToAreaUID and ToAreaValueUID, and _outAreaUID below backs
        /// FromAreaUID and FromAreaValueUID.
        /// </summary>
        private Guid? _inAreaUID;
        private Guid? _outAreaUID;
        private string _apiKey;
        private bool _isEnrollmentReader;
        /// <summary>
        /// Key for the Site navigation. The constructor seeds it with Guids.MultiSiteRootSiteUID.
        /// </summary>
        private Guid _ownerSiteUID;
        private int _verificationType;
        private byte _boardingFloor;
        private int _boardingDirection;
        private int _verificationLocation;
        private byte _terminalNumber;
        private CardFormat _cardFormat;
        private TrackableCollection<ScheduledAdditionalReader> _scheduledAdditionalReaders;
        private TrackableCollection<Cardholder> _cardholders;
        private InputGroup _inputGroup;
        private TrackableCollection<Output> _outputs;
        private TrackableCollection<LiftLocalReflex> _liftLocalReflexes;
        private TrackableCollection<CrisisLevelScenarios_Readers> _crisisLevelScenarios_Readers;
        private BioDevReader _bioDevReader;
        private Area _inArea;
        private Area _outArea;
        /// <summary>
        /// A second Cardholder collection, linked through Cardholder.LastAreaReader rather than the
        /// LastReaderPass link used by _cardholders.
        /// </summary>
        private TrackableCollection<Cardholder> _areaCardholders;
        private Site _site;
        /// <summary>
        /// Shared sites in a many-to-many link. Fixup adds this reader to each Site's Readers1,
        /// unlike _site, whose inverse is Site.Readers.
        /// </summary>
        private TrackableCollection<Site> _sites;
        /// <summary>
        /// Created lazily by the ChangeTracker getter, which also subscribes
        /// HandleObjectStateChanging.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Delegates to the main constructor with a fresh Guid, so each parameterless instance,
        /// including the one Clone creates, gets its own key before any copying.
        /// </summary>
        public Reader() : this(Guid.NewGuid())
        {
        }

        public Reader(Guid uid)
        {
            UID = uid;
            Name = "AutoGenerated Reader " + DateTime.Now.ToString();
            // SecurityLevel1 and SecurityLevel2 are still null at this point, so SetToDefault
            // would take the constructor path even without the argument. That path clears the
            // slave flags, resets the scalars, creates AccessGroupUnits and Cardholders through
            // their getters, and returns before the security-level resets.
            SetToDefault(true);
            _isReadOnly = true;
            AvailableOutputs = new List<Output>();
            // Goes through the OwnerSiteUID setter, which records the original value. Site is
            // still null, so no navigation is dropped.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        /// <summary>
        /// There is no equality check, so every assignment raises ItemVisibility. Because the call
        /// goes through OnPropertyChanged, it also marks a non-Added, non-Deleted entity Modified,
        /// even though the value is UI state only.
        /// </summary>
        public Visibility ItemVisibility
        {
            get { return _itemVisibility; }
            set
            {
                _itemVisibility = value;
                OnPropertyChanged("ItemVisibility");
            }
        }

        /// <summary>
        /// Reads IsParkingReader, so Purpose reports Lpr for a parking reader that is not a bio
        /// reader.
        /// </summary>
        public bool IsCameraReader => IsParkingReader;

        [IgnoreDataMember]
        [XmlIgnore]
        public ReaderPurpose Purpose
        {
            get
            {
                // Bio takes precedence over camera. With IsBioReader and IsParkingReader both true
                // the result is BioVerify; with neither set it is Business.
                if (IsBioReader) return ReaderPurpose.BioVerify;
                if (IsCameraReader) return ReaderPurpose.Lpr;

                return ReaderPurpose.Business;
            }
        }

        /// <summary>
        /// Plain auto-properties: they are serialized, but setting them raises no notification and
        /// leaves the tracker state alone.
        /// </summary>
        [DataMember] public bool HasBioReaderInDatabase { get; set; }
        [DataMember] public bool DontDownloadCardAfterJob { get; set; }

        /// <summary>
        /// A binding-friendly form of FromAreaUID that never returns null: a null key reads as
        /// Area.UndefinedUID. Writing Area.UndefinedUID stores null in FromAreaUID and therefore in
        /// OutAreaUID, while any other Guid is stored as given.
        /// </summary>
        [IgnoreDataMember]
        public Guid FromAreaValueUID
        {
            get => FromAreaUID ?? Area.UndefinedUID;
            set => FromAreaUID = value != Area.UndefinedUID ? (Guid?)value : null;
        }

        /// <summary>
        /// Same mapping for the entry side, going through ToAreaUID into InAreaUID.
        /// </summary>
        [IgnoreDataMember]
        public Guid ToAreaValueUID
        {
            get => ToAreaUID ?? Area.UndefinedUID;
            set => ToAreaUID = value != Area.UndefinedUID ? (Guid?)value : null;
        }


        /// <summary>
        /// Rewrites the attached card format to a card code of length 8 at position 0, in both the
        /// plain and Wiegand fields, with a zero-length site code at position 0. It does nothing
        /// when no CardFormat is loaded; ConnectCardFormatIfNeeded can load one when only
        /// CardFormatUID is known.
        /// </summary>
        public void SetBioDefaultValues()
        {
            if (CardFormat == null)
            {
                return;
            }

            CardFormat.CardCodeLength = 8;
            CardFormat.WeigandCardCodeLength = 8;
            CardFormat.WeigandCardCodePosition = 0;
            CardFormat.CardCodePosition = 0;
            CardFormat.SiteCodeLength = 0;
            CardFormat.SiteCodePosition = 0;
        }

        /// <summary>
        /// Alias over InAreaUID. Writes run InAreaUID's setter, so they record the original value
        /// and can drop a mismatched InArea.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public Guid? ToAreaUID
        {
            get => InAreaUID;
            set => InAreaUID = value;
        }

        /// <summary>
        /// Alias over OutAreaUID, with the same side effects through that setter.
        /// </summary>
        public Guid? FromAreaUID
        {
            get => OutAreaUID;
            set => OutAreaUID = value;
        }

        /// <summary>
        /// Writes the same card-code layout as SetBioDefaultValues: length 8 at position 0 for both
        /// code fields, and a zero-length site code at position 0. A null CardFormat makes it a
        /// no-op.
        /// </summary>
        public void SetLprDefaultValues()
        {
            if (CardFormat == null)
            {
                return;
            }

            CardFormat.CardCodeLength = 8;
            CardFormat.WeigandCardCodeLength = 8;
            CardFormat.WeigandCardCodePosition = 0;
            CardFormat.CardCodePosition = 0;
            CardFormat.SiteCodeLength = 0;
            CardFormat.SiteCodePosition = 0;
        }

        #region UI

        /// <summary>
        /// The setter has no equality check and marks the entity Modified via OnPropertyChanged.
        /// PrepareAlarmZoneDelayForGUI writes the backing field directly and raises the event
        /// itself afterwards.
        /// </summary>
        public byte AlarmZoneMinutes
        {
            get { return _alarmZoneMinutes; }
            set
            {
                _alarmZoneMinutes = value;
                OnPropertyChanged("AlarmZoneMinutes");
            }
        }

        public byte AlarmZoneSeconds
        {
            get { return _alarmZoneSeconds; }
            set
            {
                _alarmZoneSeconds = value;
                OnPropertyChanged("AlarmZoneSeconds");
            }
        }

        #endregion

        #region non relevant to DataBase properties

        /// <summary>
        /// The setter can swap in another instance or null. After null, the next read builds a new
        /// one around this reader.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }

                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// Ignore this reader as Slave in Tree view
        /// </summary>
        [DataMember]
        public bool IgnoreSlave { get; set; }

        /// <summary>
        /// [NotMapped] keeps this out of the database mapping; the text comes from
        /// DataErrorInfoSupport.
        /// </summary>
        [NotMapped] public string Error => DataErrorInfoSupport.Error;

        /// <summary>
        /// Unlike most UI properties here, this one notifies only when the value actually changes.
        /// </summary>
        public bool IsAlarmZoneDelayInMinutes
        {
            get { return _isAlarmZoneDelayInMinutes; }
            set
            {
                if (_isAlarmZoneDelayInMinutes != value)
                {
                    _isAlarmZoneDelayInMinutes = value;
                    OnPropertyChanged("IsAlarmZoneDelayInMinutes");
                }
            }
        }

        /// <summary>
        /// Notifies on every assignment. The constructor bypasses this setter by writing
        /// _isReadOnly directly.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                _isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Tells us there's a wrong data in the entity- to decorate and prevent saving
        /// </summary>
        public bool IsWrong
        {
            // Raised on every assignment. AddWrongData sets it true and RemoveWrongData sets it
            // false.
            get { return _isWrong; }
            set
            {
                _isWrong = value;
                OnPropertyChanged("IsWrong");
            }
        }

        /// <summary>
        /// Serialized with the entity, unlike IsWrong. A receiver therefore gets the text, but
        /// IsWrong starts false there.
        /// </summary>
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
        /// An auto-property without [DataMember] or notification, so it is neither serialized nor
        /// able to mark the entity Modified.
        /// </summary>
        public Guid SecurityGroupUID { get; set; }

        /// <summary>
        /// Serialized copy of the controller's name, filled by SetControllerName when a Controller
        /// is loaded.
        /// </summary>
        [DataMember]
        public string SelfControllerName
        {
            get { return _selfControllerName; }
            set
            {
                _selfControllerName = value;
                OnPropertyChanged("SelfControllerName");
            }
        }

        [DataMember]
        public string SelfRelayName
        {
            get => _selfRelayName;
            set
            {
                _selfRelayName = value;
                OnPropertyChanged("SelfRelayName");
            }
        }

        /// <summary>
        /// Read-only cast of ReaderFunctionIDs. It raises no event of its own, so a binding to it
        /// refreshes only when something raises "SelfReaderFunctionTypes".
        /// </summary>
        [NotMapped]
        [XmlIgnore]
        public ReaderFunctionType SelfReaderFunctionTypes => (ReaderFunctionType)ReaderFunctionIDs;

        /// <summary>
        /// Filled by SetNetworkName through the backing field, and that path does not notify
        /// bindings.
        /// </summary>
        [DataMember]
        public string SelfNetworkName
        {
            get { return _selfNetworkName; }
            set
            {
                _selfNetworkName = value;
                OnPropertyChanged("SelfNetworkName");
            }
        }

        /// <summary>
        /// Filled by SetSiteName through the backing field, and that path does not notify bindings
        /// either.
        /// </summary>
        [DataMember]
        public string SelfSiteName
        {
            get { return _selfSiteName; }
            set
            {
                _selfSiteName = value;
                OnPropertyChanged("SelfSiteName");
            }
        }

        /// <summary>
        /// Self weekly program name - to be used by controller
        /// </summary>
        [DataMember]
        public string SelfWeeklyProgramName
        {
            get { return _selfWeeklyProgramName; }
            set
            {
                _selfWeeklyProgramName = value;
                OnPropertyChanged("SelfWeeklyProgramName");
            }
        }

        /// <summary>
        /// Serialized as a plain List rather than a TrackableCollection, so adding or removing
        /// items raises no event and records nothing in the tracker.
        /// </summary>
        [DataMember]
        public List<Output> AvailableOutputs
        {
            get => _availableOutputs;
            set
            {
                _availableOutputs = value;
                OnPropertyChanged("AvailableOutputs");
            }
        }

        /// <summary>
        /// Enum view of InOutType. The setter narrows the enum to a byte and goes through
        /// InOutType's setter, which notifies only on a change.
        /// </summary>
        public EntranceExitType EntranceExit
        {
            get => (EntranceExitType)InOutType;
            set => InOutType = (byte)value;
        }

        /// <summary>
        /// Flags view of ReaderFunctionIDs. The setter stores the int, which raises
        /// ReaderFunctionIDs only when the value changed, and then raises ReaderFunctionTypes on
        /// every assignment.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public ReaderFunctionType ReaderFunctionTypes
        {
            get
            {
                var res1 = (ReaderFunctionType)ReaderFunctionIDs;
                return res1;
            }

            set
            {
                ReaderFunctionIDs = (int)value;
                OnPropertyChanged("ReaderFunctionTypes");
            }
        }

        #endregion

        /// <summary>
        /// Interface flags kept as plain serialized auto-properties; changing them does not mark
        /// the entity Modified.
        /// </summary>
        [DataMember] public bool IsShared { get; set; }

        [DataMember] public bool WithSharedSites { get; set; }

        #endregion

        #region Foreign Keys

        /// <summary>
        /// IDataErrorInfo indexer: the validation text for the named property comes from
        /// DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName] => DataErrorInfoSupport[columnName];


        /// <summary>
        /// Loads the card format only when none is attached. It checks the backing field, queries
        /// the repository for CardFormatUID and takes the first match. If nothing matches, it logs
        /// an error with the reader name and leaves CardFormat null. Assigning through the
        /// CardFormat property runs FixupCardFormat, which adds this reader to the format's Readers
        /// and writes the same UID back to CardFormatUID.
        /// </summary>
        public void ConnectCardFormatIfNeeded(ICardFormatRepository rep)
        {
            if (_cardFormat != null)
            {
                return;
            }

            var cf = rep.Query(p => p.UID == CardFormatUID).FirstOrDefault();
            if (cf == null)
            {
                _logger.ErrorFormat("Card Format not found for Reader {0}", Name);
                return;
            }

            CardFormat = cf;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a slave from this master. The copy comes from Cloner.Clone, and MinusFlag is
        /// applied with LPR_Camera when that flag is present. The slave's number is the master's
        /// plus 2, so 5 becomes 7; the int sum is cast back to short, so in an unchecked context
        /// 32767 would become -32767. Slave flags are set, the slave name and enrollment flag are
        /// cleared, and a separate card format copy is attached.
        /// </summary>
        public Reader CreateNewSlaveReader(string slaveName, IAccessGroupUnitRepository unitsRepository)
        {
            var res = Cloner.Clone(this);

            if (res.ReaderFunctionTypes.HasFlag(ReaderFunctionType.LPR_Camera))
            {
                res.ReaderFunctionTypes = res.ReaderFunctionTypes.MinusFlag(ReaderFunctionType.LPR_Camera);
            }

            // Must come before the key change below, because the UID setter throws when tracking
            // is enabled and the state is not Added.
            res.StopTracking();
            res.DontCopyParamToRdr34 = true;
            res.Number = (short)(res.Number + 2);
            res.UID = Guid.NewGuid();
            res.Name = slaveName;
            res.IsSlaveReader = true;
            res.HasSlavedReader = false;
            res.SlaveName = null;
            res.IsEnrollmentReader = false;
            // Gives the slave its own card format copy with a new UID rather than sharing the
            // master's; see CopyCardformatToSlave.
            CopyCardformatToSlave(slaveName, res);

            // Units are read from the repository by the master's UID, not from the cloned
            // collection. Each unit is cloned, untracked, rekeyed to the slave's UID and added.
            // The add runs FixupAccessGroupUnits, which sets the unit's Reader to the slave; the
            // slave's tracking is stopped at this point, so no addition is recorded. Tracking then
            // restarts on the unit.
            foreach (var unit in unitsRepository.Query(a => a.ReaderUID == UID))
            {
                var newUnit = (AccessGroupUnit)unit.Clone();
                newUnit.StopTracking();
                newUnit.ReaderUID = res.UID;
                res.AccessGroupUnits.Add(newUnit);
                newUnit.StartTracking();
            }

            // Tracking restarts only after all keys and children are in place. MarkAsAdded then
            // makes the slave a new insert rather than a change to the master's row.
            res.StartTracking();
            res.MarkAsAdded();

            return res;
        }

        /// <summary>
        /// Clones the master's CardFormat, gives the copy a new UID and attaches it to the slave.
        /// The CardFormat setter's fixup already copies that UID into CardFormatUID, and the
        /// explicit assignment writes the same value. The copy is then tracked and marked Added so
        /// it is inserted with the slave. If the master has no card format, an error naming both
        /// readers is logged and the slave is left unchanged.
        /// </summary>
        public void CopyCardformatToSlave(string slaveName, Reader slaveReader)
        {
            if (CardFormat != null)
            {
                var cardFormatClone = (CardFormat)CardFormat.Clone();
                cardFormatClone.StopTracking();
                cardFormatClone.UID = Guid.NewGuid();

                slaveReader.CardFormat = cardFormatClone;
                slaveReader.CardFormatUID = cardFormatClone.UID;

                cardFormatClone.StartTracking();
                cardFormatClone.MarkAsAdded();
            }
            else
            {
                _logger.ErrorFormat(
                    "No Card Format Connected to the reader {0}. The Slave {1} will not be well formed!!",
                    Name, slaveName);
            }
        }

        /// <summary>
        /// Folds the two UI values back into one byte. Minutes mode stores the minutes directly, so
        /// 10 minutes gives 10. Seconds mode stores seconds plus 192, so 30 seconds gives 222. The
        /// byte cast wraps sums above 255, so 64 seconds would give 0.
        /// </summary>
        public void GetAlarmZoneDelayFromGUI()
        {
            AlarmZoneNumberOrF3 = IsAlarmZoneDelayInMinutes
                ? AlarmZoneMinutes
                : (byte)(AlarmZoneSeconds + (192));

            // In minutes mode, a zero minute count is stored as 0.
            if (AlarmZoneMinutes == 0 && IsAlarmZoneDelayInMinutes)
            {
                AlarmZoneNumberOrF3 = 0;
            }
        }

        /// <summary>
        /// Interface accessor that returns the entity key.
        /// </summary>
        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Returns true for any reader that is not a slave. For a slave it returns true only when
        /// every listed field equals the other reader's, including UID and Number, so comparing
        /// against a different reader yields false. Fields outside the comparison, such as Name,
        /// Description, Misc6, the area keys and the verification settings, may differ. The
        /// argument is dereferenced only on the slave path, and there it must not be null.
        /// </summary>
        public bool IsUpdatePropertyAllowed(Reader reader)
        {
            if (!_isSlaveReader)
            {
                return true;
            }

            if (ControllerUID == reader.ControllerUID &&
                _actualLevel == reader._actualLevel &&
                _alarmZoneNumberOrF3 == reader._alarmZoneNumberOrF3 &&
                _buzzerOnDoorAlarm == reader._buzzerOnDoorAlarm &&
                _cameraUID == reader._cameraUID &&
                _cardFormatUID == reader._cardFormatUID &&
                _checkReaderConnection == reader._checkReaderConnection &&
                _defaultTransactionCode == reader._defaultTransactionCode &&
                _doorAlarmInputUID == reader._doorAlarmInputUID &&
                _doorControlInput1UID == reader._doorControlInput1UID &&
                _doorControlInput2UID == reader._doorControlInput2UID &&
                _doorRemoteInputUID == reader._doorRemoteInputUID &&
                _doorType == reader._doorType &&
                _entranceExitDelayOrF2 == reader._entranceExitDelayOrF2 &&
                _firstOutputUID == reader._firstOutputUID &&
                _hasSlavedReader == reader._hasSlavedReader &&
                _isSlaveReader == reader._isSlaveReader &&
                _isSoftABP == reader._isSoftABP &&
                _isByPassRelay == reader._isByPassRelay &&
                _isDoorFeedBackRequested == reader._isDoorFeedBackRequested &&
                _isDoorRelayStayActivated == reader._isDoorRelayStayActivated &&
                _isFeedbackRequired == reader._isFeedbackRequired &&
                _isIssueReader == reader._isIssueReader &&
                _isMotorizedReader == reader._isMotorizedReader &&
                _isParkingReader == reader._isParkingReader &&
                _isPinCodeWithoutHash == reader._isPinCodeWithoutHash &&
                _isSoftABP == reader._isSoftABP &&
                _keyF1Code == reader._keyF1Code &&
                _misc3 == reader._misc3 &&
                _misc4 == reader._misc4 &&
                _misc5 == reader._misc5 &&
                _motorizedReaderInputUID == reader._motorizedReaderInputUID &&
                _motorizedReaderRelayUID == reader._motorizedReaderRelayUID &&
                _numOfTrialsBeforeAlarm == reader._numOfTrialsBeforeAlarm &&
                _number == reader._number &&
                _previousLevel == reader._previousLevel &&
                _readerCrisisLevel == reader._readerCrisisLevel &&
                _readerScenario == reader._readerScenario &&
                _secondOutputUID == reader._secondOutputUID &&
                _technologyType == reader._technologyType &&
                _uID == reader._uID &&
                _weeklyProgramUID == reader._weeklyProgramUID &&
                _securityLevel1UID == reader._securityLevel1UID &&
                _securityLevel2UID == reader._securityLevel2UID
               )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Update the properties of the security levels from the toggle in the UI
        /// </summary>
        public void UpdateDoorRelaysFromToggle()
        {
            // Both security levels must be loaded; a null SecurityLevel1 or SecurityLevel2 throws
            // NullReferenceException here.
            SecurityLevel1.UpdateDelayFromToggle();
            SecurityLevel2.UpdateDelayFromToggle();
        }

        /// <summary>
        /// Splits the stored byte for the UI. Values below 192 are minutes: 10 gives 10 minutes and
        /// 0 seconds. Values from 192 upward are seconds plus 192: 222 gives 0 minutes and 30
        /// seconds. The backing fields are written directly, so the two notifications are raised
        /// explicitly at the end.
        /// </summary>
        public void PrepareAlarmZoneDelayForGUI()
        {
            // Goes through the property, which notifies only when the mode changes. The branch
            // below reads the field this sets.
            IsAlarmZoneDelayInMinutes = AlarmZoneNumberOrF3 < (192);

            // Both halves are zeroed first so the unused one does not keep a stale value.
            _alarmZoneMinutes = 0;
            _alarmZoneSeconds = 0;
            if (_isAlarmZoneDelayInMinutes)
            {
                _alarmZoneMinutes = AlarmZoneNumberOrF3;
            }
            else
            {
                _alarmZoneSeconds = (byte)(AlarmZoneNumberOrF3 - (192));
            }

            // These calls go through OnPropertyChanged, so preparing the UI also marks a
            // non-Added, non-Deleted entity Modified.
            OnPropertyChanged("AlarmZoneMinutes");
            OnPropertyChanged("AlarmZoneSeconds");
        }

        /// <summary>
        /// Resets the scalar configuration, detaches the motorized input and relay, and clears
        /// AccessGroupUnits and Cardholders. When neither security level is loaded, the constructor
        /// path is forced: the slave flags are also cleared and the security-level resets are
        /// skipped. On the other path the slave flags stay, and each loaded security level runs its
        /// own SetToDefault. ControllerUID, CardFormatUID, the output keys, DoorAlarmInputUID and
        /// the area keys are not touched.
        /// </summary>
        public void SetToDefault(bool fromConstructor = false)
        {
            if (SecurityLevel1 == null && SecurityLevel2 == null)
            {
                fromConstructor = true;
            }


            if (fromConstructor)
            {
                IsSlaveReader = false;
                HasSlavedReader = false;
            }


            NumOfTrialsBeforeAlarm = 5;
            // Goes through WeeklyProgramUID's setter, so a loaded WeeklyProgram with a different
            // UID is dropped and the old key recorded.
            WeeklyProgramUID = WeeklyProgram.AlwaysWpGuid;

            DoorType = 0;
            TechnologyType = 3;
            // The connection-check default comes from Options.FireReaderAlarmOnImplementedFirmware
            // rather than a fixed value.
            CheckReaderConnection = Options.FireReaderAlarmOnImplementedFirmware;
            IsBioReader = false;
            IsByPassRelay = false;
            IsMotorizedReader = false;
            IsIssueReader = false;
            IsParkingReader = false;
            IsSoftABP = false;
            IsPinCodeWithoutHash = false;
            Misc3 = false;
            Misc4 = false;
            Misc5 = false;
            Misc6 = false;
            // Nulling a loaded MotorizedReaderInput runs its fixup, which removes this reader from
            // the input's MotorizedInputReaders and clears MotorizedReaderInputUID.
            MotorizedReaderInput = null;
            ReaderCrisisLevel = 0;
            ReaderScenario = false;
            BuzzerOnDoorAlarm = false;
            DontCopyParamToRdr34 = true;
            IsFeedbackRequired = false;
            DefaultTransactionCode = 0;
            KeyF1Code = 0;
            EntranceExitDelayOrF2 = 0;
            AlarmZoneNumberOrF3 = 0;
            DefaultTransactionCode = 0;
            ActualLevel = 0;

            CameraUID = null;
            DoorControlInput1UID = null;
            DoorControlInput2UID = null;

            // The relay key is cleared separately because the navigation setter does nothing when
            // the reference is already null, which would leave a stored key in place.
            MotorizedReaderRelay = null;
            MotorizedReaderRelayUID = null;

            PreviousLevel = 0;

            // Both getters create their collection if it is still null, so this also works on a
            // fresh instance.
            AccessGroupUnits.Clear();
            Cardholders.Clear();

            // The function flags default to Entry_Scanner alone, replacing any combination set
            // before.
            ReaderFunctionIDs = (int)ReaderFunctionType.Entry_Scanner;

            // The constructor path ends here, before the security levels are touched.
            if (fromConstructor)
            {
                return;
            }

            if (SecurityLevel1 != null)
            {
                SecurityLevel1.SetToDefault();
            }

            if (SecurityLevel2 != null)
            {
                SecurityLevel2.SetToDefault();
            }
        }

        /// <summary>
        /// Refreshes the three display names from the loaded Controller chain. Each step needs its
        /// links loaded; for example, SetSiteName needs Controller, Network and Site. When a link
        /// is missing, that name keeps its previous value.
        /// </summary>
        public void SetTreeName()
        {
            SetControllerName();
            SetNetworkName();
            SetSiteName();
        }

        /// <summary>
        /// Call this to raise PropertyChanged on property which is not mapped 
        /// </summary>
        public void RaiseProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Replaces WrongDataInfo with the given data rather than appending to it, and sets
        /// IsWrong. Each assignment raises its own notification.
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;
            if (WrongDataInfo == null)
            {
                WrongDataInfo = string.Empty;
            }

            WrongDataInfo = data;
        }

        /// <summary>
        /// Clears both the flag and the text, each with a notification.
        /// </summary>
        public void RemoveWrongData()
        {
            IsWrong = false;
            WrongDataInfo = null;
        }

        /// <summary>
        /// Raises "Sites" through OnNavigationPropertyChanged, which leaves the tracker state
        /// unchanged. Bindings refresh without the reader being marked Modified.
        /// </summary>
        public void RefreshSharedSites()
        {
            OnNavigationPropertyChanged("Sites");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Uses the property, so SelfControllerName raises a notification. With no Controller
        /// loaded, the name keeps its old value.
        /// </summary>
        private void SetControllerName()
        {
            if (Controller != null)
            {
                SelfControllerName = Controller.Name;
            }
        }

        /// <summary>
        /// Writes the field directly, so no notification is raised. A binding to SelfNetworkName
        /// updates only when something else raises that name.
        /// </summary>
        private void SetNetworkName()
        {
            if (Controller != null && Controller.Network != null)
            {
                _selfNetworkName = Controller.Network.Name;
            }
        }

        private void SetSiteName()
        {
            if (Controller != null && Controller.Network != null && Controller.Network.Site != null)
            {
                _selfSiteName = Controller.Network.Site.Name;
            }
        }

        #endregion

        #region Checkable Item

        /// <summary>
        /// Set while IsChecked is updating. A nested set during that window returns early, for
        /// example one triggered by a parent recomputing its state.
        /// </summary>
        [NotMapped] public bool ReentrancyCheck { get; set; }

        private bool? _isChecked = false;

        [NotMapped]
        public bool? IsChecked
        {
            get { return _isChecked; }
            // The order matters. The guard is raised before UpdateCheckState, so a parent update
            // that sets this item's IsChecked again returns early. The notification follows, and
            // the guard is released last. An exception in UpdateCheckState leaves ReentrancyCheck
            // true, and later sets then return early.
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                if (ReentrancyCheck)
                {
                    return;
                }

                ReentrancyCheck = true;
                _isChecked = value;
                UpdateCheckState();
                OnPropertyChanged("IsChecked");
                ReentrancyCheck = false;
            }
        }

        [NotMapped]
        public ICheckableItem CheckableParent { get; set; }

        /// <summary>
        /// Starts as an empty collection on construction and is serialized with the entity.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Notifies on every assignment. It is [NotMapped] and has no [DataMember], so it is
        /// neither stored nor serialized.
        /// </summary>
        [NotMapped]
        public bool IsReaderEnabled
        {
            get => _isReaderEnabled;
            set
            {
                _isReaderEnabled = value;
                OnPropertyChanged(nameof(IsReaderEnabled));
            }
        }

        private bool _isReaderEnabled;

        /// <summary>
        /// Pushes this item's change upward: the parent recomputes its own check state from its
        /// children and assigns it. Without a parent, nothing happens.
        /// </summary>
        public void UpdateCheckState()
        {
            if (CheckableParent != null)
            {
                CheckableParent.IsChecked = CheckableParent.DetermineCheckState();
            }
        }

        public void UpdateChildrenCheckState()
        {
        }

        public bool? DetermineCheckState()
        {
            return null;
        }

        #endregion

        #region Entity Properties

        /// <summary>
        /// Key property. Changing it throws InvalidOperationException while tracking is enabled,
        /// unless the state is Added; assigning the current value is a no-op. For example, a reader
        /// loaded and tracked as Unchanged cannot be rekeyed, which is why CreateNewSlaveReader
        /// stops tracking first.
        /// </summary>
        [DataMember]
        public Guid UID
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

                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        /// <summary>
        /// Foreign-key pattern shared by the other key setters. On a real change, the old value is
        /// recorded in the tracker. Unless deserializing, a loaded Controller whose UID differs
        /// from the new key is dropped, and the field is written last. During deserialization the
        /// reference is left alone, because the navigation may arrive separately from the key.
        /// </summary>
        [DataMember]
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ControllerUID", _controllerUID);
                    if (!IsDeserializing)
                    {
                        if (Controller != null && Controller.UID != value)
                        {
                            Controller = null;
                        }
                    }

                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }

        [DataMember]
        public short Number
        {
            get { return _number; }
            set
            {
                if (_number != value)
                {
                    _number = value;
                    OnPropertyChanged("Number");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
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

        /// <summary>
        /// A loaded CardFormat with another UID is dropped. FixupCardFormat does not clear this key
        /// when the reference becomes null, so the new UID stays.
        /// </summary>
        [DataMember]
        public Guid CardFormatUID
        {
            get { return _cardFormatUID; }
            set
            {
                if (_cardFormatUID != value)
                {
                    ChangeTracker.RecordOriginalValue("CardFormatUID", _cardFormatUID);
                    if (!IsDeserializing)
                    {
                        if (CardFormat != null && CardFormat.UID != value)
                        {
                            CardFormat = null;
                        }
                    }

                    _cardFormatUID = value;
                    OnPropertyChanged("CardFormatUID");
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

        /// <summary>
        /// Also read as IsCameraReader, which makes Purpose report Lpr unless IsBioReader is set.
        /// </summary>
        [DataMember]
        public bool IsParkingReader
        {
            get { return _isParkingReader; }
            set
            {
                if (_isParkingReader != value)
                {
                    _isParkingReader = value;
                    OnPropertyChanged("IsParkingReader");
                }
            }
        }

        [DataMember]
        public Guid? DoorAlarmInputUID
        {
            get { return _doorAlarmInputUID; }
            set
            {
                if (_doorAlarmInputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("DoorAlarmInputUID", _doorAlarmInputUID);
                    if (!IsDeserializing)
                    {
                        // Trace for a change from key A to key B while the input with UID A is
                        // loaded. The reference is set to null, and its fixup removes this reader
                        // from A's DoorAlarmInputReaders. The fixup then re-enters this setter and
                        // sets the key to null, recording A. Finally this outer call stores B, so
                        // the key ends as B and the navigation stays null until the B input is
                        // assigned.
                        if (DoorAlarmInput != null && DoorAlarmInput.UID != value)
                        {
                            DoorAlarmInput = null;
                        }
                    }

                    _doorAlarmInputUID = value;
                    OnPropertyChanged("DoorAlarmInputUID");
                }
            }
        }

        [DataMember]
        public bool IsDoorFeedBackRequested
        {
            get { return _isDoorFeedBackRequested; }
            set
            {
                if (_isDoorFeedBackRequested != value)
                {
                    _isDoorFeedBackRequested = value;
                    OnPropertyChanged("IsDoorFeedBackRequested");
                }
            }
        }

        [DataMember]
        public Guid? FirstOutputUID
        {
            get { return _firstOutputUID; }
            set
            {
                if (_firstOutputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("FirstOutputUID", _firstOutputUID);
                    if (!IsDeserializing)
                    {
                        if (FirstOutput != null && FirstOutput.UID != value)
                        {
                            FirstOutput = null;
                        }
                    }

                    _firstOutputUID = value;
                    OnPropertyChanged("FirstOutputUID");
                }
            }
        }

        [DataMember]
        public Guid? SecondOutputUID
        {
            get { return _secondOutputUID; }
            set
            {
                if (_secondOutputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SecondOutputUID", _secondOutputUID);
                    if (!IsDeserializing)
                    {
                        if (SecondOutput != null && SecondOutput.UID != value)
                        {
                            SecondOutput = null;
                        }
                    }

                    _secondOutputUID = value;
                    OnPropertyChanged("SecondOutputUID");
                }
            }
        }

        [DataMember]
        public bool IsByPassRelay
        {
            get { return _isByPassRelay; }
            set
            {
                if (_isByPassRelay != value)
                {
                    _isByPassRelay = value;
                    OnPropertyChanged("IsByPassRelay");
                }
            }
        }

        [DataMember]
        public byte DoorType
        {
            get { return _doorType; }
            set
            {
                if (_doorType != value)
                {
                    _doorType = value;
                    OnPropertyChanged("DoorType");
                }
            }
        }

        [DataMember]
        public Guid? DoorControlInput1UID
        {
            get { return _doorControlInput1UID; }
            set
            {
                if (_doorControlInput1UID != value)
                {
                    ChangeTracker.RecordOriginalValue("DoorControlInput1UID", _doorControlInput1UID);
                    if (!IsDeserializing)
                    {
                        if (DoorControlInput1 != null && DoorControlInput1.UID != value)
                        {
                            DoorControlInput1 = null;
                        }
                    }

                    _doorControlInput1UID = value;
                    OnPropertyChanged("DoorControlInput1UID");
                }
            }
        }

        /// <summary>
        /// Pairs with DorrControlInput2. On a mismatch that reference is dropped, and
        /// FixupDorrControlInput2 clears this key through re-entry before the new value is stored.
        /// </summary>
        [DataMember]
        public Guid? DoorControlInput2UID
        {
            get { return _doorControlInput2UID; }
            set
            {
                if (_doorControlInput2UID != value)
                {
                    ChangeTracker.RecordOriginalValue("DoorControlInput2UID", _doorControlInput2UID);
                    if (!IsDeserializing)
                    {
                        if (DorrControlInput2 != null && DorrControlInput2.UID != value)
                        {
                            DorrControlInput2 = null;
                        }
                    }

                    _doorControlInput2UID = value;
                    OnPropertyChanged("DoorControlInput2UID");
                }
            }
        }

        [DataMember]
        public byte ActualLevel
        {
            get { return _actualLevel; }
            set
            {
                if (_actualLevel != value)
                {
                    _actualLevel = value;
                    OnPropertyChanged("ActualLevel");
                }
            }
        }

        [DataMember]
        public byte PreviousLevel
        {
            get { return _previousLevel; }
            set
            {
                if (_previousLevel != value)
                {
                    _previousLevel = value;
                    OnPropertyChanged("PreviousLevel");
                }
            }
        }

        /// <summary>
        /// Non-nullable key. FixupWeeklyProgram has no branch that clears it, so the key survives
        /// when the reference is dropped.
        /// </summary>
        [DataMember]
        public Guid WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if (_weeklyProgramUID != value)
                {
                    ChangeTracker.RecordOriginalValue("WeeklyProgramUID", _weeklyProgramUID);
                    if (!IsDeserializing)
                    {
                        if (WeeklyProgram != null && WeeklyProgram.UID != value)
                        {
                            WeeklyProgram = null;
                        }
                    }

                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }

        [DataMember]
        public byte NumOfTrialsBeforeAlarm
        {
            get { return _numOfTrialsBeforeAlarm; }
            set
            {
                if (_numOfTrialsBeforeAlarm != value)
                {
                    _numOfTrialsBeforeAlarm = value;
                    OnPropertyChanged("NumOfTrialsBeforeAlarm");
                }
            }
        }

        [DataMember]
        public bool IsSoftABP
        {
            get { return _isSoftABP; }
            set
            {
                if (_isSoftABP != value)
                {
                    _isSoftABP = value;
                    OnPropertyChanged("IsSoftABP");
                }
            }
        }

        [DataMember]
        public byte KeyF1Code
        {
            get { return _keyF1Code; }
            set
            {
                if (_keyF1Code != value)
                {
                    _keyF1Code = value;
                    OnPropertyChanged("KeyF1Code");
                }
            }
        }

        /// <summary>
        /// Encoded alarm-zone value: a minute count below 192, or seconds plus 192.
        /// PrepareAlarmZoneDelayForGUI and GetAlarmZoneDelayFromGUI convert it to and from the UI
        /// fields.
        /// </summary>
        [DataMember]
        public byte AlarmZoneNumberOrF3
        {
            get { return _alarmZoneNumberOrF3; }
            set
            {
                if (_alarmZoneNumberOrF3 != value)
                {
                    _alarmZoneNumberOrF3 = value;
                    OnPropertyChanged("AlarmZoneNumberOrF3");
                }
            }
        }

        [DataMember]
        public byte EntranceExitDelayOrF2
        {
            get { return _entranceExitDelayOrF2; }
            set
            {
                if (_entranceExitDelayOrF2 != value)
                {
                    _entranceExitDelayOrF2 = value;
                    OnPropertyChanged("EntranceExitDelayOrF2");
                }
            }
        }

        [DataMember]
        public bool BuzzerOnDoorAlarm
        {
            get { return _buzzerOnDoorAlarm; }
            set
            {
                if (_buzzerOnDoorAlarm != value)
                {
                    _buzzerOnDoorAlarm = value;
                    OnPropertyChanged("BuzzerOnDoorAlarm");
                }
            }
        }

        [DataMember]
        public bool IsDoorRelayStayActivated
        {
            get { return _isDoorRelayStayActivated; }
            set
            {
                if (_isDoorRelayStayActivated != value)
                {
                    _isDoorRelayStayActivated = value;
                    OnPropertyChanged("IsDoorRelayStayActivated");
                }
            }
        }

        /// <summary>
        /// Both SetToDefault and CreateNewSlaveReader set this to true.
        /// </summary>
        [DataMember]
        public bool DontCopyParamToRdr34
        {
            get { return _dontCopyParamToRdr34; }
            set
            {
                if (_dontCopyParamToRdr34 != value)
                {
                    _dontCopyParamToRdr34 = value;
                    OnPropertyChanged("DontCopyParamToRdr34");
                }
            }
        }

        /// <summary>
        /// If SecurityLevel1 is dropped here, FixupSecurityLevel1 clears this key through re-entry
        /// before the new value is stored. UpdateDoorRelaysFromToggle would then find
        /// SecurityLevel1 null.
        /// </summary>
        [DataMember]
        public Guid? SecurityLevel1UID
        {
            get { return _securityLevel1UID; }
            set
            {
                if (_securityLevel1UID != value)
                {
                    ChangeTracker.RecordOriginalValue("SecurityLevel1UID", _securityLevel1UID);
                    if (!IsDeserializing)
                    {
                        if (SecurityLevel1 != null && SecurityLevel1.UID != value)
                        {
                            SecurityLevel1 = null;
                        }
                    }

                    _securityLevel1UID = value;
                    OnPropertyChanged("SecurityLevel1UID");
                }
            }
        }

        [DataMember]
        public Guid? SecurityLevel2UID
        {
            get { return _securityLevel2UID; }
            set
            {
                if (_securityLevel2UID != value)
                {
                    ChangeTracker.RecordOriginalValue("SecurityLevel2UID", _securityLevel2UID);
                    if (!IsDeserializing)
                    {
                        if (SecurityLevel2 != null && SecurityLevel2.UID != value)
                        {
                            SecurityLevel2 = null;
                        }
                    }

                    _securityLevel2UID = value;
                    OnPropertyChanged("SecurityLevel2UID");
                }
            }
        }

        [DataMember]
        public Guid? MotorizedReaderInputUID
        {
            get { return _motorizedReaderInputUID; }
            set
            {
                if (_motorizedReaderInputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("MotorizedReaderInputUID", _motorizedReaderInputUID);
                    if (!IsDeserializing)
                    {
                        if (MotorizedReaderInput != null && MotorizedReaderInput.UID != value)
                        {
                            MotorizedReaderInput = null;
                        }
                    }

                    _motorizedReaderInputUID = value;
                    OnPropertyChanged("MotorizedReaderInputUID");
                }
            }
        }

        [DataMember]
        public Guid? MotorizedReaderRelayUID
        {
            get { return _motorizedReaderRelayUID; }
            set
            {
                if (_motorizedReaderRelayUID != value)
                {
                    ChangeTracker.RecordOriginalValue("MotorizedReaderRelayUID", _motorizedReaderRelayUID);
                    if (!IsDeserializing)
                    {
                        if (MotorizedReaderRelay != null && MotorizedReaderRelay.UID != value)
                        {
                            MotorizedReaderRelay = null;
                        }
                    }

                    _motorizedReaderRelayUID = value;
                    OnPropertyChanged("MotorizedReaderRelayUID");
                }
            }
        }

        [DataMember]
        public bool IsIssueReader
        {
            get { return _isIssueReader; }
            set
            {
                if (_isIssueReader != value)
                {
                    _isIssueReader = value;
                    OnPropertyChanged("IsIssueReader");
                }
            }
        }

        /// <summary>
        /// Takes precedence over IsParkingReader in Purpose. SetToDefault resets it to false.
        /// </summary>
        [DataMember]
        public bool IsBioReader
        {
            get { return _isBioReader; }
            set
            {
                if (_isBioReader != value)
                {
                    _isBioReader = value;
                    OnPropertyChanged("IsBioReader");
                }
            }
        }

        [DataMember]
        public bool CheckReaderConnection
        {
            get { return _checkReaderConnection; }
            set
            {
                if (_checkReaderConnection != value)
                {
                    _checkReaderConnection = value;
                    OnPropertyChanged("CheckReaderConnection");
                }
            }
        }

        [DataMember]
        public byte ReaderCrisisLevel
        {
            get { return _readerCrisisLevel; }
            set
            {
                if (_readerCrisisLevel != value)
                {
                    _readerCrisisLevel = value;
                    OnPropertyChanged("ReaderCrisisLevel");
                }
            }
        }

        [DataMember]
        public bool ReaderScenario
        {
            get { return _readerScenario; }
            set
            {
                if (_readerScenario != value)
                {
                    _readerScenario = value;
                    OnPropertyChanged("ReaderScenario");
                }
            }
        }

        /// <summary>
        /// Key for the Input4 navigation, so the names differ. A loaded Input4 with another UID is
        /// dropped, and FixupInput4 writes Input4.UID back here.
        /// </summary>
        [DataMember]
        public Guid? DoorRemoteInputUID
        {
            get { return _doorRemoteInputUID; }
            set
            {
                if (_doorRemoteInputUID != value)
                {
                    ChangeTracker.RecordOriginalValue("DoorRemoteInputUID", _doorRemoteInputUID);
                    if (!IsDeserializing)
                    {
                        if (Input4 != null && Input4.UID != value)
                        {
                            Input4 = null;
                        }
                    }

                    _doorRemoteInputUID = value;
                    OnPropertyChanged("DoorRemoteInputUID");
                }
            }
        }

        /// <summary>
        /// A plain value: no original value is recorded and no navigation reference is paired with
        /// it.
        /// </summary>
        [DataMember]
        public Guid? CameraUID
        {
            get { return _cameraUID; }
            set
            {
                if (_cameraUID != value)
                {
                    _cameraUID = value;
                    OnPropertyChanged("CameraUID");
                }
            }
        }

        [DataMember]
        public bool IsMotorizedReader
        {
            get { return _isMotorizedReader; }
            set
            {
                if (_isMotorizedReader != value)
                {
                    _isMotorizedReader = value;
                    OnPropertyChanged("IsMotorizedReader");
                }
            }
        }

        /// <summary>
        /// Cleared on a newly built slave, and by SetToDefault on the constructor path.
        /// </summary>
        [DataMember]
        public bool HasSlavedReader
        {
            get { return _hasSlavedReader; }
            set
            {
                if (_hasSlavedReader != value)
                {
                    _hasSlavedReader = value;
                    OnPropertyChanged("HasSlavedReader");
                }
            }
        }

        [DataMember]
        public bool IsFeedbackRequired
        {
            get { return _isFeedbackRequired; }
            set
            {
                if (_isFeedbackRequired != value)
                {
                    _isFeedbackRequired = value;
                    OnPropertyChanged("IsFeedbackRequired");
                }
            }
        }

        [DataMember]
        public byte DefaultTransactionCode
        {
            get { return _defaultTransactionCode; }
            set
            {
                if (_defaultTransactionCode != value)
                {
                    _defaultTransactionCode = value;
                    OnPropertyChanged("DefaultTransactionCode");
                }
            }
        }

        [DataMember]
        public bool IsPinCodeWithoutHash
        {
            get { return _isPinCodeWithoutHash; }
            set
            {
                if (_isPinCodeWithoutHash != value)
                {
                    _isPinCodeWithoutHash = value;
                    OnPropertyChanged("IsPinCodeWithoutHash");
                }
            }
        }

        [DataMember]
        public bool Misc3
        {
            get { return _misc3; }
            set
            {
                if (_misc3 != value)
                {
                    _misc3 = value;
                    OnPropertyChanged("Misc3");
                }
            }
        }

        [DataMember]
        public bool Misc4
        {
            get { return _misc4; }
            set
            {
                if (_misc4 != value)
                {
                    _misc4 = value;
                    OnPropertyChanged("Misc4");
                }
            }
        }

        [DataMember]
        public bool Misc5
        {
            get { return _misc5; }
            set
            {
                if (_misc5 != value)
                {
                    _misc5 = value;
                    OnPropertyChanged("Misc5");
                }
            }
        }

        [DataMember]
        public bool Misc6
        {
            get { return _misc6; }
            set
            {
                if (_misc6 != value)
                {
                    _misc6 = value;
                    OnPropertyChanged("Misc6");
                }
            }
        }

        [DataMember]
        public string SlaveName
        {
            get { return _slaveName; }
            set
            {
                if (_slaveName != value)
                {
                    _slaveName = value;
                    OnPropertyChanged("SlaveName");
                }
            }
        }

        /// <summary>
        /// Set on a slave by CreateNewSlaveReader. It decides whether IsUpdatePropertyAllowed
        /// compares fields or returns true at once.
        /// </summary>
        [DataMember]
        public bool IsSlaveReader
        {
            get { return _isSlaveReader; }
            set
            {
                if (_isSlaveReader != value)
                {
                    _isSlaveReader = value;
                    OnPropertyChanged("IsSlaveReader");
                }
            }
        }

        [DataMember]
        public byte UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChanged("UpdateStatus");
                }
            }
        }

        /// <summary>
        /// Pairs with InputGroup. A mismatched group is dropped, and FixupInputGroup writes the
        /// group's UID here or clears the key when the group becomes null.
        /// </summary>
        [DataMember]
        public Guid? AlarmZoneUID
        {
            get { return _alarmZoneUID; }
            set
            {
                if (_alarmZoneUID != value)
                {
                    ChangeTracker.RecordOriginalValue("AlarmZoneUID", _alarmZoneUID);
                    if (!IsDeserializing)
                    {
                        if (InputGroup != null && InputGroup.UID != value)
                        {
                            InputGroup = null;
                        }
                    }

                    _alarmZoneUID = value;
                    OnPropertyChanged("AlarmZoneUID");
                }
            }
        }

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

        /// <summary>
        /// Stores the ReaderFunctionType flags as an int; ReaderFunctionTypes writes through this
        /// setter.
        /// </summary>
        [DataMember]
        public int ReaderFunctionIDs
        {
            get { return _readerFunctionIDs; }
            set
            {
                if (_readerFunctionIDs != value)
                {
                    _readerFunctionIDs = value;
                    OnPropertyChanged("ReaderFunctionIDs");
                }
            }
        }

        /// <summary>
        /// Also reached through ToAreaUID and ToAreaValueUID. It pairs with InArea, whose fixup
        /// maintains InArea.InReaders.
        /// </summary>
        [DataMember]
        public Guid? InAreaUID
        {
            get { return _inAreaUID; }
            set
            {
                if (_inAreaUID != value)
                {
                    ChangeTracker.RecordOriginalValue("InAreaUID", _inAreaUID);
                    if (!IsDeserializing)
                    {
                        if (InArea != null && InArea.UID != value)
                        {
                            InArea = null;
                        }
                    }

                    _inAreaUID = value;
                    OnPropertyChanged("InAreaUID");
                }
            }
        }

        /// <summary>
        /// Also reached through FromAreaUID and FromAreaValueUID. It pairs with OutArea, whose
        /// fixup maintains OutArea.OutReaders.
        /// </summary>
        [DataMember]
        public Guid? OutAreaUID
        {
            get { return _outAreaUID; }
            set
            {
                if (_outAreaUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OutAreaUID", _outAreaUID);
                    if (!IsDeserializing)
                    {
                        if (OutArea != null && OutArea.UID != value)
                        {
                            OutArea = null;
                        }
                    }

                    _outAreaUID = value;
                    OnPropertyChanged("OutAreaUID");
                }
            }
        }

        [DataMember]
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }

        [DataMember]
        public bool IsEnrollmentReader
        {
            get { return _isEnrollmentReader; }
            set
            {
                if (_isEnrollmentReader != value)
                {
                    _isEnrollmentReader = value;
                    OnPropertyChanged("IsEnrollmentReader");
                }
            }
        }

        /// <summary>
        /// Pairs with the Site navigation. FixupSite writes Site.UID here but leaves the key alone
        /// when Site becomes null.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }

                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }

        /// <summary>
        /// This value and the boarding and terminal values below are copied by Clone but take no
        /// part in IsUpdatePropertyAllowed.
        /// </summary>
        [DataMember]
        public int VerificationType
        {
            get { return _verificationType; }
            set
            {
                if (_verificationType != value)
                {
                    _verificationType = value;
                    OnPropertyChanged("VerificationType");
                }
            }
        }

        [DataMember]
        public byte BoardingFloor
        {
            get { return _boardingFloor; }
            set
            {
                if (_boardingFloor != value)
                {
                    _boardingFloor = value;
                    OnPropertyChanged("BoardingFloor");
                }
            }
        }

        [DataMember]
        public int BoardingDirection
        {
            get { return _boardingDirection; }
            set
            {
                if (_boardingDirection != value)
                {
                    _boardingDirection = value;
                    OnPropertyChanged("BoardingDirection");
                }
            }
        }

        [DataMember]
        public int VerificationLocation
        {
            get { return _verificationLocation; }
            set
            {
                if (_verificationLocation != value)
                {
                    _verificationLocation = value;
                    OnPropertyChanged("VerificationLocation");
                }
            }
        }

        [DataMember]
        public byte TerminalNumber
        {
            get { return _terminalNumber; }
            set
            {
                if (_terminalNumber != value)
                {
                    _terminalNumber = value;
                    OnPropertyChanged("TerminalNumber");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// A serialized auto-property with no notification; the collection getter does not consult
        /// it.
        /// </summary>
        [DataMember]
        public bool AccessGroupUnitsIsLoaded { get; set; }

        /// <summary>
        /// The getter creates the collection on first read and attaches FixupAccessGroupUnits. The
        /// setter rejects a replacement while tracking is enabled, which is why Unit stops tracking
        /// first. On a real swap, the handler moves from the old collection to the new one. Items
        /// already in the new collection do not pass through fixup, because only later changes
        /// raise CollectionChanged.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroupUnit> AccessGroupUnits
        {
            get
            {
                if (_accessGroupUnits == null)
                {
                    _accessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                    _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                }

                return _accessGroupUnits;
            }
            set
            {
                if (!ReferenceEquals(_accessGroupUnits, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_accessGroupUnits != null)
                    {
                        _accessGroupUnits.CollectionChanged -= FixupAccessGroupUnits;
                    }

                    _accessGroupUnits = value;
                    if (_accessGroupUnits != null)
                    {
                        _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                    }

                    OnNavigationPropertyChanged("AccessGroupUnits");
                }
            }
        }

        /// <summary>
        /// Navigation pattern used by every reference property. On a different reference, the
        /// setter stores it and lets the fixup update inverse collections, keys and the tracker. It
        /// then notifies through OnNavigationPropertyChanged, which does not change the tracker
        /// state. Assigning the same instance does nothing.
        /// </summary>
        [DataMember]
        public Controller Controller
        {
            get { return _controller; }
            set
            {
                if (!ReferenceEquals(_controller, value))
                {
                    var previousValue = _controller;
                    _controller = value;
                    FixupController(previousValue);
                    OnNavigationPropertyChanged("Controller");
                }
            }
        }

        [DataMember]
        public Input DoorAlarmInput
        {
            get { return _doorAlarmInput; }
            set
            {
                if (!ReferenceEquals(_doorAlarmInput, value))
                {
                    var previousValue = _doorAlarmInput;
                    _doorAlarmInput = value;
                    FixupDoorAlarmInput(previousValue);
                    OnNavigationPropertyChanged("DoorAlarmInput");
                }
            }
        }

        [DataMember]
        public Input DoorControlInput1
        {
            get { return _doorControlInput1; }
            set
            {
                if (!ReferenceEquals(_doorControlInput1, value))
                {
                    var previousValue = _doorControlInput1;
                    _doorControlInput1 = value;
                    FixupDoorControlInput1(previousValue);
                    OnNavigationPropertyChanged("DoorControlInput1");
                }
            }
        }

        /// <summary>
        /// The key lives in DoorControlInput2UID, and the fixup maintains the input's
        /// DoorControlInput2Readers.
        /// </summary>
        [DataMember]
        public Input DorrControlInput2
        {
            get { return _dorrControlInput2; }
            set
            {
                if (!ReferenceEquals(_dorrControlInput2, value))
                {
                    var previousValue = _dorrControlInput2;
                    _dorrControlInput2 = value;
                    FixupDorrControlInput2(previousValue);
                    OnNavigationPropertyChanged("DorrControlInput2");
                }
            }
        }

        [DataMember]
        public Input MotorizedReaderInput
        {
            get { return _motorizedReaderInput; }
            set
            {
                if (!ReferenceEquals(_motorizedReaderInput, value))
                {
                    var previousValue = _motorizedReaderInput;
                    _motorizedReaderInput = value;
                    FixupMotorizedReaderInput(previousValue);
                    OnNavigationPropertyChanged("MotorizedReaderInput");
                }
            }
        }

        [DataMember]
        public Output FirstOutput
        {
            get { return _firstOutput; }
            set
            {
                if (!ReferenceEquals(_firstOutput, value))
                {
                    var previousValue = _firstOutput;
                    _firstOutput = value;
                    FixupFirstOutput(previousValue);
                    OnNavigationPropertyChanged("FirstOutput");
                }
            }
        }

        [DataMember]
        public Output MotorizedReaderRelay
        {
            get { return _motorizedReaderRelay; }
            set
            {
                if (!ReferenceEquals(_motorizedReaderRelay, value))
                {
                    var previousValue = _motorizedReaderRelay;
                    _motorizedReaderRelay = value;
                    FixupMotorizedReaderRelay(previousValue);
                    OnNavigationPropertyChanged("MotorizedReaderRelay");
                }
            }
        }

        [DataMember]
        public Output SecondOutput
        {
            get { return _secondOutput; }
            set
            {
                if (!ReferenceEquals(_secondOutput, value))
                {
                    var previousValue = _secondOutput;
                    _secondOutput = value;
                    FixupSecondOutput(previousValue);
                    OnNavigationPropertyChanged("SecondOutput");
                }
            }
        }

        /// <summary>
        /// SetToDefault checks whether both security levels are null to decide whether to take its
        /// constructor path.
        /// </summary>
        [DataMember]
        public SecurityLevel SecurityLevel1
        {
            get { return _securityLevel1; }
            set
            {
                if (!ReferenceEquals(_securityLevel1, value))
                {
                    var previousValue = _securityLevel1;
                    _securityLevel1 = value;
                    FixupSecurityLevel1(previousValue);
                    OnNavigationPropertyChanged("SecurityLevel1");
                }
            }
        }

        [DataMember]
        public SecurityLevel SecurityLevel2
        {
            get { return _securityLevel2; }
            set
            {
                if (!ReferenceEquals(_securityLevel2, value))
                {
                    var previousValue = _securityLevel2;
                    _securityLevel2 = value;
                    FixupSecurityLevel2(previousValue);
                    OnNavigationPropertyChanged("SecurityLevel2");
                }
            }
        }

        [DataMember]
        public WeeklyProgram WeeklyProgram
        {
            get { return _weeklyProgram; }
            set
            {
                if (!ReferenceEquals(_weeklyProgram, value))
                {
                    var previousValue = _weeklyProgram;
                    _weeklyProgram = value;
                    FixupWeeklyProgram(previousValue);
                    OnNavigationPropertyChanged("WeeklyProgram");
                }
            }
        }

        /// <summary>
        /// Input4's key is DoorRemoteInputUID, and its inverse collection on the Input is
        /// InputRemoteReaders.
        /// </summary>
        [DataMember]
        public Input Input4
        {
            get { return _input4; }
            set
            {
                if (!ReferenceEquals(_input4, value))
                {
                    var previousValue = _input4;
                    _input4 = value;
                    FixupInput4(previousValue);
                    OnNavigationPropertyChanged("Input4");
                }
            }
        }

        /// <summary>
        /// ConnectCardFormatIfNeeded fills this from a repository. SetBioDefaultValues,
        /// SetLprDefaultValues and CopyCardformatToSlave act only when it is loaded.
        /// </summary>
        [DataMember]
        public CardFormat CardFormat
        {
            get { return _cardFormat; }
            set
            {
                if (!ReferenceEquals(_cardFormat, value))
                {
                    var previousValue = _cardFormat;
                    _cardFormat = value;
                    FixupCardFormat(previousValue);
                    OnNavigationPropertyChanged("CardFormat");
                }
            }
        }

        [DataMember]
        public bool ScheduledAdditionalReadersIsLoaded { get; set; }

        /// <summary>
        /// Besides the usual collection swap, this setter moves each item's HandleCascadeDelete
        /// subscription on this reader's tracker. Items in the old collection stop reacting to this
        /// reader's state changes, and items in the new one start.
        /// </summary>
        [DataMember]
        public TrackableCollection<ScheduledAdditionalReader> ScheduledAdditionalReaders
        {
            get
            {
                if (_scheduledAdditionalReaders == null)
                {
                    _scheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();
                    _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                }

                return _scheduledAdditionalReaders;
            }
            set
            {
                if (!ReferenceEquals(_scheduledAdditionalReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_scheduledAdditionalReaders != null)
                    {
                        _scheduledAdditionalReaders.CollectionChanged -= FixupScheduledAdditionalReaders;
                        foreach (ScheduledAdditionalReader item in _scheduledAdditionalReaders)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }

                    _scheduledAdditionalReaders = value;
                    if (_scheduledAdditionalReaders != null)
                    {
                        _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                        foreach (ScheduledAdditionalReader item in _scheduledAdditionalReaders)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }

                    OnNavigationPropertyChanged("ScheduledAdditionalReaders");
                }
            }
        }

        [DataMember]
        public bool CardholdersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Cardholder> Cardholders
        {
            get
            {
                if (_cardholders == null)
                {
                    _cardholders = new TrackableCollection<Cardholder>();
                    _cardholders.CollectionChanged += FixupCardholders;
                }

                return _cardholders;
            }
            set
            {
                if (!ReferenceEquals(_cardholders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged -= FixupCardholders;
                    }

                    _cardholders = value;
                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged += FixupCardholders;
                    }

                    OnNavigationPropertyChanged("Cardholders");
                }
            }
        }

        /// <summary>
        /// InputGroup's key is AlarmZoneUID, and its inverse is InputGroup.Readers.
        /// </summary>
        [DataMember]
        public InputGroup InputGroup
        {
            get { return _inputGroup; }
            set
            {
                if (!ReferenceEquals(_inputGroup, value))
                {
                    var previousValue = _inputGroup;
                    _inputGroup = value;
                    FixupInputGroup(previousValue);
                    OnNavigationPropertyChanged("InputGroup");
                }
            }
        }

        [DataMember]
        public bool OutputsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Output> Outputs
        {
            get
            {
                if (_outputs == null)
                {
                    _outputs = new TrackableCollection<Output>();
                    _outputs.CollectionChanged += FixupOutputs;
                }

                return _outputs;
            }
            set
            {
                if (!ReferenceEquals(_outputs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_outputs != null)
                    {
                        _outputs.CollectionChanged -= FixupOutputs;
                    }

                    _outputs = value;
                    if (_outputs != null)
                    {
                        _outputs.CollectionChanged += FixupOutputs;
                    }

                    OnNavigationPropertyChanged("Outputs");
                }
            }
        }

        [DataMember]
        public bool LiftLocalReflexesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<LiftLocalReflex> LiftLocalReflexes
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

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

        [DataMember]
        public bool CrisisLevelScenarios_ReadersIsLoaded { get; set; }

        /// <summary>
        /// Like ScheduledAdditionalReaders, this setter moves cascade-delete subscriptions item by
        /// item when the collection is replaced.
        /// </summary>
        [DataMember]
        public TrackableCollection<CrisisLevelScenarios_Readers> CrisisLevelScenarios_Readers
        {
            get
            {
                if (_crisisLevelScenarios_Readers == null)
                {
                    _crisisLevelScenarios_Readers = new TrackableCollection<CrisisLevelScenarios_Readers>();
                    _crisisLevelScenarios_Readers.CollectionChanged += FixupCrisisLevelScenarios_Readers;
                }

                return _crisisLevelScenarios_Readers;
            }
            set
            {
                if (!ReferenceEquals(_crisisLevelScenarios_Readers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_crisisLevelScenarios_Readers != null)
                    {
                        _crisisLevelScenarios_Readers.CollectionChanged -= FixupCrisisLevelScenarios_Readers;
                        foreach (CrisisLevelScenarios_Readers item in _crisisLevelScenarios_Readers)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }

                    _crisisLevelScenarios_Readers = value;
                    if (_crisisLevelScenarios_Readers != null)
                    {
                        _crisisLevelScenarios_Readers.CollectionChanged += FixupCrisisLevelScenarios_Readers;
                        foreach (CrisisLevelScenarios_Readers item in _crisisLevelScenarios_Readers)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }

                    OnNavigationPropertyChanged("CrisisLevelScenarios_Readers");
                }
            }
        }

        /// <summary>
        /// A one-to-one child. Its fixup sets BioDevReader.Reader rather than adding to a
        /// collection, and under tracking a replaced child that is not Added gets marked deleted.
        /// </summary>
        [DataMember]
        public BioDevReader BioDevReader
        {
            get { return _bioDevReader; }
            set
            {
                if (!ReferenceEquals(_bioDevReader, value))
                {
                    var previousValue = _bioDevReader;
                    _bioDevReader = value;
                    FixupBioDevReader(previousValue);
                    OnNavigationPropertyChanged("BioDevReader");
                }
            }
        }

        [DataMember]
        public Area InArea
        {
            get { return _inArea; }
            set
            {
                if (!ReferenceEquals(_inArea, value))
                {
                    var previousValue = _inArea;
                    _inArea = value;
                    FixupInArea(previousValue);
                    OnNavigationPropertyChanged("InArea");
                }
            }
        }

        [DataMember]
        public Area OutArea
        {
            get { return _outArea; }
            set
            {
                if (!ReferenceEquals(_outArea, value))
                {
                    var previousValue = _outArea;
                    _outArea = value;
                    FixupOutArea(previousValue);
                    OnNavigationPropertyChanged("OutArea");
                }
            }
        }

        [DataMember]
        public bool AreaCardholdersIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Cardholder> AreaCardholders
        {
            get
            {
                if (_areaCardholders == null)
                {
                    _areaCardholders = new TrackableCollection<Cardholder>();
                    _areaCardholders.CollectionChanged += FixupAreaCardholders;
                }

                return _areaCardholders;
            }
            set
            {
                if (!ReferenceEquals(_areaCardholders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_areaCardholders != null)
                    {
                        _areaCardholders.CollectionChanged -= FixupAreaCardholders;
                    }

                    _areaCardholders = value;
                    if (_areaCardholders != null)
                    {
                        _areaCardholders.CollectionChanged += FixupAreaCardholders;
                    }

                    OnNavigationPropertyChanged("AreaCardholders");
                }
            }
        }

        /// <summary>
        /// Owner-site navigation keyed by OwnerSiteUID, separate from Sites, which lists the shared
        /// sites.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        /// <summary>
        /// The inverse of this collection on each Site is Readers1, not Readers.
        /// </summary>
        [DataMember]
        public TrackableCollection<Site> Sites
        {
            get
            {
                if (_sites == null)
                {
                    _sites = new TrackableCollection<Site>();
                    _sites.CollectionChanged += FixupSites;
                }

                return _sites;
            }
            set
            {
                if (!ReferenceEquals(_sites, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_sites != null)
                    {
                        _sites.CollectionChanged -= FixupSites;
                    }

                    _sites = value;
                    if (_sites != null)
                    {
                        _sites.CollectionChanged += FixupSites;
                    }

                    OnNavigationPropertyChanged("Sites");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Every scalar change lands here. An Unchanged entity becomes Modified, while Added and
        /// Deleted are kept, so a new entity still inserts and a deleted one still deletes. The
        /// event is raised after the state change, so handlers see the updated state.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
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
        /// Used for navigation and collection swaps. It raises the event but leaves the state,
        /// because the key setters and fixups record those changes themselves.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit implementation, so handlers attach through INotifyPropertyChanged; code holding
        /// a Reader reference must cast to subscribe.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized with the entity. The getter creates a tracker on first use and subscribes
        /// HandleObjectStateChanging; the setter moves that subscription to the new tracker.
        /// Setting null leaves none until the next read creates a fresh one.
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

        /// <summary>
        /// Reacts to this reader's own state change. Moving to Deleted clears all navigation
        /// references and collections, and the reference fixups detach this reader from the related
        /// entities.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True between the two serializer callbacks. Fixups and key setters check it so they leave
        /// partly built related objects alone.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Called by DataContractSerializer before members are set; it turns off fixup and
        /// navigation dropping.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Called after the members are set. Fixup resumes and tracking is enabled, so changes
        /// after loading are recorded. Fixups do not run retroactively for the values that were
        /// read in.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Cuts this reader out of its object graph while keeping its foreign keys. Tracking is
        /// stopped first so the collection setters, which throw while tracking is enabled, accept
        /// new instances. Tracking restarts at the end. BioDevReader is not touched.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();

            // ToList takes a snapshot before the loop changes links. Each child's Reader is
            // nulled, and the saved ReaderUID is written back afterwards, so the child keeps its
            // key whatever its own fixup does with it.
            foreach (var accessGroupUnit in AccessGroupUnits.ToList())
            {
                if (accessGroupUnit == null)
                {
                    continue;
                }

                var readerUID = accessGroupUnit.ReaderUID;
                accessGroupUnit.Reader = null;
                accessGroupUnit.ReaderUID = readerUID;
            }

            // A fresh collection replaces the old one. Nothing is removed from the old collection,
            // so the collection fixup does not run for these children.
            AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();

            foreach (var scheduledReader in ScheduledAdditionalReaders.ToList())
            {
                if (scheduledReader == null)
                {
                    continue;
                }

                var readerUID = scheduledReader.ReaderUID;
                scheduledReader.Reader = null;
                scheduledReader.ReaderUID = readerUID;
            }

            ScheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();

            // Cardholders link back through LastReaderPass and LastReaderPassUID rather than
            // Reader.
            foreach (var cardholder in Cardholders.ToList())
            {
                if (cardholder == null)
                {
                    continue;
                }

                var lastReaderPassUID = cardholder.LastReaderPassUID;
                cardholder.LastReaderPass = null;
                cardholder.LastReaderPassUID = lastReaderPassUID;
            }

            Cardholders = new TrackableCollection<Cardholder>();

            // Outputs link back through Reader but keep their key in LiftReaderUID.
            foreach (var output in Outputs.ToList())
            {
                if (output == null)
                {
                    continue;
                }

                var liftReaderUID = output.LiftReaderUID;
                output.Reader = null;
                output.LiftReaderUID = liftReaderUID;
            }

            Outputs = new TrackableCollection<Output>();

            foreach (var reflex in LiftLocalReflexes.ToList())
            {
                if (reflex == null)
                {
                    continue;
                }

                var readerUID = reflex.ReaderUID;
                reflex.Reader = null;
                reflex.ReaderUID = readerUID;
            }

            LiftLocalReflexes = new TrackableCollection<LiftLocalReflex>();

            foreach (var scenario in this.CrisisLevelScenarios_Readers.ToList())
            {
                if (scenario == null)
                {
                    continue;
                }

                var readerUID = scenario.ReaderUID;
                scenario.Reader = null;
                scenario.ReaderUID = readerUID;
            }

            this.CrisisLevelScenarios_Readers = new TrackableCollection<CrisisLevelScenarios_Readers>();

            // Area cardholders link back through LastAreaReader and LastAreaReaderUID.
            foreach (var cardholder in AreaCardholders.ToList())
            {
                if (cardholder == null)
                {
                    continue;
                }

                var lastAreaReaderUID = cardholder.LastAreaReaderUID;
                cardholder.LastAreaReader = null;
                cardholder.LastAreaReaderUID = lastAreaReaderUID;
            }

            AreaCardholders = new TrackableCollection<Cardholder>();
            // Shared sites are replaced without touching each Site's Readers1, so those sites
            // still list this reader.
            Sites = new TrackableCollection<Site>();

            // The key is taken from the loaded navigation when there is one, otherwise from the
            // stored key. Nulling Controller runs FixupController, which removes this reader from
            // Controller.Readers; ControllerUID is then written back.
            var controllerUID = Controller != null ? Controller.UID : ControllerUID;
            Controller = null;
            ControllerUID = controllerUID;

            var cardFormatUID = CardFormat != null ? CardFormat.UID : CardFormatUID;
            CardFormat = null;
            CardFormatUID = cardFormatUID;

            // For nullable keys, the fixup clears the key when the reference becomes null, so the
            // captured value matters here. Without the write-back, DoorAlarmInputUID would end up
            // null.
            Guid? doorAlarmInputUID = DoorAlarmInput != null ? DoorAlarmInput.UID : DoorAlarmInputUID;
            DoorAlarmInput = null;
            DoorAlarmInputUID = doorAlarmInputUID;

            Guid? firstOutputUID = FirstOutput != null ? FirstOutput.UID : FirstOutputUID;
            FirstOutput = null;
            FirstOutputUID = firstOutputUID;

            Guid? secondOutputUID = SecondOutput != null ? SecondOutput.UID : SecondOutputUID;
            SecondOutput = null;
            SecondOutputUID = secondOutputUID;

            Guid? doorControlInput1UID = DoorControlInput1 != null ? DoorControlInput1.UID : DoorControlInput1UID;
            DoorControlInput1 = null;
            DoorControlInput1UID = doorControlInput1UID;

            // Same capture-and-restore step through DorrControlInput2 and DoorControlInput2UID.
            Guid? doorControlInput2UID = DorrControlInput2 != null ? DorrControlInput2.UID : DoorControlInput2UID;
            DorrControlInput2 = null;
            DoorControlInput2UID = doorControlInput2UID;

            var weeklyProgramUID = WeeklyProgram != null ? WeeklyProgram.UID : WeeklyProgramUID;
            WeeklyProgram = null;
            WeeklyProgramUID = weeklyProgramUID;

            Guid? securityLevel1UID = SecurityLevel1 != null ? SecurityLevel1.UID : SecurityLevel1UID;
            SecurityLevel1 = null;
            SecurityLevel1UID = securityLevel1UID;

            Guid? securityLevel2UID = SecurityLevel2 != null ? SecurityLevel2.UID : SecurityLevel2UID;
            SecurityLevel2 = null;
            SecurityLevel2UID = securityLevel2UID;

            Guid? motorizedReaderInputUID = MotorizedReaderInput != null ? MotorizedReaderInput.UID : MotorizedReaderInputUID;
            MotorizedReaderInput = null;
            MotorizedReaderInputUID = motorizedReaderInputUID;

            Guid? motorizedReaderRelayUID = MotorizedReaderRelay != null ? MotorizedReaderRelay.UID : MotorizedReaderRelayUID;
            MotorizedReaderRelay = null;
            MotorizedReaderRelayUID = motorizedReaderRelayUID;

            // Input4 is restored into DoorRemoteInputUID, its key under a different name.
            Guid? doorRemoteInputUID = Input4 != null ? Input4.UID : DoorRemoteInputUID;
            Input4 = null;
            DoorRemoteInputUID = doorRemoteInputUID;

            // InputGroup's key is AlarmZoneUID, which is restored here.
            Guid? alarmZoneUID = InputGroup != null ? InputGroup.UID : AlarmZoneUID;
            InputGroup = null;
            AlarmZoneUID = alarmZoneUID;

            Guid? inAreaUID = InArea != null ? InArea.UID : InAreaUID;
            InArea = null;
            InAreaUID = inAreaUID;

            Guid? outAreaUID = OutArea != null ? OutArea.UID : OutAreaUID;
            OutArea = null;
            OutAreaUID = outAreaUID;

            // The owner site key is restored even though FixupSite would not have cleared it.
            var ownerSiteUID = Site != null ? Site.UID : OwnerSiteUID;
            Site = null;
            OwnerSiteUID = ownerSiteUID;

            // Restarts tracking on the now-detached reader.
            this.StartTracking();
        }

        /// <summary>
        /// Explicit ICloneable member that returns the typed Clone result as object.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Scalar copy. The new Reader starts from the constructor's defaults and a fresh Guid,
        /// which is then overwritten with this UID, followed by the listed column values and keys.
        /// Navigation references and collections are not copied. Members outside the list, such as
        /// the Self names, IsShared, WrongDataInfo and AvailableOutputs, keep the constructor's
        /// values. AcceptChanges is called last, after all the setter calls.
        /// </summary>
        public virtual Reader Clone()
        {
            var clone = new Reader();
            clone.UID = UID;
            clone.ControllerUID = ControllerUID;
            clone.Number = Number;
            clone.Name = Name;
            clone.Description = Description;
            clone.CardFormatUID = CardFormatUID;
            clone.TechnologyType = TechnologyType;
            clone.IsParkingReader = IsParkingReader;
            clone.DoorAlarmInputUID = DoorAlarmInputUID;
            clone.IsDoorFeedBackRequested = IsDoorFeedBackRequested;
            clone.FirstOutputUID = FirstOutputUID;
            clone.SecondOutputUID = SecondOutputUID;
            clone.IsByPassRelay = IsByPassRelay;
            clone.DoorType = DoorType;
            clone.DoorControlInput1UID = DoorControlInput1UID;
            clone.DoorControlInput2UID = DoorControlInput2UID;
            clone.ActualLevel = ActualLevel;
            clone.PreviousLevel = PreviousLevel;
            clone.WeeklyProgramUID = WeeklyProgramUID;
            clone.NumOfTrialsBeforeAlarm = NumOfTrialsBeforeAlarm;
            clone.IsSoftABP = IsSoftABP;
            clone.KeyF1Code = KeyF1Code;
            clone.AlarmZoneNumberOrF3 = AlarmZoneNumberOrF3;
            clone.EntranceExitDelayOrF2 = EntranceExitDelayOrF2;
            clone.BuzzerOnDoorAlarm = BuzzerOnDoorAlarm;
            clone.IsDoorRelayStayActivated = IsDoorRelayStayActivated;
            clone.DontCopyParamToRdr34 = DontCopyParamToRdr34;
            clone.SecurityLevel1UID = SecurityLevel1UID;
            clone.SecurityLevel2UID = SecurityLevel2UID;
            clone.MotorizedReaderInputUID = MotorizedReaderInputUID;
            clone.MotorizedReaderRelayUID = MotorizedReaderRelayUID;
            clone.IsIssueReader = IsIssueReader;
            clone.IsBioReader = IsBioReader;
            clone.CheckReaderConnection = CheckReaderConnection;
            clone.ReaderCrisisLevel = ReaderCrisisLevel;
            clone.ReaderScenario = ReaderScenario;
            clone.DoorRemoteInputUID = DoorRemoteInputUID;
            clone.CameraUID = CameraUID;
            clone.IsMotorizedReader = IsMotorizedReader;
            clone.HasSlavedReader = HasSlavedReader;
            clone.IsFeedbackRequired = IsFeedbackRequired;
            clone.DefaultTransactionCode = DefaultTransactionCode;
            clone.IsPinCodeWithoutHash = IsPinCodeWithoutHash;
            clone.Misc3 = Misc3;
            clone.Misc4 = Misc4;
            clone.Misc5 = Misc5;
            clone.Misc6 = Misc6;
            clone.SlaveName = SlaveName;
            clone.IsSlaveReader = IsSlaveReader;
            clone.UpdateStatus = UpdateStatus;
            clone.AlarmZoneUID = AlarmZoneUID;
            clone.InOutType = InOutType;
            clone.ReaderFunctionIDs = ReaderFunctionIDs;
            clone.InAreaUID = InAreaUID;
            clone.OutAreaUID = OutAreaUID;
            clone.ApiKey = ApiKey;
            clone.IsEnrollmentReader = IsEnrollmentReader;
            clone.OwnerSiteUID = OwnerSiteUID;
            clone.VerificationType = VerificationType;
            clone.BoardingFloor = BoardingFloor;
            clone.BoardingDirection = BoardingDirection;
            clone.VerificationLocation = VerificationLocation;
            clone.TerminalNumber = TerminalNumber;
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// Runs when this reader moves to Deleted. Nulling a reference runs its fixup, which
        /// removes this reader from the related entity's inverse collection and clears nullable
        /// keys. Non-nullable keys such as ControllerUID, CardFormatUID, WeeklyProgramUID and
        /// OwnerSiteUID keep their values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AccessGroupUnits.Clear();
            Controller = null;
            DoorAlarmInput = null;
            DoorControlInput1 = null;
            DorrControlInput2 = null;
            MotorizedReaderInput = null;
            FirstOutput = null;
            MotorizedReaderRelay = null;
            SecondOutput = null;
            SecurityLevel1 = null;
            SecurityLevel2 = null;
            WeeklyProgram = null;
            Input4 = null;
            CardFormat = null;
            ScheduledAdditionalReaders.Clear();
            Cardholders.Clear();
            InputGroup = null;
            Outputs.Clear();
            LiftLocalReflexes.Clear();
            this.CrisisLevelScenarios_Readers.Clear();
            BioDevReader = null;
            InArea = null;
            OutArea = null;
            AreaCardholders.Clear();
            Site = null;
            Sites.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Fixup pattern shared by the reference fixups. It is skipped while deserializing. It
        /// removes this reader from the previous Controller's Readers, adds it to the new one's if
        /// missing, and copies the new key. Under tracking, it records the previous reference and
        /// starts tracking the new Controller. A null Controller leaves ControllerUID unchanged.
        /// </summary>
        private void FixupController(Controller previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Readers.Contains(this))
            {
                previousValue.Readers.Remove(this);
            }

            if (Controller != null)
            {
                if (!Controller.Readers.Contains(this))
                {
                    Controller.Readers.Add(this);
                }

                ControllerUID = Controller.UID;
            }

            // Original-value bookkeeping example. Going from controller A to B records A. Going
            // back from B to A finds A stored, equal to the current reference, and removes the
            // entry, so the reference no longer counts as changed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Controller")
                    && ChangeTracker.OriginalValues["Controller"] == Controller)
                {
                    ChangeTracker.OriginalValues.Remove("Controller");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Controller", previousValue);
                }

                if (Controller != null && !Controller.ChangeTracker.ChangeTrackingEnabled)
                {
                    Controller.StartTracking();
                }
            }
        }

        /// <summary>
        /// Nullable-key variant: a null DoorAlarmInput also clears DoorAlarmInputUID, unless
        /// skipKeys is true. The inverse collection on the Input is DoorAlarmInputReaders.
        /// </summary>
        private void FixupDoorAlarmInput(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.DoorAlarmInputReaders.Contains(this))
            {
                previousValue.DoorAlarmInputReaders.Remove(this);
            }

            if (DoorAlarmInput != null)
            {
                if (!DoorAlarmInput.DoorAlarmInputReaders.Contains(this))
                {
                    DoorAlarmInput.DoorAlarmInputReaders.Add(this);
                }

                DoorAlarmInputUID = DoorAlarmInput.UID;
            }
            else if (!skipKeys)
            {
                DoorAlarmInputUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DoorAlarmInput")
                    && ChangeTracker.OriginalValues["DoorAlarmInput"] == DoorAlarmInput)
                {
                    ChangeTracker.OriginalValues.Remove("DoorAlarmInput");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DoorAlarmInput", previousValue);
                }

                if (DoorAlarmInput != null && !DoorAlarmInput.ChangeTracker.ChangeTrackingEnabled)
                {
                    DoorAlarmInput.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupDoorAlarmInput, using DoorControlInput1Readers and
        /// DoorControlInput1UID.
        /// </summary>
        private void FixupDoorControlInput1(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.DoorControlInput1Readers.Contains(this))
            {
                previousValue.DoorControlInput1Readers.Remove(this);
            }

            if (DoorControlInput1 != null)
            {
                if (!DoorControlInput1.DoorControlInput1Readers.Contains(this))
                {
                    DoorControlInput1.DoorControlInput1Readers.Add(this);
                }

                DoorControlInput1UID = DoorControlInput1.UID;
            }
            else if (!skipKeys)
            {
                DoorControlInput1UID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DoorControlInput1")
                    && ChangeTracker.OriginalValues["DoorControlInput1"] == DoorControlInput1)
                {
                    ChangeTracker.OriginalValues.Remove("DoorControlInput1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DoorControlInput1", previousValue);
                }

                if (DoorControlInput1 != null && !DoorControlInput1.ChangeTracker.ChangeTrackingEnabled)
                {
                    DoorControlInput1.StartTracking();
                }
            }
        }

        /// <summary>
        /// The tracker key and navigation are named DorrControlInput2, while the inverse collection
        /// is DoorControlInput2Readers and the key property DoorControlInput2UID.
        /// </summary>
        private void FixupDorrControlInput2(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.DoorControlInput2Readers.Contains(this))
            {
                previousValue.DoorControlInput2Readers.Remove(this);
            }

            if (DorrControlInput2 != null)
            {
                if (!DorrControlInput2.DoorControlInput2Readers.Contains(this))
                {
                    DorrControlInput2.DoorControlInput2Readers.Add(this);
                }

                DoorControlInput2UID = DorrControlInput2.UID;
            }
            else if (!skipKeys)
            {
                DoorControlInput2UID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DorrControlInput2")
                    && ChangeTracker.OriginalValues["DorrControlInput2"] == DorrControlInput2)
                {
                    ChangeTracker.OriginalValues.Remove("DorrControlInput2");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("DorrControlInput2", previousValue);
                }

                if (DorrControlInput2 != null && !DorrControlInput2.ChangeTracker.ChangeTrackingEnabled)
                {
                    DorrControlInput2.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains MotorizedInputReaders and clears MotorizedReaderInputUID on null unless
        /// skipKeys is true; SetToDefault reaches this by nulling the input.
        /// </summary>
        private void FixupMotorizedReaderInput(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MotorizedInputReaders.Contains(this))
            {
                previousValue.MotorizedInputReaders.Remove(this);
            }

            if (MotorizedReaderInput != null)
            {
                if (!MotorizedReaderInput.MotorizedInputReaders.Contains(this))
                {
                    MotorizedReaderInput.MotorizedInputReaders.Add(this);
                }

                MotorizedReaderInputUID = MotorizedReaderInput.UID;
            }
            else if (!skipKeys)
            {
                MotorizedReaderInputUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MotorizedReaderInput")
                    && ChangeTracker.OriginalValues["MotorizedReaderInput"] == MotorizedReaderInput)
                {
                    ChangeTracker.OriginalValues.Remove("MotorizedReaderInput");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MotorizedReaderInput", previousValue);
                }

                if (MotorizedReaderInput != null && !MotorizedReaderInput.ChangeTracker.ChangeTrackingEnabled)
                {
                    MotorizedReaderInput.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains the output's FirstOutputReaders and FirstOutputUID, clearing the key on null
        /// unless skipKeys is true.
        /// </summary>
        private void FixupFirstOutput(Output previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.FirstOutputReaders.Contains(this))
            {
                previousValue.FirstOutputReaders.Remove(this);
            }

            if (FirstOutput != null)
            {
                if (!FirstOutput.FirstOutputReaders.Contains(this))
                {
                    FirstOutput.FirstOutputReaders.Add(this);
                }

                FirstOutputUID = FirstOutput.UID;
            }
            else if (!skipKeys)
            {
                FirstOutputUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FirstOutput")
                    && ChangeTracker.OriginalValues["FirstOutput"] == FirstOutput)
                {
                    ChangeTracker.OriginalValues.Remove("FirstOutput");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FirstOutput", previousValue);
                }

                if (FirstOutput != null && !FirstOutput.ChangeTracker.ChangeTrackingEnabled)
                {
                    FirstOutput.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains MotorizedRelayReaders and MotorizedReaderRelayUID, clearing the key on null
        /// unless skipKeys is true.
        /// </summary>
        private void FixupMotorizedReaderRelay(Output previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.MotorizedRelayReaders.Contains(this))
            {
                previousValue.MotorizedRelayReaders.Remove(this);
            }

            if (MotorizedReaderRelay != null)
            {
                if (!MotorizedReaderRelay.MotorizedRelayReaders.Contains(this))
                {
                    MotorizedReaderRelay.MotorizedRelayReaders.Add(this);
                }

                MotorizedReaderRelayUID = MotorizedReaderRelay.UID;
            }
            else if (!skipKeys)
            {
                MotorizedReaderRelayUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MotorizedReaderRelay")
                    && ChangeTracker.OriginalValues["MotorizedReaderRelay"] == MotorizedReaderRelay)
                {
                    ChangeTracker.OriginalValues.Remove("MotorizedReaderRelay");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("MotorizedReaderRelay", previousValue);
                }

                if (MotorizedReaderRelay != null && !MotorizedReaderRelay.ChangeTracker.ChangeTrackingEnabled)
                {
                    MotorizedReaderRelay.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains SecondOutputReaders and SecondOutputUID, clearing the key on null unless
        /// skipKeys is true.
        /// </summary>
        private void FixupSecondOutput(Output previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.SecondOutputReaders.Contains(this))
            {
                previousValue.SecondOutputReaders.Remove(this);
            }

            if (SecondOutput != null)
            {
                if (!SecondOutput.SecondOutputReaders.Contains(this))
                {
                    SecondOutput.SecondOutputReaders.Add(this);
                }

                SecondOutputUID = SecondOutput.UID;
            }
            else if (!skipKeys)
            {
                SecondOutputUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecondOutput")
                    && ChangeTracker.OriginalValues["SecondOutput"] == SecondOutput)
                {
                    ChangeTracker.OriginalValues.Remove("SecondOutput");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecondOutput", previousValue);
                }

                if (SecondOutput != null && !SecondOutput.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecondOutput.StartTracking();
                }
            }
        }

        /// <summary>
        /// The inverse collection on SecurityLevel is SecurityLeve1Readers; the key is
        /// SecurityLevel1UID and is cleared on null unless skipKeys is true.
        /// </summary>
        private void FixupSecurityLevel1(SecurityLevel previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.SecurityLeve1Readers.Contains(this))
            {
                previousValue.SecurityLeve1Readers.Remove(this);
            }

            if (SecurityLevel1 != null)
            {
                if (!SecurityLevel1.SecurityLeve1Readers.Contains(this))
                {
                    SecurityLevel1.SecurityLeve1Readers.Add(this);
                }

                SecurityLevel1UID = SecurityLevel1.UID;
            }
            else if (!skipKeys)
            {
                SecurityLevel1UID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityLevel1")
                    && ChangeTracker.OriginalValues["SecurityLevel1"] == SecurityLevel1)
                {
                    ChangeTracker.OriginalValues.Remove("SecurityLevel1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityLevel1", previousValue);
                }

                if (SecurityLevel1 != null && !SecurityLevel1.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecurityLevel1.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains SecurityLevel2Readers and SecurityLevel2UID, clearing the key on null unless
        /// skipKeys is true.
        /// </summary>
        private void FixupSecurityLevel2(SecurityLevel previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.SecurityLevel2Readers.Contains(this))
            {
                previousValue.SecurityLevel2Readers.Remove(this);
            }

            if (SecurityLevel2 != null)
            {
                if (!SecurityLevel2.SecurityLevel2Readers.Contains(this))
                {
                    SecurityLevel2.SecurityLevel2Readers.Add(this);
                }

                SecurityLevel2UID = SecurityLevel2.UID;
            }
            else if (!skipKeys)
            {
                SecurityLevel2UID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityLevel2")
                    && ChangeTracker.OriginalValues["SecurityLevel2"] == SecurityLevel2)
                {
                    ChangeTracker.OriginalValues.Remove("SecurityLevel2");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityLevel2", previousValue);
                }

                if (SecurityLevel2 != null && !SecurityLevel2.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecurityLevel2.StartTracking();
                }
            }
        }

        /// <summary>
        /// The key is non-nullable and there is no else branch, so a null WeeklyProgram leaves
        /// WeeklyProgramUID as it is. The inverse collection is WeeklyProgram.Readers.
        /// </summary>
        private void FixupWeeklyProgram(WeeklyProgram previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Readers.Contains(this))
            {
                previousValue.Readers.Remove(this);
            }

            if (WeeklyProgram != null)
            {
                if (!WeeklyProgram.Readers.Contains(this))
                {
                    WeeklyProgram.Readers.Add(this);
                }

                WeeklyProgramUID = WeeklyProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WeeklyProgram")
                    && ChangeTracker.OriginalValues["WeeklyProgram"] == WeeklyProgram)
                {
                    ChangeTracker.OriginalValues.Remove("WeeklyProgram");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("WeeklyProgram", previousValue);
                }

                if (WeeklyProgram != null && !WeeklyProgram.ChangeTracker.ChangeTrackingEnabled)
                {
                    WeeklyProgram.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains Input.InputRemoteReaders and writes DoorRemoteInputUID, clearing it on null
        /// unless skipKeys is true.
        /// </summary>
        private void FixupInput4(Input previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InputRemoteReaders.Contains(this))
            {
                previousValue.InputRemoteReaders.Remove(this);
            }

            if (Input4 != null)
            {
                if (!Input4.InputRemoteReaders.Contains(this))
                {
                    Input4.InputRemoteReaders.Add(this);
                }

                DoorRemoteInputUID = Input4.UID;
            }
            else if (!skipKeys)
            {
                DoorRemoteInputUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Input4")
                    && ChangeTracker.OriginalValues["Input4"] == Input4)
                {
                    ChangeTracker.OriginalValues.Remove("Input4");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Input4", previousValue);
                }

                if (Input4 != null && !Input4.ChangeTracker.ChangeTrackingEnabled)
                {
                    Input4.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains CardFormat.Readers. The non-nullable CardFormatUID is written from a loaded
        /// format and kept when the reference becomes null.
        /// </summary>
        private void FixupCardFormat(CardFormat previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Readers.Contains(this))
            {
                previousValue.Readers.Remove(this);
            }

            if (CardFormat != null)
            {
                if (!CardFormat.Readers.Contains(this))
                {
                    CardFormat.Readers.Add(this);
                }

                CardFormatUID = CardFormat.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CardFormat")
                    && ChangeTracker.OriginalValues["CardFormat"] == CardFormat)
                {
                    ChangeTracker.OriginalValues.Remove("CardFormat");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CardFormat", previousValue);
                }

                if (CardFormat != null && !CardFormat.ChangeTracker.ChangeTrackingEnabled)
                {
                    CardFormat.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains InputGroup.Readers and AlarmZoneUID, clearing the key on null unless skipKeys
        /// is true.
        /// </summary>
        private void FixupInputGroup(InputGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Readers.Contains(this))
            {
                previousValue.Readers.Remove(this);
            }

            if (InputGroup != null)
            {
                if (!InputGroup.Readers.Contains(this))
                {
                    InputGroup.Readers.Add(this);
                }

                AlarmZoneUID = InputGroup.UID;
            }
            else if (!skipKeys)
            {
                AlarmZoneUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InputGroup")
                    && ChangeTracker.OriginalValues["InputGroup"] == InputGroup)
                {
                    ChangeTracker.OriginalValues.Remove("InputGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InputGroup", previousValue);
                }

                if (InputGroup != null && !InputGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    InputGroup.StartTracking();
                }
            }
        }

        /// <summary>
        /// One-to-one child. The cascade-delete subscription is moved before the deserialization
        /// check, so it is set up even while loading. Outside loading, the previous child's Reader
        /// is cleared only if it still points here, and the new child's Reader is set to this
        /// reader. Under tracking, a replaced child that is not Added is marked deleted, unless the
        /// change returns to the recorded original.
        /// </summary>
        private void FixupBioDevReader(BioDevReader previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (BioDevReader != null)
            {
                ChangeTracker.ObjectStateChanging += BioDevReader.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && ReferenceEquals(previousValue.Reader, this))
            {
                previousValue.Reader = null;
            }

            if (BioDevReader != null)
            {
                BioDevReader.Reader = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("BioDevReader")
                    && ChangeTracker.OriginalValues["BioDevReader"] == BioDevReader)
                {
                    ChangeTracker.OriginalValues.Remove("BioDevReader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("BioDevReader", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }

                if (BioDevReader != null && !BioDevReader.ChangeTracker.ChangeTrackingEnabled)
                {
                    BioDevReader.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains InArea.InReaders and InAreaUID, clearing the key on null unless skipKeys is
        /// true.
        /// </summary>
        private void FixupInArea(Area previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InReaders.Contains(this))
            {
                previousValue.InReaders.Remove(this);
            }

            if (InArea != null)
            {
                if (!InArea.InReaders.Contains(this))
                {
                    InArea.InReaders.Add(this);
                }

                InAreaUID = InArea.UID;
            }
            else if (!skipKeys)
            {
                InAreaUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InArea")
                    && ChangeTracker.OriginalValues["InArea"] == InArea)
                {
                    ChangeTracker.OriginalValues.Remove("InArea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InArea", previousValue);
                }

                if (InArea != null && !InArea.ChangeTracker.ChangeTrackingEnabled)
                {
                    InArea.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains OutArea.OutReaders and OutAreaUID, clearing the key on null unless skipKeys is
        /// true.
        /// </summary>
        private void FixupOutArea(Area previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.OutReaders.Contains(this))
            {
                previousValue.OutReaders.Remove(this);
            }

            if (OutArea != null)
            {
                if (!OutArea.OutReaders.Contains(this))
                {
                    OutArea.OutReaders.Add(this);
                }

                OutAreaUID = OutArea.UID;
            }
            else if (!skipKeys)
            {
                OutAreaUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("OutArea")
                    && ChangeTracker.OriginalValues["OutArea"] == OutArea)
                {
                    ChangeTracker.OriginalValues.Remove("OutArea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("OutArea", previousValue);
                }

                if (OutArea != null && !OutArea.ChangeTracker.ChangeTrackingEnabled)
                {
                    OutArea.StartTracking();
                }
            }
        }

        /// <summary>
        /// Maintains Site.Readers and writes OwnerSiteUID from a loaded site; the key is kept when
        /// Site becomes null.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Readers.Contains(this))
            {
                previousValue.Readers.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.Readers.Contains(this))
                {
                    Site.Readers.Add(this);
                }

                OwnerSiteUID = Site.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ChangeTracker.OriginalValues["Site"] == Site)
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }

                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }

        /// <summary>
        /// Collection fixup pattern. Each added unit gets its Reader set to this reader; under
        /// tracking the unit is tracked too and the addition is recorded. Each removed unit has its
        /// Reader cleared only if it still points at this reader, so a unit already moved elsewhere
        /// keeps its new owner. Under tracking the removal is recorded.
        /// </summary>
        private void FixupAccessGroupUnits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (AccessGroupUnit item in e.NewItems)
                {
                    item.Reader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroupUnits", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AccessGroupUnit item in e.OldItems)
                {
                    if (ReferenceEquals(item.Reader, this))
                    {
                        item.Reader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroupUnits", item);
                    }
                }
            }
        }

        /// <summary>
        /// In addition to the usual steps, adds subscribe each item's HandleCascadeDelete to this
        /// reader's tracker and removals unsubscribe it, whether or not tracking is enabled.
        /// </summary>
        private void FixupScheduledAdditionalReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ScheduledAdditionalReader item in e.NewItems)
                {
                    item.Reader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledAdditionalReaders", item);
                    }

                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledAdditionalReader item in e.OldItems)
                {
                    if (ReferenceEquals(item.Reader, this))
                    {
                        item.Reader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledAdditionalReaders", item);
                    }

                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Cardholders link back through LastReaderPass rather than a Reader property.
        /// </summary>
        private void FixupCardholders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    item.LastReaderPass = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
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
                    if (ReferenceEquals(item.LastReaderPass, this))
                    {
                        item.LastReaderPass = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders", item);
                    }
                }
            }
        }

        /// <summary>
        /// Outputs link back through Output.Reader.
        /// </summary>
        private void FixupOutputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Output item in e.NewItems)
                {
                    item.Reader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("Outputs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Output item in e.OldItems)
                {
                    if (ReferenceEquals(item.Reader, this))
                    {
                        item.Reader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Outputs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Lift reflexes link back through LiftLocalReflex.Reader.
        /// </summary>
        private void FixupLiftLocalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LiftLocalReflex item in e.NewItems)
                {
                    item.Reader = this;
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
                    if (ReferenceEquals(item.Reader, this))
                    {
                        item.Reader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiftLocalReflexes", item);
                    }
                }
            }
        }

        /// <summary>
        /// Under tracking, removed scenarios are marked deleted unless they are still Added, so
        /// removing a row from this collection deletes it rather than only unlinking it. The
        /// cascade-delete subscription follows adds and removals.
        /// </summary>
        private void FixupCrisisLevelScenarios_Readers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CrisisLevelScenarios_Readers item in e.NewItems)
                {
                    item.Reader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("CrisisLevelScenarios_Readers", item);
                    }

                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (CrisisLevelScenarios_Readers item in e.OldItems)
                {
                    if (ReferenceEquals(item.Reader, this))
                    {
                        item.Reader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("CrisisLevelScenarios_Readers", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }

                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Area cardholders link back through LastAreaReader.
        /// </summary>
        private void FixupAreaCardholders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    item.LastAreaReader = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("AreaCardholders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    if (ReferenceEquals(item.LastAreaReader, this))
                    {
                        item.LastAreaReader = null;
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AreaCardholders", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many link with no single back reference. This reader is added to or removed from
        /// each Site's Readers1, and the Contains checks leave a Site unchanged when its Readers1
        /// already matches.
        /// </summary>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    if (!item.Readers1.Contains(this))
                    {
                        item.Readers1.Add(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }

                        ChangeTracker.RecordAdditionToCollectionProperties("Sites", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Site item in e.OldItems)
                {
                    if (item.Readers1.Contains(this))
                    {
                        item.Readers1.Remove(this);
                    }

                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                    }
                }
            }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Shared logger for all readers. ConnectCardFormatIfNeeded and CopyCardformatToSlave write
        /// their errors through it.
        /// </summary>
        internal static ILog _logger = LogManager.GetLogger(typeof(Reader));

        /// <summary>
        /// These names match the strings passed to OnNavigationPropertyChanged and used as
        /// OriginalValues keys. DorrControlInput2Name matches the navigation's name rather than the
        /// key property's.
        /// </summary>
        public static readonly string AccessGroupUnitsName = "AccessGroupUnits";
        public static readonly string ControllerName = "Controller";
        public static readonly string DoorAlarmInputName = "DoorAlarmInput";
        public static readonly string DoorControlInput1Name = "DoorControlInput1";
        public static readonly string DorrControlInput2Name = "DorrControlInput2";
        public static readonly string MotorizedReaderInputName = "MotorizedReaderInput";
        public static readonly string FirstOutputName = "FirstOutput";
        public static readonly string MotorizedReaderRelayName = "MotorizedReaderRelay";
        public static readonly string SecondOutputName = "SecondOutput";
        public static readonly string SecurityLevel1Name = "SecurityLevel1";
        public static readonly string SecurityLevel2Name = "SecurityLevel2";
        public static readonly string WeeklyProgramName = "WeeklyProgram";
        public static readonly string Input4Name = "Input4";
        public static readonly string CardFormatName = "CardFormat";
        public static readonly string ScheduledAdditionalReadersName = "ScheduledAdditionalReaders";
        public static readonly string CardholdersName = "Cardholders";
        public static readonly string InputGroupName = "InputGroup";
        public static readonly string OutputsName = "Outputs";
        public static readonly string LiftLocalReflexesName = "LiftLocalReflexes";
        public static readonly string CrisisLevelScenarios_ReadersName = "CrisisLevelScenarios_Readers";
        public static readonly string BioDevReaderName = "BioDevReader";
        public static readonly string InAreaName = "InArea";
        public static readonly string OutAreaName = "OutArea";
        public static readonly string AreaCardholdersName = "AreaCardholders";
        public static readonly string SiteName = "Site";
        public static readonly string SitesName = "Sites";

        #endregion
    }
}
