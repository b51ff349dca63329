/*
 * Defines the cardholder entity as a self-tracking object serialized by DataContract. Scalar
 * setters raise PropertyChanged and mark the shared ObjectChangeTracker as Modified. Navigation
 * and collection setters run Fixup methods that keep both ends of each relationship and the
 * matching foreign-key UID in step. The change tracker is created lazily on first access, and the
 * setters and fixups consult it for key changes, original values, collection additions and
 * removals, and cascade deletes. While DataContract deserialization runs, the IsDeserializing flag
 * suppresses fixups and foreign-key clearing, and the OnDeserialized callback then turns tracking
 * on. The class also carries display-only Ch* strings, import staging fields and helpers for
 * validity dates, extended-status flags and semicolon-separated access-group lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Data.Services.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Helpers;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.OptionClasses;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Enums;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;
using static RALNONO.Common.Collective.Constants;
using static RALNONO.Common.Collective.Enums.ReaderEnums;
using static RALNONO.Common.Collective.Enums.CardholderEnums;
using FlagsAttribute = System.FlagsAttribute;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes the DataContract serializer write shared instances and cycles as
    /// references instead of repeating them or looping; such a cycle arises when a Card points back
    /// to this Cardholder through FixupCards. The KnownType list names the related entity types
    /// that can appear in the serialized graph, and DataServiceKey names UID as the entity key.
    /// </summary>
    [MetadataType(typeof (CardholderMetadata))]
    [DataServiceKey("UID")]
    [EntitySetAttribute("Cardholders")]
    [DataContract(IsReference = true)]
    [KnownType(typeof (BioTemplate))]
    [KnownType(typeof (CardholderPersonalDetail))]
    [KnownType(typeof (Department))]
    [KnownType(typeof (CardholderType))]
    [KnownType(typeof (ParkingUserGroup))]
    [KnownType(typeof (Reader))]
    [KnownType(typeof (SecurityGroup))]
    [KnownType(typeof (Card))]
    [KnownType(typeof (ScheduledAdditionalReader))]
    [KnownType(typeof (ScheduledMAG))]
    [KnownType(typeof (Visits_Visitors))]
    [KnownType(typeof (Visit))]
    [KnownType(typeof (BioDevCardholder))]
    [KnownType(typeof (Area))]
    [KnownType(typeof (CardholderCustomizedField))]
    [KnownType(typeof (Site))]
    public class Cardholder : IDataErrorInfo, IEntity, IUniqueEntity, ICloneable, INotifyPropertyChanged, IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, IAssetEntity, ISharable6Asset, IShareable, IRelatedUIDs, IHasWrong, IObjectWithChangeTracker
    {
        /// <summary>
        /// The Ch-prefixed strings hold display names filled from related entities by
        /// RefreshNonSerializedMembers, SetRelationsNames, SetCardCode and the CheckNamesProperties
        /// handler; Clone does not copy them. _chDepratment backs the ChDepartment property.
        /// </summary>
        private string _chCardCode;
        private string _chCompany;
        private string _chDepratment;
        private string _chLastReader;
        private string _chSecurityGroup;
        private string _chType;
        /// <summary>
        /// Assigned in the constructor and recreated lazily by the DataErrorInfoSupport getter
        /// whenever it is null.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private bool _isUpdated;
        private bool _isWrong;
        private DateTime _selfEndVisit;
        private DateTime? _selfStartVisit;
        private bool _visitorNeedEscort;
        private string _wrongDataInfo;
        private Card _virtualCard;
        private Guid _uID;
        private string _lastName;
        private string _firstName;
        private string _cardholderIdNumber;
        private Guid? _departmentUID;
        private Guid? _parkingUserGroupUID;
        private Guid? _liftProgramUID;
        private Guid? _biometricUID;
        private Guid? _scheduleAccessGroupUID;
        private DateTime? _fromDateValid;
        private DateTime? _toDateValid;
        private string _pinCode;
        private Guid? _personalWeeklyProgramUID;
        private byte _personalCrisisLevel;
        private Guid? _securityGroupUID;
        private byte[] _photo;
        private Guid _cardholderTypeUID;
        private bool _needEscort;
        private bool _isSupervisor;
        private byte _actualAntipassbackLevel;
        private bool _noAntiPassback;
        private bool _keepCardOnMotorizedReader;
        private bool _grantAccessForSupervisor;
        private bool _noAccessDuringHoliday;
        private bool _messageIsWaiting;
        private DateTime? _lastPassDate;
        private Guid? _lastReaderPassUID;
        private bool _resetAPBLevelWhenDownload;
        private bool _isFromDateActive;
        private bool _isToDateActive;
        private DateTime? _lastDownloadTime;
        private byte _status;
        private string _description;
        /// <summary>
        /// Holds CardholderExtendedStatusEnum flags as a byte, read and written by the
        /// HasLimited... properties and the Set...Flag and Reset...Flag methods.
        /// </summary>
        private byte _extendedStatus;
        private DateTime? _lastInOutDate;
        /// <summary>
        /// Stores an InOutAreaType as a byte; the constructor starts it at UNLOCATED, and
        /// LastInOutAreaType reads and writes it as the enum.
        /// </summary>
        private byte _lastInOutArea;
        private Guid? _lastInOutReaderUID;
        private Guid _insideAreaUID;
        private DateTime? _lastAreaReaderDate;
        private Guid? _lastAreaReaderUID;
        private int _iD;
        private int? _waitForApproval;
        private string _sharedStatus;
        private Guid _ownerSiteUID;
        /// <summary>
        /// Both access-group lists are semicolon-separated GUID strings; SetToDefault starts them
        /// empty and RemoveAgUidFromPersonal edits them.
        /// </summary>
        private string _accessGroupUIDs;
        private string _liftAccessGroupUIDs;
        /// <summary>
        /// Child collections are created lazily by their getters, which attach the matching Fixup
        /// handler at the same moment.
        /// </summary>
        private TrackableCollection<BioTemplate> _bioTemplates;
        private CardholderPersonalDetail _cardholderPersonalDetail;
        private Department _department;
        private CardholderType _cardholderType;
        private ParkingUserGroup _parkingUserGroup;
        private Reader _lastReaderPass;
        private SecurityGroup _securityGroup;
        private TrackableCollection<Card> _cards;
        private TrackableCollection<ScheduledAdditionalReader> _scheduledAdditionalReaders;
        private TrackableCollection<ScheduledMAG> _scheduledMAGs;
        private TrackableCollection<Visits_Visitors> _visits_Visitors;
        private TrackableCollection<Visit> _visits;
        private BioDevCardholder _bioDevCardholder;
        private Area _insideArea;
        private Reader _lastAreaReader;
        private CardholderCustomizedField _cardholderCustomizedField;
        private Site _site;
        private TrackableCollection<Site> _sites;
        /// <summary>
        /// Created on the first read of ChangeTracker, which also subscribes
        /// HandleObjectStateChanging to it.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public bool FromAPI { get; set; }

        /// <summary>
        /// Gives each new cardholder a fresh random UID, then runs the full Cardholder(Guid) setup.
        /// </summary>
        public Cardholder()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Field initializers and constructors do not run when DataContract deserialization creates
        /// an object, so a deserialized cardholder holds only the serialized value here, which can
        /// be null. UpdateRelatedUIDsForSites appends to this collection.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// UID is assigned before any other setter, so the setters and fixups that follow run
        /// against the final key. SetToDefault runs before DataErrorInfoSupport is built and before
        /// CheckNamesProperties is subscribed, so the default assignments raise PropertyChanged
        /// with no subscribers attached yet.
        /// </summary>
        public Cardholder(Guid uid)
        {
            UID = uid;
            // The cast is needed because LastInOutArea is stored as a byte.
            LastInOutArea = (byte) InOutAreaType.UNLOCATED;
            SetToDefault();
            DataErrorInfoSupport = new DataErrorInfoSupport(this);
            // From here on, setting Department or LastReaderPass refreshes ChDepartment or
            // ChLastReader through CheckNamesProperties. Objects created by DataContract
            // deserialization skip this constructor and do not get this subscription.
            PropertyChanged += CheckNamesProperties;
            // FirstName starts as an empty string rather than null, so Name yields LastName alone
            // until a first name is set.
            FirstName = string.Empty;
            CardsToRemove = new List<Card>();
            // New cardholders are owned by the multi-site root and marked Local;
            // UpdateRelatedUIDsForSites adds OwnerSiteUID to RelatedUIDs only while the status is
            // Local.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;

            SharedStatus = MultiSite.CardholderType.Local;
        }

        /// <summary>
        /// Reads the UniqueCardholderNumberRequired general option on every access. The cast
        /// expects an OptionsParameter&lt;bool&gt; and throws InvalidCastException for any other
        /// option type. NotMapped keeps the property out of the entity model.
        /// </summary>
        [NotMapped]
        public bool CardholderIdNumberRequired
            => ((OptionsParameter<bool>) UsedOptionClasses.GeneralDefinitionGroup.Instance.UniqueCardholderNumberRequired).Value;

        /// <summary>
        /// IsShared is not a DataMember, so it is not carried through DataContract serialization,
        /// unlike FromAPI.
        /// </summary>
        public bool IsShared { get; set; }

        /// <summary>
        /// Parses the same fixed GUID literal on each access and returns it; nothing in this class
        /// reads it.
        /// </summary>
        public static Guid DefaultUserUid => Guid.Parse("11111111-1111-1111-1111-111111111111");

        /// <summary>
        /// Builds a new TrackableCollection on each read, holding the cards whose TechnologyType is
        /// not a camera-reader technology according to ReaderTechnologyHelper. The Card objects are
        /// the same instances as in Cards. Adding to or removing from the returned collection does
        /// not change Cards, and no Fixup handler is attached to it.
        /// </summary>
        [XmlIgnore]
        public TrackableCollection<Card> CardsWithoutLPR
        {
            get
            {
                var cards = Cards;
                if (cards == null)
                    return null;

                // TechnologyType is stored as an int and cast to ReaderTechnology for the check.
                // Cards made by AddLprCard carry ReaderTechnology.LPR, so whether they are
                // filtered out depends on how IsCameraReader classes that value.
                var subCards = cards.Where(p => !ReaderTechnologyHelper.IsCameraReader((ReaderTechnology) p.TechnologyType)).ToList();
                var result = new TrackableCollection<Card>();
                subCards.ForEach(result.Add);

                return result;
            }
        }

        /// <summary>
        /// Uses the same copy-on-read filter as CardsWithoutLPR and also drops cards whose
        /// IsVirtual is true; a card must pass both tests to be kept.
        /// </summary>
        public TrackableCollection<Card> CardsWithoutLPRandVirtuals
        {
            get
            {
                var cards = Cards;
                if (cards == null)
                    return null;

                var subCards = cards.Where(p => !ReaderTechnologyHelper.IsCameraReader((ReaderTechnology) p.TechnologyType) && !p.IsVirtual).ToList();
                var result = new TrackableCollection<Card>();
                subCards.ForEach(result.Add);

                return result;
            }
        }

        /// <summary>
        /// Copy-on-read filter that keeps only cards with IsVirtual false, whatever their
        /// technology.
        /// </summary>
        [XmlIgnore]
        public TrackableCollection<Card> CardsWithoutVirtual
        {
            get
            {
                var cards = Cards;
                if (cards == null)
                    return null;

                var subCards = cards.Where(p => !p.IsVirtual).ToList();
                var result = new TrackableCollection<Card>();
                subCards.ForEach(result.Add);

                return result;
            }
        }

        /// <summary>
        /// A plain List with no fixup handler, so putting a Card here changes neither Cards nor the
        /// card's Cardholder reference. The constructor starts it empty, while a deserialized
        /// object holds only the serialized value.
        /// </summary>
        [DataMember]
        public List<Card> CardsToRemove { get; set; }

        /// <summary>
        /// ImportedSite, ImportedFromValid, ImportedToValid and ImportedCustomizedDictionary are
        /// not DataMembers, so DataContract serialization drops them. ImportedLicensePlate,
        /// ImportedBadgeTemplate and the other import flags are carried.
        /// </summary>
        public string ImportedSite { get; set; }

        /// <summary>
        /// Unlike the persisted scalar setters, the Ch* setters raise PropertyChanged on every
        /// assignment, even when the value is unchanged. Each such call also marks the tracker
        /// Modified unless the object is Added or Deleted.
        /// </summary>
        [DataMember]
        public string ChCardCode
        {
            get { return _chCardCode; }
            set
            {
                _chCardCode = value;

                OnPropertyChanged("ChCardCode");
            }
        }

        /// <summary>
        /// A plain reference with no fixup. Assigning a card here neither adds it to Cards nor sets
        /// its Cardholder, but OnPropertyChanged still marks the tracker Modified.
        /// </summary>
        [DataMember]
        public Card VirtualCard
        {
            get { return _virtualCard; }
            set
            {
                _virtualCard = value;

                OnPropertyChanged("VirtualCard");
            }
        }

        /// <summary>
        /// XmlIgnore keeps the display-only names out of XmlSerializer output; ChCardCode is the
        /// only Ch* string that is a DataMember.
        /// </summary>
        [XmlIgnore]
        public string ChCompany
        {
            get { return _chCompany; }
            set
            {
                _chCompany = value;

                OnPropertyChanged("ChCompany");
            }
        }

        [XmlIgnore]
        public string ChDepartment
        {
            get { return _chDepratment; }
            set
            {
                _chDepratment = value;

                OnPropertyChanged("ChDepartment");
            }
        }

        [XmlIgnore]
        public string ChLastReader
        {
            get { return _chLastReader; }
            set
            {
                _chLastReader = value;

                OnPropertyChanged("ChLastReader");
            }
        }

        [XmlIgnore]
        public string ChSecurityGroup
        {
            get { return _chSecurityGroup; }
            set
            {
                _chSecurityGroup = value;

                OnPropertyChanged("ChSecurityGroup");
            }
        }

        [XmlIgnore]
        public string ChType
        {
            get { return _chType; }
            set
            {
                _chType = value;

                OnPropertyChanged("ChType");
            }
        }

        [DataMember]
        public Guid ChReaderFunctionUID { get; set; }

        [DataMember]
        public bool ImportIsAdditionnal { get; set; }

        /// <summary>
        /// AccessGroupNames and LiftAccessGroupName are auto-properties that raise no notification;
        /// TrimEveryFields trims both.
        /// </summary>
        [DataMember]
        public string AccessGroupNames { get; set; }

        [DataMember]
        public string LiftAccessGroupName { get; set; }

        [DataMember]
        public bool IgnoreAgsFromImport { get; set; }

        [DataMember]
        public bool IgnoreLagFromImport { get; set; }

        public string ImportedFromValid { get; set; }

        public string ImportedToValid { get; set; }

        [DataMember]
        public string ImportedLicensePlate { get; set; }

        [DataMember]
        public string ImportedBadgeTemplate { get; set; }

        public Dictionary<string, string> ImportedCustomizedDictionary { get; set; }

        [DataMember]
        public int ChReaderFunction { get; set; }

        /// <summary>
        /// This lazy fallback covers objects created by deserialization, which skip the constructor
        /// that normally assigns the helper. Setting null just makes the next read build a new one.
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
        /// IDataErrorInfo.Error is forwarded to the helper; NotMapped keeps it out of the entity
        /// model.
        /// </summary>
        [NotMapped]
        public string Error => DataErrorInfoSupport.Error;

        /// <summary>
        /// HasFlag tests only the WithLimitedSizeScheduledMag bits of ExtendedStatus, so it returns
        /// true whether or not other flags are set alongside.
        /// </summary>
        [XmlIgnore]
        public bool HasLimitedScheduledMag
        {
            get
            {
                var value = (CardholderExtendedStatusEnum) ExtendedStatus;
                return value.HasFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledMag);
            }
        }

        [XmlIgnore]
        public bool HasLimitedScheduledReader
        {
            get
            {
                var value = (CardholderExtendedStatusEnum) ExtendedStatus;
                return value.HasFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledReader);
            }
        }

        /// <summary>
        /// Raises PropertyChanged on every assignment, so setting false on a value that is already
        /// false still marks the tracker Modified. IsWrong and WrongDataInfo, by contrast, notify
        /// only when the value changes.
        /// </summary>
        [DataMember]
        public bool IsUpdated
        {
            get { return _isUpdated; }
            set
            {
                _isUpdated = value;

                OnPropertyChanged("IsUpdated");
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
        /// LastName comes first. LastName "B" with FirstName "A" gives "B A". A null or empty
        /// FirstName gives LastName alone, which can itself be null.
        /// </summary>
        [XmlIgnore]
        public string Name => string.IsNullOrEmpty(FirstName) ? LastName : $"{LastName} {FirstName}";

        /// <summary>
        /// Reads the backing field directly. An ID number that is null, empty or whitespace is left
        /// off; otherwise it is appended after " - ", so "B A" with ID "42" becomes "B A - 42".
        /// </summary>
        [XmlIgnore]
        public string NameWithID
        {
            get
            {
                var name = Name;
                return string.IsNullOrWhiteSpace(_cardholderIdNumber) ? name : name + " - " + _cardholderIdNumber;
            }
        }

        /// <summary>
        /// SelfEndVisit, SelfStartVisit and VisitorNeedEscort are not DataMembers, so DataContract
        /// serialization drops them. Their setters notify on every assignment.
        /// </summary>
        public DateTime SelfEndVisit
        {
            get => _selfEndVisit;
            set
            {
                _selfEndVisit = value;
                OnPropertyChanged("SelfEndVisit");
            }
        }

        public DateTime? SelfStartVisit
        {
            get => _selfStartVisit;
            set
            {
                _selfStartVisit = value;
                OnPropertyChanged("SelfStartVisit");
            }
        }

        public bool VisitorNeedEscort
        {
            get => _visitorNeedEscort;
            set
            {
                _visitorNeedEscort = value;
                OnPropertyChanged("VisitorNeedEscort");
            }
        }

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
        /// The getter reads through LastInOutArea, but the setter writes _lastInOutArea directly.
        /// Setting this property therefore raises no PropertyChanged and does not mark the tracker
        /// Modified; only the LastInOutArea setter does.
        /// </summary>
        public InOutAreaType LastInOutAreaType
        {
            get { return (InOutAreaType) LastInOutArea; }
            set { _lastInOutArea = (byte) value; }
        }

        /// <summary>
        /// FingerprintData, Faces and SelectedCard are plain serialized members outside the fixup
        /// machinery, so they are not linked back to this cardholder or recorded by the change
        /// tracker.
        /// </summary>
        [DataMember]
        public FingerprintGroup FingerprintData { get; set; }

        [DataMember]
        public List<BioDevFace> Faces { get; set; }

        [DataMember]
        public Card SelectedCard { get; set; }

        [DataMember]
        public bool FromPopup { get; set; }

        [DataMember]
        public bool AfterSwitch { get; set; }

        /// <summary>
        /// Combines NeedEscort and IsSupervisor into one four-way value. Neither flag gives
        /// BOTH_UNCHECKED, supervisor only gives SUPERVISOR_CHECKED, both give BOTH_CHECKED, and
        /// escort only falls through to ESCORT_CHECKED. IgnoreDataMember and XmlIgnore keep this
        /// property out of serialization, and the two underlying flags are serialized on their own.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public EscortOrSupervisorType EscortOrSupervisor
        {
            get
            {
                if (!NeedEscort & !IsSupervisor)
                    return EscortOrSupervisorType.BOTH_UNCHECKED;
                if (!NeedEscort & IsSupervisor)
                    return EscortOrSupervisorType.SUPERVISOR_CHECKED;
                if (NeedEscort & IsSupervisor)
                    return EscortOrSupervisorType.BOTH_CHECKED;
                return EscortOrSupervisorType.ESCORT_CHECKED;
            }
            // Writes both flags through their own setters, which notify only when a flag actually
            // changes, then always raises EscortOrSupervisor. A value outside the four named cases
            // throws ArgumentOutOfRangeException before either flag is touched.
            set
            {
                switch (value)
                {
                    case EscortOrSupervisorType.BOTH_CHECKED:
                        NeedEscort = true;
                        IsSupervisor = true;
                        break;
                    case EscortOrSupervisorType.SUPERVISOR_CHECKED:
                        NeedEscort = false;
                        IsSupervisor = true;
                        break;
                    case EscortOrSupervisorType.BOTH_UNCHECKED:
                        NeedEscort = false;
                        IsSupervisor = false;
                        break;
                    case EscortOrSupervisorType.ESCORT_CHECKED:
                        NeedEscort = true;
                        IsSupervisor = false;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("value", value, null);
                }
                OnPropertyChanged("EscortOrSupervisor");
            }
        }

        /// <summary>
        /// IDataErrorInfo column validation delegates to DataErrorInfoSupport for the named
        /// property. Any exception thrown while validating is caught and discarded, so the caller
        /// then sees an empty string, the same result as a valid column.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                var res = string.Empty;

                // Call the data annotation validator
                try
                {
                    res = DataErrorInfoSupport[columnName];
                }
                catch (Exception)
                {
                }

                return res;
            }
        }

        /// <summary>
        /// Appends a message to WrongDataInfo, separating entries with " | ". Starting from null,
        /// AddWrongData("x") first normalizes the value to empty, adds no separator and gives "x";
        /// AddWrongData("y") then gives "x | y". IsWrong is set first, and every step goes through
        /// setters that notify only on change.
        /// </summary>
        public void AddWrongData(string data)
        {
            IsWrong = true;
            if (WrongDataInfo == null)
                WrongDataInfo = string.Empty;
            var toAdd = WrongDataInfo.IsNullOrEmpty() ? string.Empty : " | ";
            WrongDataInfo += toAdd + data;
        }

        /// <summary>
        /// Recomputes Status from the validity window. With neither bound active, the method
        /// returns without touching Status. Otherwise the result is Validated only if IsTimeBegin
        /// reports that the start has passed and IsTimeIsOver reports that the end has not. An
        /// active from-date of yesterday with an active to-date of tomorrow gives Validated; a
        /// to-date of yesterday gives Invalidated. An active bound with a null date counts as open.
        /// </summary>
        public void CheckAndUpdateValidityIfNeeded()
        {
            if (!IsFromDateActive && !IsToDateActive)
                return;

            if (IsTimeBegin(FromDateValid, IsFromDateActive) && !IsTimeIsOver(ToDateValid, IsToDateActive))
                Status = (byte) CardholderStatus.Validated;
            else
                Status = (byte) CardholderStatus.Invalidated;

            // Raises ToDateValid even though this method does not change ToDateValid, so listeners
            // of that property re-read it after Status is recomputed. The call also marks the
            // tracker Modified unless Added or Deleted.
            OnPropertyChanged("ToDateValid");
        }

        /// <summary>
        /// Only raises a ToDateValid notification, so anything listening to ToDateValid re-reads it
        /// after the from-date moves. It does not recompute Status.
        /// </summary>
        public void FromDateChanged()
        {
            OnPropertyChanged("ToDateValid");
        }

        /// <summary>
        /// Creates a Card and adds it to Cards. The add fires FixupCards, which points the card at
        /// this cardholder and, when tracking is on, starts tracking the card and records the
        /// addition. The license plate is stored in the card's Description, and the card takes the
        /// LPR technology and ReaderFunction.LprUID.
        /// </summary>
        public void AddLprCard(string cardCode, string licensePlate)
        {
            Cards.Add(new Card
            {
                CardholderUID = UID,
                CardCode = cardCode,
                Status = 1,
                TechnologyType = (int) ReaderTechnology.LPR,
                Description = licensePlate,
                ReaderFunctionUID = ReaderFunction.LprUID
            });
        }

        /// <summary>
        /// Reuses an existing Card. Its CardholderUID is set to this cardholder and
        /// MakeAsUsedIfFree runs before the add, after which FixupCards links it. The plate is
        /// written to CardholderPersonalDetail.CarRegistrationNum, so that detail must be non-null;
        /// if it is null, the NullReferenceException is thrown after the card has already been
        /// added.
        /// </summary>
        public void AddExistingLprCard(Card card, string licensePlate)
        {
            card.CardholderUID = UID;
            card.MakeAsUsedIfFree();
            Cards.Add(card);
            CardholderPersonalDetail.CarRegistrationNum = licensePlate;
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        ///     This methods is used to tell MVVM to refresh a property
        /// </summary>
        public void RaiseProperty(string propertyName)
        {
            // Goes through OnPropertyChanged, so besides notifying it also marks the tracker
            // Modified unless the state is Added or Deleted.
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        ///     This method is used to refresh all properties of the object
        /// </summary>
        public void RefreshNonSerializedMembers()
        {
            // Each display name is refreshed only when its source is present. A null Department or
            // LastReaderPass leaves the old ChDepartment or ChLastReader in place instead of
            // clearing it.
            if (Department != null)
            {
                ChDepartment = Department.Name;
            }

            if (LastReaderPass != null)
            {
                ChLastReader = LastReaderPass.Name;
            }

            // Cards is read only when CardsIsLoaded is true, and then only the first card's code
            // is used; SetCardCode instead reports "<Many>" when there are several cards.
            if (CardsIsLoaded)
            {
                if (Cards.Count > 0)
                {
                    ChCardCode = Cards[0].CardCode;
                }
            }
        }

        /// <summary>
        ///     This method remove setup Department for a cardholder object
        /// </summary>
        public void RemoveDepartment()
        {
            // Setting Department to null runs FixupDepartment, which removes this cardholder from
            // the old department's Cardholders and sets DepartmentUID to null. ChDepartment is
            // cleared here explicitly because CheckNamesProperties writes it only for a non-null
            // Department.
            Department = null;
            ChDepartment = string.Empty;
        }

        public void RemoveSecurityGroup()
        {
            // Runs FixupSecurityGroup, which removes this cardholder from the group's Cardholders
            // and sets SecurityGroupUID to null; ChSecurityGroup is left as it was.
            SecurityGroup = null;
        }

        public void ResetScheduledMagLimitFlag()
        {
            // Reads the byte as flags, removes WithLimitedSizeScheduledMag with the MinusFlag
            // extension, and writes the result back through ExtendedStatus, which notifies only if
            // the byte changed.
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.MinusFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledMag);
            ExtendedStatus = (byte) value;
        }

        public void ResetScheduledReaderLimitFlag()
        {
            // Same round trip as ResetScheduledMagLimitFlag, for the
            // WithLimitedSizeScheduledReader flag.
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.MinusFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledReader);
            ExtendedStatus = (byte) value;
        }

        /// <summary>
        /// Summarizes Cards into ChCardCode: no cards give "&lt;None&gt;", two or more give
        /// "&lt;Many&gt;", and exactly one gives that card's CardCode. Cards is read directly, so
        /// the lazy getter creates an empty collection if none exists yet.
        /// </summary>
        public void SetCardCode()
        {
            if (!Cards.Any())
                ChCardCode = "<None>";
            else if (Cards.Count() > 1)
                ChCardCode = "<Many>";
            else
                ChCardCode = Cards.First().CardCode;
        }

        /// <summary>
        /// Looks up each related entity through the provider and copies its display name into the
        /// Ch* strings. SecurityGroupUID.Value throws InvalidOperationException when the key is
        /// null, so a security group is required. A missing department clears ChDepartment, while a
        /// missing last reader leaves ChLastReader untouched. The company comes from the personal
        /// detail fetched by this cardholder's own UID.
        /// </summary>
        public void SetRelationsNames(IGetSingleItem provider)
        {
            ChSecurityGroup = provider.GetItem<SecurityGroup>(SecurityGroupUID.Value).Name;
            ChType = provider.GetItem<CardholderType>(CardholderTypeUID).TypeName;
            ChCompany = provider.GetItem<CardholderPersonalDetail>(UID).Company;
            ChDepartment = DepartmentUID.HasValue ? provider.GetItem<Department>(DepartmentUID.Value).Name : string.Empty;
            if (LastReaderPassUID.HasValue)
            {
                ChLastReader = provider.GetItem<Reader>(LastReaderPassUID.Value).Name;
            }
        }

        public void SetScheduledMagLimitFlag()
        {
            // Adds WithLimitedSizeScheduledMag with PlusFlag and writes the byte back through
            // ExtendedStatus; HasLimitedScheduledMag reads the same flag.
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.PlusFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledMag);
            ExtendedStatus = (byte) value;
        }

        public void SetScheduledReaderLimitFlag()
        {
            // Adds WithLimitedSizeScheduledReader, the flag HasLimitedScheduledReader tests.
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.PlusFlag(CardholderExtendedStatusEnum.WithLimitedSizeScheduledReader);
            ExtendedStatus = (byte) value;
        }

        public void SetLongCardFlag()
        {
            // Adds WithLongCardCode through the same byte round trip; ResetLongCardFlag removes it
            // again.
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.PlusFlag(CardholderExtendedStatusEnum.WithLongCardCode);
            ExtendedStatus = (byte) value;
        }

        public void ResetLongCardFlag()
        {
            var value = (CardholderExtendedStatusEnum) ExtendedStatus;
            value = value.MinusFlag(CardholderExtendedStatusEnum.WithLongCardCode);
            ExtendedStatus = (byte) value;
        }


        /// <summary>
        /// Trims the names, the ID number, the Ch* strings and the two access-group name strings,
        /// skipping nulls. The backing fields are written directly, so these edits raise no
        /// PropertyChanged and do not mark the tracker Modified; LastName " B " silently becomes
        /// "B".
        /// </summary>
        public void TrimEveryFields()
        {
            _firstName = _firstName?.Trim();
            _lastName = _lastName?.Trim();
            _cardholderIdNumber = _cardholderIdNumber?.Trim();

            _chCardCode = _chCardCode?.Trim();
            _chCompany = _chCompany?.Trim();
            _chType = _chType?.Trim();
            _chLastReader = _chLastReader?.Trim();
            _chDepratment = _chDepratment?.Trim();
            _chSecurityGroup = _chSecurityGroup?.Trim();
            AccessGroupNames = AccessGroupNames?.Trim();
            LiftAccessGroupName = LiftAccessGroupName?.Trim();
        }

        /// <summary>
        ///     More than half of these properties are initialized programmatically on the server.
        ///     This method sets up the properties which weren't initialized programmatically on the server.
        /// </summary>
        public void SetToDefault()
        {
            // Each default goes through its setter, so a value equal to the current one raises
            // nothing. The CardholderTypeUID setter also records the original value with the
            // change tracker, creating the tracker if it does not exist yet.
            PinCode = string.Empty;
            CardholderTypeUID = CardholderType.Employee;
            LastDownloadTime = DefaultConnectedTime;
            ResetAPBLevelWhenDownload = true;
            // The unlocated area matches the UNLOCATED LastInOutArea that the constructor sets.
            InsideAreaUID = Area.UnlocatedUID;
            // Empty rather than null, so RemoveAgUidFromPersonal can split both lists without a
            // null check.
            AccessGroupUIDs = string.Empty;
            LiftAccessGroupUIDs = string.Empty;
        }

        /// <summary>
        /// Removes a GUID from whichever list holds it, checking AccessGroupUIDs first; if the GUID
        /// is found there, LiftAccessGroupUIDs is left alone even when it holds the same GUID.
        /// Whole entries are compared with the Guid's default lowercase hyphenated string, so an
        /// entry stored in another format or case does not match. Both lists must be non-null,
        /// because both are split before either check.
        /// </summary>
        public void RemoveAgUidFromPersonal(Guid accessGroupUID)
        {
            var list = AccessGroupUIDs.Split(';');
            var listLift = LiftAccessGroupUIDs.Split(';');
            if (list.Contains(accessGroupUID.ToString()))
            {
                // Every equal entry is filtered out, so duplicates of the GUID all go in one pass.
                var strings =
                    list.Where(s => s != accessGroupUID.ToString()).ToList();

                // Rebuilds the list with a ';' after each non-empty entry. "a;b;c" splits into a,
                // b and c; removing b leaves a and c, which aggregate to "a;c;". Empty pieces from
                // doubled or trailing separators are skipped, so "a;;b;" minus b becomes "a;".
                var newOrder = strings.Aggregate(string.Empty,
                    (current, s) =>
                        !string.IsNullOrEmpty(s) ? current + s + ";" : current);

                AccessGroupUIDs = newOrder;
            }
            else if (listLift.Contains(accessGroupUID.ToString()))
            {
                var strings =
                    listLift.Where(s => s != accessGroupUID.ToString()).ToList();

                var newOrder = strings.Aggregate(string.Empty,
                    (current, s) =>
                        !string.IsNullOrEmpty(s) ? current + s + ";" : current);

                LiftAccessGroupUIDs = newOrder;
            }
        }

        #region Private Methods

        /// <summary>
        /// True when the start bound does not restrict access: the bound is inactive, has no date,
        /// or its date is strictly before DateTime.Now. A date equal to now or in the future
        /// returns false. The comparison uses local now and does not convert the stored date's
        /// Kind.
        /// </summary>
        internal bool IsTimeBegin(DateTime? time, bool isTimeActive)
        {
            if (!isTimeActive)
                return true;

            if (!time.HasValue)
                return true;

            if (time < DateTime.Now)
                return true;

            return false;
        }

        /// <summary>
        /// True only when the end bound is active, has a date, and that date is not after
        /// DateTime.Now, so an end date exactly equal to now already counts as over. An inactive or
        /// null bound never expires.
        /// </summary>
        internal bool IsTimeIsOver(DateTime? time, bool isTimeActive)
        {
            if (!isTimeActive)
                return false;

            if (!time.HasValue)
                return false;

            if (time > DateTime.Now)
                return false;

            return true;
        }

        /// <summary>
        /// Handler on this object's own PropertyChanged, attached in the Cardholder(Guid)
        /// constructor. Department and LastReaderPass changes arrive here through
        /// OnNavigationPropertyChanged. A non-null new value copies its Name into ChDepartment or
        /// ChLastReader, while null leaves the old string in place.
        /// </summary>
        private void CheckNamesProperties(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Department")
            {
                if (Department != null)
                {
                    ChDepartment = Department.Name;
                }
            }
            else if (e.PropertyName == "LastReaderPass")
            {
                if (LastReaderPass != null)
                {
                    ChLastReader = LastReaderPass.Name;
                }
            }
        }

        /// <summary>
        /// Appends OwnerSiteUID as a string only while SharedStatus is Local; any other status adds
        /// nothing. Each call appends again, so two calls leave two equal entries.
        /// </summary>
        public void UpdateRelatedUIDsForSites()
        {
            if (SharedStatus == MultiSite.CardholderType.Local)
            {
                RelatedUIDs.Add(OwnerSiteUID.ToString());
            }
        }

        #endregion

        /// <summary>
        ///     Updates the securityGroupUid property.
        ///     Use when there is a specific need by security functions on subsites
        /// </summary>
        public void SetSecurityGroupUID(Guid uid)
        {
            // Writes the backing field directly, skipping the SecurityGroupUID setter's equality
            // check, its original-value recording and its clearing of a mismatched SecurityGroup.
            // OnPropertyChanged still runs, so listeners are notified and the tracker is marked
            // Modified unless Added or Deleted.
            _securityGroupUID = uid;
            OnPropertyChanged("SecurityGroupUID");
        }

        /// <summary>
        ///     Updates the accessGroupUIDs property.
        ///     Use when there is a specific need by security functions on subsites
        /// </summary>
        public void SetAccessGroupUIDs(string order)
        {
            // Bypasses the AccessGroupUIDs setter's equality check, so the notification fires even
            // when order equals the current list.
            _accessGroupUIDs = order;
            OnPropertyChanged("AccessGroupUIDs");
        }

        /// <summary>
        /// The entity key. While tracking is enabled, changing it throws InvalidOperationException
        /// unless the state is Added; untracked or Added objects may change it freely. Assigning
        /// the same value does nothing.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (ChangeTracker.State != ObjectState.Added)
                        {
                            throw new InvalidOperationException(
                                "The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                        }
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        /// <summary>
        /// Plain scalar setters follow one pattern: compare, assign, then OnPropertyChanged. An
        /// unchanged value therefore raises nothing and leaves the tracker state alone.
        /// </summary>
        [DataMember]
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        [DataMember]
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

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

        /// <summary>
        /// Foreign-key setter for Department. It records the old key with the tracker and, outside
        /// deserialization, drops a loaded Department whose UID differs from the new key. Dropping
        /// it runs FixupDepartment, which re-enters this setter with null; that inner call stores
        /// null and notifies, then this outer call stores the requested value. With Department D
        /// loaded and the key set to E, Department becomes null, _departmentUID is briefly null,
        /// then E.
        /// </summary>
        [DataMember]
        public Guid? DepartmentUID
        {
            get { return _departmentUID; }
            set
            {
                if (_departmentUID != value)
                {
                    ChangeTracker.RecordOriginalValue("DepartmentUID", _departmentUID);
                    if (!IsDeserializing)
                    {
                        if (Department != null && Department.UID != value)
                        {
                            Department = null;
                        }
                    }
                    _departmentUID = value;
                    OnPropertyChanged("DepartmentUID");
                }
            }
        }

        /// <summary>
        /// Same foreign-key pattern as DepartmentUID: clearing a mismatched ParkingUserGroup
        /// re-enters this setter with null through FixupParkingUserGroup before the requested value
        /// is stored.
        /// </summary>
        [DataMember]
        public Guid? ParkingUserGroupUID
        {
            get { return _parkingUserGroupUID; }
            set
            {
                if (_parkingUserGroupUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ParkingUserGroupUID", _parkingUserGroupUID);
                    if (!IsDeserializing)
                    {
                        if (ParkingUserGroup != null && ParkingUserGroup.UID != value)
                        {
                            ParkingUserGroup = null;
                        }
                    }
                    _parkingUserGroupUID = value;
                    OnPropertyChanged("ParkingUserGroupUID");
                }
            }
        }

        /// <summary>
        /// LiftProgramUID, BiometricUID, ScheduleAccessGroupUID and PersonalWeeklyProgramUID have
        /// no navigation property in this class, so their setters only compare, store and notify,
        /// without recording original values.
        /// </summary>
        [DataMember]
        public Guid? LiftProgramUID
        {
            get { return _liftProgramUID; }
            set
            {
                if (_liftProgramUID != value)
                {
                    _liftProgramUID = value;
                    OnPropertyChanged("LiftProgramUID");
                }
            }
        }

        [DataMember]
        public Guid? BiometricUID
        {
            get { return _biometricUID; }
            set
            {
                if (_biometricUID != value)
                {
                    _biometricUID = value;
                    OnPropertyChanged("BiometricUID");
                }
            }
        }

        [DataMember]
        public Guid? ScheduleAccessGroupUID
        {
            get { return _scheduleAccessGroupUID; }
            set
            {
                if (_scheduleAccessGroupUID != value)
                {
                    _scheduleAccessGroupUID = value;
                    OnPropertyChanged("ScheduleAccessGroupUID");
                }
            }
        }

        /// <summary>
        /// Setting a validity date does not recompute Status; CheckAndUpdateValidityIfNeeded does
        /// that, and IsFromDateActive and IsToDateActive decide whether each date counts at all.
        /// </summary>
        [DataMember]
        public DateTime? FromDateValid
        {
            get { return _fromDateValid; }
            set
            {
                if (_fromDateValid != value)
                {
                    _fromDateValid = value;
                    OnPropertyChanged("FromDateValid");
                }
            }
        }

        [DataMember]
        public DateTime? ToDateValid
        {
            get { return _toDateValid; }
            set
            {
                if (_toDateValid != value)
                {
                    _toDateValid = value;
                    OnPropertyChanged("ToDateValid");
                }
            }
        }

        [DataMember]
        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                if (_pinCode != value)
                {
                    _pinCode = value;
                    OnPropertyChanged("PinCode");
                }
            }
        }

        [DataMember]
        public Guid? PersonalWeeklyProgramUID
        {
            get { return _personalWeeklyProgramUID; }
            set
            {
                if (_personalWeeklyProgramUID != value)
                {
                    _personalWeeklyProgramUID = value;
                    OnPropertyChanged("PersonalWeeklyProgramUID");
                }
            }
        }

        [DataMember]
        public byte PersonalCrisisLevel
        {
            get { return _personalCrisisLevel; }
            set
            {
                if (_personalCrisisLevel != value)
                {
                    _personalCrisisLevel = value;
                    OnPropertyChanged("PersonalCrisisLevel");
                }
            }
        }

        /// <summary>
        /// Same foreign-key pattern as DepartmentUID: a loaded SecurityGroup with another UID is
        /// set to null, and its fixup re-enters here with null before the requested key is stored.
        /// SetSecurityGroupUID writes the field without any of these steps.
        /// </summary>
        [DataMember]
        public Guid? SecurityGroupUID
        {
            get { return _securityGroupUID; }
            set
            {
                if (_securityGroupUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SecurityGroupUID", _securityGroupUID);
                    if (!IsDeserializing)
                    {
                        if (SecurityGroup != null && SecurityGroup.UID != value)
                        {
                            SecurityGroup = null;
                        }
                    }
                    _securityGroupUID = value;
                    OnPropertyChanged("SecurityGroupUID");
                }
            }
        }

        /// <summary>
        /// Arrays compare by reference. Assigning a different array with the same bytes counts as a
        /// change and notifies, while editing the current array's bytes in place raises nothing.
        /// </summary>
        [DataMember]
        public byte[] Photo
        {
            get { return _photo; }
            set
            {
                if (_photo != value)
                {
                    _photo = value;
                    OnPropertyChanged("Photo");
                }
            }
        }

        /// <summary>
        /// Foreign key for CardholderType. Unlike the nullable keys, clearing a mismatched
        /// CardholderType does not re-enter this setter, because FixupCardholderType leaves the
        /// non-nullable key alone when the navigation becomes null.
        /// </summary>
        [DataMember]
        public Guid CardholderTypeUID
        {
            get { return _cardholderTypeUID; }
            set
            {
                if (_cardholderTypeUID != value)
                {
                    ChangeTracker.RecordOriginalValue("CardholderTypeUID", _cardholderTypeUID);
                    if (!IsDeserializing)
                    {
                        if (CardholderType != null && CardholderType.UID != value)
                        {
                            CardholderType = null;
                        }
                    }
                    _cardholderTypeUID = value;
                    OnPropertyChanged("CardholderTypeUID");
                }
            }
        }

        /// <summary>
        /// NeedEscort and IsSupervisor are also exposed together through EscortOrSupervisor, whose
        /// setter writes both of them.
        /// </summary>
        [DataMember]
        public bool NeedEscort
        {
            get { return _needEscort; }
            set
            {
                if (_needEscort != value)
                {
                    _needEscort = value;
                    OnPropertyChanged("NeedEscort");
                }
            }
        }

        [DataMember]
        public bool IsSupervisor
        {
            get { return _isSupervisor; }
            set
            {
                if (_isSupervisor != value)
                {
                    _isSupervisor = value;
                    OnPropertyChanged("IsSupervisor");
                }
            }
        }

        [DataMember]
        public byte ActualAntipassbackLevel
        {
            get { return _actualAntipassbackLevel; }
            set
            {
                if (_actualAntipassbackLevel != value)
                {
                    _actualAntipassbackLevel = value;
                    OnPropertyChanged("ActualAntipassbackLevel");
                }
            }
        }

        [DataMember]
        public bool NoAntiPassback
        {
            get { return _noAntiPassback; }
            set
            {
                if (_noAntiPassback != value)
                {
                    _noAntiPassback = value;
                    OnPropertyChanged("NoAntiPassback");
                }
            }
        }

        [DataMember]
        public bool KeepCardOnMotorizedReader
        {
            get { return _keepCardOnMotorizedReader; }
            set
            {
                if (_keepCardOnMotorizedReader != value)
                {
                    _keepCardOnMotorizedReader = value;
                    OnPropertyChanged("KeepCardOnMotorizedReader");
                }
            }
        }

        [DataMember]
        public bool GrantAccessForSupervisor
        {
            get { return _grantAccessForSupervisor; }
            set
            {
                if (_grantAccessForSupervisor != value)
                {
                    _grantAccessForSupervisor = value;
                    OnPropertyChanged("GrantAccessForSupervisor");
                }
            }
        }

        [DataMember]
        public bool NoAccessDuringHoliday
        {
            get { return _noAccessDuringHoliday; }
            set
            {
                if (_noAccessDuringHoliday != value)
                {
                    _noAccessDuringHoliday = value;
                    OnPropertyChanged("NoAccessDuringHoliday");
                }
            }
        }

        [DataMember]
        public bool MessageIsWaiting
        {
            get { return _messageIsWaiting; }
            set
            {
                if (_messageIsWaiting != value)
                {
                    _messageIsWaiting = value;
                    OnPropertyChanged("MessageIsWaiting");
                }
            }
        }

        [DataMember]
        public DateTime? LastPassDate
        {
            get { return _lastPassDate; }
            set
            {
                if (_lastPassDate != value)
                {
                    _lastPassDate = value;
                    OnPropertyChanged("LastPassDate");
                }
            }
        }

        /// <summary>
        /// Same foreign-key pattern as DepartmentUID; clearing a mismatched LastReaderPass goes
        /// through FixupLastReaderPass, which re-enters here with null first.
        /// </summary>
        [DataMember]
        public Guid? LastReaderPassUID
        {
            get { return _lastReaderPassUID; }
            set
            {
                if (_lastReaderPassUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LastReaderPassUID", _lastReaderPassUID);
                    if (!IsDeserializing)
                    {
                        if (LastReaderPass != null && LastReaderPass.UID != value)
                        {
                            LastReaderPass = null;
                        }
                    }
                    _lastReaderPassUID = value;
                    OnPropertyChanged("LastReaderPassUID");
                }
            }
        }

        /// <summary>
        /// SetToDefault starts this flag at true, so a new cardholder has it on.
        /// </summary>
        [DataMember]
        public bool ResetAPBLevelWhenDownload
        {
            get { return _resetAPBLevelWhenDownload; }
            set
            {
                if (_resetAPBLevelWhenDownload != value)
                {
                    _resetAPBLevelWhenDownload = value;
                    OnPropertyChanged("ResetAPBLevelWhenDownload");
                }
            }
        }

        [DataMember]
        public bool IsFromDateActive
        {
            get { return _isFromDateActive; }
            set
            {
                if (_isFromDateActive != value)
                {
                    _isFromDateActive = value;
                    OnPropertyChanged("IsFromDateActive");
                }
            }
        }

        [DataMember]
        public bool IsToDateActive
        {
            get { return _isToDateActive; }
            set
            {
                if (_isToDateActive != value)
                {
                    _isToDateActive = value;
                    OnPropertyChanged("IsToDateActive");
                }
            }
        }

        /// <summary>
        /// SetToDefault starts this at DefaultConnectedTime rather than null.
        /// </summary>
        [DataMember]
        public DateTime? LastDownloadTime
        {
            get { return _lastDownloadTime; }
            set
            {
                if (_lastDownloadTime != value)
                {
                    _lastDownloadTime = value;
                    OnPropertyChanged("LastDownloadTime");
                }
            }
        }

        /// <summary>
        /// Holds a CardholderStatus as a byte; CheckAndUpdateValidityIfNeeded sets it to Validated
        /// or Invalidated.
        /// </summary>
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
        public byte ExtendedStatus
        {
            get { return _extendedStatus; }
            set
            {
                if (_extendedStatus != value)
                {
                    _extendedStatus = value;
                    OnPropertyChanged("ExtendedStatus");
                }
            }
        }

        [DataMember]
        public DateTime? LastInOutDate
        {
            get { return _lastInOutDate; }
            set
            {
                if (_lastInOutDate != value)
                {
                    _lastInOutDate = value;
                    OnPropertyChanged("LastInOutDate");
                }
            }
        }

        [DataMember]
        public byte LastInOutArea
        {
            get { return _lastInOutArea; }
            set
            {
                if (_lastInOutArea != value)
                {
                    _lastInOutArea = value;
                    OnPropertyChanged("LastInOutArea");
                }
            }
        }

        [DataMember]
        public Guid? LastInOutReaderUID
        {
            get { return _lastInOutReaderUID; }
            set
            {
                if (_lastInOutReaderUID != value)
                {
                    _lastInOutReaderUID = value;
                    OnPropertyChanged("LastInOutReaderUID");
                }
            }
        }

        /// <summary>
        /// Foreign key for InsideArea. Clearing a mismatched InsideArea does not re-enter this
        /// setter, because FixupInsideArea leaves the non-nullable key unchanged when the area
        /// becomes null.
        /// </summary>
        [DataMember]
        public Guid InsideAreaUID
        {
            get { return _insideAreaUID; }
            set
            {
                if (_insideAreaUID != value)
                {
                    ChangeTracker.RecordOriginalValue("InsideAreaUID", _insideAreaUID);
                    if (!IsDeserializing)
                    {
                        if (InsideArea != null && InsideArea.UID != value)
                        {
                            InsideArea = null;
                        }
                    }
                    _insideAreaUID = value;
                    OnPropertyChanged("InsideAreaUID");
                }
            }
        }

        [DataMember]
        public DateTime? LastAreaReaderDate
        {
            get { return _lastAreaReaderDate; }
            set
            {
                if (_lastAreaReaderDate != value)
                {
                    _lastAreaReaderDate = value;
                    OnPropertyChanged("LastAreaReaderDate");
                }
            }
        }

        /// <summary>
        /// Foreign key for LastAreaReader, following the DepartmentUID pattern with a re-entrant
        /// null through FixupLastAreaReader.
        /// </summary>
        [DataMember]
        public Guid? LastAreaReaderUID
        {
            get { return _lastAreaReaderUID; }
            set
            {
                if (_lastAreaReaderUID != value)
                {
                    ChangeTracker.RecordOriginalValue("LastAreaReaderUID", _lastAreaReaderUID);
                    if (!IsDeserializing)
                    {
                        if (LastAreaReader != null && LastAreaReader.UID != value)
                        {
                            LastAreaReader = null;
                        }
                    }
                    _lastAreaReaderUID = value;
                    OnPropertyChanged("LastAreaReaderUID");
                }
            }
        }

        [DataMember]
        public int ID
        {
            get { return _iD; }
            set
            {
                if (_iD != value)
                {
                    _iD = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        [DataMember]
        public int? WaitForApproval
        {
            get { return _waitForApproval; }
            set
            {
                if (_waitForApproval != value)
                {
                    _waitForApproval = value;
                    OnPropertyChanged("WaitForApproval");
                }
            }
        }

        /// <summary>
        /// UpdateRelatedUIDsForSites compares this with MultiSite.CardholderType.Local, the value
        /// the constructor gives new objects.
        /// </summary>
        [DataMember]
        public string SharedStatus
        {
            get { return _sharedStatus; }
            set
            {
                if (_sharedStatus != value)
                {
                    _sharedStatus = value;
                    OnPropertyChanged("SharedStatus");
                }
            }
        }

        /// <summary>
        /// Foreign key for Site. FixupSite leaves the key alone when Site becomes null, so clearing
        /// a mismatched Site here does not re-enter the setter.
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
        /// Semicolon-separated GUID strings. RemoveAgUidFromPersonal edits this list, and
        /// SetAccessGroupUIDs writes it without the equality check.
        /// </summary>
        [DataMember]
        public string AccessGroupUIDs
        {
            get { return _accessGroupUIDs; }
            set
            {
                if (_accessGroupUIDs != value)
                {
                    _accessGroupUIDs = value;
                    OnPropertyChanged("AccessGroupUIDs");
                }
            }
        }

        [DataMember]
        public string LiftAccessGroupUIDs
        {
            get { return _liftAccessGroupUIDs; }
            set
            {
                if (_liftAccessGroupUIDs != value)
                {
                    _liftAccessGroupUIDs = value;
                    OnPropertyChanged("LiftAccessGroupUIDs");
                }
            }
        }

        /// <summary>
        /// The ...IsLoaded flags are plain serialized booleans that nothing in this class sets;
        /// RefreshNonSerializedMembers reads CardsIsLoaded before it touches Cards.
        /// </summary>
        [DataMember]
        public bool BioTemplatesIsLoaded { get; set; }

        /// <summary>
        /// Child collection pattern. The getter creates an empty collection on first read and
        /// subscribes FixupBioTemplates, so it never returns null. The setter swaps the collection
        /// and moves the handler, but throws InvalidOperationException while tracking is enabled.
        /// Replacing the collection raises OnNavigationPropertyChanged, which does not mark the
        /// object Modified, and items of the replaced collection are not unlinked.
        /// </summary>
        [DataMember]
        public TrackableCollection<BioTemplate> BioTemplates
        {
            get
            {
                if (_bioTemplates == null)
                {
                    _bioTemplates = new TrackableCollection<BioTemplate>();
                    _bioTemplates.CollectionChanged += FixupBioTemplates;
                }
                return _bioTemplates;
            }
            set
            {
                if (!ReferenceEquals(_bioTemplates, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_bioTemplates != null)
                    {
                        _bioTemplates.CollectionChanged -= FixupBioTemplates;
                    }
                    _bioTemplates = value;
                    if (_bioTemplates != null)
                    {
                        _bioTemplates.CollectionChanged += FixupBioTemplates;
                    }
                    OnNavigationPropertyChanged("BioTemplates");
                }
            }
        }

        /// <summary>
        /// Reference navigation pattern: compare by reference, store, run the fixup with the
        /// previous value, then raise OnNavigationPropertyChanged. For this one-to-one dependent,
        /// FixupCardholderPersonalDetail also wires cascade delete and can mark the replaced detail
        /// deleted.
        /// </summary>
        [DataMember]
        public CardholderPersonalDetail CardholderPersonalDetail
        {
            get { return _cardholderPersonalDetail; }
            set
            {
                if (!ReferenceEquals(_cardholderPersonalDetail, value))
                {
                    var previousValue = _cardholderPersonalDetail;
                    _cardholderPersonalDetail = value;
                    FixupCardholderPersonalDetail(previousValue);
                    OnNavigationPropertyChanged("CardholderPersonalDetail");
                }
            }
        }

        /// <summary>
        /// Setting Department updates DepartmentUID through FixupDepartment and, through
        /// CheckNamesProperties, updates ChDepartment when the new value is non-null.
        /// </summary>
        [DataMember]
        public Department Department
        {
            get { return _department; }
            set
            {
                if (!ReferenceEquals(_department, value))
                {
                    var previousValue = _department;
                    _department = value;
                    FixupDepartment(previousValue);
                    OnNavigationPropertyChanged("Department");
                }
            }
        }

        [DataMember]
        public CardholderType CardholderType
        {
            get { return _cardholderType; }
            set
            {
                if (!ReferenceEquals(_cardholderType, value))
                {
                    var previousValue = _cardholderType;
                    _cardholderType = value;
                    FixupCardholderType(previousValue);
                    OnNavigationPropertyChanged("CardholderType");
                }
            }
        }

        [DataMember]
        public ParkingUserGroup ParkingUserGroup
        {
            get { return _parkingUserGroup; }
            set
            {
                if (!ReferenceEquals(_parkingUserGroup, value))
                {
                    var previousValue = _parkingUserGroup;
                    _parkingUserGroup = value;
                    FixupParkingUserGroup(previousValue);
                    OnNavigationPropertyChanged("ParkingUserGroup");
                }
            }
        }

        [DataMember]
        public Reader LastReaderPass
        {
            get { return _lastReaderPass; }
            set
            {
                if (!ReferenceEquals(_lastReaderPass, value))
                {
                    var previousValue = _lastReaderPass;
                    _lastReaderPass = value;
                    FixupLastReaderPass(previousValue);
                    OnNavigationPropertyChanged("LastReaderPass");
                }
            }
        }

        [DataMember]
        public SecurityGroup SecurityGroup
        {
            get { return _securityGroup; }
            set
            {
                if (!ReferenceEquals(_securityGroup, value))
                {
                    var previousValue = _securityGroup;
                    _securityGroup = value;
                    FixupSecurityGroup(previousValue);
                    OnNavigationPropertyChanged("SecurityGroup");
                }
            }
        }

        [DataMember]
        public bool CardsIsLoaded { get; set; }

        /// <summary>
        /// Same lazy, tracking-guarded pattern as BioTemplates, using FixupCards; adding a card
        /// here is the step that links it back to this cardholder.
        /// </summary>
        [DataMember]
        public TrackableCollection<Card> Cards
        {
            get
            {
                if (_cards == null)
                {
                    _cards = new TrackableCollection<Card>();
                    _cards.CollectionChanged += FixupCards;
                }
                return _cards;
            }
            set
            {
                if (!ReferenceEquals(_cards, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cards != null)
                    {
                        _cards.CollectionChanged -= FixupCards;
                    }
                    _cards = value;
                    if (_cards != null)
                    {
                        _cards.CollectionChanged += FixupCards;
                    }
                    OnNavigationPropertyChanged("Cards");
                }
            }
        }

        [DataMember]
        public bool ScheduledAdditionalReadersIsLoaded { get; set; }

        /// <summary>
        /// Besides swapping the handler, this setter moves each item's HandleCascadeDelete on this
        /// tracker's ObjectStateChanging. Items of the old collection are unsubscribed and items of
        /// the new one subscribed, matching what FixupScheduledAdditionalReaders does for items
        /// added or removed later.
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
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_scheduledAdditionalReaders != null)
                    {
                        _scheduledAdditionalReaders.CollectionChanged -= FixupScheduledAdditionalReaders;
                        foreach (var item in _scheduledAdditionalReaders)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _scheduledAdditionalReaders = value;
                    if (_scheduledAdditionalReaders != null)
                    {
                        _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                        foreach (var item in _scheduledAdditionalReaders)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ScheduledAdditionalReaders");
                }
            }
        }

        [DataMember]
        public bool ScheduledMAGsIsLoaded { get; set; }

        /// <summary>
        /// Does the same item-by-item cascade-delete rewiring as ScheduledAdditionalReaders when
        /// the collection is replaced.
        /// </summary>
        [DataMember]
        public TrackableCollection<ScheduledMAG> ScheduledMAGs
        {
            get
            {
                if (_scheduledMAGs == null)
                {
                    _scheduledMAGs = new TrackableCollection<ScheduledMAG>();
                    _scheduledMAGs.CollectionChanged += FixupScheduledMAGs;
                }
                return _scheduledMAGs;
            }
            set
            {
                if (!ReferenceEquals(_scheduledMAGs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged -= FixupScheduledMAGs;
                        foreach (var item in _scheduledMAGs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _scheduledMAGs = value;
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged += FixupScheduledMAGs;
                        foreach (var item in _scheduledMAGs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ScheduledMAGs");
                }
            }
        }

        [DataMember]
        public bool Visits_VisitorsIsLoaded { get; set; }

        /// <summary>
        /// Items here are not wired for cascade delete, unlike ScheduledAdditionalReaders and
        /// ScheduledMAGs.
        /// </summary>
        [DataMember]
        public TrackableCollection<Visits_Visitors> Visits_Visitors
        {
            get
            {
                if (_visits_Visitors == null)
                {
                    _visits_Visitors = new TrackableCollection<Visits_Visitors>();
                    _visits_Visitors.CollectionChanged += FixupVisits_Visitors;
                }
                return _visits_Visitors;
            }
            set
            {
                if (!ReferenceEquals(_visits_Visitors, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_visits_Visitors != null)
                    {
                        _visits_Visitors.CollectionChanged -= FixupVisits_Visitors;
                    }
                    _visits_Visitors = value;
                    if (_visits_Visitors != null)
                    {
                        _visits_Visitors.CollectionChanged += FixupVisits_Visitors;
                    }
                    OnNavigationPropertyChanged("Visits_Visitors");
                }
            }
        }

        [DataMember]
        public bool VisitsIsLoaded { get; set; }

        /// <summary>
        /// FixupVisits links each visit back through Visit.Cardholder, while Unit keeps each
        /// visit's HostCardholderUID as the key.
        /// </summary>
        [DataMember]
        public TrackableCollection<Visit> Visits
        {
            get
            {
                if (_visits == null)
                {
                    _visits = new TrackableCollection<Visit>();
                    _visits.CollectionChanged += FixupVisits;
                }
                return _visits;
            }
            set
            {
                if (!ReferenceEquals(_visits, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_visits != null)
                    {
                        _visits.CollectionChanged -= FixupVisits;
                    }
                    _visits = value;
                    if (_visits != null)
                    {
                        _visits.CollectionChanged += FixupVisits;
                    }
                    OnNavigationPropertyChanged("Visits");
                }
            }
        }

        /// <summary>
        /// A one-to-one dependent like CardholderPersonalDetail; its fixup wires cascade delete
        /// and, with tracking on, marks a replaced value deleted.
        /// </summary>
        [DataMember]
        public BioDevCardholder BioDevCardholder
        {
            get { return _bioDevCardholder; }
            set
            {
                if (!ReferenceEquals(_bioDevCardholder, value))
                {
                    var previousValue = _bioDevCardholder;
                    _bioDevCardholder = value;
                    FixupBioDevCardholder(previousValue);
                    OnNavigationPropertyChanged("BioDevCardholder");
                }
            }
        }

        [DataMember]
        public Area InsideArea
        {
            get { return _insideArea; }
            set
            {
                if (!ReferenceEquals(_insideArea, value))
                {
                    var previousValue = _insideArea;
                    _insideArea = value;
                    FixupInsideArea(previousValue);
                    OnNavigationPropertyChanged("InsideArea");
                }
            }
        }

        /// <summary>
        /// LastAreaReader and LastReaderPass are both Readers but link through different
        /// collections: this one through Reader.AreaCardholders, the other through
        /// Reader.Cardholders.
        /// </summary>
        [DataMember]
        public Reader LastAreaReader
        {
            get { return _lastAreaReader; }
            set
            {
                if (!ReferenceEquals(_lastAreaReader, value))
                {
                    var previousValue = _lastAreaReader;
                    _lastAreaReader = value;
                    FixupLastAreaReader(previousValue);
                    OnNavigationPropertyChanged("LastAreaReader");
                }
            }
        }

        [DataMember]
        public CardholderCustomizedField CardholderCustomizedField
        {
            get { return _cardholderCustomizedField; }
            set
            {
                if (!ReferenceEquals(_cardholderCustomizedField, value))
                {
                    var previousValue = _cardholderCustomizedField;
                    _cardholderCustomizedField = value;
                    FixupCardholderCustomizedField(previousValue);
                    OnNavigationPropertyChanged("CardholderCustomizedField");
                }
            }
        }

        /// <summary>
        /// The owner site reference, kept in step with OwnerSiteUID. It is separate from the Sites
        /// collection, which links through Site.Cardholders1.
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
                        throw new InvalidOperationException(
                            "Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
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

        #region ChangeTracking

        /// <summary>
        /// Each scalar change moves the tracker to Modified, except that Added and Deleted are
        /// kept, so a new entity stays Added and a deleted one stays Deleted. The handler is copied
        /// to a local before the null check, so an unsubscribe between the check and the call
        /// cannot leave it null.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Notifies only and leaves the tracker state alone; the fixups record reference and
        /// collection changes through original values and collection additions and removals
        /// instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// INotifyPropertyChanged is implemented explicitly over the private event. Outside code
        /// subscribes through the interface, while this class, for example the constructor,
        /// attaches to the event directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }

            remove { PropertyChanged -= value; }
        }

        private event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Created lazily, so every setter can use it without a null check, including during
        /// construction and deserialization. The current tracker always has
        /// HandleObjectStateChanging attached, and the setter detaches it from the old tracker
        /// before attaching it to the new one. Cascade-delete handlers that the fixups attached for
        /// dependents stay on the old tracker.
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
        /// When this cardholder moves to Deleted, every navigation reference and child collection
        /// is cleared, which runs the fixups and unlinks both ends.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When subscribed to another entity's tracker, a move of that entity to Deleted marks this
        /// cardholder deleted as well. This class wires its own dependents' HandleCascadeDelete in
        /// the same way.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// True between the OnDeserializing and OnDeserialized callbacks. While it is set, every
        /// fixup returns early, after first wiring cascade delete for the one-to-one dependents,
        /// and the foreign-key setters keep their navigation references, so a partly read graph is
        /// not rewritten.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on only after the whole object has been read, so the setters and
        /// collection loads during deserialization record nothing. After that, collections can no
        /// longer be replaced through their setters.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;

            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this cardholder from its object graph while keeping every relationship as a
        /// key. Tracking is stopped first, because the collection setters below throw while
        /// tracking is enabled, and this also keeps the edits unrecorded. For each reference, the
        /// key is taken from the loaded entity if there is one, the reference is set to null, and
        /// the key is written back, since nulling a reference through its fixup clears a nullable
        /// key. Tracking restarts at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // The key is captured before nulling because FixupDepartment would set DepartmentUID
            // to null; writing it back restores it. A Department with UID D leaves DepartmentUID D
            // and Department null.
            Guid? departmentUID;
            if (Department != null)
            {
                departmentUID = Department.UID;
            }
            else
            {
                departmentUID = DepartmentUID;
            }
            Department = null;
            DepartmentUID = departmentUID;
            Guid? parkingUserGroupUID;
            if (ParkingUserGroup != null)
            {
                parkingUserGroupUID = ParkingUserGroup.UID;
            }
            else
            {
                parkingUserGroupUID = ParkingUserGroupUID;
            }
            ParkingUserGroup = null;
            ParkingUserGroupUID = parkingUserGroupUID;
            Guid? securityGroupUID;
            if (SecurityGroup != null)
            {
                securityGroupUID = SecurityGroup.UID;
            }
            else
            {
                securityGroupUID = SecurityGroupUID;
            }
            SecurityGroup = null;
            SecurityGroupUID = securityGroupUID;
            Guid cardholderTypeUID;
            if (CardholderType != null)
            {
                cardholderTypeUID = CardholderType.UID;
            }
            else
            {
                cardholderTypeUID = CardholderTypeUID;
            }
            CardholderType = null;
            CardholderTypeUID = cardholderTypeUID;
            Guid? lastReaderPassUID;
            if (LastReaderPass != null)
            {
                lastReaderPassUID = LastReaderPass.UID;
            }
            else
            {
                lastReaderPassUID = LastReaderPassUID;
            }
            LastReaderPass = null;
            LastReaderPassUID = lastReaderPassUID;
            Guid insideAreaUID;
            if (InsideArea != null)
            {
                insideAreaUID = InsideArea.UID;
            }
            else
            {
                insideAreaUID = InsideAreaUID;
            }
            InsideArea = null;
            InsideAreaUID = insideAreaUID;
            Guid? lastAreaReaderUID;
            if (LastAreaReader != null)
            {
                lastAreaReaderUID = LastAreaReader.UID;
            }
            else
            {
                lastAreaReaderUID = LastAreaReaderUID;
            }
            LastAreaReader = null;
            LastAreaReaderUID = lastAreaReaderUID;
            // Each child keeps its own CardholderUID: it is read, the back reference is nulled,
            // and the value is restored. ToList iterates over a snapshot, so the loop stays valid
            // if clearing a back reference removes the item from this collection. The collection
            // is then replaced with an empty one, so the old one is dropped without firing removal
            // fixups.
            foreach (var bioTemplate in BioTemplates.ToList())
            {
                if (bioTemplate == null)
                    continue;
                var cardholderUID = bioTemplate.CardholderUID;
                bioTemplate.Cardholder = null;
                bioTemplate.CardholderUID = cardholderUID;
            }
            BioTemplates = new TrackableCollection<BioTemplate>();
            foreach (var card in Cards.ToList())
            {
                if (card == null)
                    continue;
                var cardholderUID = card.CardholderUID;
                card.Cardholder = null;
                card.CardholderUID = cardholderUID;
            }
            Cards = new TrackableCollection<Card>();
            foreach (var scheduledAdditionalReader in ScheduledAdditionalReaders.ToList())
            {
                if (scheduledAdditionalReader == null)
                    continue;
                var cardholderUID = scheduledAdditionalReader.CardholderUID;
                scheduledAdditionalReader.Cardholder = null;
                scheduledAdditionalReader.CardholderUID = cardholderUID;
            }
            ScheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();
            foreach (var scheduledMAG in ScheduledMAGs.ToList())
            {
                if (scheduledMAG == null)
                    continue;
                var cardholderUID = scheduledMAG.CardholderUID;
                scheduledMAG.Cardholder = null;
                scheduledMAG.CardholderUID = cardholderUID;
            }
            ScheduledMAGs = new TrackableCollection<ScheduledMAG>();
            foreach (var visits_Visitor in Visits_Visitors.ToList())
            {
                if (visits_Visitor == null)
                    continue;
                var cardholderUID = visits_Visitor.CardholderUID;
                visits_Visitor.Cardholder = null;
                visits_Visitor.CardholderUID = cardholderUID;
            }
            Visits_Visitors = new TrackableCollection<Visits_Visitors>();
            // Visits keep HostCardholderUID, the key they use for this cardholder, rather than
            // CardholderUID.
            foreach (var visit in Visits.ToList())
            {
                if (visit == null)
                    continue;
                var hostCardholderUID = visit.HostCardholderUID;
                visit.Cardholder = null;
                visit.HostCardholderUID = hostCardholderUID;
            }
            Visits = new TrackableCollection<Visit>();
            // Sites is emptied without visiting its items, so no Site's Cardholders1 is edited
            // here.
            Sites = new TrackableCollection<Site>();
            // Site is handled last; OwnerSiteUID is restored explicitly, matching the pattern of
            // the other references.
            Guid siteUID;
            if (Site != null)
            {
                siteUID = Site.UID;
            }
            else
            {
                siteUID = OwnerSiteUID;
            }
            Site = null;
            OwnerSiteUID = siteUID;
            this.StartTracking();
        }

        /// <summary>
        /// Copies the persisted scalar and key properties into a new Cardholder, including UID, so
        /// the copy has the same identity. Navigation references, child collections, Ch* display
        /// strings, import fields, RelatedUIDs, IsWrong and the other extras are not copied. Photo
        /// refers to the same array instance rather than a copy of its bytes. AcceptChanges runs on
        /// the finished copy after every assignment.
        /// </summary>
        public virtual object Clone()
        {
            var cloned = new Cardholder();
            // The parameterless constructor gave the copy a random UID; this replaces it with the
            // source key.
            cloned.UID = UID;
            cloned.LastName = LastName;
            cloned.FirstName = FirstName;
            cloned.CardholderIdNumber = CardholderIdNumber;
            cloned.DepartmentUID = DepartmentUID;
            cloned.ParkingUserGroupUID = ParkingUserGroupUID;
            cloned.LiftProgramUID = LiftProgramUID;
            cloned.BiometricUID = BiometricUID;
            cloned.ScheduleAccessGroupUID = ScheduleAccessGroupUID;
            cloned.FromDateValid = FromDateValid;
            cloned.ToDateValid = ToDateValid;
            cloned.PinCode = PinCode;
            cloned.PersonalWeeklyProgramUID = PersonalWeeklyProgramUID;
            cloned.PersonalCrisisLevel = PersonalCrisisLevel;
            cloned.SecurityGroupUID = SecurityGroupUID;
            cloned.Photo = Photo;
            cloned.CardholderTypeUID = CardholderTypeUID;
            cloned.NeedEscort = NeedEscort;
            cloned.IsSupervisor = IsSupervisor;
            cloned.ActualAntipassbackLevel = ActualAntipassbackLevel;
            cloned.NoAntiPassback = NoAntiPassback;
            cloned.KeepCardOnMotorizedReader = KeepCardOnMotorizedReader;
            cloned.GrantAccessForSupervisor = GrantAccessForSupervisor;
            cloned.NoAccessDuringHoliday = NoAccessDuringHoliday;
            cloned.MessageIsWaiting = MessageIsWaiting;
            cloned.LastPassDate = LastPassDate;
            cloned.LastReaderPassUID = LastReaderPassUID;
            cloned.ResetAPBLevelWhenDownload = ResetAPBLevelWhenDownload;
            cloned.IsFromDateActive = IsFromDateActive;
            cloned.IsToDateActive = IsToDateActive;
            cloned.LastDownloadTime = LastDownloadTime;
            cloned.Status = Status;
            cloned.Description = Description;
            cloned.ExtendedStatus = ExtendedStatus;
            cloned.LastInOutDate = LastInOutDate;
            cloned.LastInOutArea = LastInOutArea;
            cloned.LastInOutReaderUID = LastInOutReaderUID;
            cloned.InsideAreaUID = InsideAreaUID;
            cloned.LastAreaReaderDate = LastAreaReaderDate;
            cloned.LastAreaReaderUID = LastAreaReaderUID;
            cloned.ID = ID;
            cloned.WaitForApproval = WaitForApproval;
            cloned.SharedStatus = SharedStatus;
            cloned.OwnerSiteUID = OwnerSiteUID;
            cloned.AccessGroupUIDs = AccessGroupUIDs;
            cloned.LiftAccessGroupUIDs = LiftAccessGroupUIDs;
            cloned.AcceptChanges();
            return cloned;
        }
        /// <summary>
        /// Runs when this cardholder moves to Deleted. Each reference set to null and each
        /// collection cleared goes through its fixup, so related entities drop their links to this
        /// cardholder. For the one-to-one dependents, those fixups can also mark the dropped value
        /// deleted when tracking is on.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            BioTemplates.Clear();
            CardholderPersonalDetail = null;
            Department = null;
            CardholderType = null;
            ParkingUserGroup = null;
            LastReaderPass = null;
            SecurityGroup = null;
            Cards.Clear();
            ScheduledAdditionalReaders.Clear();
            ScheduledMAGs.Clear();
            Visits_Visitors.Clear();
            Visits.Clear();
            BioDevCardholder = null;
            InsideArea = null;
            LastAreaReader = null;
            CardholderCustomizedField = null;
            Site = null;
            Sites.Clear();

        }
        #endregion

        #region Association Fixup
        /// <summary>
        /// One-to-one dependent fixup. The cascade-delete subscription moves from the old detail to
        /// the new one before the IsDeserializing check, so it also happens during deserialization.
        /// Outside deserialization, the old detail's back reference is cleared only if it still
        /// points here, and the new detail is pointed at this cardholder.
        /// </summary>
        private void FixupCardholderPersonalDetail(CardholderPersonalDetail previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (CardholderPersonalDetail != null)
            {
                ChangeTracker.ObjectStateChanging += CardholderPersonalDetail.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && ReferenceEquals(previousValue.Cardholder, this))
            {
                previousValue.Cardholder = null;
            }

            if (CardholderPersonalDetail != null)
            {
                CardholderPersonalDetail.Cardholder = this;
            }

            // With tracking on, assigning back the recorded original value cancels the change by
            // removing that record. Otherwise the previous detail is recorded and, unless it is
            // itself Added, marked deleted. The new detail starts being tracked if it was not
            // already.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CardholderPersonalDetail")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CardholderPersonalDetail"], CardholderPersonalDetail))
                {
                    ChangeTracker.OriginalValues.Remove("CardholderPersonalDetail");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CardholderPersonalDetail", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (CardholderPersonalDetail != null && !CardholderPersonalDetail.ChangeTracker.ChangeTrackingEnabled)
                {
                    CardholderPersonalDetail.StartTracking();
                }
            }
        }

        /// <summary>
        /// Many-to-one fixup. This cardholder moves from the old department's Cardholders to the
        /// new one's, with a Contains check so no duplicate is added, and the new UID is copied
        /// into DepartmentUID. With skipKeys false, as every call from the Department setter
        /// passes, a null department also sets DepartmentUID to null.
        /// </summary>
        private void FixupDepartment(Department previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (Department != null)
            {
                if (!Department.Cardholders.Contains(this))
                {
                    Department.Cardholders.Add(this);
                }
                DepartmentUID = Department.UID;
            }
            else if (!skipKeys)
            {
                DepartmentUID = null;
            }

            // Original-value bookkeeping: setting the reference back to its recorded original
            // removes that record, so an undone change leaves nothing behind. Any other change
            // records the previous department, and the new one starts being tracked if needed.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Department")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Department"], Department))
                {
                    ChangeTracker.OriginalValues.Remove("Department");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Department", previousValue);
                }
                if (Department != null && !Department.ChangeTracker.ChangeTrackingEnabled)
                {
                    Department.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as FixupDepartment except that the key is non-nullable: with a null type,
        /// CardholderTypeUID is left unchanged, and there is no skipKeys parameter.
        /// </summary>
        private void FixupCardholderType(CardholderType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (CardholderType != null)
            {
                if (!CardholderType.Cardholders.Contains(this))
                {
                    CardholderType.Cardholders.Add(this);
                }
                CardholderTypeUID = CardholderType.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CardholderType")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CardholderType"], CardholderType))
                {
                    ChangeTracker.OriginalValues.Remove("CardholderType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CardholderType", previousValue);
                }
                if (CardholderType != null && !CardholderType.ChangeTracker.ChangeTrackingEnabled)
                {
                    CardholderType.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same many-to-one fixup and bookkeeping as FixupDepartment, against
        /// ParkingUserGroup.Cardholders and ParkingUserGroupUID.
        /// </summary>
        private void FixupParkingUserGroup(ParkingUserGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (ParkingUserGroup != null)
            {
                if (!ParkingUserGroup.Cardholders.Contains(this))
                {
                    ParkingUserGroup.Cardholders.Add(this);
                }
                ParkingUserGroupUID = ParkingUserGroup.UID;
            }
            else if (!skipKeys)
            {
                ParkingUserGroupUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ParkingUserGroup")
                    && ReferenceEquals(ChangeTracker.OriginalValues["ParkingUserGroup"], ParkingUserGroup))
                {
                    ChangeTracker.OriginalValues.Remove("ParkingUserGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ParkingUserGroup", previousValue);
                }
                if (ParkingUserGroup != null && !ParkingUserGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ParkingUserGroup.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as FixupDepartment, using Reader.Cardholders and LastReaderPassUID.
        /// </summary>
        private void FixupLastReaderPass(Reader previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (LastReaderPass != null)
            {
                if (!LastReaderPass.Cardholders.Contains(this))
                {
                    LastReaderPass.Cardholders.Add(this);
                }
                LastReaderPassUID = LastReaderPass.UID;
            }
            else if (!skipKeys)
            {
                LastReaderPassUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LastReaderPass")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LastReaderPass"], LastReaderPass))
                {
                    ChangeTracker.OriginalValues.Remove("LastReaderPass");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LastReaderPass", previousValue);
                }
                if (LastReaderPass != null && !LastReaderPass.ChangeTracker.ChangeTrackingEnabled)
                {
                    LastReaderPass.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as FixupDepartment, using SecurityGroup.Cardholders and SecurityGroupUID;
        /// RemoveSecurityGroup relies on the null branch here to clear the key.
        /// </summary>
        private void FixupSecurityGroup(SecurityGroup previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (SecurityGroup != null)
            {
                if (!SecurityGroup.Cardholders.Contains(this))
                {
                    SecurityGroup.Cardholders.Add(this);
                }
                SecurityGroupUID = SecurityGroup.UID;
            }
            else if (!skipKeys)
            {
                SecurityGroupUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                    && ReferenceEquals(ChangeTracker.OriginalValues["SecurityGroup"], SecurityGroup))
                {
                    ChangeTracker.OriginalValues.Remove("SecurityGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityGroup", previousValue);
                }
                if (SecurityGroup != null && !SecurityGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecurityGroup.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same one-to-one pattern as FixupCardholderPersonalDetail: cascade-delete rewiring even
        /// during deserialization, a back-reference update, and, with tracking on, the replaced
        /// value recorded and marked deleted unless Added.
        /// </summary>
        private void FixupBioDevCardholder(BioDevCardholder previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (BioDevCardholder != null)
            {
                ChangeTracker.ObjectStateChanging += BioDevCardholder.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && ReferenceEquals(previousValue.Cardholder, this))
            {
                previousValue.Cardholder = null;
            }

            if (BioDevCardholder != null)
            {
                BioDevCardholder.Cardholder = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("BioDevCardholder")
                    && ReferenceEquals(ChangeTracker.OriginalValues["BioDevCardholder"], BioDevCardholder))
                {
                    ChangeTracker.OriginalValues.Remove("BioDevCardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("BioDevCardholder", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (BioDevCardholder != null && !BioDevCardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    BioDevCardholder.StartTracking();
                }
            }
        }

        /// <summary>
        /// Many-to-one fixup against Area.InsideCardholders. Like FixupCardholderType, it never
        /// clears the non-nullable InsideAreaUID, so nulling InsideArea keeps the last area key.
        /// </summary>
        private void FixupInsideArea(Area previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.InsideCardholders.Contains(this))
            {
                previousValue.InsideCardholders.Remove(this);
            }

            if (InsideArea != null)
            {
                if (!InsideArea.InsideCardholders.Contains(this))
                {
                    InsideArea.InsideCardholders.Add(this);
                }
                InsideAreaUID = InsideArea.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InsideArea")
                    && ReferenceEquals(ChangeTracker.OriginalValues["InsideArea"], InsideArea))
                {
                    ChangeTracker.OriginalValues.Remove("InsideArea");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InsideArea", previousValue);
                }
                if (InsideArea != null && !InsideArea.ChangeTracker.ChangeTrackingEnabled)
                {
                    InsideArea.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same as FixupDepartment, but through Reader.AreaCardholders and LastAreaReaderUID.
        /// </summary>
        private void FixupLastAreaReader(Reader previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.AreaCardholders.Contains(this))
            {
                previousValue.AreaCardholders.Remove(this);
            }

            if (LastAreaReader != null)
            {
                if (!LastAreaReader.AreaCardholders.Contains(this))
                {
                    LastAreaReader.AreaCardholders.Add(this);
                }
                LastAreaReaderUID = LastAreaReader.UID;
            }
            else if (!skipKeys)
            {
                LastAreaReaderUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LastAreaReader")
                    && ReferenceEquals(ChangeTracker.OriginalValues["LastAreaReader"], LastAreaReader))
                {
                    ChangeTracker.OriginalValues.Remove("LastAreaReader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LastAreaReader", previousValue);
                }
                if (LastAreaReader != null && !LastAreaReader.ChangeTracker.ChangeTrackingEnabled)
                {
                    LastAreaReader.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same one-to-one pattern as FixupCardholderPersonalDetail, applied to the
        /// customized-field record.
        /// </summary>
        private void FixupCardholderCustomizedField(CardholderCustomizedField previousValue)
        {
            if (previousValue != null)
            {
                ChangeTracker.ObjectStateChanging -= previousValue.HandleCascadeDelete;
            }

            if (CardholderCustomizedField != null)
            {
                ChangeTracker.ObjectStateChanging += CardholderCustomizedField.HandleCascadeDelete;
            }

            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && ReferenceEquals(previousValue.Cardholder, this))
            {
                previousValue.Cardholder = null;
            }

            if (CardholderCustomizedField != null)
            {
                CardholderCustomizedField.Cardholder = this;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CardholderCustomizedField")
                    && ReferenceEquals(ChangeTracker.OriginalValues["CardholderCustomizedField"], CardholderCustomizedField))
                {
                    ChangeTracker.OriginalValues.Remove("CardholderCustomizedField");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CardholderCustomizedField", previousValue);
                    if (previousValue != null && previousValue.ChangeTracker.State != ObjectState.Added)
                    {
                        previousValue.MarkAsDeleted();
                    }
                }
                if (CardholderCustomizedField != null && !CardholderCustomizedField.ChangeTracker.ChangeTrackingEnabled)
                {
                    CardholderCustomizedField.StartTracking();
                }
            }
        }

        /// <summary>
        /// Many-to-one fixup against Site.Cardholders that copies the new UID into OwnerSiteUID. As
        /// with the other non-nullable keys, OwnerSiteUID stays as it is when Site becomes null.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Cardholders.Contains(this))
            {
                previousValue.Cardholders.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.Cardholders.Contains(this))
                {
                    Site.Cardholders.Add(this);
                }
                OwnerSiteUID = Site.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Site"], Site))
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
        /// CollectionChanged handler for BioTemplates. Added templates are pointed at this
        /// cardholder and, with tracking on, start tracking and are recorded as additions. Removed
        /// templates lose their back reference only if it still points here, so a template already
        /// moved to another cardholder keeps that link, and the removal is recorded. A Replace
        /// event carries both lists and goes through both branches.
        /// </summary>
        private void FixupBioTemplates(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BioTemplate item in e.NewItems)
                {
                    item.Cardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("BioTemplates", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (BioTemplate item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("BioTemplates", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as FixupBioTemplates, for Cards; this is where Card.Cardholder is set when
        /// AddLprCard or AddExistingLprCard adds a card.
        /// </summary>
        private void FixupCards(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Card item in e.NewItems)
                {
                    item.Cardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cards", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Card item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cards", item);
                    }
                }
            }
        }

        /// <summary>
        /// Like FixupBioTemplates, plus cascade delete: each added item's HandleCascadeDelete is
        /// subscribed to this tracker's ObjectStateChanging and each removed item's is
        /// unsubscribed, whether or not tracking is on. Deleting this cardholder therefore marks
        /// its current scheduled readers deleted too.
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
                    item.Cardholder = this;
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
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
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
        /// Same cascade-delete wiring as FixupScheduledAdditionalReaders, for ScheduledMAGs.
        /// </summary>
        private void FixupScheduledMAGs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ScheduledMAG item in e.NewItems)
                {
                    item.Cardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledMAGs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledMAG item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledMAGs", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same as FixupBioTemplates, for Visits_Visitors, with no cascade-delete wiring.
        /// </summary>
        private void FixupVisits_Visitors(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Visits_Visitors item in e.NewItems)
                {
                    item.Cardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Visits_Visitors", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Visits_Visitors item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Visits_Visitors", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as FixupBioTemplates, for Visits, setting Visit.Cardholder on each added visit.
        /// </summary>
        private void FixupVisits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Visit item in e.NewItems)
                {
                    item.Cardholder = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Visits", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Visit item in e.OldItems)
                {
                    if (ReferenceEquals(item.Cardholder, this))
                    {
                        item.Cardholder = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Visits", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup: instead of setting a back reference, this cardholder is added to or
        /// removed from each Site's Cardholders1, with Contains checks so repeated events add no
        /// duplicates. The tracking bookkeeping matches the other collection fixups.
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
                    if (!item.Cardholders1.Contains(this))
                    {
                        item.Cardholders1.Add(this);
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
                    if (item.Cardholders1.Contains(this))
                    {
                        item.Cardholders1.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                    }
                }
            }
        }
        /// <summary>
        /// Navigation property names as strings. Each value equals its property name, the same text
        /// the fixups pass to the change tracker and to OnNavigationPropertyChanged.
        /// </summary>
        public static readonly string BioTemplatesName = "BioTemplates";
        public static readonly string CardholderPersonalDetailName = "CardholderPersonalDetail";
        public static readonly string DepartmentName = "Department";
        public static readonly string CardholderTypeName = "CardholderType";
        public static readonly string ParkingUserGroupName = "ParkingUserGroup";
        public static readonly string LastReaderPassName = "LastReaderPass";
        public static readonly string SecurityGroupName = "SecurityGroup";
        public static readonly string CardsName = "Cards";
        public static readonly string ScheduledAdditionalReadersName = "ScheduledAdditionalReaders";
        public static readonly string ScheduledMAGsName = "ScheduledMAGs";
        public static readonly string Visits_VisitorsName = "Visits_Visitors";
        public static readonly string VisitsName = "Visits";
        public static readonly string BioDevCardholderName = "BioDevCardholder";
        public static readonly string InsideAreaName = "InsideArea";
        public static readonly string LastAreaReaderName = "LastAreaReader";
        public static readonly string CardholderCustomizedFieldName = "CardholderCustomizedField";
        public static readonly string SiteName = "Site";
        public static readonly string SitesName = "Sites";

        #endregion

    }
}
