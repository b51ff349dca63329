/*
 * Holds one network record as a self-tracking entity: scalar settings, a site link (Site/SiteUID),
 * an agent link (NetwokAgent/NetworkAgentUID), an owner-site link (Site1/OwnerSiteUID), a
 * Controllers collection and a many-to-many Sites collection. Scalar setters funnel into
 * OnPropertyChanged, which marks the shared ChangeTracker Modified, while navigation setters run
 * Fixup methods that keep the other side's collection, the matching key property and the tracker's
 * original values in step. Serializer callbacks raise IsDeserializing so no fixup runs while a
 * graph is being rebuilt, then switch tracking on. A licence provider gates the requested
 * controller count, which flows from RequiredControllerNumberText through RequireControllersNum
 * into CheckAllowedControllerNumber.
 */
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.EntityInterfaces;
using RALNONO.Common.Modularity;
using RALNONO.Licensing.Contracts;
using RALNONO.Licensing.Exceptions;
using log4net;
using Newtonsoft.Json;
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
using System.Xml.Serialization;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so the
    /// Network–Site and Network–Controller back-references serialize as references instead of as
    /// repeated copies; the KnownType list lets it resolve those related and derived types when it
    /// meets them in the graph.
    /// </summary>
    [MetadataType(typeof(NetworkMetadata))]
    [EntitySet("Networks")]
    [DataServiceKey(nameof(UID))]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TCPNetwork))]
    [KnownType(typeof(ComNetwork))]
    [KnownType(typeof(Controller))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(NetwokAgent))]
    public  class Network : IEntityWithNameUidAndUpdateStatus, IDataErrorInfo, INotifyPropertyChanged, IAssetEntity
        , IRelatedUIDs, ISharable6Asset, IShareable, IWithSharedSites, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Serialized list of related identifiers, created empty so a fresh instance never starts
        /// with a null list; nothing else in this class reads or fills it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// Gives every new instance its own fresh Guid before the shared construction steps run.
        /// </summary>
        public Network() : this(Guid.NewGuid())
        {
        }
        public Network(Guid uid)
        {
            // UID is assigned before anything else; its setter reads ChangeTracker, which the
            // getter creates on this first access.
            this.UID = uid;
            // SetToDefault is virtual, so a derived override runs here, before the derived class's
            // own constructor body.
            SetToDefault();
            // Assigned after the defaults; the OwnerSiteUID setter records the previous value in
            // the tracker and, with Site1 still null, leaves navigation alone.
            OwnerSiteUID = RALNONO.Common.Collective.Constants.Guids.MultiSiteRootSiteUID;

        }

        /// <summary>
        /// A plain public field with no DataMember, so the data contract serializer neither writes
        /// nor restores it.
        /// </summary>
        public bool IsSelected = true;

        private DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// Created on first access around this entity; Error and the string indexer both delegate
        /// to it, so replacing it through the setter changes what validation reports.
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

            set
            {
                _dataErrorInfoSupport = value;
            }
        }

        /// <summary>
        /// NotMapped keeps this computed text out of the entity mapping.
        /// </summary>
        [NotMapped]
        public string Error => DataErrorInfoSupport.Error;

        private bool _isValid = true;
        /// <summary>
        /// Set by CheckAllowedControllerNumber; the setter has no equality guard, so each
        /// assignment raises a notification and, through OnPropertyChanged, marks the tracker
        /// Modified.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
                OnPropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Snapshot of the licence's key/value data, taken when LicenseProvider is assigned;
        /// CheckAllowedControllerNumber reads its "Controllers" entry for the exception message.
        /// </summary>
        private Dictionary<string, string> _licenseDictionary;
        private ILicenseProvider _licenseProvider;
        /// <summary>
        /// The setter reads the new provider's CurrentLicense immediately, so a provider must be
        /// assigned with a current licence in place; later licence changes reach the snapshot only
        /// when the provider is assigned again.
        /// </summary>
        public ILicenseProvider LicenseProvider
        {
            get
            {
                return _licenseProvider;
            }
            set
            {
                _licenseProvider = value;
                _licenseDictionary = LicenseProvider.CurrentLicense.Data.ToDictionary(s => s.Key, x => x.Value);
            }
        }

        public string PreviousName { get; set; }

        /// <summary>
        /// XmlIgnore and the absence of DataMember keep the requested purpose out of both XML and
        /// data contract serialization.
        /// </summary>
        [XmlIgnore]
        public ControllerPurpose RequestedControllerPurpose { get; set; }

        private int _requireControllersNum;
        /// <summary>
        /// Together with RequestedControllerPurpose and the controller-number properties, this is
        /// request state held only in memory.
        /// </summary>
        private ControllerType? _requestedControllerType;
        [XmlIgnore]
        public ControllerType? RequestedControllerType
        {
            get
            {
                return _requestedControllerType;
            }
            // Changing the type re-assigns RequiredControllerNumberText its own current text,
            // which parses it again and repeats the licence check for the new type; any exception
            // from that check leaves the new type stored but its notification unsent.
            set
            {
                _requestedControllerType = value;
                // During construction this runs from SetToDefault while the text is still its
                // initial "1", so RequireControllersNum becomes 1 with no licence provider yet to
                // check it.
                RequiredControllerNumberText = _requiredControllerNumberText;
                OnPropertyChanged("RequestedControllerType");
            }
        }

        
        /// <summary>
        /// Initial text "1"; SetToDefault later overwrites the field with "0".
        /// </summary>
        private string _requiredControllerNumberText = "1";
        public string RequiredControllerNumberText
        {
            get
            {
                return _requiredControllerNumberText;
            }
            // The raw text is stored before validation, so the getter returns even rejected input;
            // each failure throws with a message key and raises no notification.
            set
            {
                _requiredControllerNumberText = value;
                // Null, empty or all-whitespace input is rejected before parsing.
                if (string.IsNullOrWhiteSpace(value))
                {
                    throw new Exception("NumberOfControllersIsRequired");
                }
                int num;
                // int.TryParse with default styles accepts surrounding whitespace and a sign: " 5
                // " gives 5 and "-3" gives -3, which is passed on unchecked here, while "abc" or
                // "99999999999" (beyond Int32) fail and throw IllegalNumberOfControllers.
                bool res = int.TryParse(value, out num);
                if (!res)
                {
                    throw new Exception("IllegalNumberOfControllers");
                }

                // The licence check runs inside this assignment; if it throws, the text
                // notification below is never raised.
                RequireControllersNum = num;
                OnPropertyChanged("RequiredControllerNumberText");
            }
        }

        /// <summary>
        /// Backing value for the requested controller count; the setter validates before storing.
        /// </summary>
        public int RequireControllersNum
        {
            get
            {
                return _requireControllersNum;
            }
            set
            {
                // On a licence failure CheckAllowedControllerNumber itself zeroes the field and
                // throws, so the assignment below is skipped and the count ends at 0, not at the
                // old value.
                CheckAllowedControllerNumber(value);
                _requireControllersNum = value;
                OnPropertyChanged("RequireControllersNum");
            }
        }

        /// <summary>
        /// With no LicenseProvider this does nothing and leaves IsValid untouched; otherwise the
        /// provider decides whether the value is allowed for the "Controllers" element.
        /// </summary>
        public void CheckAllowedControllerNumber(int value)
        {
            if (LicenseProvider != null)
            {
                if (LicenseProvider.CheckElementStatus(value, "Controllers") == false)
                {
                    // Invalid path: IsValid goes false, the stored count drops to 0 with a
                    // notification, then a LicenseViolationException carries the licence's
                    // "Controllers" entry from the snapshot.
                    IsValid = false;
                    _requireControllersNum = 0;
                    OnPropertyChanged("RequireControllersNum");
                    throw new LicenseViolationException("LicenseLimitationTotalAllowedControllers_0_", _licenseDictionary["Controllers"]);
                }
                else
                {
                    // A passing check restores IsValid, so a later allowed value clears an earlier
                    // failure.
                    IsValid = true;
                }
            }
        }

        /// <summary>
        /// IsShared and WithSharedSites are plain auto-properties with no change notification, so
        /// setting them never marks the tracker Modified.
        /// </summary>
        [DataMember]
        public bool IsShared { get; set; }

        [DataMember]
        public bool WithSharedSites { get; set; }

        /// <summary>
        /// Neither flag is a DataMember, so both are lost in data contract serialization.
        /// </summary>
        public bool WasOtherType { get; set; }
        public bool WasOtherSplit { get; set; }

        /// <summary>
        /// IDataErrorInfo per-column error text, answered by DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName] => DataErrorInfoSupport[columnName];

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// The base type never reports a matching address; the method is virtual, so derived types
        /// may override it.
        /// </summary>
        public virtual bool IsSameAddress(Network network) { return false; }

        /// <summary>
        /// Public entry to OnPropertyChanged, so raising a notification from outside also marks the
        /// tracker Modified unless the entity is Added or Deleted.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Clears the stored count directly: no licence check, no notification, and
        /// RequiredControllerNumberText keeps its old text.
        /// </summary>
        public void ResetNumberOfControllers()
        {
            _requireControllersNum = 0;
        }

        /// <summary>
        /// Called from the constructor, so these are the starting values of every instance; setters
        /// that notify also touch the tracker's state.
        /// </summary>
        public virtual void SetToDefault()
        {
            Baudrate = RALNONO.Common.Collective.Constants.DefaultBaudrate;
            ConnectionState = 0;
            // Assigning null goes through the RequestedControllerType setter, which re-parses the
            // current number text.
            RequestedControllerType = null;
            RequestedControllerPurpose = ControllerPurpose.Commanded;
            IsGalaxy = false;
            // Writes the backing field directly, so no parse, licence check or notification
            // happens and RequireControllersNum keeps what the earlier re-parse produced.
            _requiredControllerNumberText = "0";
        }

        /// <summary>
        /// Serialized Galaxy input number; the equality guard means an unchanged value raises no
        /// notification and leaves the tracker state alone.
        /// </summary>
        [DataMember]
        public int GalaxyControllerInputNumber
        {
            get { return _galaxyControllerInputNumber; }
            set
            {
                if (value == _galaxyControllerInputNumber)
                    return;

                _galaxyControllerInputNumber = value; OnPropertyChanged(nameof(GalaxyControllerInputNumber));
            }
        }

        /// <summary>
        /// Plain auto-property with no DataMember, so it is neither serialized nor change-tracked.
        /// </summary>
        public bool GalaxyIsGD { get; set; }

        
        #region Primitive Properties

        private int _galaxyControllerInputNumber;
        /// <summary>
        /// UID is the key named by DataServiceKey; ID further down is a separate integer.
        /// </summary>
        private Guid _uID;
        [DataMember]
        public Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                // Assigning the current value is a no-op even while tracking is on.
                if (_uID != value)
                {
                    // Once tracking is enabled, the key may change only while the entity is in the
                    // Added state; otherwise the change is refused with an exception.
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
        /// Like the other scalar properties in this region, the setter compares first, so only real
        /// changes notify and mark the tracker Modified.
        /// </summary>
        private string _name;
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Stored as a short; this class gives the numbers no meaning.
        /// </summary>
        private short _type;
        [DataMember]
        public short Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        private int _baudrate;
        [DataMember]
        public int Baudrate
        {
            get
            {
                return _baudrate;
            }
            set
            {
                if (_baudrate != value)
                {
                    _baudrate = value;
                    OnPropertyChanged("Baudrate");
                }
            }
        }

        private int _waitingDelay;
        [DataMember]
        public int WaitingDelay
        {
            get
            {
                return _waitingDelay;
            }
            set
            {
                if (_waitingDelay != value)
                {
                    _waitingDelay = value;
                    OnPropertyChanged("WaitingDelay");
                }
            }
        }

        private bool _isDynamicMemoryLoaction;
        [DataMember]
        public bool IsDynamicMemoryLoaction
        {
            get
            {
                return _isDynamicMemoryLoaction;
            }
            set
            {
                if (_isDynamicMemoryLoaction != value)
                {
                    _isDynamicMemoryLoaction = value;
                    OnPropertyChanged("IsDynamicMemoryLoaction");
                }
            }
        }

        /// <summary>
        /// Foreign key matching the NetwokAgent navigation property; the setter keeps the two
        /// consistent.
        /// </summary>
        private Guid? _networkAgentUID;
        [DataMember]
        public Guid? NetworkAgentUID
        {
            get
            {
                return _networkAgentUID;
            }
            set
            {
                if (_networkAgentUID != value)
                {
                    // The old key is recorded as an original value before the change is applied.
                    ChangeTracker.RecordOriginalValue("NetworkAgentUID", _networkAgentUID);
                    if (!IsDeserializing)
                    {
                        // Outside deserialization, a loaded agent with a different UID is dropped.
                        // Clearing it runs FixupNetwokAgent, which sets this key to null through a
                        // nested call; the outer setter then writes the requested value, so the
                        // final key is still the new one.
                        if (NetwokAgent != null && NetwokAgent.UID != value)
                        {
                            NetwokAgent = null;
                        }
                    }
                    _networkAgentUID = value;
                    OnPropertyChanged("NetworkAgentUID");
                }
            }
        }

        private bool _isPolling;
        [DataMember]
        public bool IsPolling
        {
            get
            {
                return _isPolling;
            }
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
        /// Foreign key for the Site navigation property, kept in step the same way as
        /// NetworkAgentUID.
        /// </summary>
        private Guid? _siteUID;
        [DataMember]
        public Guid? SiteUID
        {
            get
            {
                return _siteUID;
            }
            set
            {
                if (_siteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SiteUID", _siteUID);
                    // During deserialization the loaded Site object is left alone, so the key and
                    // the object can arrive in either order without one clearing the other.
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }
                    _siteUID = value;
                    OnPropertyChanged("SiteUID");
                }
            }
        }

        private int _timeoutDelay;
        [DataMember]
        public int TimeoutDelay
        {
            get
            {
                return _timeoutDelay;
            }
            set
            {
                if (_timeoutDelay != value)
                {
                    _timeoutDelay = value;
                    OnPropertyChanged("TimeoutDelay");
                }
            }
        }

        private int _timeoutPolling;
        [DataMember]
        public int TimeoutPolling
        {
            get
            {
                return _timeoutPolling;
            }
            set
            {
                if (_timeoutPolling != value)
                {
                    _timeoutPolling = value;
                    OnPropertyChanged("TimeoutPolling");
                }
            }
        }

        /// <summary>
        /// A byte state that SetToDefault resets to 0.
        /// </summary>
        private byte _connectionState;
        [DataMember]
        public byte ConnectionState
        {
            get
            {
                return _connectionState;
            }
            set
            {
                if (_connectionState != value)
                {
                    _connectionState = value;
                    OnPropertyChanged("ConnectionState");
                }
            }
        }

        private byte _updateStatus;
        [DataMember]
        public byte UpdateStatus
        {
            get
            {
                return _updateStatus;
            }
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChanged("UpdateStatus");
                }
            }
        }

        private string _description;
        [DataMember]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        private bool _isGalaxy;
        [DataMember]
        public bool IsGalaxy
        {
            get
            {
                return _isGalaxy;
            }
            set
            {
                if (_isGalaxy != value)
                {
                    _isGalaxy = value;
                    OnPropertyChanged("IsGalaxy");
                }
            }
        }

        private string _apiKey;
        [DataMember]
        public string ApiKey
        {
            get
            {
                return _apiKey;
            }
            set
            {
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }

        private int _iD;
        [DataMember]
        public int ID
        {
            get
            {
                return _iD;
            }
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
        /// The nullable integer settings from here on keep null as a value of their own; the
        /// setters compare with lifted equality, so null to null is no change.
        /// </summary>
        private int? _active;
        [DataMember]
        public int? Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }

        private int? _bus2ID;
        [DataMember]
        public int? Bus2ID
        {
            get
            {
                return _bus2ID;
            }
            set
            {
                if (_bus2ID != value)
                {
                    _bus2ID = value;
                    OnPropertyChanged("Bus2ID");
                }
            }
        }

        private int? _busNumber;
        [DataMember]
        public int? BusNumber
        {
            get
            {
                return _busNumber;
            }
            set
            {
                if (_busNumber != value)
                {
                    _busNumber = value;
                    OnPropertyChanged("BusNumber");
                }
            }
        }

        private int? _pollOrder;
        [DataMember]
        public int? PollOrder
        {
            get
            {
                return _pollOrder;
            }
            set
            {
                if (_pollOrder != value)
                {
                    _pollOrder = value;
                    OnPropertyChanged("PollOrder");
                }
            }
        }

        private int? _redundant;
        [DataMember]
        public int? Redundant
        {
            get
            {
                return _redundant;
            }
            set
            {
                if (_redundant != value)
                {
                    _redundant = value;
                    OnPropertyChanged("Redundant");
                }
            }
        }

        private int? _alarmBus;
        [DataMember]
        public int? AlarmBus
        {
            get
            {
                return _alarmBus;
            }
            set
            {
                if (_alarmBus != value)
                {
                    _alarmBus = value;
                    OnPropertyChanged("AlarmBus");
                }
            }
        }

        private int? _networkReflex;
        [DataMember]
        public int? NetworkReflex
        {
            get
            {
                return _networkReflex;
            }
            set
            {
                if (_networkReflex != value)
                {
                    _networkReflex = value;
                    OnPropertyChanged("NetworkReflex");
                }
            }
        }

        private int? _sendCommandInterval;
        /// <summary>
        /// DataMember takes the property name as written, so renaming these lower-case properties
        /// changes their serialized member names.
        /// </summary>
        [DataMember]
        public int? sendCommandInterval
        {
            get
            {
                return _sendCommandInterval;
            }
            set
            {
                if (_sendCommandInterval != value)
                {
                    _sendCommandInterval = value;
                    OnPropertyChanged("sendCommandInterval");
                }
            }
        }

        private int? _pollCountBeforeSendCommand;
        [DataMember]
        public int? pollCountBeforeSendCommand
        {
            get
            {
                return _pollCountBeforeSendCommand;
            }
            set
            {
                if (_pollCountBeforeSendCommand != value)
                {
                    _pollCountBeforeSendCommand = value;
                    OnPropertyChanged("pollCountBeforeSendCommand");
                }
            }
        }

        private int? _sendCommandCountBeforePoll;
        [DataMember]
        public int? sendCommandCountBeforePoll
        {
            get
            {
                return _sendCommandCountBeforePoll;
            }
            set
            {
                if (_sendCommandCountBeforePoll != value)
                {
                    _sendCommandCountBeforePoll = value;
                    OnPropertyChanged("sendCommandCountBeforePoll");
                }
            }
        }
        private int? _commShortTimeOut;
        [DataMember]
        public int? commShortTimeOut
        {
            get
            {
                return _commShortTimeOut;
            }
            set
            {
                if (_commShortTimeOut != value)
                {
                    _commShortTimeOut = value;
                    OnPropertyChanged("commShortTimeOut");
                }
            }
        }

        private int? _commOpenConnTimeout;
        [DataMember]
        public int? commOpenConnTimeout
        {
            get
            {
                return _commOpenConnTimeout;
            }
            set
            {
                if (_commOpenConnTimeout != value)
                {
                    _commOpenConnTimeout = value;
                    OnPropertyChanged("commOpenConnTimeout");
                }
            }
        }

        private int? _doCleanBuffBeforeWriting;
        [DataMember]
        public int? doCleanBuffBeforeWriting
        {
            get
            {
                return _doCleanBuffBeforeWriting;
            }
            set
            {
                if (_doCleanBuffBeforeWriting != value)
                {
                    _doCleanBuffBeforeWriting = value;
                    OnPropertyChanged("doCleanBuffBeforeWriting");
                }
            }
        }

        private int? _comToTcpType;
        [DataMember]
        public int? comToTcpType
        {
            get
            {
                return _comToTcpType;
            }
            set
            {
                if (_comToTcpType != value)
                {
                    _comToTcpType = value;
                    OnPropertyChanged("comToTcpType");
                }
            }
        }

        private int? _doSendCommand;
        [DataMember]
        public int? doSendCommand
        {
            get
            {
                return _doSendCommand;
            }
            set
            {
                if (_doSendCommand != value)
                {
                    _doSendCommand = value;
                    OnPropertyChanged("doSendCommand");
                }
            }
        }

        private int? _doPolling;
        [DataMember]
        public int? doPolling
        {
            get
            {
                return _doPolling;
            }
            set
            {
                if (_doPolling != value)
                {
                    _doPolling = value;
                    OnPropertyChanged("doPolling");
                }
            }
        }

        /// <summary>
        /// Non-nullable key of the Site1 navigation property; the constructor points it at the
        /// multi-site root site.
        /// </summary>
        private Guid _ownerSiteUID;
        [DataMember]
        public Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        // A loaded Site1 with a different UID is detached; FixupSite1 does not
                        // reset this key when Site1 becomes null, so no nested key change occurs
                        // here.
                        if (Site1 != null && Site1.UID != value)
                        {
                            Site1 = null;
                        }
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }

        
        #endregion


        #region Navigation Properties

        /// <summary>
        /// Serialized flag kept beside Controllers; it is not derived from the collection and this
        /// class never sets it.
        /// </summary>
        [DataMember]
        public bool ControllersIsLoaded { get; set; }

        private TrackableCollection<Controller> _controllers;
        [DataMember]
        public TrackableCollection<Controller> Controllers
        {
            get
            {
                // Created on first read with FixupControllers attached, so adding or removing
                // controllers always runs the fixup.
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
                    // The collection can be swapped only while tracking is off; after
                    // deserialization tracking is on, so callers must stop tracking first, as Unit
                    // does.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The fixup handler moves from the old collection to the new one. Items
                    // already inside either collection get no fixup, because no CollectionChanged
                    // event fires for them; assigning null is accepted, and the next read then
                    // creates an empty collection.
                    if (_controllers != null)
                    {
                        _controllers.CollectionChanged -= FixupControllers;
                    }
                    _controllers = value;
                    if (_controllers != null)
                    {
                        _controllers.CollectionChanged += FixupControllers;
                    }
                    // Navigation notification: subscribers are told, but the tracker state is not
                    // set to Modified.
                    OnNavigationPropertyChanged("Controllers");
                }
            }
        }
        /// <summary>
        /// Property name kept as a string for callers that refer to the navigation property by
        /// name.
        /// </summary>
        public static readonly string ControllersName = "Controllers";

        private Site _site;
        [DataMember]
        public Site Site
        {
            get
            {
                return _site;
            }
            set
            {
                // The new reference is stored before FixupSite runs, so the fixup reads the new
                // Site and gets the previous one as its argument.
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        public static readonly string SiteName = "Site";

        private NetwokAgent _netwokAgent;
        [DataMember]
        public NetwokAgent NetwokAgent
        {
            get
            {
                return _netwokAgent;
            }
            set
            {
                // Same pattern as Site: store, then FixupNetwokAgent moves this network between
                // the agents' Networks collections and syncs NetworkAgentUID.
                if (!ReferenceEquals(_netwokAgent, value))
                {
                    var previousValue = _netwokAgent;
                    _netwokAgent = value;
                    FixupNetwokAgent(previousValue);
                    OnNavigationPropertyChanged("NetwokAgent");
                }
            }
        }
        public static readonly string NetwokAgentName = "NetwokAgent";

        private Site _site1;
        [DataMember]
        public Site Site1
        {
            get
            {
                return _site1;
            }
            set
            {
                // Site1 pairs with the site's Networks1 collection and with OwnerSiteUID, apart
                // from the Site/Networks pairing above.
                if (!ReferenceEquals(_site1, value))
                {
                    var previousValue = _site1;
                    _site1 = value;
                    FixupSite1(previousValue);
                    OnNavigationPropertyChanged("Site1");
                }
            }
        }
        public static readonly string Site1Name = "Site1";

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        private TrackableCollection<Site> _sites;
        [DataMember]
        public TrackableCollection<Site> Sites
        {
            get
            {
                // Many-to-many side: each Site in this collection lists this network in its
                // Networks3 collection, kept in step by FixupSites.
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
                    // Same rule as Controllers: replacing the collection while tracking is enabled
                    // throws.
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
        public static readonly string SitesName = "Sites";

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Every scalar change moves an Unchanged or Modified entity to Modified, while Added and
        /// Deleted are kept; the check does not consult ChangeTrackingEnabled.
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
        /// Relationship changes are recorded through OriginalValues by the fixup methods, so this
        /// only raises the event.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit interface implementation: handlers are added only through an
        /// INotifyPropertyChanged reference and land in the private _propertyChanged event.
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
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Serialized with the entity; the getter creates a tracker on demand, so reading it never
        /// returns null.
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
                // The state-change handler is moved to whichever tracker is assigned, including
                // one set during deserialization, so the delete handling follows the current
                // tracker.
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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When this entity turns Deleted, its relationships are cut so the other ends stop
            // pointing at it.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Handler for another object's state change: when that object becomes Deleted, this
        /// network is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        /// <summary>
        /// Read by every Fixup method and by the key setters; true only between the serializer's
        /// OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before members are filled in, so navigation values restored from the stream
            // do not trigger fixups or clear keys.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Restores normal fixup behaviour and turns tracking on; from here the key and
            // collection setters apply their tracking restrictions.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this network from its whole object graph while keeping every foreign-key value.
        /// Tracking is stopped first and started again at the end, so the changes made here are not
        /// recorded.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // Iterates a copy, so changes to Controllers made while controllers are detached do
            // not disturb the loop.
            foreach (var item in Controllers.ToList())
            {
                if (item != null)
                {
                    // NetworkUID is saved and written back around clearing Network, so each
                    // controller keeps its key whatever clearing the reference does to it.
                    var currentUID = item.NetworkUID;
                    item.Network = null;
                    item.NetworkUID = currentUID;
                }
            }
            // The collection setters throw while ChangeTrackingEnabled is true, so these
            // replacements depend on the StopTracking call above.
            Controllers = new TrackableCollection<Controller>();

            Sites = new TrackableCollection<Site>();

            // Prefers the loaded agent's UID and falls back to the stored key. Example: an agent
            // with UID A is loaded, NetwokAgent = null lets FixupNetwokAgent set the key to null,
            // and the next line writes A back.
            Guid? currentNetworkAgentUID;
            if (this.NetwokAgent != null)
            {
                currentNetworkAgentUID = (System.Nullable<System.Guid>)this.NetwokAgent.UID;
            }
            else
            {
                currentNetworkAgentUID = this.NetworkAgentUID;
            }
            this.NetwokAgent = null;
            this.NetworkAgentUID = currentNetworkAgentUID;

            // Same save-clear-restore sequence for Site and SiteUID.
            Guid? currentSiteUID;
            if (this.Site != null)
            {
                currentSiteUID = (System.Nullable<System.Guid>)this.Site.UID;
            }
            else
            {
                currentSiteUID = this.SiteUID;
            }
            this.Site = null;
            this.SiteUID = currentSiteUID;

            // OwnerSiteUID is not nullable and FixupSite1 leaves it alone on null, but the same
            // sequence still copies in Site1's UID when a Site1 object was loaded.
            Guid currentSite1UID;
            if (this.Site1 != null)
            {
                currentSite1UID = this.Site1.UID;
            }
            else
            {
                currentSite1UID = this.OwnerSiteUID;
            }
            Site1 = null;
            OwnerSiteUID = currentSite1UID;
            this.StartTracking();
        }

        /// <summary>
        /// Builds a new Network and copies only the scalar columns listed below. Navigation
        /// properties and collections, RelatedUIDs, IsShared, WithSharedSites,
        /// GalaxyControllerInputNumber and the licence and controller-request state keep the values
        /// the constructor gives the clone.
        /// </summary>
        public virtual object Clone()
        {
            Network cloned = new Network();
            // The clone first gets a fresh Guid from the constructor; this assignment replaces it
            // with the source's UID.
            cloned.UID = UID;
            cloned.Name = Name;
            cloned.Type = Type;
            cloned.Baudrate = Baudrate;
            cloned.WaitingDelay = WaitingDelay;
            cloned.IsDynamicMemoryLoaction = IsDynamicMemoryLoaction;
            cloned.NetworkAgentUID = NetworkAgentUID;
            cloned.IsPolling = IsPolling;
            cloned.SiteUID = SiteUID;
            cloned.TimeoutDelay = TimeoutDelay;
            cloned.TimeoutPolling = TimeoutPolling;
            cloned.ConnectionState = ConnectionState;
            cloned.UpdateStatus = UpdateStatus;
            cloned.Description = Description;
            cloned.IsGalaxy = IsGalaxy;
            cloned.ApiKey = ApiKey;
            cloned.ID = ID;
            cloned.Active = Active;
            cloned.Bus2ID = Bus2ID;
            cloned.BusNumber = BusNumber;
            cloned.PollOrder = PollOrder;
            cloned.Redundant = Redundant;
            cloned.AlarmBus = AlarmBus;
            cloned.NetworkReflex = NetworkReflex;
            cloned.sendCommandInterval = sendCommandInterval;
            cloned.pollCountBeforeSendCommand = pollCountBeforeSendCommand;
            cloned.sendCommandCountBeforePoll = sendCommandCountBeforePoll;
            cloned.commShortTimeOut = commShortTimeOut;
            cloned.commOpenConnTimeout = commOpenConnTimeout;
            cloned.doCleanBuffBeforeWriting = doCleanBuffBeforeWriting;
            cloned.comToTcpType = comToTcpType;
            cloned.doSendCommand = doSendCommand;
            cloned.doPolling = doPolling;
            cloned.OwnerSiteUID = OwnerSiteUID;
            // AcceptChanges runs last, after every copied value is in place on the clone.
            cloned.AcceptChanges();
            return cloned;
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Each reference is cleared through its setter, so the matching Fixup method removes this
        /// network from the other side's collection. Clearing Site and NetwokAgent also nulls
        /// SiteUID and NetworkAgentUID, while OwnerSiteUID stays as it was.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Controllers.Clear();

            Site = null;


            NetwokAgent = null;

            Site1 = null;

            Sites.Clear();

        }

        /// <summary>
        /// Keeps Site, Site.Networks and SiteUID consistent after the Site setter has stored a new
        /// reference; skipKeys stays false for the call in this class, so clearing the site also
        /// clears the key.
        /// </summary>
        private void FixupSite(Site previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Removing this network from the previous site's Networks keeps it from being listed
            // under two sites at once.
            if (previousValue != null && previousValue.Networks.Contains(this))
            {
                previousValue.Networks.Remove(this);
            }

            if (Site != null)
            {
                // The Contains check keeps this network from being added twice to a site that
                // already lists it.
                if (!Site.Networks.Contains(this))
                {
                    Site.Networks.Add(this);
                }
                SiteUID = Site.UID;
            }
            else if (!skipKeys)
            {
                SiteUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new site equals the recorded original, the change has been reverted and
                // the entry is dropped; otherwise the previous site is recorded. Example: site A
                // to B records A, and then B back to A finds A and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ChangeTracker.OriginalValues["Site"] == Site)
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }
                // A site newly linked to a tracked network is made tracked too, so the graph is
                // tracked as a whole.
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }


        /// <summary>
        /// Same steps as FixupSite for the agent link: the agent's Networks collection,
        /// NetworkAgentUID and the "NetwokAgent" original value.
        /// </summary>
        private void FixupNetwokAgent(NetwokAgent previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Networks.Contains(this))
            {
                previousValue.Networks.Remove(this);
            }

            if (NetwokAgent != null)
            {
                if (!NetwokAgent.Networks.Contains(this))
                {
                    NetwokAgent.Networks.Add(this);
                }
                NetworkAgentUID = NetwokAgent.UID;
            }
            else if (!skipKeys)
            {
                NetworkAgentUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("NetwokAgent")
                    && ChangeTracker.OriginalValues["NetwokAgent"] == NetwokAgent)
                {
                    ChangeTracker.OriginalValues.Remove("NetwokAgent");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("NetwokAgent", previousValue);
                }
                if (NetwokAgent != null && !NetwokAgent.ChangeTracker.ChangeTrackingEnabled)
                {
                    NetwokAgent.StartTracking();
                }
            }
        }


        /// <summary>
        /// Works on the site's Networks1 collection and OwnerSiteUID. There is no skipKeys
        /// parameter and no else branch, so clearing Site1 leaves OwnerSiteUID holding its last
        /// value.
        /// </summary>
        private void FixupSite1(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Networks1.Contains(this))
            {
                previousValue.Networks1.Remove(this);
            }

            if (Site1 != null)
            {
                if (!Site1.Networks1.Contains(this))
                {
                    Site1.Networks1.Add(this);
                }
                OwnerSiteUID = Site1.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site1")
                    && ChangeTracker.OriginalValues["Site1"] == Site1)
                {
                    ChangeTracker.OriginalValues.Remove("Site1");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site1", previousValue);
                }
                if (Site1 != null && !Site1.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site1.StartTracking();
                }
            }
        }

        /// <summary>
        /// Runs on every change to Controllers and makes each added controller point back to this
        /// network, or releases a removed one.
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
                    // Set for every new item, even one that already pointed here, so the
                    // controller's own side always matches the collection.
                    item.Network = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            // Controllers added to a tracked network start tracking before the
                            // addition is recorded, so their later changes are captured as well.
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controller item in e.OldItems)
                {
                    // A removed controller is released only if it still points here; one that has
                    // already been moved to another network keeps its new owner.
                    if (ReferenceEquals(item.Network, this))
                    {
                        item.Network = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers", item);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the many-to-many pairing: an item in Sites must list this network in its
        /// Networks3, and removing it from Sites removes the network from Networks3.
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
                    // The Contains checks make the add and remove idempotent, so a site that
                    // already lists this network is not given a duplicate.
                    if (!item.Networks3.Contains(this))
                    {
                        item.Networks3.Add(this);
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
                    // Removal is applied even while tracking is off; only recording the removal in
                    // the tracker depends on ChangeTrackingEnabled.
                    if (item.Networks3.Contains(this))
                    {
                        item.Networks3.Remove(this);
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                    }
                }
            }
        }

        #endregion
    }
}
