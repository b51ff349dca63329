// Self-tracking entity ParkingLot of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(ParkingZone))]
    public partial class ParkingLot : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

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
        public Guid? SiteUID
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
        private Guid? _siteUID;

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

        #endregion

        #region Navigation Properties

        [DataMember]
        public bool ParkingZonesIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<ParkingZone> ParkingZones
        {
            get
            {
                if (_parkingZones == null)
                {
                    _parkingZones = new TrackableCollection<ParkingZone>();
                    _parkingZones.CollectionChanged += FixupParkingZones;
                }
                return _parkingZones;
            }
            set
            {
                if (!ReferenceEquals(_parkingZones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_parkingZones != null)
                    {
                        _parkingZones.CollectionChanged -= FixupParkingZones;
                    }
                    _parkingZones = value;
                    if (_parkingZones != null)
                    {
                        _parkingZones.CollectionChanged += FixupParkingZones;
                    }
                    OnNavigationPropertyChanged("ParkingZones");
                }
            }
        }
        private TrackableCollection<ParkingZone> _parkingZones;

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
            ParkingZones.Clear();
        }

        #endregion

        #region Association Fixup

        private void FixupParkingZones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ParkingZone item in e.NewItems)
                {
                    item.ParkingLot = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ParkingZones", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ParkingZone item in e.OldItems)
                {
                    if (ReferenceEquals(item.ParkingLot, this))
                    {
                        item.ParkingLot = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ParkingZones", item);
                    }
                }
            }
        }

        #endregion
    }
}
