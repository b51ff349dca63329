// Self-tracking entity Department of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Profile))]
    [KnownType(typeof(SecurityGroup))]
    [KnownType(typeof(Site))]
    public partial class Department : IObjectWithChangeTracker, INotifyPropertyChanged, IEntityWithNameAndUID, IEntity, IUniqueEntity, IRelatedUIDs
    {
        #region Primitive Properties

        [DataMember]
        public Guid? DefaultMultipleAccessGroupUID
        {
            get { return _defaultMultipleAccessGroupUID; }
            set
            {
                if (_defaultMultipleAccessGroupUID != value)
                {
                    _defaultMultipleAccessGroupUID = value;
                    OnPropertyChanged("DefaultMultipleAccessGroupUID");
                }
            }
        }
        private Guid? _defaultMultipleAccessGroupUID;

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
        public Guid ParentUID
        {
            get { return _parentUID; }
            set
            {
                if (_parentUID != value)
                {
                    _parentUID = value;
                    OnPropertyChanged("ParentUID");
                }
            }
        }
        private Guid _parentUID;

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
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        #endregion

        public Guid GetUID()
        {
            return UID;
        }

        #region Navigation Properties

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
        private SecurityGroup _securityGroup;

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
        private TrackableCollection<Cardholder> _cardholders;

        [DataMember]
        public bool ProfilesIsLoaded { get; set; }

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
                    }
                    _profiles = value;
                    if (_profiles != null)
                    {
                        _profiles.CollectionChanged += FixupProfiles;
                    }
                    OnNavigationPropertyChanged("Profiles");
                }
            }
        }
        private TrackableCollection<Profile> _profiles;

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
            SecurityGroup = null;
            Site = null;
            Cardholders.Clear();
            Profiles.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupSecurityGroup(SecurityGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Departments.Contains(this))
            {
                previousValue.Departments.Remove(this);
            }

            if (SecurityGroup != null)
            {
                if (!SecurityGroup.Departments.Contains(this))
                {
                    SecurityGroup.Departments.Add(this);
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                    && (ChangeTracker.OriginalValues["SecurityGroup"] == SecurityGroup))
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

        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Departments.Contains(this))
            {
                previousValue.Departments.Remove(this);
            }

            if (Site != null)
            {
                if (!Site.Departments.Contains(this))
                {
                    Site.Departments.Add(this);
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
                    item.Department = this;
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
                    if (ReferenceEquals(item.Department, this))
                    {
                        item.Department = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders", item);
                    }
                }
            }
        }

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
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Profiles", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Profile item in e.OldItems)
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Profiles", item);
                    }
                }
            }
        }

        #endregion
    }
}
