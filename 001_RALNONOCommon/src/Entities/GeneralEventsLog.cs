// Self-tracking entity GeneralEventsLog of RALNONO.Common.Entities: a row of the journal table of that name, with the columns 005's journal DTO maps and those its callers set.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class GeneralEventsLog : IObjectWithChangeTracker, INotifyPropertyChanged, IRelatedUIDs
    {
        #region Primitive Properties

        [DataMember]
        public int OwnerType
        {
            get { return _ownerType; }
            set
            {
                if (_ownerType != value)
                {
                    _ownerType = value;
                    OnPropertyChanged("OwnerType");
                }
            }
        }
        private int _ownerType;

        [DataMember]
        public string AdditionalInformation
        {
            get { return _additionalInformation; }
            set
            {
                if (_additionalInformation != value)
                {
                    _additionalInformation = value;
                    OnPropertyChanged("AdditionalInformation");
                }
            }
        }
        private string _additionalInformation;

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
        public string TechnicalInformation
        {
            get { return _technicalInformation; }
            set
            {
                if (_technicalInformation != value)
                {
                    _technicalInformation = value;
                    OnPropertyChanged("TechnicalInformation");
                }
            }
        }
        private string _technicalInformation;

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
        public string UserOrGlobalReflexName
        {
            get { return _userOrGlobalReflexName; }
            set
            {
                if (_userOrGlobalReflexName != value)
                {
                    _userOrGlobalReflexName = value;
                    OnPropertyChanged("UserOrGlobalReflexName");
                }
            }
        }
        private string _userOrGlobalReflexName;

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
        public byte OperationSubType
        {
            get { return _operationSubType; }
            set
            {
                if (_operationSubType != value)
                {
                    _operationSubType = value;
                    OnPropertyChanged("OperationSubType");
                }
            }
        }
        private byte _operationSubType;

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        #endregion

        #region Constructors

        public GeneralEventsLog()
        {
        }

        /// <summary>A new journal row of the event type, now: the exception, if any, goes into the technical information.</summary>
        public GeneralEventsLog(Collective.Enums.LogEvents.LogEventTypeGeneral eventType, Exception exception = null,
            Collective.Enums.LogEvents.LogEventGeneralSubType subType = Collective.Enums.LogEvents.LogEventGeneralSubType.None, string additionalInformation = null)
        {
            UID = Guid.NewGuid();
            DateTime = DateTime.Now;
            Type = (int)eventType;
            OperationSubType = (byte)subType;
            AdditionalInformation = additionalInformation;
            TechnicalInformation = exception?.ToString();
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
