/*
 * A flat, serializable row that brings reader, controller, relay, network, weekly program and
 * access group values together, with AccessGroupUnitsUID as its data service key. Each property
 * setter stores a new value only when it differs from the current one, then calls
 * OnPropertyChanged. That call moves the ChangeTracker to Modified unless the tracker is Added or
 * Deleted, and it raises PropertyChanged. The tracker is created on first use and subscribed to
 * HandleObjectStateChanging, so a move to Deleted reaches ClearNavigationProperties. Data contract
 * deserialization turns tracking on when it finishes, and Clone copies every primitive field into
 * a new instance.
 */
namespace RALNONO.Common.Entities
{
    using RALNONO.Common.Collective.Enums;
    using System;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;

    [DataServiceKey("AccessGroupUnitsUID")]
    [DataContract(IsReference = true)]
    public class View_UnitNames : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Casts the raw ReaderFunctionIDs integer straight to the enum without a range check, so a
        /// value that has no named member still casts. XmlIgnore and NotMapped keep it out of XML
        /// serialization and the entity mapping, and since it has no DataMember it is also left out
        /// of the data contract.
        /// </summary>
        [XmlIgnore]
        [NotMapped]
        public ReaderEnums.ReaderFunctionType SelfReaderFunctionTypes => (ReaderEnums.ReaderFunctionType) ReaderFunctionIDs;

        #region Primitive Properties

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

        [DataMember]
        public short ReaderNumber
        {
            get { return _readerNumber; }
            set
            {
                if (_readerNumber != value)
                {
                    _readerNumber = value;
                    OnPropertyChanged("ReaderNumber");
                }
            }
        }
        private short _readerNumber;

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

        [DataMember]
        public string WeeklyProgramName
        {
            get { return _weeklyProgramName; }
            set
            {
                if (_weeklyProgramName != value)
                {
                    _weeklyProgramName = value;
                    OnPropertyChanged("WeeklyProgramName");
                }
            }
        }
        private string _weeklyProgramName;

        [DataMember]
        public Guid AccessGroupUnitsUID
        {
            get { return _accessGroupUnitsUID; }
            set
            {
                if (_accessGroupUnitsUID != value)
                {
                    // The key may change only while tracking is off or the entity is Added; in any
                    // other state the setter throws before the field is touched, so the stored key
                    // stays intact. Reading ChangeTracker here creates the tracker if there is
                    // none yet.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AccessGroupUnitsUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _accessGroupUnitsUID = value;
                    OnPropertyChanged("AccessGroupUnitsUID");
                }
            }
        }
        private Guid _accessGroupUnitsUID;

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
        public byte AccessGroupType
        {
            get { return _accessGroupType; }
            set
            {
                if (_accessGroupType != value)
                {
                    _accessGroupType = value;
                    OnPropertyChanged("AccessGroupType");
                }
            }
        }
        private byte _accessGroupType;

        [DataMember]
        public string RelayName
        {
            get { return _relayName; }
            set
            {
                if (_relayName != value)
                {
                    _relayName = value;
                    OnPropertyChanged("RelayName");
                }
            }
        }
        private string _relayName;

        [DataMember]
        public Guid ReaderUID
        {
            get { return _readerUID; }
            set
            {
                if (_readerUID != value)
                {
                    _readerUID = value;
                    OnPropertyChanged("ReaderUID");
                }
            }
        }
        private Guid _readerUID;

        [DataMember]
        public byte CrisisLevel
        {
            get { return _crisisLevel; }
            set
            {
                if (_crisisLevel != value)
                {
                    _crisisLevel = value;
                    OnPropertyChanged("CrisisLevel");
                }
            }
        }
        private byte _crisisLevel;

        [DataMember]
        public int ReaderFunctionIDs
        {
            get { return _readerFunctionIDs; }
            set
            {
                if (_readerFunctionIDs != value)
                {
                    // Guarded in the same way as AccessGroupUnitsUID, because the setter treats
                    // ReaderFunctionIDs as a key part. SelfReaderFunctionTypes is derived from
                    // this value, so it is locked under the same conditions.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ReaderFunctionIDs' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _readerFunctionIDs = value;
                    OnPropertyChanged("ReaderFunctionIDs");
                }
            }
        }
        private int _readerFunctionIDs;

        #endregion
        #region Change Tracking

        /// <summary>
        /// Keeping Added and Deleted unchanged stops a new or deleted row from being downgraded to
        /// Modified by a later property edit. Any other state becomes Modified on the first changed
        /// value.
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
        /// Raises the notification without touching tracker state. This type declares no navigation
        /// properties, so nothing in this class calls it.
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
        /// The event is implemented explicitly, so subscribers must reach it through an
        /// INotifyPropertyChanged reference.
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

        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means the subscription to HandleObjectStateChanging is in place
                // before anything can read or change the tracker state.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks from the old tracker before the swap, so that tracker's later state
                // changes no longer reach this object. Assigning null is allowed, and the next get
                // then creates and hooks a fresh tracker.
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
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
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
            // Clearing the flag first and then enabling tracking means a deserialized instance
            // starts out tracked. From then on, its key setters throw unless the state is Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Restarts tracking by calling StopTracking and then StartTracking; this type has no
        /// navigations to detach between the two calls.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies the twelve primitive values through their setters. The tracker, event subscribers
        /// and serialization flag are not copied. AcceptChanges runs only after every field is set,
        /// so it covers everything those setters did to the new instance's tracker.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new View_UnitNames();
            clone.UID = this.UID;
            clone.ReaderNumber = this.ReaderNumber;
            clone.ReaderName = this.ReaderName;
            clone.ControllerName = this.ControllerName;
            clone.WeeklyProgramName = this.WeeklyProgramName;
            clone.AccessGroupUnitsUID = this.AccessGroupUnitsUID;
            clone.NetworkName = this.NetworkName;
            clone.AccessGroupType = this.AccessGroupType;
            clone.RelayName = this.RelayName;
            clone.ReaderUID = this.ReaderUID;
            clone.CrisisLevel = this.CrisisLevel;
            clone.ReaderFunctionIDs = this.ReaderFunctionIDs;
            clone.AcceptChanges();
            return clone;
        }

        #endregion
    
        /// <summary>
        /// A new instance gets a fresh random UID. UID has no key guard in this class, so it can be
        /// reassigned later.
        /// </summary>
        public View_UnitNames()
        {
            this.UID = System.Guid.NewGuid();
        }
    
        public View_UnitNames(System.Guid uid)
        {
            this.UID = uid;
        }

        /// <summary>
        /// Runs when the tracker moves to Deleted; it is empty here and can be overridden by
        /// derived classes.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    }
}
