/*
 * Holds one flat record of card, cardholder, reader and controller values as a change-tracked,
 * serializable entity whose properties raise PropertyChanged and move its ObjectChangeTracker
 * toward the Modified state. Each property setter skips equal values, then calls
 * OnPropertyChanged, which updates the tracker state and notifies subscribers. Non-nullable
 * properties are treated as key members: once tracking is enabled and the state is anything but
 * Added, giving them a new value throws. Deserialization turns tracking on through the serializer
 * callbacks. Clone copies every primitive value into a fresh instance and then calls AcceptChanges
 * on it.
 */
namespace RALNONO.Common.Entities
{
    #region usings
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
    #endregion

    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it, so shared references in a graph stay shared after a round trip.
    /// </summary>
    [DataContract(IsReference=true)]
    public class View_CardControllerMessage : IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Key property: the setter compares first, so assigning the value it already holds never
        /// throws and raises no event, even on a tracked entity.
        /// </summary>
        [DataMember]
        public System.Guid CardUID
        {
            get { return _cardUID; }
            set
            {
                // Guid equality compares all sixteen bytes, so only a real change passes this test
                // and reaches the key guard below.
                if (_cardUID != value)
                {
                    // Both conditions must hold to block the change: with tracking disabled, or
                    // while the entity is still Added, key values may be assigned freely; for
                    // example, a tracked entity in Unchanged state with a different Guid lands
                    // here and throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardUID = value;
                    // The notification comes after the field is written, so handlers that read
                    // CardUID already see the new value.
                    OnPropertyChanged("CardUID");
                }
            }
        }
        private System.Guid _cardUID;
    
        /// <summary>
        /// Same key rule as CardUID: a new value while tracked and not Added throws
        /// InvalidOperationException before the field is touched.
        /// </summary>
        [DataMember]
        public System.Guid CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardholderUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private System.Guid _cardholderUID;
    
        /// <summary>
        /// For strings, != compares contents, not references, so an equal copy of the same code is
        /// skipped; null and an empty string count as different, and changing one to the other on a
        /// tracked, non-Added entity throws.
        /// </summary>
        [DataMember]
        public string CardCode
        {
            get { return _cardCode; }
            set
            {
                if (_cardCode != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardCode' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardCode = value;
                    OnPropertyChanged("CardCode");
                }
            }
        }
        private string _cardCode;
    
        /// <summary>
        /// Nullable values like this one have no key guard: they can change in any state, and each
        /// real change still goes through OnPropertyChanged and so marks an Unchanged entity as
        /// Modified.
        /// </summary>
        [DataMember]
        public Nullable<int> CardLocation
        {
            get { return _cardLocation; }
            set
            {
                // The lifted comparison treats null and a value as unequal, so moving from null to
                // 0 counts as a change and raises the event, while null to null does not.
                if(_cardLocation != value)
                {
                    _cardLocation = value;
                    OnPropertyChanged("CardLocation");
                }
            }
        }
        private Nullable<int> _cardLocation;
    
        /// <summary>
        /// A three-valued flag: null, true and false are all distinct to the change check, so null
        /// to false raises the event.
        /// </summary>
        [DataMember]
        public Nullable<bool> CardDeploy
        {
            get { return _cardDeploy; }
            set
            {
                if(_cardDeploy != value)
                {
                    _cardDeploy = value;
                    OnPropertyChanged("CardDeploy");
                }
            }
        }
        private Nullable<bool> _cardDeploy;
    
        /// <summary>
        /// Optional reference by Guid; assigning null clears it and, if a value was held, counts as
        /// a change like any other.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> AccessGroupUnitUID
        {
            get { return _accessGroupUnitUID; }
            set
            {
                if(_accessGroupUnitUID != value)
                {
                    _accessGroupUnitUID = value;
                    OnPropertyChanged("AccessGroupUnitUID");
                }
            }
        }
        private Nullable<System.Guid> _accessGroupUnitUID;
    
        /// <summary>
        /// Optional short; as with every nullable member here, no tracking state blocks a change.
        /// </summary>
        [DataMember]
        public Nullable<short> ReaderNumber
        {
            get { return _readerNumber; }
            set
            {
                if(_readerNumber != value)
                {
                    _readerNumber = value;
                    OnPropertyChanged("ReaderNumber");
                }
            }
        }
        private Nullable<short> _readerNumber;
    
        /// <summary>
        /// Key property like CardUID; the guard runs only when the new Guid differs from the stored
        /// one.
        /// </summary>
        [DataMember]
        public System.Guid ReaderUID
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
        private System.Guid _readerUID;
    
