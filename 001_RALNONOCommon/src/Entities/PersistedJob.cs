// Self-tracking entity PersistedJob of RALNONO.Common.Entities, with the members its callers use.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class PersistedJob : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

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
        public DateTime FirstPersistTime
        {
            get { return _firstPersistTime; }
            set
            {
                if (_firstPersistTime != value)
                {
                    _firstPersistTime = value;
                    OnPropertyChanged("FirstPersistTime");
                }
            }
        }
        private DateTime _firstPersistTime;

        [DataMember]
        public DateTime LastPersistTime
        {
            get { return _lastPersistTime; }
            set
            {
                if (_lastPersistTime != value)
                {
                    _lastPersistTime = value;
                    OnPropertyChanged("LastPersistTime");
                }
            }
        }
        private DateTime _lastPersistTime;

        [DataMember]
        public int Priority
        {
            get { return _priority; }
            set
            {
                if (_priority != value)
                {
                    _priority = value;
                    OnPropertyChanged("Priority");
                }
            }
        }
        private int _priority;

        [DataMember]
        public byte[] Data
        {
            get { return _data; }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }
        private byte[] _data;

        [DataMember]
        public int Status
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
        private int _status;

        [DataMember]
        public string MetadataRaw
        {
            get { return _metadataRaw; }
            set
            {
                if (_metadataRaw != value)
                {
                    _metadataRaw = value;
                    OnPropertyChanged("MetadataRaw");
                }
            }
        }
        private string _metadataRaw;

        [DataMember]
        public string JobType
        {
            get { return _jobType; }
            set
            {
                if (_jobType != value)
                {
                    _jobType = value;
                    OnPropertyChanged("JobType");
                }
            }
        }
        private string _jobType;

        [DataMember]
        public Guid DependsOn
        {
            get { return _dependsOn; }
            set
            {
                if (_dependsOn != value)
                {
                    _dependsOn = value;
                    OnPropertyChanged("DependsOn");
                }
            }
        }
        private Guid _dependsOn;

        [DataMember]
        public Guid ParrentJob
        {
            get { return _parrentJob; }
            set
            {
                if (_parrentJob != value)
                {
                    _parrentJob = value;
                    OnPropertyChanged("ParrentJob");
                }
            }
        }
        private Guid _parrentJob;

        [DataMember]
        public string Info
        {
            get { return _info; }
            set
            {
                if (_info != value)
                {
                    _info = value;
                    OnPropertyChanged("Info");
                }
            }
        }
        private string _info;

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
