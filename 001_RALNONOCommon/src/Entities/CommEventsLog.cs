/*
 * Models one communication event record, with its time, type, the names and keys of the network,
 * controller and reader involved, and flags for past, acknowledged and confirmed events. Each
 * setter returns early on an unchanged value, otherwise calls OnPropertyChanged, which moves the
 * ChangeTracker to Modified unless the object is Added or Deleted, then raises PropertyChanged.
 * Site ownership is held as an owner site key and name plus additional site strings. The record
 * has no navigation properties, so the delete hook has nothing to clear. Deserialization marks the
 * object as deserializing and enables change tracking once it finishes.
 */
using static RALNONO.Common.Collective.Constants.Exceptions;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Events.AuditTrail.Attributes;
using RALNONO.Common.Events.AuditTrail.EventLog;
using RALNONO.Common.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Self-tracking log entity keyed by UID, with a related-identifier list of strings alongside
    /// its scalar fields.
    /// </summary>
    [DataContract(IsReference = true)]
    [DataServiceEntity]
    public class CommEventsLog
        : IObjectWithChangeTracker, INotifyPropertyChanged
        , IEventLogOwnedSites, IEventWithPastFlag
        , RALNONO.Common.Interfaces.EntityInterfaces.IEventWithTypeMember
        , RALNONO.Common.Collective.Interfaces.IEntity
        , RALNONO.Common.Collective.Interfaces.IUniqueEntity
        , IHasDateTime, IRelatedUIDs
    {
        #region Private fields

        private Guid _uID;
        private DateTime _dateTime;
        private string _controllerName;
        private int _type;
        /// <summary>
        /// Reader, controller and network keys are nullable, so an event can be logged with none of
        /// them set.
        /// </summary>
        private Guid? _readerUID;
        private Guid? _controllerUID;
        private string _networkName;
        private Guid? _networkUID;
        private string _readerName;

        /// <summary>
        /// Second timestamp kept apart from DateTime, with its own notification and change-state
        /// effect.
        /// </summary>
        private DateTime _journalUpdateDateTime;
        private bool _isPastEvent;
        /// <summary>
        /// Satellite values are nullable bytes, so 0 and "not set" are different.
        /// </summary>
        private byte? _satelliteNumber;
        private byte? _satelliteError;
        private bool? _isAcknowledged;
        private bool? _isConfirmed;

        #endregion

        #region Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Setting the current key returns before the tracking check, so it never throws.
                if (_uID == value) return;
                // The key may change only while tracking is off or the object is still Added;
                // otherwise the setter throws.
                if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                {
                    throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                }
                _uID = value;
                OnPropertyChanged("UID");
            }
        }

        [DataMember]
        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                // Same pattern as every setter below: equal values return early; a changed value
                // goes through OnPropertyChanged.
                if (_dateTime == value) return;
                _dateTime = value;
                OnPropertyChanged("DateTime");
            }
        }

        [DataMember]
        public string ControllerName
        {
            get { return _controllerName; }
            set
            {
                if (_controllerName == value) return;
                _controllerName = value;
                OnPropertyChanged("ControllerName");
            }
        }

        [DataMember]
        public int Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                OnPropertyChanged("Type");
            }
        }

        [DataMember]
        public Guid? ReaderUID
        {
            get { return _readerUID; }
            set
            {
                if (_readerUID == value) return;
                _readerUID = value;
                OnPropertyChanged("ReaderUID");
            }
        }

        [DataMember]
        public Guid? ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID == value) return;
                _controllerUID = value;
                OnPropertyChanged("ControllerUID");
            }
        }

        [DataMember]
        public string NetworkName
        {
            get { return _networkName; }
            set
            {
                if (_networkName == value) return;
                _networkName = value;
                OnPropertyChanged("NetworkName");
            }
        }

        [DataMember]
        public Guid? NetworkUID
        {
            get { return _networkUID; }
            set
            {
                if (_networkUID == value) return;
                _networkUID = value;
                OnPropertyChanged("NetworkUID");
            }
        }

        [DataMember]
        public string ReaderName
        {
            get { return _readerName; }
            set
            {
                if (_readerName == value) return;
                _readerName = value;
                OnPropertyChanged("ReaderName");
            }
        }

        [DataMember]
        public DateTime JournalUpdateDateTime
        {
            get { return _journalUpdateDateTime; }
            set
            {
                if (_journalUpdateDateTime == value) return;
                _journalUpdateDateTime = value;
                OnPropertyChanged("JournalUpdateDateTime");
            }
        }

        [DataMember]
        public bool IsPastEvent
        {
            get { return _isPastEvent; }
            set
            {
                if (_isPastEvent == value) return;
                _isPastEvent = value;
                OnPropertyChanged("IsPastEvent");
            }
        }

        [DataMember]
        public byte? SatelliteNumber
        {
            get { return _satelliteNumber; }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different, e.g. null to 5 is a change, null to null is not.
                if (Nullable.Equals(_satelliteNumber, value)) return;
                _satelliteNumber = value;
                OnPropertyChanged("SatelliteNumber");
            }
        }

        [DataMember]
        public byte? SatelliteError
        {
            get { return _satelliteError; }
            set
            {
                if (Nullable.Equals(_satelliteError, value)) return;
                _satelliteError = value;
                OnPropertyChanged("SatelliteError");
            }
        }

        [DataMember]
        public bool? IsAcknowledged
        {
            get { return _isAcknowledged; }
            set
            {
                // Null and false are distinct, so moving from null to false marks the record
                // Modified.
                if (Nullable.Equals(_isAcknowledged, value)) return;
                _isAcknowledged = value;
                OnPropertyChanged("IsAcknowledged");
            }
        }

        [DataMember]
        public bool? IsConfirmed
        {
            get { return _isConfirmed; }
            set
            {
                if (Nullable.Equals(_isConfirmed, value)) return;
                _isConfirmed = value;
                OnPropertyChanged("IsConfirmed");
            }
        }


        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                // A change to the owner site flows through OnPropertyChanged like any other
                // scalar.
                if (_ownerSiteUID == value) return;
                _ownerSiteUID = value;
                OnPropertyChanged("OwnerSiteUID");
            }
        }

        [DataMember]
        public string AdditionalSites
        {
            get { return _additionalSites; }
            set
            {
                // Compared as whole strings; any difference in content counts as a change.
                if (_additionalSites == value) return;
                _additionalSites = value;
                OnPropertyChanged("AdditionalSites");
            }
        }
        [DataMember]
        public string OwnerSiteName
        {
            get { return _ownerSiteName; }
            set
            {
                if (_ownerSiteName == value) return;
                _ownerSiteName = value;
                OnPropertyChanged("OwnerSiteName");
            }
        }

        [DataMember]
        public string AdditionalSitesNames
        {
            get { return _additionalSitesNames; }
            set
            {
                if (_additionalSitesNames == value) return;
                _additionalSitesNames = value;
                OnPropertyChanged("AdditionalSitesNames");
            }
        }
        #endregion

        #region INotify...

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged becomes Modified, while Added and Deleted are kept so a new or deleted
            // record keeps its pending action.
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
            // Notifies without changing ChangeTracker.State.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit interface event backed by the private _propertyChanged delegate.
        /// </summary>
        event PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        #region INotify...
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // Created on first access and subscribed so a move to Deleted reaches
                    // HandleObjectStateChanging.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // Unsubscribes from the old tracker before replacing it, so only the current
                    // tracker drives this entity.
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
            // Only a transition to Deleted calls ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Flag is raised before members are read and lowered in OnDeserializedMethod.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A record received through serialization starts with tracking enabled, so later edits
            // are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region Changement tracker

        private ObjectChangeTracker _changeTracker;

        #endregion

        /// <summary>
        /// Empty hook called on deletion; derived classes can override it to clear their own
        /// references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Chains to the keyed constructor with a fresh random key.
        /// </summary>
        public CommEventsLog() : this(Guid.NewGuid())
        {
        }

        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();


        public CommEventsLog(Guid uid)
        {
            // Accepts any key, including Guid.Empty.
            UID = uid;
        }

        #region IEntity<Guid> Membres

        public Guid GetUID()
        {
            // Returns the same value as the UID property.
            return UID;
        }

        #endregion


        /// <summary>
        /// Backing fields for the site properties declared above.
        /// </summary>
        private Guid _ownerSiteUID;
        private string _additionalSites;
        private string _ownerSiteName;
        private string _additionalSitesNames;
    }
}