        /// <summary>
        /// Optional Guid with no key guard, unlike ReaderUID above.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if(_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Nullable<System.Guid> _controllerUID;
    
        /// <summary>
        /// Optional byte; any value from 0 to 255 or null is accepted with no range check in this
        /// setter.
        /// </summary>
        [DataMember]
        public Nullable<byte> ControllerStatus
        {
            get { return _controllerStatus; }
            set
            {
                if(_controllerStatus != value)
                {
                    _controllerStatus = value;
                    OnPropertyChanged("ControllerStatus");
                }
            }
        }
        private Nullable<byte> _controllerStatus;
    
        /// <summary>
        /// Even plain booleans are key members here, so flipping this flag on a tracked entity that
        /// is not Added throws instead of marking it Modified.
        /// </summary>
        [DataMember]
        public bool NeedEscort
        {
            get { return _needEscort; }
            set
            {
                if (_needEscort != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NeedEscort' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _needEscort = value;
                    OnPropertyChanged("NeedEscort");
                }
            }
        }
        private bool _needEscort;
    
        [DataMember]
        public bool IsSupervisor
        {
            get { return _isSupervisor; }
            set
            {
                if (_isSupervisor != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IsSupervisor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _isSupervisor = value;
                    OnPropertyChanged("IsSupervisor");
                }
            }
        }
        private bool _isSupervisor;
    
        /// <summary>
        /// Byte key property: any 0 to 255 value is accepted while assignment is allowed, with no
        /// further range check in the setter.
        /// </summary>
        [DataMember]
        public byte ActualAntipassbackLevel
        {
            get { return _actualAntipassbackLevel; }
            set
            {
                if (_actualAntipassbackLevel != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ActualAntipassbackLevel' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _actualAntipassbackLevel = value;
                    OnPropertyChanged("ActualAntipassbackLevel");
                }
            }
        }
        private byte _actualAntipassbackLevel;
    
        /// <summary>
        /// Key flag under the same rule; a same-value assignment is a no-op and never reaches the
        /// guard.
        /// </summary>
        [DataMember]
        public bool NoAntiPassback
        {
            get { return _noAntiPassback; }
            set
            {
                if (_noAntiPassback != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NoAntiPassback' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _noAntiPassback = value;
                    OnPropertyChanged("NoAntiPassback");
                }
            }
        }
        private bool _noAntiPassback;
    
        [DataMember]
        public bool KeepCardOnMotorizedReader
        {
            get { return _keepCardOnMotorizedReader; }
            set
            {
                if (_keepCardOnMotorizedReader != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'KeepCardOnMotorizedReader' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _keepCardOnMotorizedReader = value;
                    OnPropertyChanged("KeepCardOnMotorizedReader");
                }
            }
        }
        private bool _keepCardOnMotorizedReader;
    
        [DataMember]
        public bool GrantAccessForSupervisor
        {
            get { return _grantAccessForSupervisor; }
            set
            {
                if (_grantAccessForSupervisor != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'GrantAccessForSupervisor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _grantAccessForSupervisor = value;
                    OnPropertyChanged("GrantAccessForSupervisor");
                }
            }
        }
        private bool _grantAccessForSupervisor;
    
        [DataMember]
        public bool NoAccessDuringHoliday
        {
            get { return _noAccessDuringHoliday; }
            set
            {
                if (_noAccessDuringHoliday != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'NoAccessDuringHoliday' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _noAccessDuringHoliday = value;
                    OnPropertyChanged("NoAccessDuringHoliday");
                }
            }
        }
        private bool _noAccessDuringHoliday;
    
        /// <summary>
        /// Key flag under the same rule: only the Added state or disabled tracking lets a different
        /// value through.
        /// </summary>
        [DataMember]
        public bool MessageIsWaiting
        {
            get { return _messageIsWaiting; }
            set
            {
                if (_messageIsWaiting != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'MessageIsWaiting' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _messageIsWaiting = value;
                    OnPropertyChanged("MessageIsWaiting");
                }
            }
        }
        private bool _messageIsWaiting;
    
        [DataMember]
        public bool ResetAPBLevelWhenDownload
        {
            get { return _resetAPBLevelWhenDownload; }
            set
            {
                if (_resetAPBLevelWhenDownload != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ResetAPBLevelWhenDownload' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _resetAPBLevelWhenDownload = value;
                    OnPropertyChanged("ResetAPBLevelWhenDownload");
                }
            }
        }
        private bool _resetAPBLevelWhenDownload;
    
