// Self-tracking entity AlarmEventsLog of RALNONO.Common.Entities: a row of the journal table of that name, with the columns 005's journal DTO maps and those its callers set.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class AlarmEventsLog : IObjectWithChangeTracker, INotifyPropertyChanged, IRelatedUIDs, IEntity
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
        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                if (_dateTime != value)
                {
                    _dateTime = value;
                    OnPropertyChanged("DateTime");
                }
            }
        }
        private DateTime _dateTime;

        [DataMember]
        public Guid InputUID
        {
            get { return _inputUID; }
            set
            {
                if (_inputUID != value)
                {
                    _inputUID = value;
                    OnPropertyChanged("InputUID");
                }
            }
        }
        private Guid _inputUID;

        [DataMember]
        public string InputName
        {
            get { return _inputName; }
            set
            {
                if (_inputName != value)
                {
                    _inputName = value;
                    OnPropertyChanged("InputName");
                }
            }
        }
        private string _inputName;

        [DataMember]
        public int Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        private int _type;

        [DataMember]
        public bool? IsAcknowledged
        {
            get { return _isAcknowledged; }
            set
            {
                if (_isAcknowledged != value)
                {
                    _isAcknowledged = value;
                    OnPropertyChanged("IsAcknowledged");
                }
            }
        }
        private bool? _isAcknowledged;

        [DataMember]
        public bool? IsConfirmed
        {
            get { return _isConfirmed; }
            set
            {
                if (_isConfirmed != value)
                {
                    _isConfirmed = value;
                    OnPropertyChanged("IsConfirmed");
                }
            }
        }
        private bool? _isConfirmed;

        [DataMember]
        public string UserLastName
        {
            get { return _userLastName; }
            set
            {
                if (_userLastName != value)
                {
                    _userLastName = value;
                    OnPropertyChanged("UserLastName");
                }
            }
        }
        private string _userLastName;

        [DataMember]
        public Guid? UserUID
        {
            get { return _userUID; }
            set
            {
                if (_userUID != value)
                {
                    _userUID = value;
                    OnPropertyChanged("UserUID");
                }
            }
        }
        private Guid? _userUID;

        [DataMember]
        public string UserFirstName
        {
            get { return _userFirstName; }
            set
            {
                if (_userFirstName != value)
                {
                    _userFirstName = value;
                    OnPropertyChanged("UserFirstName");
                }
            }
        }
        private string _userFirstName;

        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }
        private string _userName;

        [DataMember]
        public DateTime JournalUpdateDateTime
        {
            get { return _journalUpdateDateTime; }
            set
            {
                if (_journalUpdateDateTime != value)
                {
                    _journalUpdateDateTime = value;
                    OnPropertyChanged("JournalUpdateDateTime");
                }
            }
        }
        private DateTime _journalUpdateDateTime;

        [DataMember]
        public bool IsPastEvent
        {
            get { return _isPastEvent; }
            set
            {
                if (_isPastEvent != value)
                {
                    _isPastEvent = value;
                    OnPropertyChanged("IsPastEvent");
                }
            }
        }
        private bool _isPastEvent;

        [DataMember]
        public string ConfirmationComments
        {
            get { return _confirmationComments; }
            set
            {
                if (_confirmationComments != value)
                {
                    _confirmationComments = value;
                    OnPropertyChanged("ConfirmationComments");
                }
            }
        }
        private string _confirmationComments;

        [DataMember]
        public Guid AlarmUID
        {
            get { return _alarmUID; }
            set
            {
                if (_alarmUID != value)
                {
                    _alarmUID = value;
                    OnPropertyChanged("AlarmUID");
                }
            }
        }
        private Guid _alarmUID;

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
        public string AdditionalSites
        {
            get { return _additionalSites; }
            set
            {
                if (_additionalSites != value)
                {
                    _additionalSites = value;
                    OnPropertyChanged("AdditionalSites");
                }
            }
        }
        private string _additionalSites;

        [DataMember]
        public string OwnerSiteName
        {
            get { return _ownerSiteName; }
            set
            {
                if (_ownerSiteName != value)
                {
                    _ownerSiteName = value;
                    OnPropertyChanged("OwnerSiteName");
                }
            }
        }
        private string _ownerSiteName;

        [DataMember]
        public string AdditionalSitesNames
        {
            get { return _additionalSitesNames; }
            set
            {
                if (_additionalSitesNames != value)
                {
                    _additionalSitesNames = value;
                    OnPropertyChanged("AdditionalSitesNames");
                }
            }
        }
        private string _additionalSitesNames;

        [DataMember]
        public string Instructions
        {
            get { return _instructions; }
            set
            {
                if (_instructions != value)
                {
                    _instructions = value;
                    OnPropertyChanged("Instructions");
                }
            }
        }
        private string _instructions;

        [DataMember]
        public Guid? AlarmZoneUID
        {
            get { return _alarmZoneUID; }
            set
            {
                if (_alarmZoneUID != value)
                {
                    _alarmZoneUID = value;
                    OnPropertyChanged("AlarmZoneUID");
                }
            }
        }
        private Guid? _alarmZoneUID;

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        public Guid GetUID()
        {
            return UID;
        }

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
