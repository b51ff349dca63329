/*
 * Data-contract entity for a network agent that tracks its own changes and keeps its Networks
 * collection linked in both directions. Scalar setters raise PropertyChanged and mark the lazily
 * created ObjectChangeTracker Modified, while navigation changes only raise the event. Adding or
 * removing a Network sets or clears the network's back-reference and, while tracking is on,
 * records the change. Fixup pauses during deserialization, and tracking is switched on when
 * deserialization ends. Moving the tracker to Deleted empties Networks.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using RALNONO.Common.Collective.Interfaces;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Reactive.Disposables;
using System.Data.Services.Common;


namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Published for WCF Data Services as the entity set NetwokAgents, keyed by UID. IsReference
    /// keeps shared references and the agent-network cycle intact in serialized form, and Network
    /// is declared as a known type.
    /// </summary>
    [global::System.Data.Services.Common.EntitySetAttribute("NetwokAgents")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("UID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Network))]
    public class NetwokAgent : IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        #region Constructors

        /// <summary>
        /// A new agent gets a fresh UID; the other constructor takes one from the caller.
        /// </summary>
        public NetwokAgent()
        {
            UID = Guid.NewGuid();
        }

        public NetwokAgent(Guid uid)
        {
            UID = uid;
        }

        public Guid GetUID()
        {
            return UID;
        }

        #endregion
        #region Primitive Properties
    
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                // UID is the key: once tracking is on, it may change only in the Added state, and
                // otherwise the setter throws before writing. Assigning the same value does
                // nothing even while tracking.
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
        private System.Guid _uID;
    
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // Like every scalar setter here, it compares first, so assigning an equal value
                // neither raises PropertyChanged nor marks the object Modified; strings compare by
                // value.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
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
        private int _iD;
    
        [DataMember]
        public Nullable<int> MainGroupID
        {
            get { return _mainGroupID; }
            set
            {
                // Nullable comparison: null against null counts as equal, and null against a
                // number counts as a change.
                if (_mainGroupID != value)
                {
                    _mainGroupID = value;
                    OnPropertyChanged("MainGroupID");
                }
            }
        }
        private Nullable<int> _mainGroupID;
    
        [DataMember]
        public Nullable<int> CurrentMngByGroupID
        {
            get { return _currentMngByGroupID; }
            set
            {
                if (_currentMngByGroupID != value)
                {
                    _currentMngByGroupID = value;
                    OnPropertyChanged("CurrentMngByGroupID");
                }
            }
        }
        private Nullable<int> _currentMngByGroupID;
    
        [DataMember]
        public Nullable<int> UdpListenPort
        {
            get { return _udpListenPort; }
            set
            {
                if (_udpListenPort != value)
                {
                    _udpListenPort = value;
                    OnPropertyChanged("UdpListenPort");
                }
            }
        }
        private Nullable<int> _udpListenPort;
    
        [DataMember]
        public Nullable<int> IsBackup
        {
            get { return _isBackup; }
            set
            {
                if (_isBackup != value)
                {
                    _isBackup = value;
                    OnPropertyChanged("IsBackup");
                }
            }
        }
        private Nullable<int> _isBackup;
    
        [DataMember]
        public Nullable<System.DateTime> HeartBeatDate
        {
            get { return _heartBeatDate; }
            set
            {
                if (_heartBeatDate != value)
                {
                    _heartBeatDate = value;
                    OnPropertyChanged("HeartBeatDate");
                }
            }
        }
        private Nullable<System.DateTime> _heartBeatDate;
    
        [DataMember]
        public Nullable<int> CurrentPCID
        {
            get { return _currentPCID; }
            set
            {
                if (_currentPCID != value)
                {
                    _currentPCID = value;
                    OnPropertyChanged("CurrentPCID");
                }
            }
        }
        private Nullable<int> _currentPCID;
    
        [DataMember]
        public Nullable<System.Guid> PcUID
        {
            get { return _pcUID; }
            set
            {
                if (_pcUID != value)
                {
                    _pcUID = value;
                    OnPropertyChanged("PcUID");
                }
            }
        }
        private Nullable<System.Guid> _pcUID;
    
        [DataMember]
        public Nullable<System.Guid> SiteUID
        {
            get { return _siteUID; }
            set
            {
                if (_siteUID != value)
                {
                    _siteUID = value;
                    OnPropertyChanged("SiteUID");
                }
            }
        }
        private Nullable<System.Guid> _siteUID;
    
        [DataMember]
        public string PollingPath
        {
            get { return _pollingPath; }
            set
            {
                if (_pollingPath != value)
                {
                    _pollingPath = value;
                    OnPropertyChanged("PollingPath");
                }
            }
        }
        private string _pollingPath;
    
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
        private string _description;
    
        [DataMember]
        public string TCPAddress
        {
            get { return _tCPAddress; }
            set
            {
                if (_tCPAddress != value)
                {
                    _tCPAddress = value;
                    OnPropertyChanged("TCPAddress");
                }
            }
        }
        private string _tCPAddress;
    
        [DataMember]
        public string extInfo
        {
            get { return _extInfo; }
            set
            {
                if (_extInfo != value)
                {
                    _extInfo = value;
                    OnPropertyChanged("extInfo");
                }
            }
        }
        private string _extInfo;
    
        [DataMember]
        public string PC_Name
        {
            get { return _pC_Name; }
            set
            {
                if (_pC_Name != value)
                {
                    _pC_Name = value;
                    OnPropertyChanged("PC_Name");
                }
            }
        }
        private string _pC_Name;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Plain flag with no change notification or tracking; within this class only
        /// deserialization sets it.
        /// </summary>
        [DataMember]
        public bool NetworksIsLoaded { get; set; }
    
        [DataMember]
        public TrackableCollection<Network> Networks
        {
            // Created on first read with the fixup handler attached, so reading never returns null
            // and items added later get their back-reference.
            get
            {
                if (_networks == null)
                {
                    _networks = new TrackableCollection<Network>();
                    _networks.CollectionChanged += FixupNetworks;
                }
                return _networks;
            }
            set
            {
                // Replacing the collection is refused while tracking is on; otherwise the handler
                // moves from the old collection to the new one. Items already in the new
                // collection get no fixup, because no CollectionChanged fires for them.
                if (!ReferenceEquals(_networks, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
    
                    if (_networks != null)
                    {
                        _networks.CollectionChanged -= FixupNetworks;
                    }
                    _networks = value;
                    if (_networks != null)
                    {
                        _networks.CollectionChanged += FixupNetworks;
                    }
                    OnNavigationPropertyChanged("Networks");
                }
            }
        }
        private TrackableCollection<Network> _networks;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Added and Deleted are kept as they are, so a new or deleted object is not turned into
        /// Modified; any other state becomes Modified before the event fires.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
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
        /// Raises the event without touching the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Implemented explicitly, so handlers subscribe through INotifyPropertyChanged; all
        /// raising goes through the private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        #endregion
    
        #endregion
    
        #region Extension Methods
        /// <summary>
        /// Проверяет идет ли сейчас сериализация объекта.
        /// Это свойство может потребоваться для корректной обработки исключений, возникающих при очистке отношений, 
        /// когда объект становится удаленным, т.е. после десериализации на клиенте и перед десериализацией на сервере,
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// While the flag is set, FixupNetworks returns at once, so networks filled in during
        /// deserialization keep the references and tracker records they were serialized with.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// Clears the flag and turns tracking on, so edits made after deserialization are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this agent from its networks with tracking off, so the detaching is not
        /// recorded. With tracking off, the Networks setter, which throws while tracking is on, can
        /// install an empty collection. The loop runs over a copy, since clearing a network's
        /// reference may change this collection.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            foreach (var networkItem in Networks.ToList())
            {
                if (networkItem == null)
                    continue;
                // The agent UID is saved before the reference is cleared and written back after,
                // so each network still names this agent by UID.
                Guid? item = networkItem.NetworkAgentUID;
                networkItem.NetwokAgent = null;
                networkItem.NetworkAgentUID = item;
           }
            
            Networks = new TrackableCollection<Network>();
            this.StartTracking();
        }

    #endregion
            
        #region Cloneable
    
        /// <summary>
        /// Copies only scalar properties; Networks, NetworksIsLoaded and the tracker are not
        /// copied, so the clone starts with no networks. The constructor's fresh UID is overwritten
        /// with this one. AcceptChanges runs after all the setters, which have already touched the
        /// clone's tracker state.
        /// </summary>
        public virtual object Clone()
        {
            var item1 = new NetwokAgent();
            item1.UID = UID;
            item1.Name = Name;
            item1.ID = ID;
            item1.MainGroupID = MainGroupID;
            item1.CurrentMngByGroupID = CurrentMngByGroupID;
            item1.UdpListenPort = UdpListenPort;
            item1.IsBackup = IsBackup;
            item1.HeartBeatDate = HeartBeatDate;
            item1.CurrentPCID = CurrentPCID;
            item1.PcUID = PcUID;
            item1.SiteUID = SiteUID;
            item1.PollingPath = PollingPath;
            item1.Description = Description;
            item1.TCPAddress = TCPAddress;
            item1.extInfo = extInfo;
            item1.PC_Name = PC_Name;
            item1.AcceptChanges();
            return item1;
        }
    
        #endregion

        #region ChangeTracking

        /// <summary>
        /// Created on first read and subscribed to its own state changes; as a data member it
        /// travels with the object. The setter moves the subscription, so only the current tracker
        /// triggers clearing on delete.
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
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Only a change to Deleted matters: Networks is then emptied through
        /// ClearNavigationProperties; other states are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        #endregion
            
        #region ChangeTracking
    
        /// <summary>
        /// Overridable hook; the base version empties Networks.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Networks.Clear();
        }

        #endregion
        #region Association Fixup
        
        /// <summary>
        /// Keeps both sides in step. Each added Network is pointed at this agent; while tracking is
        /// on, its own tracking is started and the addition is recorded under Networks. A removed
        /// Network has its reference cleared only if it still points here, so one already moved to
        /// another agent is left alone. While tracking, the removal is recorded too.
        /// </summary>
        private void FixupNetworks(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Network item in e.NewItems)
                {
                    item.NetwokAgent = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Networks", item);
                    }
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Network item in e.OldItems)
                {
                    if (ReferenceEquals(item.NetwokAgent, this))
                    {
                        item.NetwokAgent = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Networks", item);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The property name as text, matching the name FixupNetworks passes to the tracker.
        /// </summary>
        public static readonly string NetworksName = "Networks";
    }
}