        /// <summary>
        /// String key property: contents are compared, and null versus empty string counts as a
        /// change that the guard can reject.
        /// </summary>
        [DataMember]
        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                if (_pinCode != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PinCode' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pinCode = value;
                    OnPropertyChanged("PinCode");
                }
            }
        }
        private string _pinCode;
    
        /// <summary>
        /// Byte key property with no range check beyond the byte type itself.
        /// </summary>
        [DataMember]
        public byte PersonalCrisisLevel
        {
            get { return _personalCrisisLevel; }
            set
            {
                if (_personalCrisisLevel != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'PersonalCrisisLevel' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _personalCrisisLevel = value;
                    OnPropertyChanged("PersonalCrisisLevel");
                }
            }
        }
        private byte _personalCrisisLevel;
    
        /// <summary>
        /// Byte key property; a change on a tracked, non-Added entity throws before the field is
        /// written.
        /// </summary>
        [DataMember]
        public byte CardStatus
        {
            get { return _cardStatus; }
            set
            {
                if (_cardStatus != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardStatus' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardStatus = value;
                    OnPropertyChanged("CardStatus");
                }
            }
        }
        private byte _cardStatus;
    
        /// <summary>
        /// Optional byte with no key guard, so it can change after tracking starts.
        /// </summary>
        [DataMember]
        public Nullable<byte> Purpose
        {
            get { return _purpose; }
            set
            {
                if(_purpose != value)
                {
                    _purpose = value;
                    OnPropertyChanged("Purpose");
                }
            }
        }
        private Nullable<byte> _purpose;
    
        /// <summary>
        /// Byte key property under the same guard as CardStatus.
        /// </summary>
        [DataMember]
        public byte CardholderStatus
        {
            get { return _cardholderStatus; }
            set
            {
                if (_cardholderStatus != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'CardholderStatus' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cardholderStatus = value;
                    OnPropertyChanged("CardholderStatus");
                }
            }
        }
        private byte _cardholderStatus;
    
        /// <summary>
        /// The optional Guid members from here to the end of the region are all unguarded and
        /// change freely in any tracking state.
        /// </summary>
        [DataMember]
        public Nullable<System.Guid> AccessGroupUID
        {
            get { return _accessGroupUID; }
            set
            {
                if(_accessGroupUID != value)
                {
                    _accessGroupUID = value;
                    OnPropertyChanged("AccessGroupUID");
                }
            }
        }
        private Nullable<System.Guid> _accessGroupUID;
    
        [DataMember]
        public Nullable<System.Guid> WeeklyProgramUID
        {
            get { return _weeklyProgramUID; }
            set
            {
                if(_weeklyProgramUID != value)
                {
                    _weeklyProgramUID = value;
                    OnPropertyChanged("WeeklyProgramUID");
                }
            }
        }
        private Nullable<System.Guid> _weeklyProgramUID;
    
        [DataMember]
        public Nullable<System.Guid> PersonalWeeklyProgramUID
        {
            get { return _personalWeeklyProgramUID; }
            set
            {
                if(_personalWeeklyProgramUID != value)
                {
                    _personalWeeklyProgramUID = value;
                    OnPropertyChanged("PersonalWeeklyProgramUID");
                }
            }
        }
        private Nullable<System.Guid> _personalWeeklyProgramUID;
    
        [DataMember]
        public Nullable<System.Guid> RealWpUID
        {
            get { return _realWpUID; }
            set
            {
                if(_realWpUID != value)
                {
                    _realWpUID = value;
                    OnPropertyChanged("RealWpUID");
                }
            }
        }
        private Nullable<System.Guid> _realWpUID;
    
        /// <summary>
        /// Last primitive member; Clone copies it just before AcceptChanges is called on the copy.
        /// </summary>
        [DataMember]
        public Nullable<short> WpMemoryLocation
        {
            get { return _wpMemoryLocation; }
            set
            {
                if(_wpMemoryLocation != value)
                {
                    _wpMemoryLocation = value;
                    OnPropertyChanged("WpMemoryLocation");
                }
            }
        }
        private Nullable<short> _wpMemoryLocation;
    
        #endregion

        #region INotifyPropertyChanged Members
    
        /// <summary>
        /// Runs after every real change to a primitive property; it updates the tracker state first
        /// and only then notifies listeners, so handlers see the entity already in its new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new entity leaves it Added and
            // editing a deleted one cannot bring it back; any other state, such as Unchanged,
            // becomes Modified. This step does not look at ChangeTrackingEnabled, so it applies
            // even while tracking is off.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                // Reading ChangeTracker here may create the tracker lazily, so even a fresh entity
                // gets one on its first property change.
                ChangeTracker.State = ObjectState.Modified;
            }
            // With no subscribers the delegate is null, and this check stops a
            // NullReferenceException.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Raises the same event as OnPropertyChanged but leaves the tracker state untouched, so
        /// calling it never turns the entity Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The event is implemented explicitly, so callers must go through an
        /// INotifyPropertyChanged reference to subscribe or unsubscribe.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        /// <summary>
        /// Backing delegate for the explicit event; it is not a DataMember, so subscribers are not
        /// serialized with the entity.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        #endregion
    
        #region ChangeTracking
    
        /// <summary>
        /// The tracker is itself a data member, so its state travels with the entity when
        /// serialized.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means this getter never returns null, which the setters and
                // OnPropertyChanged rely on.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    // Subscribing when the tracker is created ensures a later move to Deleted
                    // always reaches HandleObjectStateChanging.
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker keeps it from calling back into this entity after
                // it has been replaced.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                // Null is accepted here; the next read of the getter then creates and subscribes a
                // fresh tracker.
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Listens to the tracker's state-change notification and reacts only when the new state is
        /// Deleted.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                // Here ClearNavigationProperties has an empty body, so a move to Deleted has no
                // effect unless a derived class overrides it.
                ClearNavigationProperties();
            }
        }
        #endregion

        #region StartTracking
    
        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; derived classes can
        /// read it, and only these two callbacks set it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
    
        /// <summary>
        /// The serializer calls this before filling any data member, marking the span during which
        /// values are restored.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// The serializer calls this after all members are filled, so the steps below run on a
        /// fully restored object.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // From here on the key guards are active: after deserialization, changing any
            // non-nullable property throws unless the tracker state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

    /// <summary>
    /// Calls StopTracking and then StartTracking on this entity, in that order.
    /// </summary>
    public virtual void Unit()
        {
            this.StopTracking();
            this.StartTracking();
        }

    /// <summary>
    /// Fields start at their defaults (Guid.Empty, false, 0, null), and no tracker exists until
    /// ChangeTracker is first read.
    /// </summary>
    public View_CardControllerMessage() { }

    /// <summary>
    /// Builds a new instance and copies all 29 primitive values one by one; the change tracker, its
    /// state and any event subscribers are not copied.
    /// </summary>
    public virtual object Clone()
        {
            // The copy begins with default fields, so assigning a default value such as Guid.Empty
            // or false is skipped by the setter's equality check and raises nothing.
            View_CardControllerMessage instance = new View_CardControllerMessage();
            // Values go through the public setters, so each non-default copy runs
            // OnPropertyChanged on the copy; the first one creates the copy's tracker.
            instance.CardUID = this.CardUID;
            instance.CardholderUID = this.CardholderUID;
            instance.CardCode = this.CardCode;
            instance.CardLocation = this.CardLocation;
            instance.CardDeploy = this.CardDeploy;
            instance.AccessGroupUnitUID = this.AccessGroupUnitUID;
            instance.ReaderNumber = this.ReaderNumber;
            instance.ReaderUID = this.ReaderUID;
            instance.ControllerUID = this.ControllerUID;
            instance.ControllerStatus = this.ControllerStatus;
            instance.NeedEscort = this.NeedEscort;
            instance.IsSupervisor = this.IsSupervisor;
            instance.ActualAntipassbackLevel = this.ActualAntipassbackLevel;
            instance.NoAntiPassback = this.NoAntiPassback;
            instance.KeepCardOnMotorizedReader = this.KeepCardOnMotorizedReader;
            instance.GrantAccessForSupervisor = this.GrantAccessForSupervisor;
            instance.NoAccessDuringHoliday = this.NoAccessDuringHoliday;
            instance.MessageIsWaiting = this.MessageIsWaiting;
            instance.ResetAPBLevelWhenDownload = this.ResetAPBLevelWhenDownload;
            instance.PinCode = this.PinCode;
            instance.PersonalCrisisLevel = this.PersonalCrisisLevel;
            instance.CardStatus = this.CardStatus;
            instance.Purpose = this.Purpose;
            instance.CardholderStatus = this.CardholderStatus;
            instance.AccessGroupUID = this.AccessGroupUID;
            instance.WeeklyProgramUID = this.WeeklyProgramUID;
            instance.PersonalWeeklyProgramUID = this.PersonalWeeklyProgramUID;
            instance.RealWpUID = this.RealWpUID;
            instance.WpMemoryLocation = this.WpMemoryLocation;
            // AcceptChanges is called only after every value has been set.
            instance.AcceptChanges();
            return instance;
        }

        /// <summary>
        /// Called from HandleObjectStateChanging when the tracker moves to Deleted; the body here
        /// is empty, and a derived class can override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    }
}
