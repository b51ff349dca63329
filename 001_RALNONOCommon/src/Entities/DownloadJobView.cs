/*
 * Holds one row of a download job view as a self-tracking entity that can be serialized with data
 * contracts and exposed through a data service. Every scalar setter ignores an assignment equal to
 * the current value; otherwise it stores the value and calls OnPropertyChanged, which marks the
 * tracker Modified and raises PropertyChanged. Six of the properties make up the composite key,
 * and their setters refuse a new value while tracking is enabled and the state is anything but
 * Added. The ChangeTracker is created on first read and, whether created or assigned, is wired to
 * HandleObjectStateChanging. Deserialization turns tracking on once all members are set, and Clone
 * builds an independent copy of the scalar values.
 */
using System;
using System.Data.Services.Common;
using System.Data.Services.Providers;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace RALNONO.Common.Entities
{
    /// <summary>
    /// The six names listed here are exactly the properties whose setters carry the key guard
    /// below, so a property added to or removed from this list needs the same guard added to or
    /// removed from its setter.
    /// </summary>
    [DataServiceKey(new string[] {"ControllerUID","CardLocation","CardUID","ReaderUID","AccessGroupUnitUID","ControllerStatus"})]
    [DataContract(IsReference=true)]
    public class DownloadJobView : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        // Key property. Assigning the value it already holds does nothing: no exception, no event,
        // no state change. A different Guid is accepted only when tracking is disabled or the
        // state is Added. For example, after deserialization has enabled tracking, setting a new
        // Guid on a row that is not Added throws InvalidOperationException.
        [DataMember]
        public Guid CardUID
        {
            get { return _cardUID; }
            set
            {
                if (_cardUID != value)
                {
                    // Reading ChangeTracker here creates a tracker if none exists, so this check
                    // never meets a null tracker.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // The field is written before OnPropertyChanged runs, so PropertyChanged
                    // handlers that read the property see the new value.
                    _cardUID = value;
                    OnPropertyChanged("CardUID");
                }
            }
        }
        private Guid _cardUID;
    
        // Nullable Guid compared with the lifted != operator: null to a Guid, or a Guid to null,
        // counts as a change, while null to null does not and raises nothing.
        [DataMember]
        public Nullable<Guid> CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private Nullable<Guid> _cardholderUID;
    
        // String != compares contents, so assigning a different string instance with the same
        // characters raises no notification and leaves the state alone.
        [DataMember]
        public string CardCode
        {
            get { return _cardCode; }
            set
            {
                if (_cardCode != value)
                {
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }
        private string _cardCode;
    
        // Key property of type int; the guard and the no-op on an equal value work the same way as
        // for CardUID.
        [DataMember]
        public int CardLocation
        {
            get { return _cardLocation; }
            set
            {
                if (_cardLocation != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardLocation' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardLocation = value;
                    OnPropertyChanged("CardLocation");
                }
            }
        }
        private int _cardLocation;
    
        // Nullable bool, so it has three values (null, true, false); going from null to false is a
        // change and raises a notification.
        [DataMember]
        public Nullable<bool> CArdDeploy
        {
            get { return _cArdDeploy; }
            set
            {
                if (_cArdDeploy != value)
                {
                    _cArdDeploy = value;
                    OnPropertyChanged("CArdDeploy");
                }
            }
        }
        private Nullable<bool> _cArdDeploy;
    
        // Key property; same guard as the other key Guids.
        [DataMember]
        public Guid AccessGroupUnitUID
        {
            get { return _accessGroupUnitUID; }
            set
            {
                if (_accessGroupUnitUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AccessGroupUnitUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _accessGroupUnitUID = value;
                    OnPropertyChanged("AccessGroupUnitUID");
                }
            }
        }
        private Guid _accessGroupUnitUID;
    
        [DataMember]
        public Nullable<short> ReaderNumber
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
        private Nullable<short> _readerNumber;
    
        // Key property; same guard as the other key Guids.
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
    
        // Key property; the first name in the DataServiceKey list.
        [DataMember]
        public Guid ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Guid _controllerUID;
    
        // ControllerStatus is part of the key, so on a tracked row that is not Added, a change of
        // status throws instead of marking the row Modified.
        [DataMember]
        public byte ControllerStatus
        {
            get { return _controllerStatus; }
            set
            {
                if (_controllerStatus != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ControllerStatus' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _controllerStatus = value;
                    OnPropertyChanged("ControllerStatus");
                }
            }
        }
        private byte _controllerStatus;
    
        [DataMember]
        public Nullable<bool> NeedEscort
        {
            get { return _needEscort; }
            set
            {
                if (_needEscort != value)
                {
                    _needEscort = value;
                    OnPropertyChanged("NeedEscort");
                }
            }
        }
        private Nullable<bool> _needEscort;
    
        [DataMember]
        public Nullable<bool> IsSupervisor
        {
            get { return _isSupervisor; }
            set
            {
                if (_isSupervisor != value)
                {
                    _isSupervisor = value;
                    OnPropertyChanged("IsSupervisor");
                }
            }
        }
        private Nullable<bool> _isSupervisor;
    
        [DataMember]
        public Nullable<byte> ActualAntipassbackLevel
        {
            get { return _actualAntipassbackLevel; }
            set
            {
                if (_actualAntipassbackLevel != value)
                {
                    _actualAntipassbackLevel = value;
                    OnPropertyChanged("ActualAntipassbackLevel");
                }
            }
        }
        private Nullable<byte> _actualAntipassbackLevel;
    
        [DataMember]
        public Nullable<bool> NoAntiPassback
        {
            get { return _noAntiPassback; }
            set
            {
                if (_noAntiPassback != value)
                {
                    _noAntiPassback = value;
                    OnPropertyChanged("NoAntiPassback");
                }
            }
        }
        private Nullable<bool> _noAntiPassback;
    
        [DataMember]
        public Nullable<bool> KeepCardOnMotorizedReader
        {
            get { return _keepCardOnMotorizedReader; }
            set
            {
                if (_keepCardOnMotorizedReader != value)
                {
                    _keepCardOnMotorizedReader = value;
                    OnPropertyChanged("KeepCardOnMotorizedReader");
                }
            }
        }
        private Nullable<bool> _keepCardOnMotorizedReader;
    
        [DataMember]
        public Nullable<bool> GrantAccessForSupervisor
        {
            get { return _grantAccessForSupervisor; }
            set
            {
                if (_grantAccessForSupervisor != value)
                {
                    _grantAccessForSupervisor = value;
                    OnPropertyChanged("GrantAccessForSupervisor");
                }
            }
        }
        private Nullable<bool> _grantAccessForSupervisor;
    
        [DataMember]
        public Nullable<bool> NoAccessDuringHoliday
        {
            get { return _noAccessDuringHoliday; }
            set
            {
                if (_noAccessDuringHoliday != value)
                {
                    _noAccessDuringHoliday = value;
                    OnPropertyChanged("NoAccessDuringHoliday");
                }
            }
        }
        private Nullable<bool> _noAccessDuringHoliday;
    
        [DataMember]
        public Nullable<bool> MessageIsWaiting
        {
            get { return _messageIsWaiting; }
            set
            {
                if (_messageIsWaiting != value)
                {
                    _messageIsWaiting = value;
                    OnPropertyChanged("MessageIsWaiting");
                }
            }
        }
        private Nullable<bool> _messageIsWaiting;
    
        [DataMember]
        public Nullable<bool> ResetAPBLevelWhenDownload
        {
            get { return _resetAPBLevelWhenDownload; }
            set
            {
                if (_resetAPBLevelWhenDownload != value)
                {
                    _resetAPBLevelWhenDownload = value;
                    OnPropertyChanged("ResetAPBLevelWhenDownload");
                }
            }
        }
        private Nullable<bool> _resetAPBLevelWhenDownload;
    
        // Stored and compared like CardCode; as a DataMember it is serialized along with every
        // other member.
        [DataMember]
        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                if (_pinCode != value)
                {
                    _pinCode = value;
                    OnPropertyChanged("PinCode");
                }
            }
        }
        private string _pinCode;
    
        [DataMember]
        public Nullable<byte> PersonalCrisisLevel
        {
            get { return _personalCrisisLevel; }
            set
            {
                if (_personalCrisisLevel != value)
                {
                    _personalCrisisLevel = value;
                    OnPropertyChanged("PersonalCrisisLevel");
                }
            }
        }
        private Nullable<byte> _personalCrisisLevel;
    
        [DataMember]
        public Nullable<byte> CardStatus
        {
            get { return _cardStatus; }
            set
            {
                if (_cardStatus != value)
                {
                    _cardStatus = value;
                    OnPropertyChanged("CardStatus");
                }
            }
        }
        private Nullable<byte> _cardStatus;
    
        [DataMember]
        public Nullable<Guid> SecurityGroupUID
        {
            get { return _securityGroupUID; }
            set
            {
                if (_securityGroupUID != value)
                {
                    _securityGroupUID = value;
                    OnPropertyChanged("SecurityGroupUID");
                }
            }
        }
        private Nullable<Guid> _securityGroupUID;
    
        // Non-nullable byte, so a new instance starts at 0 rather than null, and setting it to 0
        // then raises nothing.
        [DataMember]
        public byte Purpose
        {
            get { return _purpose; }
            set
            {
                if (_purpose != value)
                {
                    _purpose = value;
                    OnPropertyChanged("Purpose");
                }
            }
        }
        private byte _purpose;
    
        [DataMember]
        public Nullable<byte> CardholderStatus
        {
            get { return _cardholderStatus; }
            set
            {
                if (_cardholderStatus != value)
                {
                    _cardholderStatus = value;
                    OnPropertyChanged("CardholderStatus");
                }
            }
        }
        private Nullable<byte> _cardholderStatus;

        #endregion

        #region Change Tracking
    
        // Any state other than Added or Deleted becomes Modified. An Added row stays Added and a
        // Deleted row stays Deleted after later property edits. This method does not check
        // ChangeTrackingEnabled itself; it sets State whenever the setters call it.
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, so nothing is raised; the state update
            // above still happens.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        // Unlike OnPropertyChanged, this only raises the event and leaves ChangeTracker.State
        // unchanged.
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        // Implemented explicitly, so callers can subscribe only through an INotifyPropertyChanged
        // reference, not through a DownloadJobView variable.
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        // Backing delegate for the explicit event; both OnPropertyChanged and
        // OnNavigationPropertyChanged invoke it.
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;
    
        // The getter creates the tracker on first access. The setter unhooks
        // HandleObjectStateChanging from the old tracker before replacing it, so the old tracker
        // no longer calls into this entity. Assigning null is allowed, and the next read creates a
        // fresh tracker.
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        // Reacts only to a transition into Deleted, clearing navigation properties before the
        // state change completes; other transitions are ignored.
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        
        // True only between the OnDeserializing and OnDeserialized callbacks; the private setter
        // leaves those two methods as the only writers in this class.
        protected bool IsDeserializing { get; private set; }
        
        // Called by the data contract serializer before any member of this instance is read in.
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        // Runs after all members are read in. Tracking is enabled only at this point, so any key
        // check that relies on the enabled flag applies to changes made after deserialization.
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        #region Extension Methods

        /// <summary>
        /// Resets this object.
        /// </summary>
        public virtual void Unit()
        {
            // Calls StopTracking and then StartTracking on this instance, in that order, through
            // the entity's extension methods.
            this.StopTracking();
            this.StartTracking();
        }

        ///<summary>
        /// Returns a new object with the same scalar values as this object.
        /// </summary>
        public virtual object Clone()
        {
            // The copy is a new instance with its own tracker, so each assignment below goes
            // through the normal setter path on the copy. PropertyChanged subscribers and the
            // source's ChangeTracker are not copied.
            var clone = new DownloadJobView();
            // Key properties are copied through their guarded setters, so these assignments depend
            // on the clone's fresh tracker allowing them.
            clone.CardUID = this.CardUID;
            clone.CardholderUID = this.CardholderUID;
            clone.CardCode = this.CardCode;
            clone.CardLocation = this.CardLocation;
            clone.CArdDeploy = this.CArdDeploy;
            clone.AccessGroupUnitUID = this.AccessGroupUnitUID;
            clone.ReaderNumber = this.ReaderNumber;
            clone.ReaderUID = this.ReaderUID;
            clone.ControllerUID = this.ControllerUID;
            clone.ControllerStatus = this.ControllerStatus;
            clone.NeedEscort = this.NeedEscort;
            clone.IsSupervisor = this.IsSupervisor;
            clone.ActualAntipassbackLevel = this.ActualAntipassbackLevel;
            clone.NoAntiPassback = this.NoAntiPassback;
            clone.KeepCardOnMotorizedReader = this.KeepCardOnMotorizedReader;
            clone.GrantAccessForSupervisor = this.GrantAccessForSupervisor;
            clone.NoAccessDuringHoliday = this.NoAccessDuringHoliday;
            clone.MessageIsWaiting = this.MessageIsWaiting;
            clone.ResetAPBLevelWhenDownload = this.ResetAPBLevelWhenDownload;
            clone.PinCode = this.PinCode;
            clone.PersonalCrisisLevel = this.PersonalCrisisLevel;
            clone.CardStatus = this.CardStatus;
            clone.SecurityGroupUID = this.SecurityGroupUID;
            clone.Purpose = this.Purpose;
            clone.CardholderStatus = this.CardholderStatus;
            // AcceptChanges is called only after every scalar has been copied, so it covers the
            // full set of values just assigned to the clone.
            clone.AcceptChanges();
            return clone;
        }
        
        // Empty here, so moving into the Deleted state clears nothing for this type; a derived
        // class can override it to release its own references.
        protected virtual void ClearNavigationProperties()
        {
        }
        #endregion
    }
}
