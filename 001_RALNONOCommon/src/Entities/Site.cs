/*
 * Represents one site as a serializable, change-tracked entity that owns many related collections
 * and a single SecurityGroup reference, and keeps both sides of each link in step. Scalar setters
 * skip equal values, raise PropertyChanged and mark the tracker Modified. Collection getters
 * create their TrackableCollection lazily and hook a Fixup handler that sets each item's
 * back-reference or Sites list, records additions and removals, and for some collections
 * subscribes the item's HandleCascadeDelete. Every fixup does nothing while IsDeserializing is
 * true, and tracking is switched on once deserialization ends. Unit stops tracking, detaches every
 * collection while preserving owner ids, then restarts tracking.
 */
namespace RALNONO.Common.Entities
{
    using RALNONO.Common.CustomTypes.Validation;
    using RALNONO.Common.Collective;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.Entities.MetaData;
    using RALNONO.Common.Interfaces;
    using RALNONO.Licensing.Contracts;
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
    using Enums = RALNONO.Common.CustomTypes.Enums;

    /// <summary>
    /// The EntityObject class that is generated from a specific entity type should
    /// implement the IObjectWithChangeTracker interface, and contain the entity's
    /// properties.
    /// </summary>
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Network))]
    [KnownType(typeof(AccessGroup))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(DailyProgram))]
    [KnownType(typeof(Department))]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(Input))]
    [KnownType(typeof(ManualEvent))]
    [KnownType(typeof(Output))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(ScheduledAdditionalReader))]
    [KnownType(typeof(ScheduledMAG))]
    [KnownType(typeof(SecurityGroup))]
    [KnownType(typeof(User))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(Holiday))]
    [KnownType(typeof(GR_Reflex))]
    [KnownType(typeof(VideoConfiguration))]
    [KnownType(typeof(Profile))]
    [MetadataType(typeof(SiteMetadata))]
    [EntitySet("Sites")]  
    public class Site : IEntityWithNameUidAndUpdateStatus, INotifyPropertyChanged, IDataErrorInfo, IShareable, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        #region Fields
        /// <summary>
        /// Public field rather than a property, so assigning it raises no PropertyChanged and never
        /// touches the change-tracker state; it starts true when the site is built through a
        /// constructor.
        /// </summary>
        public bool IsSelected = true;
        /// <summary>
        /// Backing flags for IsComNetworkValid and IsTcpNetworkValid; both start true, so IsValid
        /// stays true until one of the setters stores false.
        /// </summary>
        private bool _isComNetworkValid = true;
        private bool _isTcpNetworkValid = true;
        /// <summary>
        /// Created on first read of DataErrorInfoSupport with this site as its target; Error and
        /// the string indexer both read through it rather than through this field directly.
        /// </summary>
        private RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// Rebuilt from the provider's current license data each time LicenseProvider is assigned;
        /// it is a snapshot, so later changes to that license do not reach it.
        /// </summary>
        private Dictionary<string, string> _licenseDictionary;
        /// <summary>
        /// Backing field for LicenseProvider; the finalizer sets it back to null.
        /// </summary>
        private ILicenseProvider _licenseProvider;
        /// <summary>
        /// Requested COM and TCP network counts; each is stored only after its setter has refreshed
        /// both validity flags.
        /// </summary>
        private int _requestedCOMNetworksNum;
        private int _requestedTcpNetworksNum;

        /// <summary>
        /// Key value behind UID and OwnerSiteUID; the constructors assign it before anything else
        /// reads it.
        /// </summary>
        private Guid _uID;
        private string _name;
        private string _description;
        private bool _isPolling;
        private string _firstWorkDayInWeek;
        private bool _hasSpecialDays;
        private int _baudrate;
        private byte _updateStatus;
        private int _iD;
        private string _apiKey;
        private Guid _defaultCardholderMagUID;
        private string _defaultCardholderDagUIDs;
        private string _defaultCardholderLagUIDs;
        /// <summary>
        /// Backing fields for the navigation collections. Each stays null until its getter creates
        /// one or its setter assigns one, and every instance that comes in through the property has
        /// its matching Fixup handler attached to CollectionChanged.
        /// </summary>
        private TrackableCollection<Network> _networks;
        private TrackableCollection<AccessGroup> _accessGroups;
        private TrackableCollection<Area> _areas;
        private TrackableCollection<Cardholder> _cardholders;
        private TrackableCollection<Controller> _controllers;
        private TrackableCollection<DailyProgram> _dailyPrograms;
        private TrackableCollection<Department> _departments;
        private TrackableCollection<InputGroup> _inputGroups;
        private TrackableCollection<Input> _inputs;
        private TrackableCollection<ManualEvent> _manualEvents;
        /// <summary>
        /// Second collection of Network items; its fixup writes the item's Site1 reference instead
        /// of Site and, unlike Networks, wires cascade-delete handlers.
        /// </summary>
        private TrackableCollection<Network> _networks1;
        private TrackableCollection<Output> _outputs;
        private TrackableCollection<Reader> _readers;
        private TrackableCollection<ScheduledAdditionalReader> _scheduledAdditionalReaders;
        private TrackableCollection<ScheduledMAG> _scheduledMAGs;
        private TrackableCollection<SecurityGroup> _securityGroups;
        private TrackableCollection<User> _users;
        private TrackableCollection<WeeklyProgram> _weeklyPrograms;
        /// <summary>
        /// Areas1, Cardholders1, Controllers1, InputGroups1, Inputs1, Networks3, Outputs1,
        /// Readers1, Users1 and Holidays1 are many-to-many links: their fixups add or remove this
        /// site in the item's own Sites collection instead of setting a single back-reference.
        /// </summary>
        private TrackableCollection<Area> _areas1;
        private TrackableCollection<Cardholder> _cardholders1;
        private TrackableCollection<Controller> _controllers1;
        private TrackableCollection<InputGroup> _inputGroups1;
        private TrackableCollection<Input> _inputs1;
        /// <summary>
        /// Third Network collection; unlike Networks and Networks1 it links through each network's
        /// Sites collection.
        /// </summary>
        private TrackableCollection<Network> _networks3;
        private TrackableCollection<Output> _outputs1;
        private TrackableCollection<Reader> _readers1;
        private TrackableCollection<User> _users1;
        /// <summary>
        /// Holidays links through each holiday's Site reference and wires cascade-delete handlers;
        /// Holidays1 links through each holiday's Sites collection and wires none.
        /// </summary>
        private TrackableCollection<Holiday> _holidays;
        private TrackableCollection<Holiday> _holidays1;
        /// <summary>
        /// Links through each item's Site reference but, unlike most single-link collections,
        /// subscribes no cascade-delete handler.
        /// </summary>
        private TrackableCollection<GR_Reflex> _gR_Reflex;
        private TrackableCollection<VideoConfiguration> _videoConfigurations;
        /// <summary>
        /// The only single-valued navigation; its setter runs FixupSecurityGroup, which copies the
        /// group's UID into DefaultCardholderMagUID.
        /// </summary>
        private SecurityGroup _securityGroup;
        private TrackableCollection<Profile> _profiles;
        /// <summary>
        /// Created lazily by the ChangeTracker getter; every setter and fixup reads tracking state
        /// and records changes through it, so it is shared state for the whole entity.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// SetToDefault replaces this with a two-entry collection holding this site's UID and the
        /// multi-site root UID, both as strings.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> RelatedUIDs { get; set; } = new System.Collections.ObjectModel.ObservableCollection<string>();

        /// <summary>
        /// Property names as text, matching the strings this class passes to
        /// OnNavigationPropertyChanged and to the tracker's collection records; the numbered names
        /// refer to the second or third link to the same item type.
        /// </summary>
        public static readonly string NetworksName = "Networks";
        public static readonly string AccessGroupsName = "AccessGroups";
        public static readonly string AreasName = "Areas";
        public static readonly string CardholdersName = "Cardholders";
        public static readonly string ControllersName = "Controllers";
        public static readonly string DailyProgramsName = "DailyPrograms";
        public static readonly string DepartmentsName = "Departments";
        public static readonly string InputGroupsName = "InputGroups";
        public static readonly string InputsName = "Inputs";
        public static readonly string ManualEventsName = "ManualEvents";
        public static readonly string Networks1Name = "Networks1";
        public static readonly string OutputsName = "Outputs";
        public static readonly string ReadersName = "Readers";
        public static readonly string ScheduledAdditionalReadersName = "ScheduledAdditionalReaders";
        public static readonly string ScheduledMAGsName = "ScheduledMAGs";
        public static readonly string SecurityGroupsName = "SecurityGroups";
        public static readonly string UsersName = "Users";
        public static readonly string WeeklyProgramsName = "WeeklyPrograms";
        public static readonly string Areas1Name = "Areas1";
        public static readonly string Cardholders1Name = "Cardholders1";
        public static readonly string Controllers1Name = "Controllers1";
        public static readonly string InputGroups1Name = "InputGroups1";
        public static readonly string Inputs1Name = "Inputs1";
        public static readonly string Networks3Name = "Networks3";
        public static readonly string Outputs1Name = "Outputs1";
        public static readonly string Readers1Name = "Readers1";
        public static readonly string Users1Name = "Users1";
        public static readonly string HolidaysName = "Holidays";
        public static readonly string Holidays1Name = "Holidays1";
        public static readonly string GR_ReflexName = "GR_Reflex";
        public static readonly string VideoConfigurationsName = "VideoConfigurations";
        public static readonly string SecurityGroupName = "SecurityGroup";
        public static readonly string ProfilesName = "Profiles";

        #endregion

        #region Constructors
        /// <summary>
        /// Gives a new site a fresh random Guid and then applies the same defaults as the keyed
        /// constructor.
        /// </summary>
        public Site() : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// UID is assigned before SetToDefault because SetToDefault copies UID into RelatedUIDs, so
        /// the key must already be in place. The UID setter throws only when tracking is on and the
        /// state is not Added.
        /// </summary>
        public Site(Guid uid)
        {
            UID = uid;
            SetToDefault();
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Drops the license provider reference when the garbage collector finalizes the site.
        /// </summary>
        ~Site()
        {
            _licenseProvider = null;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Parses the text form of the multi-site root constant into a Guid on every read;
        /// SetToDefault puts the same constant's text into RelatedUIDs.
        /// </summary>
        public static Guid RootUID => new Guid(RALNONO.Common.Collective.Constants.Guids.MultiSiteRootSiteUID.ToString());

        /// <summary>
        /// Lazily builds the helper on first read, passing this site; assigning null makes the next
        /// read build a fresh one.
        /// </summary>
        public RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                    _dataErrorInfoSupport = new RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport(this);
                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// NotMapped keeps this out of the store mapping; the text comes from the helper's Error.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>
        /// The setter has no equality guard, so every assignment raises notifications for this flag
        /// and for the computed IsValid. Through OnPropertyChanged it also marks the tracker
        /// Modified unless the entity is Added or Deleted.
        /// </summary>
        public bool IsComNetworkValid
        {
            get => _isComNetworkValid;
            set
            {
                _isComNetworkValid = value;
                OnPropertyChanged("IsComNetworkValid");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Works like IsComNetworkValid: the flag and IsValid are announced unconditionally, with
        /// the same effect on tracker state.
        /// </summary>
        public bool IsTcpNetworkValid
        {
            get => _isTcpNetworkValid;
            set
            {
                _isTcpNetworkValid = value;
                OnPropertyChanged("IsTcpNetworkValid");
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Computed from both backing fields and never raised on its own; the two flag setters
        /// raise IsValid for it. Example: COM true and TCP false gives false.
        /// </summary>
        public bool IsValid => _isComNetworkValid && _isTcpNetworkValid;

        /// <summary>
        /// Assigning reads value.CurrentLicense.Data at once, so a null provider is not accepted
        /// here.
        /// </summary>
        public ILicenseProvider LicenseProvider
        {
            get => _licenseProvider;
            set
            {
                _licenseProvider = value;
                // ToDictionary copies the entries into a new dictionary; duplicate keys in the
                // license data would make it throw before the field is replaced.
                _licenseDictionary = _licenseProvider.CurrentLicense.Data.ToDictionary(s => s.Key, x => x.Value);
            }
        }

        /// <summary>
        /// Both validity flags are recomputed from the text form of the incoming value and of the
        /// stored TCP count before the new value is stored. The flag and IsValid notifications
        /// therefore fire before RequestedCOMNetworksNum's own. With no equality guard, assigning
        /// the same number still raises all of them and marks the tracker Modified.
        /// </summary>
        public int RequestedCOMNetworksNum
        {
            get => _requestedCOMNetworksNum;
            set
            {
                IsComNetworkValid = value.ToString() != string.Empty;
                IsTcpNetworkValid = _requestedTcpNetworksNum.ToString() != string.Empty;

                _requestedCOMNetworksNum = value;

                OnPropertyChanged("RequestedCOMNetworksNum");
            }
        }

        /// <summary>
        /// Mirrors RequestedCOMNetworksNum with the roles swapped: the TCP flag is tested against
        /// the incoming value and the COM flag against the stored COM count, then the value is
        /// stored and announced.
        /// </summary>
        public int RequestedTcpNetworksNum
        {
            get => _requestedTcpNetworksNum;
            set
            {
                IsTcpNetworkValid = value.ToString() != string.Empty;
                IsComNetworkValid = _requestedCOMNetworksNum.ToString() != string.Empty;

                _requestedTcpNetworksNum = value;

                OnPropertyChanged("RequestedTcpNetworksNum");
            }
        }
        /// <summary>
        /// Serialized, but raises no notification, does not touch tracker state and is not copied
        /// by Clone.
        /// </summary>
        [DataMember]
        public bool IsShared { get; set; }
        #endregion


        #region Interfaces Implementations
        /// <summary>
        /// IDataErrorInfo per-column message, taken from the lazily created helper.
        /// </summary>
        public string this[string columnName]
        {
            get { return DataErrorInfoSupport[columnName]; }
        }

        /// <summary>
        /// Returns the key, the same value OwnerSiteUID reads.
        /// </summary>
        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Lets outside code raise PropertyChanged for any name; since it goes through
        /// OnPropertyChanged, it also marks the tracker Modified unless the entity is Added or
        /// Deleted.
        /// </summary>
        public void RaiseProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Each assignment goes through the normal setter, so values that differ raise
        /// PropertyChanged and can mark the tracker Modified. Example: on a new site IsPolling
        /// moves from false to true and is announced; calling this again changes nothing for the
        /// scalars.
        /// </summary>
        public void SetToDefault()
        {
            IsPolling = true;
            HasSpecialDays = true;
            FirstWorkDayInWeek = "Mon";
            Baudrate = Constants.DefaultBaudrate;
            DefaultCardholderDagUIDs = string.Empty;
            DefaultCardholderLagUIDs = string.Empty;
            // RelatedUIDs is replaced with a new collection rather than cleared, so code still
            // holding the old instance keeps the old entries. When UID is itself the root UID,
            // both entries carry the same text.
            RelatedUIDs = new System.Collections.ObjectModel.ObservableCollection<string> { UID.ToString(), Constants.Guids.MultiSiteRootSiteUID.ToString() };
        }
        #endregion



        /// <summary>
        /// Alias for UID: reading gives the site's own key, and writing goes through the UID setter
        /// with its key protection.
        /// </summary>
        public Guid OwnerSiteUID { get => UID; set => UID=value; }

        #region Primitive Properties

        /// <summary>
        /// Key property, also named by DataServiceKey. Assigning the current value does nothing;
        /// assigning a different value raises UID and marks the tracker Modified unless the entity
        /// is Added or Deleted.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // Example: a site that is tracked in any state other than Added throws here on
                    // a new Guid, while a site whose tracking is off can be rekeyed freely.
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
        /// Like the other scalar setters, this one compares first, so assigning the current value
        /// raises nothing and leaves tracker state alone; strings compare by value, and null is
        /// accepted.
        /// </summary>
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
        /// SetToDefault sets this to true.
        /// </summary>
        [DataMember]
        public bool IsPolling
        {
            get { return _isPolling; }
            set
            {
                if (_isPolling != value)
                {
                    _isPolling = value;
                    OnPropertyChanged("IsPolling");
                }
            }
        }

        /// <summary>
        /// Free text; SetToDefault stores "Mon", and nothing here checks the value.
        /// </summary>
        [DataMember]
        public string FirstWorkDayInWeek
        {
            get { return _firstWorkDayInWeek; }
            set
            {
                if (_firstWorkDayInWeek != value)
                {
                    _firstWorkDayInWeek = value;
                    OnPropertyChanged("FirstWorkDayInWeek");
                }
            }
        }

        [DataMember]
        public bool HasSpecialDays
        {
            get { return _hasSpecialDays; }
            set
            {
                if (_hasSpecialDays != value)
                {
                    _hasSpecialDays = value;
                    OnPropertyChanged("HasSpecialDays");
                }
            }
        }

        /// <summary>
        /// SetToDefault stores Constants.DefaultBaudrate; the setter applies no range check.
        /// </summary>
        [DataMember]
        public int Baudrate
        {
            get { return _baudrate; }
            set
            {
                if (_baudrate != value)
                {
                    _baudrate = value;
                    OnPropertyChanged("Baudrate");
                }
            }
        }

        /// <summary>
        /// Byte value serialized with the entity; the setter only stores and announces it.
        /// </summary>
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
        /// Integer kept alongside the Guid key; unlike UID it has no tracking guard and can change
        /// at any time.
        /// </summary>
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

        /// <summary>
        /// Serialized and copied by Clone like the other scalars.
        /// </summary>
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

        /// <summary>
        /// Holds the default group's UID and stays in step with the SecurityGroup reference.
        /// Example: with group G loaded, assigning G's own UID keeps G; assigning another UID first
        /// sets SecurityGroup to null, which runs FixupSecurityGroup and removes this site from G's
        /// Sites, and only then stores the new UID.
        /// </summary>
        [DataMember]
        public Guid DefaultCardholderMagUID
        {
            get { return _defaultCardholderMagUID; }
            set
            {
                if (_defaultCardholderMagUID != value)
                {
                    // The old UID goes to the tracker before the reference is touched or the field
                    // changes.
                    ChangeTracker.RecordOriginalValue("DefaultCardholderMagUID", _defaultCardholderMagUID);
                    // While IsDeserializing is true the reference is left alone, so the order in
                    // which the serializer reads this UID and the SecurityGroup member cannot
                    // clear the group.
                    if (!IsDeserializing)
                    {
                        if (SecurityGroup != null && SecurityGroup.UID != value)
                        {
                            SecurityGroup = null;
                        }
                    }
                    _defaultCardholderMagUID = value;
                    OnPropertyChanged("DefaultCardholderMagUID");
                }
            }
        }

        /// <summary>
        /// Free-form string that SetToDefault sets to empty; nothing here parses it.
        /// </summary>
        [DataMember]
        public string DefaultCardholderDagUIDs
        {
            get { return _defaultCardholderDagUIDs; }
            set
            {
                if (_defaultCardholderDagUIDs != value)
                {
                    _defaultCardholderDagUIDs = value;
                    OnPropertyChanged("DefaultCardholderDagUIDs");
                }
            }
        }

        /// <summary>
        /// Free-form string that SetToDefault sets to empty; Clone copies it as is.
        /// </summary>
        [DataMember]
        public string DefaultCardholderLagUIDs
        {
            get { return _defaultCardholderLagUIDs; }
            set
            {
                if (_defaultCardholderLagUIDs != value)
                {
                    _defaultCardholderLagUIDs = value;
                    OnPropertyChanged("DefaultCardholderLagUIDs");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Serialized flag stored beside each collection; nothing in this class reads or sets any
        /// of the IsLoaded flags.
        /// </summary>
        [DataMember]
        public bool NetworksIsLoaded { get; set; }

        /// <summary>
        /// The getter never returns null. The setter swaps whole collections only while tracking is
        /// off, moves the FixupNetworks handler from the old instance to the new one, and raises a
        /// navigation notification that leaves tracker state unchanged. Replacing a collection
        /// fires no CollectionChanged, so items left in the old one keep their Site reference.
        /// </summary>
        [DataMember]
        public TrackableCollection<Network> Networks
        {
            get
            {
                // Reading Networks on a site that never had one assigned allocates an empty
                // collection that is already hooked.
                if (_networks == null)
                {
                    _networks = new TrackableCollection<Network>();
                    _networks.CollectionChanged += FixupNetworks;
                }
                return _networks;
            }
            set
            {
                // Compared by reference: assigning the same instance is a no-op, while a separate
                // collection with the same items counts as a change.
                if (!ReferenceEquals(_networks, value))
                {
                    // Example: once OnDeserializedMethod has enabled tracking, assigning any
                    // collection here throws; Unit calls StopTracking before its reassignments for
                    // this reason.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old instance is unhooked first so it can no longer drive fixups for this
                    // site after it is replaced.
                    if (_networks != null)
                    {
                        _networks.CollectionChanged -= FixupNetworks;
                    }
                    _networks = value;
                    if (_networks != null)
                    {
                        _networks.CollectionChanged += FixupNetworks;
                    }
                    // Announced without marking the entity Modified, since collection membership
                    // is recorded by the fixups.
                    OnNavigationPropertyChanged("Networks");
                }
            }
        }

        [DataMember]
        public bool AccessGroupsIsLoaded { get; set; }

        /// <summary>
        /// Works like Networks, but each AccessGroup's HandleCascadeDelete also moves: it is
        /// unsubscribed from this site's ObjectStateChanging for items in the old collection and
        /// subscribed for items in the new one, so only current members react when the site's state
        /// changes.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroup> AccessGroups
        {
            get
            {
                if (_accessGroups == null)
                {
                    _accessGroups = new TrackableCollection<AccessGroup>();
                    _accessGroups.CollectionChanged += FixupAccessGroups;
                }
                return _accessGroups;
            }
            set
            {
                if (!ReferenceEquals(_accessGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_accessGroups != null)
                    {
                        _accessGroups.CollectionChanged -= FixupAccessGroups;
                        // These loops cover the instance being replaced and the one replacing it;
                        // a null value skips the second loop and leaves no handlers attached.
                        foreach (AccessGroup item in _accessGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _accessGroups = value;
                    if (_accessGroups != null)
                    {
                        _accessGroups.CollectionChanged += FixupAccessGroups;
                        foreach (AccessGroup item in _accessGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("AccessGroups");
                }
            }
        }

        [DataMember]
        public bool AreasIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring, identical in shape to AccessGroups;
        /// FixupAreas sets each Area's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Area> Areas
        {
            get
            {
                if (_areas == null)
                {
                    _areas = new TrackableCollection<Area>();
                    _areas.CollectionChanged += FixupAreas;
                }
                return _areas;
            }
            set
            {
                if (!ReferenceEquals(_areas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_areas != null)
                    {
                        _areas.CollectionChanged -= FixupAreas;
                        foreach (Area item in _areas)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _areas = value;
                    if (_areas != null)
                    {
                        _areas.CollectionChanged += FixupAreas;
                        foreach (Area item in _areas)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Areas");
                }
            }
        }

        [DataMember]
        public bool CardholdersIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupCardholders sets each Cardholder's Site
        /// and subscribes its HandleCascadeDelete.
        /// </summary>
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
                        foreach (Cardholder item in _cardholders)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _cardholders = value;
                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged += FixupCardholders;
                        foreach (Cardholder item in _cardholders)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Cardholders");
                }
            }
        }

        [DataMember]
        public bool ControllersIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection without cascade wiring: the setter moves only the
        /// FixupControllers handler, and no item handlers are subscribed.
        /// </summary>
        [DataMember]
        public TrackableCollection<Controller> Controllers
        {
            get
            {
                if (_controllers == null)
                {
                    _controllers = new TrackableCollection<Controller>();
                    _controllers.CollectionChanged += FixupControllers;
                }
                return _controllers;
            }
            set
            {
                if (!ReferenceEquals(_controllers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers != null)
                    {
                        _controllers.CollectionChanged -= FixupControllers;
                    }
                    _controllers = value;
                    if (_controllers != null)
                    {
                        _controllers.CollectionChanged += FixupControllers;
                    }
                    OnNavigationPropertyChanged("Controllers");
                }
            }
        }

        [DataMember]
        public bool DailyProgramsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; handlers for the old and new items are moved
        /// along with the collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<DailyProgram> DailyPrograms
        {
            get
            {
                if (_dailyPrograms == null)
                {
                    _dailyPrograms = new TrackableCollection<DailyProgram>();
                    _dailyPrograms.CollectionChanged += FixupDailyPrograms;
                }
                return _dailyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_dailyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_dailyPrograms != null)
                    {
                        _dailyPrograms.CollectionChanged -= FixupDailyPrograms;
                        foreach (DailyProgram item in _dailyPrograms)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _dailyPrograms = value;
                    if (_dailyPrograms != null)
                    {
                        _dailyPrograms.CollectionChanged += FixupDailyPrograms;
                        foreach (DailyProgram item in _dailyPrograms)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("DailyPrograms");
                }
            }
        }

        [DataMember]
        public bool DepartmentsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupDepartments sets each Department's
        /// Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Department> Departments
        {
            get
            {
                if (_departments == null)
                {
                    _departments = new TrackableCollection<Department>();
                    _departments.CollectionChanged += FixupDepartments;
                }
                return _departments;
            }
            set
            {
                if (!ReferenceEquals(_departments, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_departments != null)
                    {
                        _departments.CollectionChanged -= FixupDepartments;
                        foreach (Department item in _departments)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _departments = value;
                    if (_departments != null)
                    {
                        _departments.CollectionChanged += FixupDepartments;
                        foreach (Department item in _departments)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Departments");
                }
            }
        }

        [DataMember]
        public bool InputGroupsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupInputGroups sets each InputGroup's
        /// Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<InputGroup> InputGroups
        {
            get
            {
                if (_inputGroups == null)
                {
                    _inputGroups = new TrackableCollection<InputGroup>();
                    _inputGroups.CollectionChanged += FixupInputGroups;
                }
                return _inputGroups;
            }
            set
            {
                if (!ReferenceEquals(_inputGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inputGroups != null)
                    {
                        _inputGroups.CollectionChanged -= FixupInputGroups;
                        foreach (InputGroup item in _inputGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _inputGroups = value;
                    if (_inputGroups != null)
                    {
                        _inputGroups.CollectionChanged += FixupInputGroups;
                        foreach (InputGroup item in _inputGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("InputGroups");
                }
            }
        }

        [DataMember]
        public bool InputsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupInputs sets each Input's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Input> Inputs
        {
            get
            {
                if (_inputs == null)
                {
                    _inputs = new TrackableCollection<Input>();
                    _inputs.CollectionChanged += FixupInputs;
                }
                return _inputs;
            }
            set
            {
                if (!ReferenceEquals(_inputs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inputs != null)
                    {
                        _inputs.CollectionChanged -= FixupInputs;
                        foreach (Input item in _inputs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _inputs = value;
                    if (_inputs != null)
                    {
                        _inputs.CollectionChanged += FixupInputs;
                        foreach (Input item in _inputs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Inputs");
                }
            }
        }

        [DataMember]
        public bool ManualEventsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupManualEvents sets each ManualEvent's
        /// Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<ManualEvent> ManualEvents
        {
            get
            {
                if (_manualEvents == null)
                {
                    _manualEvents = new TrackableCollection<ManualEvent>();
                    _manualEvents.CollectionChanged += FixupManualEvents;
                }
                return _manualEvents;
            }
            set
            {
                if (!ReferenceEquals(_manualEvents, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_manualEvents != null)
                    {
                        _manualEvents.CollectionChanged -= FixupManualEvents;
                        foreach (ManualEvent item in _manualEvents)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _manualEvents = value;
                    if (_manualEvents != null)
                    {
                        _manualEvents.CollectionChanged += FixupManualEvents;
                        foreach (ManualEvent item in _manualEvents)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ManualEvents");
                }
            }
        }

        [DataMember]
        public bool Networks1IsLoaded { get; set; }

        /// <summary>
        /// Second Network link, with cascade wiring; FixupNetworks1 writes Site1 on each item
        /// rather than Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Network> Networks1
        {
            get
            {
                if (_networks1 == null)
                {
                    _networks1 = new TrackableCollection<Network>();
                    _networks1.CollectionChanged += FixupNetworks1;
                }
                return _networks1;
            }
            set
            {
                if (!ReferenceEquals(_networks1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_networks1 != null)
                    {
                        _networks1.CollectionChanged -= FixupNetworks1;
                        foreach (Network item in _networks1)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _networks1 = value;
                    if (_networks1 != null)
                    {
                        _networks1.CollectionChanged += FixupNetworks1;
                        foreach (Network item in _networks1)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Networks1");
                }
            }
        }

        [DataMember]
        public bool OutputsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupOutputs sets each Output's Site.
        /// </summary>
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
                        foreach (Output item in _outputs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _outputs = value;
                    if (_outputs != null)
                    {
                        _outputs.CollectionChanged += FixupOutputs;
                        foreach (Output item in _outputs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Outputs");
                }
            }
        }

        [DataMember]
        public bool ReadersIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection without cascade wiring; only the FixupReaders handler moves with
        /// the collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> Readers
        {
            get
            {
                if (_readers == null)
                {
                    _readers = new TrackableCollection<Reader>();
                    _readers.CollectionChanged += FixupReaders;
                }
                return _readers;
            }
            set
            {
                if (!ReferenceEquals(_readers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_readers != null)
                    {
                        _readers.CollectionChanged -= FixupReaders;
                    }
                    _readers = value;
                    if (_readers != null)
                    {
                        _readers.CollectionChanged += FixupReaders;
                    }
                    OnNavigationPropertyChanged("Readers");
                }
            }
        }

        [DataMember]
        public bool ScheduledAdditionalReadersIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection without cascade wiring; only the FixupScheduledAdditionalReaders
        /// handler moves with the collection.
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
                    }
                    _scheduledAdditionalReaders = value;
                    if (_scheduledAdditionalReaders != null)
                    {
                        _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                    }
                    OnNavigationPropertyChanged("ScheduledAdditionalReaders");
                }
            }
        }

        [DataMember]
        public bool ScheduledMAGsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection without cascade wiring; only the FixupScheduledMAGs handler moves
        /// with the collection.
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
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged -= FixupScheduledMAGs;
                    }
                    _scheduledMAGs = value;
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged += FixupScheduledMAGs;
                    }
                    OnNavigationPropertyChanged("ScheduledMAGs");
                }
            }
        }

        [DataMember]
        public bool SecurityGroupsIsLoaded { get; set; }

        /// <summary>
        /// Groups whose Site is this site, without cascade wiring; separate from the single
        /// SecurityGroup reference, which links through the group's Sites instead.
        /// </summary>
        [DataMember]
        public TrackableCollection<SecurityGroup> SecurityGroups
        {
            get
            {
                if (_securityGroups == null)
                {
                    _securityGroups = new TrackableCollection<SecurityGroup>();
                    _securityGroups.CollectionChanged += FixupSecurityGroups;
                }
                return _securityGroups;
            }
            set
            {
                if (!ReferenceEquals(_securityGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_securityGroups != null)
                    {
                        _securityGroups.CollectionChanged -= FixupSecurityGroups;
                    }
                    _securityGroups = value;
                    if (_securityGroups != null)
                    {
                        _securityGroups.CollectionChanged += FixupSecurityGroups;
                    }
                    OnNavigationPropertyChanged("SecurityGroups");
                }
            }
        }

        [DataMember]
        public bool UsersIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupUsers sets each User's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<User> Users
        {
            get
            {
                if (_users == null)
                {
                    _users = new TrackableCollection<User>();
                    _users.CollectionChanged += FixupUsers;
                }
                return _users;
            }
            set
            {
                if (!ReferenceEquals(_users, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_users != null)
                    {
                        _users.CollectionChanged -= FixupUsers;
                        foreach (User item in _users)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _users = value;
                    if (_users != null)
                    {
                        _users.CollectionChanged += FixupUsers;
                        foreach (User item in _users)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Users");
                }
            }
        }

        [DataMember]
        public bool WeeklyProgramsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupWeeklyPrograms sets each
        /// WeeklyProgram's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> WeeklyPrograms
        {
            get
            {
                if (_weeklyPrograms == null)
                {
                    _weeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _weeklyPrograms.CollectionChanged += FixupWeeklyPrograms;
                }
                return _weeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_weeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_weeklyPrograms != null)
                    {
                        _weeklyPrograms.CollectionChanged -= FixupWeeklyPrograms;
                        foreach (WeeklyProgram item in _weeklyPrograms)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _weeklyPrograms = value;
                    if (_weeklyPrograms != null)
                    {
                        _weeklyPrograms.CollectionChanged += FixupWeeklyPrograms;
                        foreach (WeeklyProgram item in _weeklyPrograms)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("WeeklyPrograms");
                }
            }
        }

        [DataMember]
        public bool Areas1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link: FixupAreas1 adds this site to each Area's Sites instead of setting
        /// Site, and no cascade handlers are involved.
        /// </summary>
        [DataMember]
        public TrackableCollection<Area> Areas1
        {
            get
            {
                if (_areas1 == null)
                {
                    _areas1 = new TrackableCollection<Area>();
                    _areas1.CollectionChanged += FixupAreas1;
                }
                return _areas1;
            }
            set
            {
                if (!ReferenceEquals(_areas1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_areas1 != null)
                    {
                        _areas1.CollectionChanged -= FixupAreas1;
                    }
                    _areas1 = value;
                    if (_areas1 != null)
                    {
                        _areas1.CollectionChanged += FixupAreas1;
                    }
                    OnNavigationPropertyChanged("Areas1");
                }
            }
        }

        [DataMember]
        public bool Cardholders1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupCardholders1 maintains each Cardholder's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Cardholder> Cardholders1
        {
            get
            {
                if (_cardholders1 == null)
                {
                    _cardholders1 = new TrackableCollection<Cardholder>();
                    _cardholders1.CollectionChanged += FixupCardholders1;
                }
                return _cardholders1;
            }
            set
            {
                if (!ReferenceEquals(_cardholders1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cardholders1 != null)
                    {
                        _cardholders1.CollectionChanged -= FixupCardholders1;
                    }
                    _cardholders1 = value;
                    if (_cardholders1 != null)
                    {
                        _cardholders1.CollectionChanged += FixupCardholders1;
                    }
                    OnNavigationPropertyChanged("Cardholders1");
                }
            }
        }

        [DataMember]
        public bool Controllers1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupControllers1 maintains each Controller's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Controller> Controllers1
        {
            get
            {
                if (_controllers1 == null)
                {
                    _controllers1 = new TrackableCollection<Controller>();
                    _controllers1.CollectionChanged += FixupControllers1;
                }
                return _controllers1;
            }
            set
            {
                if (!ReferenceEquals(_controllers1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers1 != null)
                    {
                        _controllers1.CollectionChanged -= FixupControllers1;
                    }
                    _controllers1 = value;
                    if (_controllers1 != null)
                    {
                        _controllers1.CollectionChanged += FixupControllers1;
                    }
                    OnNavigationPropertyChanged("Controllers1");
                }
            }
        }

        [DataMember]
        public bool InputGroups1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupInputGroups1 maintains each InputGroup's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<InputGroup> InputGroups1
        {
            get
            {
                if (_inputGroups1 == null)
                {
                    _inputGroups1 = new TrackableCollection<InputGroup>();
                    _inputGroups1.CollectionChanged += FixupInputGroups1;
                }
                return _inputGroups1;
            }
            set
            {
                if (!ReferenceEquals(_inputGroups1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inputGroups1 != null)
                    {
                        _inputGroups1.CollectionChanged -= FixupInputGroups1;
                    }
                    _inputGroups1 = value;
                    if (_inputGroups1 != null)
                    {
                        _inputGroups1.CollectionChanged += FixupInputGroups1;
                    }
                    OnNavigationPropertyChanged("InputGroups1");
                }
            }
        }

        [DataMember]
        public bool Inputs1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupInputs1 maintains each Input's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Input> Inputs1
        {
            get
            {
                if (_inputs1 == null)
                {
                    _inputs1 = new TrackableCollection<Input>();
                    _inputs1.CollectionChanged += FixupInputs1;
                }
                return _inputs1;
            }
            set
            {
                if (!ReferenceEquals(_inputs1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_inputs1 != null)
                    {
                        _inputs1.CollectionChanged -= FixupInputs1;
                    }
                    _inputs1 = value;
                    if (_inputs1 != null)
                    {
                        _inputs1.CollectionChanged += FixupInputs1;
                    }
                    OnNavigationPropertyChanged("Inputs1");
                }
            }
        }

        [DataMember]
        public bool Networks3IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many network link; FixupNetworks3 maintains each Network's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Network> Networks3
        {
            get
            {
                if (_networks3 == null)
                {
                    _networks3 = new TrackableCollection<Network>();
                    _networks3.CollectionChanged += FixupNetworks3;
                }
                return _networks3;
            }
            set
            {
                if (!ReferenceEquals(_networks3, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_networks3 != null)
                    {
                        _networks3.CollectionChanged -= FixupNetworks3;
                    }
                    _networks3 = value;
                    if (_networks3 != null)
                    {
                        _networks3.CollectionChanged += FixupNetworks3;
                    }
                    OnNavigationPropertyChanged("Networks3");
                }
            }
        }

        [DataMember]
        public bool Outputs1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupOutputs1 maintains each Output's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Output> Outputs1
        {
            get
            {
                if (_outputs1 == null)
                {
                    _outputs1 = new TrackableCollection<Output>();
                    _outputs1.CollectionChanged += FixupOutputs1;
                }
                return _outputs1;
            }
            set
            {
                if (!ReferenceEquals(_outputs1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_outputs1 != null)
                    {
                        _outputs1.CollectionChanged -= FixupOutputs1;
                    }
                    _outputs1 = value;
                    if (_outputs1 != null)
                    {
                        _outputs1.CollectionChanged += FixupOutputs1;
                    }
                    OnNavigationPropertyChanged("Outputs1");
                }
            }
        }

        [DataMember]
        public bool Readers1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupReaders1 maintains each Reader's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> Readers1
        {
            get
            {
                if (_readers1 == null)
                {
                    _readers1 = new TrackableCollection<Reader>();
                    _readers1.CollectionChanged += FixupReaders1;
                }
                return _readers1;
            }
            set
            {
                if (!ReferenceEquals(_readers1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_readers1 != null)
                    {
                        _readers1.CollectionChanged -= FixupReaders1;
                    }
                    _readers1 = value;
                    if (_readers1 != null)
                    {
                        _readers1.CollectionChanged += FixupReaders1;
                    }
                    OnNavigationPropertyChanged("Readers1");
                }
            }
        }

        [DataMember]
        public bool Users1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupUsers1 maintains each User's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<User> Users1
        {
            get
            {
                if (_users1 == null)
                {
                    _users1 = new TrackableCollection<User>();
                    _users1.CollectionChanged += FixupUsers1;
                }
                return _users1;
            }
            set
            {
                if (!ReferenceEquals(_users1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_users1 != null)
                    {
                        _users1.CollectionChanged -= FixupUsers1;
                    }
                    _users1 = value;
                    if (_users1 != null)
                    {
                        _users1.CollectionChanged += FixupUsers1;
                    }
                    OnNavigationPropertyChanged("Users1");
                }
            }
        }

        [DataMember]
        public bool HolidaysIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupHolidays sets each Holiday's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Holiday> Holidays
        {
            get
            {
                if (_holidays == null)
                {
                    _holidays = new TrackableCollection<Holiday>();
                    _holidays.CollectionChanged += FixupHolidays;
                }
                return _holidays;
            }
            set
            {
                if (!ReferenceEquals(_holidays, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_holidays != null)
                    {
                        _holidays.CollectionChanged -= FixupHolidays;
                        foreach (Holiday item in _holidays)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _holidays = value;
                    if (_holidays != null)
                    {
                        _holidays.CollectionChanged += FixupHolidays;
                        foreach (Holiday item in _holidays)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Holidays");
                }
            }
        }

        [DataMember]
        public bool Holidays1IsLoaded { get; set; }

        /// <summary>
        /// Many-to-many link; FixupHolidays1 maintains each Holiday's Sites collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Holiday> Holidays1
        {
            get
            {
                if (_holidays1 == null)
                {
                    _holidays1 = new TrackableCollection<Holiday>();
                    _holidays1.CollectionChanged += FixupHolidays1;
                }
                return _holidays1;
            }
            set
            {
                if (!ReferenceEquals(_holidays1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_holidays1 != null)
                    {
                        _holidays1.CollectionChanged -= FixupHolidays1;
                    }
                    _holidays1 = value;
                    if (_holidays1 != null)
                    {
                        _holidays1.CollectionChanged += FixupHolidays1;
                    }
                    OnNavigationPropertyChanged("Holidays1");
                }
            }
        }

        [DataMember]
        public bool GR_ReflexIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection without cascade wiring; FixupGR_Reflex sets each item's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<GR_Reflex> GR_Reflex
        {
            get
            {
                if (_gR_Reflex == null)
                {
                    _gR_Reflex = new TrackableCollection<GR_Reflex>();
                    _gR_Reflex.CollectionChanged += FixupGR_Reflex;
                }
                return _gR_Reflex;
            }
            set
            {
                if (!ReferenceEquals(_gR_Reflex, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_gR_Reflex != null)
                    {
                        _gR_Reflex.CollectionChanged -= FixupGR_Reflex;
                    }
                    _gR_Reflex = value;
                    if (_gR_Reflex != null)
                    {
                        _gR_Reflex.CollectionChanged += FixupGR_Reflex;
                    }
                    OnNavigationPropertyChanged("GR_Reflex");
                }
            }
        }

        [DataMember]
        public bool VideoConfigurationsIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupVideoConfigurations sets each item's
        /// Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<VideoConfiguration> VideoConfigurations
        {
            get
            {
                if (_videoConfigurations == null)
                {
                    _videoConfigurations = new TrackableCollection<VideoConfiguration>();
                    _videoConfigurations.CollectionChanged += FixupVideoConfigurations;
                }
                return _videoConfigurations;
            }
            set
            {
                if (!ReferenceEquals(_videoConfigurations, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_videoConfigurations != null)
                    {
                        _videoConfigurations.CollectionChanged -= FixupVideoConfigurations;
                        foreach (VideoConfiguration item in _videoConfigurations)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _videoConfigurations = value;
                    if (_videoConfigurations != null)
                    {
                        _videoConfigurations.CollectionChanged += FixupVideoConfigurations;
                        foreach (VideoConfiguration item in _videoConfigurations)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("VideoConfigurations");
                }
            }
        }

        /// <summary>
        /// Single reference with no lazy creation, so it can be null. A change by reference stores
        /// the new group first and then runs FixupSecurityGroup with the previous one, which reads
        /// the new value from the property. Unlike the collections, this may be set while tracking
        /// is on.
        /// </summary>
        [DataMember]
        public SecurityGroup SecurityGroup
        {
            get { return _securityGroup; }
            set
            {
                if (!ReferenceEquals(_securityGroup, value))
                {
                    // Captured before the overwrite so the fixup can take this site out of the old
                    // group's Sites.
                    var previousValue = _securityGroup;
                    _securityGroup = value;
                    // The fixup runs before the notification, so listeners already see the updated
                    // Sites lists and DefaultCardholderMagUID.
                    FixupSecurityGroup(previousValue);
                    OnNavigationPropertyChanged("SecurityGroup");
                }
            }
        }

        [DataMember]
        public bool ProfilesIsLoaded { get; set; }

        /// <summary>
        /// Single-link collection with cascade wiring; FixupProfiles sets each Profile's Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Profile> Profiles
        {
            get
            {
                if (_profiles == null)
                {
                    _profiles = new TrackableCollection<Profile>();
                    _profiles.CollectionChanged += FixupProfiles;
                }
                return _profiles;
            }
            set
            {
                if (!ReferenceEquals(_profiles, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_profiles != null)
                    {
                        _profiles.CollectionChanged -= FixupProfiles;
                        foreach (Profile item in _profiles)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _profiles = value;
                    if (_profiles != null)
                    {
                        _profiles.CollectionChanged += FixupProfiles;
                        foreach (Profile item in _profiles)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Profiles");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Path for scalar changes: any state other than Added or Deleted becomes Modified, then
        /// PropertyChanged is raised. Example: a loaded Unchanged site whose Name changes becomes
        /// Modified, while an Added site stays Added.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Added and Deleted are kept because switching them to Modified would lose the pending
            // insert or delete.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Path for navigation changes: it only notifies, since collection and reference changes
        /// are recorded by the fixups rather than through the entity state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: subscribers attach through an INotifyPropertyChanged reference,
        /// and their handlers are kept in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        /// <summary>
        /// Null until the first subscriber, hence the null-conditional invoke in both notifiers.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized with the entity. The getter builds a tracker on first use, and both getter
        /// and setter keep HandleObjectStateChanging attached to whichever tracker is current and
        /// detached from one being replaced, so a tracker set by the serializer gets the handler
        /// too. Assigning null makes the next read create a new tracker.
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
        /// When the site's tracker announces a move to Deleted, every navigation is emptied so
        /// related items lose their links to it; other state changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; every fixup returns at
        /// once while it is set, and the MAG setter leaves SecurityGroup alone.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Serializer callback that runs before members are read, so collections and SecurityGroup
        /// filled in by the serializer skip all fixups.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Serializer callback that runs after all members are read: fixups resume and tracking is
        /// switched on, so from then on collection reassignments throw and changes are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches the site from every related item while keeping each item's owner id, then
        /// starts tracking again. For single-link collections each item has its Site, or Site1 for
        /// Networks1, set to null and its id restored before the collection is replaced;
        /// many-to-many collections are simply replaced. The MAG id is kept while the SecurityGroup
        /// reference is cleared.
        /// </summary>
        public virtual void Unit()
        {
            // Must come first: every collection setter below throws while tracking is enabled.
            ObjectWithChangeTrackerExtensions.StopTracking(this);

            // Loops over ToList snapshots so enumeration is not disturbed if clearing an item's
            // Site alters the collection.
            foreach (var network in Networks.ToList())
            {
                if (network != null)
                {
                    // Networks keep SiteUID rather than OwnerSiteUID. The id is read before Site
                    // is cleared and written back afterward, so it survives even if clearing the
                    // reference resets it. Example: a network with SiteUID S ends with Site null
                    // and SiteUID S.
                    var siteUid = network.SiteUID;
                    network.Site = null;
                    network.SiteUID = siteUid;
                }
            }
            // Replaced only after the loop; the setter unhooks FixupNetworks from the old instance
            // without raising CollectionChanged, so no removal events reach this site.
            Networks = new TrackableCollection<Network>();

            // The same save, clear and restore sequence follows for each remaining single-link
            // collection, using OwnerSiteUID.
            foreach (var accessGroup in AccessGroups.ToList())
            {
                if (accessGroup != null)
                {
                    var ownerSiteUid = accessGroup.OwnerSiteUID;
                    accessGroup.Site = null;
                    accessGroup.OwnerSiteUID = ownerSiteUid;
                }
            }
            // The setter also unsubscribes the cascade handler of each AccessGroup still in the
            // old collection from this site's tracker.
            AccessGroups = new TrackableCollection<AccessGroup>();

            foreach (var area in Areas.ToList())
            {
                if (area != null)
                {
                    var ownerSiteUid = area.OwnerSiteUID;
                    area.Site = null;
                    area.OwnerSiteUID = ownerSiteUid;
                }
            }
            Areas = new TrackableCollection<Area>();

            foreach (var cardholder in Cardholders.ToList())
            {
                if (cardholder != null)
                {
                    var ownerSiteUid = cardholder.OwnerSiteUID;
                    cardholder.Site = null;
                    cardholder.OwnerSiteUID = ownerSiteUid;
                }
            }
            Cardholders = new TrackableCollection<Cardholder>();

            foreach (var controller in Controllers.ToList())
            {
                if (controller != null)
                {
                    var ownerSiteUid = controller.OwnerSiteUID;
                    controller.Site = null;
                    controller.OwnerSiteUID = ownerSiteUid;
                }
            }
            Controllers = new TrackableCollection<Controller>();

            foreach (var dailyProgram in DailyPrograms.ToList())
            {
                if (dailyProgram != null)
                {
                    var ownerSiteUid = dailyProgram.OwnerSiteUID;
                    dailyProgram.Site = null;
                    dailyProgram.OwnerSiteUID = ownerSiteUid;
                }
            }
            DailyPrograms = new TrackableCollection<DailyProgram>();

            foreach (var department in Departments.ToList())
            {
                if (department != null)
                {
                    var ownerSiteUid = department.OwnerSiteUID;
                    department.Site = null;
                    department.OwnerSiteUID = ownerSiteUid;
                }
            }
            Departments = new TrackableCollection<Department>();

            foreach (var inputGroup in InputGroups.ToList())
            {
                if (inputGroup != null)
                {
                    var ownerSiteUid = inputGroup.OwnerSiteUID;
                    inputGroup.Site = null;
                    inputGroup.OwnerSiteUID = ownerSiteUid;
                }
            }
            InputGroups = new TrackableCollection<InputGroup>();

            foreach (var input in Inputs.ToList())
            {
                if (input != null)
                {
                    var ownerSiteUid = input.OwnerSiteUID;
                    input.Site = null;
                    input.OwnerSiteUID = ownerSiteUid;
                }
            }
            Inputs = new TrackableCollection<Input>();

            foreach (var manualEvent in ManualEvents.ToList())
            {
                if (manualEvent != null)
                {
                    var ownerSiteUid = manualEvent.OwnerSiteUID;
                    manualEvent.Site = null;
                    manualEvent.OwnerSiteUID = ownerSiteUid;
                }
            }
            ManualEvents = new TrackableCollection<ManualEvent>();

            // Networks1 links through Site1, so that is the reference cleared here.
            foreach (var network in Networks1.ToList())
            {
                if (network != null)
                {
                    var ownerSiteUid = network.OwnerSiteUID;
                    network.Site1 = null;
                    network.OwnerSiteUID = ownerSiteUid;
                }
            }
            Networks1 = new TrackableCollection<Network>();

            foreach (var output in Outputs.ToList())
            {
                if (output != null)
                {
                    var ownerSiteUid = output.OwnerSiteUID;
                    output.Site = null;
                    output.OwnerSiteUID = ownerSiteUid;
                }
            }
            Outputs = new TrackableCollection<Output>();

            foreach (var reader in Readers.ToList())
            {
                if (reader != null)
                {
                    var ownerSiteUid = reader.OwnerSiteUID;
                    reader.Site = null;
                    reader.OwnerSiteUID = ownerSiteUid;
                }
            }
            Readers = new TrackableCollection<Reader>();

            foreach (var scheduledAdditionalReader in ScheduledAdditionalReaders.ToList())
            {
                if (scheduledAdditionalReader != null)
                {
                    var ownerSiteUid = scheduledAdditionalReader.OwnerSiteUID;
                    scheduledAdditionalReader.Site = null;
                    scheduledAdditionalReader.OwnerSiteUID = ownerSiteUid;
                }
            }
            ScheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();

            foreach (var scheduledMag in ScheduledMAGs.ToList())
            {
                if (scheduledMag != null)
                {
                    var ownerSiteUid = scheduledMag.OwnerSiteUID;
                    scheduledMag.Site = null;
                    scheduledMag.OwnerSiteUID = ownerSiteUid;
                }
            }
            ScheduledMAGs = new TrackableCollection<ScheduledMAG>();

            foreach (var securityGroup in SecurityGroups.ToList())
            {
                if (securityGroup != null)
                {
                    var ownerSiteUid = securityGroup.OwnerSiteUID;
                    securityGroup.Site = null;
                    securityGroup.OwnerSiteUID = ownerSiteUid;
                }
            }
            SecurityGroups = new TrackableCollection<SecurityGroup>();

            foreach (var user in Users.ToList())
            {
                if (user != null)
                {
                    var ownerSiteUid = user.OwnerSiteUID;
                    user.Site = null;
                    user.OwnerSiteUID = ownerSiteUid;
                }
            }
            Users = new TrackableCollection<User>();

            foreach (var weeklyProgram in WeeklyPrograms.ToList())
            {
                if (weeklyProgram != null)
                {
                    var ownerSiteUid = weeklyProgram.OwnerSiteUID;
                    weeklyProgram.Site = null;
                    weeklyProgram.OwnerSiteUID = ownerSiteUid;
                }
            }
            WeeklyPrograms = new TrackableCollection<WeeklyProgram>();

            // Many-to-many collections are swapped without touching their items; since the setter
            // unhooks the fixup without raising CollectionChanged, this site stays listed in those
            // items' Sites collections.
            Areas1 = new TrackableCollection<Area>();
            Cardholders1 = new TrackableCollection<Cardholder>();
            Controllers1 = new TrackableCollection<Controller>();
            InputGroups1 = new TrackableCollection<InputGroup>();
            Inputs1 = new TrackableCollection<Input>();
            Networks3 = new TrackableCollection<Network>();
            Outputs1 = new TrackableCollection<Output>();
            Readers1 = new TrackableCollection<Reader>();
            Users1 = new TrackableCollection<User>();

            foreach (var holiday in Holidays.ToList())
            {
                if (holiday != null)
                {
                    var ownerSiteUid = holiday.OwnerSiteUID;
                    holiday.Site = null;
                    holiday.OwnerSiteUID = ownerSiteUid;
                }
            }
            Holidays = new TrackableCollection<Holiday>();

            // Holidays1 is many-to-many and is swapped the same way as the collections above.
            Holidays1 = new TrackableCollection<Holiday>();

            // GR_Reflex items are detached like the other single-link items before the collection
            // is swapped.
            foreach (var reflex in this.GR_Reflex.ToList())
            {
                if (reflex != null)
                {
                    var ownerSiteUid = reflex.OwnerSiteUID;
                    reflex.Site = null;
                    reflex.OwnerSiteUID = ownerSiteUid;
                }
            }
            this.GR_Reflex = new TrackableCollection<GR_Reflex>();

            foreach (var videoConfiguration in VideoConfigurations.ToList())
            {
                if (videoConfiguration != null)
                {
                    var ownerSiteUid = videoConfiguration.OwnerSiteUID;
                    videoConfiguration.Site = null;
                    videoConfiguration.OwnerSiteUID = ownerSiteUid;
                }
            }
            VideoConfigurations = new TrackableCollection<VideoConfiguration>();

            // Profiles is the last collection detached; its setter also drops the cascade handlers
            // of the old items.
            foreach (var profile in Profiles.ToList())
            {
                if (profile != null)
                {
                    var ownerSiteUid = profile.OwnerSiteUID;
                    profile.Site = null;
                    profile.OwnerSiteUID = ownerSiteUid;
                }
            }
            Profiles = new TrackableCollection<Profile>();

            // Takes the id from the group when one is set, otherwise keeps the stored id. Setting
            // SecurityGroup to null removes this site from the group's Sites but leaves the id, so
            // reassigning it is a no-op under the setter's equality check unless the two had
            // differed. Example: group G with id G ends with SecurityGroup null and
            // DefaultCardholderMagUID still G.
            var defaultCardholderMagUid = SecurityGroup != null ? SecurityGroup.UID : DefaultCardholderMagUID;
            SecurityGroup = null;
            DefaultCardholderMagUID = defaultCardholderMagUid;

            // Tracking resumes only after every reassignment above, since the collection setters
            // reject replacement once it is on again.
            ObjectWithChangeTrackerExtensions.StartTracking(this);
        }

        /// <summary>
        /// Copies only the scalar values: collections, SecurityGroup, IsShared and the validity and
        /// requested-count values are left out, and RelatedUIDs comes from the constructor's
        /// defaults built from the same UID.
        /// </summary>
        public virtual object Clone()
        {
            // The constructor already sets UID and the defaults; the UID assignment on the next
            // line sees an equal value and does nothing.
            var clone = new Site(UID);
            clone.UID = UID;
            clone.Name = Name;
            clone.Description = Description;
            clone.IsPolling = IsPolling;
            clone.FirstWorkDayInWeek = FirstWorkDayInWeek;
            clone.HasSpecialDays = HasSpecialDays;
            clone.Baudrate = Baudrate;
            clone.UpdateStatus = UpdateStatus;
            clone.ID = ID;
            clone.ApiKey = ApiKey;
            // The clone has no SecurityGroup, so this assignment only stores the id and records
            // the original value.
            clone.DefaultCardholderMagUID = DefaultCardholderMagUID;
            clone.DefaultCardholderDagUIDs = DefaultCardholderDagUIDs;
            clone.DefaultCardholderLagUIDs = DefaultCardholderLagUIDs;
            // Applied after every assignment, each of which went through OnPropertyChanged, so
            // whatever state those setters left on the copy's tracker is accepted before the copy
            // is returned.
            ObjectWithChangeTrackerExtensions.AcceptChanges(clone);
            return clone;
        }

        /// <summary>
        /// Called from HandleObjectStateChanging on delete. Clearing each collection raises
        /// CollectionChanged to its fixup, which unlinks items and drops cascade handlers where
        /// they were subscribed; the getters create any missing collection first, so all of them
        /// end up empty rather than null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Networks.Clear();
            AccessGroups.Clear();
            Areas.Clear();
            Cardholders.Clear();
            Controllers.Clear();
            DailyPrograms.Clear();
            Departments.Clear();
            InputGroups.Clear();
            Inputs.Clear();
            ManualEvents.Clear();
            Networks1.Clear();
            Outputs.Clear();
            Readers.Clear();
            ScheduledAdditionalReaders.Clear();
            ScheduledMAGs.Clear();
            SecurityGroups.Clear();
            Users.Clear();
            WeeklyPrograms.Clear();
            Areas1.Clear();
            Cardholders1.Clear();
            Controllers1.Clear();
            InputGroups1.Clear();
            Inputs1.Clear();
            Networks3.Clear();
            Outputs1.Clear();
            Readers1.Clear();
            Users1.Clear();
            Holidays.Clear();
            Holidays1.Clear();
            this.GR_Reflex.Clear();
            VideoConfigurations.Clear();
            // The reference is cleared through its setter so FixupSecurityGroup removes this site
            // from the group's Sites.
            SecurityGroup = null;
            Profiles.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps the SecurityGroup link consistent on both sides and in the tracker. It takes this
        /// site out of the old group's Sites, adds it to the new group's Sites and copies the
        /// group's UID into DefaultCardholderMagUID; when tracking is on, it then records or
        /// cancels the original value and starts tracking the new group.
        /// </summary>
        private void FixupSecurityGroup(SecurityGroup previousValue)
        {
            // Skipped during deserialization, so no Sites list, id or original value is touched
            // while the graph is being read.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make the Sites updates idempotent: a site already absent is not
            // removed again, and one already present is not added twice.
            if (previousValue != null && previousValue.Sites.Contains(this))
            {
                previousValue.Sites.Remove(this);
            }

            if (SecurityGroup != null)
            {
                if (!SecurityGroup.Sites.Contains(this))
                {
                    SecurityGroup.Sites.Add(this);
                }
                // Example: assigning group G sends G's UID to the MAG setter, and since
                // SecurityGroup is already G at that point the reference is kept and only the id
                // is stored and recorded.
                DefaultCardholderMagUID = SecurityGroup.UID;
            }

            // Original values and tracking of the new group are handled only while this site is
            // tracked; with tracking off only the links above change.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Detects an undone change: if the stored original equals the current reference,
                // the entry is dropped. Example: G1 to G2 records G1; going back from G2 to G1
                // finds original G1 equal to current and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                    && ChangeTracker.OriginalValues["SecurityGroup"] == SecurityGroup)
                {
                    ChangeTracker.OriginalValues.Remove("SecurityGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityGroup", previousValue);
                }
                // A newly referenced group that is not yet tracked starts tracking, so its own
                // changes are recorded alongside this site's.
                if (SecurityGroup != null && !SecurityGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(SecurityGroup);
                }
            }
        }

        /// <summary>
        /// Keeps each Network's Site pointing here as items enter or leave Networks, and logs the
        /// membership change while tracking is on; items here get no cascade-delete subscription.
        /// </summary>
        private void FixupNetworks(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, items arrive with their references already set, so the handler
            // returns without changing anything.
            if (IsDeserializing)
            {
                return;
            }

            // NewItems and OldItems are null for actions that carry no items, so each branch
            // checks its own list; a Replace action fills both and runs both branches.
            if (e.NewItems != null)
            {
                foreach (Network item in e.NewItems)
                {
                    // The back-reference is set whether or not tracking is on; only the
                    // bookkeeping below depends on it.
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item joining a tracked site starts tracking first, so the
                        // addition is recorded against a tracked item.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        // The recorded key is the property name, the same text as NetworksName.
                        ChangeTracker.RecordAdditionToCollectionProperties("Networks", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Network item in e.OldItems)
                {
                    // Only a Site that still points here is cleared. Example: a network moved from
                    // site X to site Y gets Site Y when Y adds it; when X later removes it, Site
                    // is Y, so it is left alone.
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Networks", item);
                    }
                }
            }
        }

        /// <summary>
        /// Works like FixupNetworks, plus cascade wiring: each added AccessGroup's
        /// HandleCascadeDelete is subscribed to this site's ObjectStateChanging and unsubscribed on
        /// removal. Adding the same item twice subscribes it twice, and each removal takes one
        /// subscription away.
        /// </summary>
        private void FixupAccessGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (AccessGroup item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroups", item);
                    }
                    // Subscribed outside the tracking check, so cascade handling is wired whether
                    // or not changes are being recorded.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (AccessGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroups", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for Area items: Site back-reference, tracking and
        /// records under the "Areas" key, and cascade handler wiring.
        /// </summary>
        private void FixupAreas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Area item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Areas", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Area item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Areas", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for Cardholder items, with records under the
        /// "Cardholders" key.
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
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cardholders", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupNetworks for Controller items: Site back-reference and tracking
        /// records, but no cascade handler.
        /// </summary>
        private void FixupControllers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Controller item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controller item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for DailyProgram items, including cascade handler
        /// wiring.
        /// </summary>
        private void FixupDailyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DailyProgram item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("DailyPrograms", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (DailyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("DailyPrograms", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for Department items, including cascade handler
        /// wiring.
        /// </summary>
        private void FixupDepartments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Department item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Departments", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Department item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Departments", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for InputGroup items, including cascade handler
        /// wiring.
        /// </summary>
        private void FixupInputGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (InputGroup item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InputGroups", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (InputGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InputGroups", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for Input items, including cascade handler wiring.
        /// </summary>
        private void FixupInputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Input item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Inputs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Input item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inputs", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for ManualEvent items, including cascade handler
        /// wiring.
        /// </summary>
        private void FixupManualEvents(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ManualEvent item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ManualEvents", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ManualEvent item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ManualEvents", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Uses Site1 for both the back-reference and the ownership check on removal, and wires
        /// cascade handlers, unlike FixupNetworks for the same item type.
        /// </summary>
        private void FixupNetworks1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Network item in e.NewItems)
                {
                    item.Site1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Networks1", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Network item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site1, this))
                    {
                        item.Site1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Networks1", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for Output items, including cascade handler wiring.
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
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Outputs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Output item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Outputs", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupNetworks for Reader items: Site back-reference and records, no
        /// cascade handler.
        /// </summary>
        private void FixupReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Readers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Readers", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupNetworks for ScheduledAdditionalReader items, with no cascade
        /// handler.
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
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledAdditionalReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledAdditionalReader item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledAdditionalReaders", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupNetworks for ScheduledMAG items, with no cascade handler.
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
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledMAGs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledMAG item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledMAGs", item);
                    }
                }
            }
        }

        /// <summary>
        /// Sets each group's Site; this is independent of the single SecurityGroup reference, which
        /// FixupSecurityGroup links through the group's Sites.
        /// </summary>
        private void FixupSecurityGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SecurityGroup item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SecurityGroups", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (SecurityGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SecurityGroups", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for User items, including cascade handler wiring.
        /// </summary>
        private void FixupUsers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (User item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Users", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (User item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Users", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same pattern as FixupAccessGroups for WeeklyProgram items, including cascade handler
        /// wiring.
        /// </summary>
        private void FixupWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("WeeklyPrograms", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WeeklyPrograms", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup: instead of setting a single back-reference, it adds this site to or
        /// removes it from each Area's Sites collection. Tracking and change records follow the
        /// single-link fixups, and no cascade handler is wired.
        /// </summary>
        private void FixupAreas1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Area item in e.NewItems)
                {
                    // The Contains guard keeps this site listed at most once, and it also ends the
                    // exchange if the Area's Sites collection reacts by adding the Area back here.
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Areas1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Area item in e.OldItems)
                {
                    // Only this site's own entry is taken out; other sites listed on the same Area
                    // keep theirs.
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Areas1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Cardholder items, maintaining each item's Sites list as
        /// FixupAreas1 does.
        /// </summary>
        private void FixupCardholders1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cardholders1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Controller items, maintaining each item's Sites list as
        /// FixupAreas1 does.
        /// </summary>
        private void FixupControllers1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Controller item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controller item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for InputGroup items, maintaining each item's Sites list as
        /// FixupAreas1 does.
        /// </summary>
        private void FixupInputGroups1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (InputGroup item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("InputGroups1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (InputGroup item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("InputGroups1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Input items, maintaining each item's Sites list as FixupAreas1
        /// does.
        /// </summary>
        private void FixupInputs1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Input item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Inputs1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Input item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inputs1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many network link: it updates item.Sites, whereas FixupNetworks and
        /// FixupNetworks1 set Site and Site1.
        /// </summary>
        private void FixupNetworks3(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Network item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Networks3", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Network item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Networks3", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Output items, maintaining each item's Sites list as FixupAreas1
        /// does.
        /// </summary>
        private void FixupOutputs1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Output item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Outputs1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Output item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Outputs1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Reader items, maintaining each item's Sites list as FixupAreas1
        /// does.
        /// </summary>
        private void FixupReaders1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Readers1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Readers1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for User items, maintaining each item's Sites list as FixupAreas1
        /// does.
        /// </summary>
        private void FixupUsers1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (User item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Users1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (User item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Users1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Single-link fixup for Holiday items: sets Site, records under "Holidays" and wires
        /// cascade handlers like FixupAccessGroups.
        /// </summary>
        private void FixupHolidays(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Holiday item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Holidays", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Holiday item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Holidays", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Many-to-many fixup for Holiday items through their Sites list; it shares items with
        /// Holidays but records under the "Holidays1" key.
        /// </summary>
        private void FixupHolidays1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Holiday item in e.NewItems)
                {
                    if (!item.Sites.Contains(this))
                    {
                        item.Sites.Add(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Holidays1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Holiday item in e.OldItems)
                {
                    if (item.Sites.Contains(this))
                    {
                        item.Sites.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Holidays1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Single-link fixup for GR_Reflex items, with Site back-reference and records but no
        /// cascade handler.
        /// </summary>
        private void FixupGR_Reflex(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (GR_Reflex item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("GR_Reflex", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (GR_Reflex item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("GR_Reflex", item);
                    }
                }
            }
        }

        /// <summary>
        /// Single-link fixup for VideoConfiguration items, including cascade handler wiring.
        /// </summary>
        private void FixupVideoConfigurations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VideoConfiguration item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("VideoConfigurations", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (VideoConfiguration item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("VideoConfigurations", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Single-link fixup for Profile items, including cascade handler wiring; like every other
        /// fixup it does nothing while deserializing.
        /// </summary>
        private void FixupProfiles(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Profile item in e.NewItems)
                {
                    item.Site = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            ObjectWithChangeTrackerExtensions.StartTracking(item);
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Profiles", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Profile item in e.OldItems)
                {
                    if (ReferenceEquals(item.Site, this))
                    {
                        item.Site = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Profiles", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
    }
}
