// Self-tracking entity View_SiteReaders_OwnedByAndShareds of RALNONO.Common.Entities: a row of the database view of that name, with the columns its callers read.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class View_SiteReaders_OwnedByAndShareds : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid SiteUID
        {
            get { return _siteUID; }
            set
            {
                if (_siteUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _siteUID = value;
                    OnPropertyChanged("SiteUID");
                }
            }
        }
        private Guid _siteUID;

        [DataMember]
        public Guid ReaderUID
        {
            get { return _readerUID; }
            set
            {
                if (_readerUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReaderUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private Guid _readerUID;

        [DataMember]
        public string ReaderName
        {
            get { return _readerName; }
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

        [DataMember]
        public Guid ReaderOwnerSiteUID
        {
            get { return _readerOwnerSiteUID; }
            set
            {
                if (_readerOwnerSiteUID != value)
                {
                    _readerOwnerSiteUID = value;
                    OnPropertyChanged("ReaderOwnerSiteUID");
                }
            }
        }
        private Guid _readerOwnerSiteUID;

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
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Guid _controllerUID;

        [DataMember]
        public Guid NetworkUID
        {
            get { return _networkUID; }
            set
            {
                if (_networkUID != value)
                {
                    _networkUID = value;
                    OnPropertyChanged("NetworkUID");
                }
            }
        }
        private Guid _networkUID;

        [DataMember]
        public byte ControllerPurpose
        {
            get { return _controllerPurpose; }
            set
            {
                if (_controllerPurpose != value)
                {
                    _controllerPurpose = value;
                    OnPropertyChanged("ControllerPurpose");
                }
            }
        }
        private byte _controllerPurpose;

        [DataMember]
        public string SiteName
        {
            get { return _siteName; }
            set
            {
                if (_siteName != value)
                {
                    _siteName = value;
                    OnPropertyChanged("SiteName");
                }
            }
        }
        private string _siteName;

        [DataMember]
        public string NetworkName
        {
            get { return _networkName; }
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

        [DataMember]
        public string ControllerName
        {
            get { return _controllerName; }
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

        #endregion

        #region Navigation Properties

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
        }

        #endregion

        #region Association Fixup

        #endregion
    }
}
