// Self-tracking entity Holiday of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Controllers_Holidays))]
    [KnownType(typeof(Site))]
    public partial class Holiday : IObjectWithChangeTracker, INotifyPropertyChanged, IEntityWithNameAndUID, IEntity, IUniqueEntity, RALNONO.Common.Interfaces.IEntityWithNameUidAndUpdateStatus
    {
        #region Primitive Properties

        [DataMember]
        public bool AllowInsertSameName
        {
            get { return _allowInsertSameName; }
            set
            {
                if (_allowInsertSameName != value)
                {
                    _allowInsertSameName = value;
                    OnPropertyChanged("AllowInsertSameName");
                }
            }
        }
        private bool _allowInsertSameName;

        [DataMember]
        public bool DeletePropagated
        {
            get { return _deletePropagated; }
            set
            {
                if (_deletePropagated != value)
                {
                    _deletePropagated = value;
                    OnPropertyChanged("DeletePropagated");
                }
            }
        }
        private bool _deletePropagated;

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
        public DateTime FromDate
        {
            get { return _fromDate; }
            set
            {
                if (_fromDate != value)
                {
                    _fromDate = value;
                    OnPropertyChanged("FromDate");
                }
            }
        }
        private DateTime _fromDate;

        [DataMember]
        public bool FromPropagation
        {
            get { return _fromPropagation; }
            set
            {
                if (_fromPropagation != value)
                {
                    _fromPropagation = value;
                    OnPropertyChanged("FromPropagation");
                }
            }
        }
        private bool _fromPropagation;

        [DataMember]
        public byte HolidayType
        {
            get { return _holidayType; }
            set
            {
                if (_holidayType != value)
                {
                    _holidayType = value;
                    OnPropertyChanged("HolidayType");
                }
            }
        }
        private byte _holidayType;

        [DataMember]
        public bool IsEachYear
        {
            get { return _isEachYear; }
            set
            {
                if (_isEachYear != value)
                {
                    _isEachYear = value;
                    OnPropertyChanged("IsEachYear");
                }
            }
        }
        private bool _isEachYear;

        [DataMember]
        public bool IsPropagatedToSites
        {
            get { return _isPropagatedToSites; }
            set
            {
                if (_isPropagatedToSites != value)
                {
                    _isPropagatedToSites = value;
                    OnPropertyChanged("IsPropagatedToSites");
                }
            }
        }
        private bool _isPropagatedToSites;

        [DataMember]
        public bool IsShared
        {
            get { return _isShared; }
            set
            {
                if (_isShared != value)
                {
                    _isShared = value;
                    OnPropertyChanged("IsShared");
                }
            }
        }
        private bool _isShared;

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
        private string _name;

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
        public Guid? RootFatherHolidayUID
        {
            get { return _rootFatherHolidayUID; }
            set
            {
                if (_rootFatherHolidayUID != value)
                {
                    _rootFatherHolidayUID = value;
                    OnPropertyChanged("RootFatherHolidayUID");
                }
            }
        }
        private Guid? _rootFatherHolidayUID;

        [DataMember]
        public DateTime ToDate
        {
            get { return _toDate; }
            set
            {
                if (_toDate != value)
                {
                    _toDate = value;
                    OnPropertyChanged("ToDate");
                }
            }
        }
        private DateTime _toDate;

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
        private Guid _uID;

        [DataMember]
        public bool UpdatePropagated
        {
            get { return _updatePropagated; }
            set
            {
                if (_updatePropagated != value)
                {
                    _updatePropagated = value;
                    OnPropertyChanged("UpdatePropagated");
                }
            }
        }
        private bool _updatePropagated;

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
        private byte _updateStatus;

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        #endregion

        /// <summary>Navigation name, for include paths.</summary>
        public static readonly string SitesName = "Sites";

        /// <summary>The days the holiday covers, its first and last day included.</summary>
        public int GetTotalAmountOfDays()
        {
            return (ToDate.Date - FromDate.Date).Days + 1;
        }

        public Guid GetUID()
        {
            return UID;
        }

        #region Navigation Properties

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
        private Site _site;

        [DataMember]
        public bool Controllers_HolidaysIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Controllers_Holidays> Controllers_Holidays
        {
            get
            {
                if (_controllers_Holidays == null)
                {
                    _controllers_Holidays = new TrackableCollection<Controllers_Holidays>();
                    _controllers_Holidays.CollectionChanged += FixupControllers_Holidays;
                }
                return _controllers_Holidays;
            }
            set
            {
                if (!ReferenceEquals(_controllers_Holidays, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers_Holidays != null)
                    {
                        _controllers_Holidays.CollectionChanged -= FixupControllers_Holidays;
                    }
                    _controllers_Holidays = value;
                    if (_controllers_Holidays != null)
                    {
                        _controllers_Holidays.CollectionChanged += FixupControllers_Holidays;
                    }
                    OnNavigationPropertyChanged("Controllers_Holidays");
                }
            }
        }
        private TrackableCollection<Controllers_Holidays> _controllers_Holidays;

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
        private TrackableCollection<Site> _sites;

        #endregion

        #region ChangeTracking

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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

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

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs objectStateChangingEventArgs)
        {
            if (objectStateChangingEventArgs.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        protected virtual void ClearNavigationProperties()
        {
            Site = null;
            Controllers_Holidays.Clear();
            Sites.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Holidays.Contains(this))
            {
                previousValue.Holidays.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.Holidays.Contains(this))
                {
                    Site.Holidays.Add(this);
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && (ChangeTracker.OriginalValues["Site"] == Site))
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

        private void FixupControllers_Holidays(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Controllers_Holidays item in e.NewItems)
                {
                    item.Holiday = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_Holidays", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controllers_Holidays item in e.OldItems)
                {
                    if (ReferenceEquals(item.Holiday, this))
                    {
                        item.Holiday = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_Holidays", item);
                    }
                }
            }
        }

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
