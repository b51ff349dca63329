/*
 * Holds one biometric template record, keyed by a GUID and optionally linked to a Cardholder, with
 * self-tracking state for WCF data services and DataContract serialization. Each scalar setter
 * ignores unchanged values and then calls OnPropertyChanged. That moves the shared
 * ObjectChangeTracker to Modified unless the entity is Added or Deleted, and raises
 * PropertyChanged. The Cardholder reference and the CardholderUID key are kept in step by
 * FixupCardholder, which also updates the Cardholder's BioTemplates collection and the tracker's
 * original values. While deserialization runs, IsDeserializing suppresses that fixup. When it
 * finishes, tracking is switched on, and from then on UID is frozen unless the state is Added.
 */
using System;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{

    #region BioTemplate
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataServiceKey("UID")]
    [EntitySet("BioTemplates")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Cardholder))]
    public class BioTemplate: IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Assigns a fresh random key through the UID setter, which also creates the lazy
        /// ChangeTracker and subscribes to its state changes.
        /// </summary>
        public BioTemplate()
        {
            UID = System.Guid.NewGuid();
        }

        /// <summary>
        /// Uses a caller-supplied key instead of generating one, going through the same setter
        /// checks as any other key assignment.
        /// </summary>
        public BioTemplate(System.Guid uid)
        {
            UID = uid;
        }

        #region Primitive Properties
    
        [DataMember]
        public System.Guid UID
        {
            get 
            { 
                return _uID; 
            }
            set
            {
                if (_uID != value)
                {
                    // Key changes are allowed only while tracking is off or the entity is still
                    // Added. For example, once tracking is on and the state is Modified, assigning
                    // a different GUID throws here, while assigning the same GUID is stopped
                    // earlier by the outer inequality check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        [DataMember]
        public string Name
        {
            get 
            { 
                return _name; 
            }
            set
            {
                // String inequality compares contents, so assigning an equal string raises no
                // event and leaves the tracker state as it is.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;
    
        [DataMember]
        public string Description
        {
            get 
            { 
                return _description; 
            }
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
        public Nullable<long> TemplateID
        {
            get 
            { 
                return _templateID; 
            }
            set
            {
                // The lifted != treats null and a value as different and two nulls as equal, so
                // assigning null over null is a no-op.
                if (_templateID != value)
                {
                    _templateID = value;
                    OnPropertyChanged("TemplateID");
                }
            }
        }
        private Nullable<long> _templateID;
    
        [DataMember]
        public Nullable<long> Owner
        {
            get 
            { 
                return _owner; 
            }
            set
            {
                if (_owner != value)
                {
                    _owner = value;
                    OnPropertyChanged("Owner");
                }
            }
        }
        private Nullable<long> _owner;
    
        [DataMember]
        public Nullable<bool> IsDeleted
        {
            get 
            { 
                return _isDeleted; 
            }
            set
            {
                if (_isDeleted != value)
                {
                    _isDeleted = value;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        private Nullable<bool> _isDeleted;
    
        [DataMember]
        public Nullable<System.Guid> CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    // The old key goes to the tracker before anything else changes, so the value
                    // handed over is the one from before this assignment.
                    ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
                    // Skipped during deserialization so that restoring the key cannot drop a
                    // Cardholder already restored in the same pass.
                    if (!IsDeserializing)
                    {                        
                        // A Cardholder whose UID no longer matches is detached. For example, with
                        // Cardholder UID Y and new key X: clearing Cardholder runs
                        // FixupCardholder, which removes this template from Y's collection and
                        // sets CardholderUID to null through this same setter. Then the line below
                        // stores X.
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    // Assigned after the Cardholder is cleared, so the null written by the nested
                    // fixup is overwritten with the requested key.
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private Nullable<System.Guid> _cardholderUID;
    
        [DataMember]
        public Nullable<long> Password
        {
            get 
            { 
                return _password; 
            }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        private Nullable<long> _password;
    
        [DataMember]
        public Nullable<byte> SensorVersion
        {
            get 
            { 
                return _sensorVersion; 
            }
            set
            {
                if (_sensorVersion != value)
                {
                    _sensorVersion = value;
                    OnPropertyChanged("SensorVersion");
                }
            }
        }
        private Nullable<byte> _sensorVersion;
    
        [DataMember]
        public Nullable<byte> TemplateVersion
        {
            get 
            { 
                return _templateVersion; 
            }
            set
            {
                if (_templateVersion != value)
                {
                    _templateVersion = value;
                    OnPropertyChanged("TemplateVersion");
                }
            }
        }
        private Nullable<byte> _templateVersion;
    
        [DataMember]
        public Nullable<byte> EnrollementReader
        {
            get 
            { 
                return _enrollementReader; 
            }
            set
            {
                if (_enrollementReader != value)
                {
                    _enrollementReader = value;
                    OnPropertyChanged("EnrollementReader");
                }
            }
        }
        private Nullable<byte> _enrollementReader;
    
        [DataMember]
        public string SecurityLevel
        {
            get 
            { 
                return _securityLevel; 
            }
            set
            {
                if (_securityLevel != value)
                {
                    _securityLevel = value;
                    OnPropertyChanged("SecurityLevel");
                }
            }
        }
        private string _securityLevel;
    
        [DataMember]
        public Nullable<byte> Finger
        {
            get 
            { 
                return _finger; 
            }
            set
            {
                if (_finger != value)
                {
                    _finger = value;
                    OnPropertyChanged("Finger");
                }
            }
        }
        private Nullable<byte> _finger;
    
        [DataMember]
        public Nullable<byte> AdminLevel
        {
            get 
            { 
                return _adminLevel; 
            }
            set
            {
                if (_adminLevel != value)
                {
                    _adminLevel = value;
                    OnPropertyChanged("AdminLevel");
                }
            }
        }
        private Nullable<byte> _adminLevel;
    
        [DataMember]
        public Nullable<byte> Schedule
        {
            get 
            { 
                return _schedule; 
            }
            set
            {
                if (_schedule != value)
                {
                    _schedule = value;
                    OnPropertyChanged("Schedule");
                }
            }
        }
        private Nullable<byte> _schedule;
    
        [DataMember]
        public Nullable<byte> SecurityThreshold
        {
            get 
            { 
                return _securityThreshold; 
            }
            set
            {
                if (_securityThreshold != value)
                {
                    _securityThreshold = value;
                    OnPropertyChanged("SecurityThreshold");
                }
            }
        }
        private Nullable<byte> _securityThreshold;
    
        [DataMember]
        public byte[] NoiseLevel
        {
            get 
            { 
                return _noiseLevel; 
            }
            set
            {
                // Arrays compare by reference here. Writing new bytes into the same array raises
                // no notification and does not mark the entity Modified; only a different array
                // instance counts as a change.
                if (_noiseLevel != value)
                {
                    _noiseLevel = value;
                    OnPropertyChanged("NoiseLevel");
                }
            }
        }
        private byte[] _noiseLevel;
    
        [DataMember]
        public byte[] Corramb
        {
            get 
            { 
                return _corramb; 
            }
            set
            {
                if (_corramb != value)
                {
                    _corramb = value;
                    OnPropertyChanged("Corramb");
                }
            }
        }
        private byte[] _corramb;
    
        [DataMember]
        public byte[] Ihcore
        {
            get 
            { 
                return _ihcore; 
            }
            set
            {
                if (_ihcore != value)
                {
                    _ihcore = value;
                    OnPropertyChanged("Ihcore");
                }
            }
        }
        private byte[] _ihcore;
    
        [DataMember]
        public byte[] Ivcore
        {
            get 
            { 
                return _ivcore; 
            }
            set
            {
                if (_ivcore != value)
                {
                    _ivcore = value;
                    OnPropertyChanged("Ivcore");
                }
            }
        }
        private byte[] _ivcore;
    
        [DataMember]
        public Nullable<byte> TempXoffset
        {
            get 
            { 
                return _tempXoffset; 
            }
            set
            {
                if (_tempXoffset != value)
                {
                    _tempXoffset = value;
                    OnPropertyChanged("TempXoffset");
                }
            }
        }
        private Nullable<byte> _tempXoffset;
    
        [DataMember]
        public Nullable<byte> TempYoffset
        {
            get 
            { 
                return _tempYoffset; 
            }
            set
            {
                if (_tempYoffset != value)
                {
                    _tempYoffset = value;
                    OnPropertyChanged("TempYoffset");
                }
            }
        }
        private Nullable<byte> _tempYoffset;
    
        [DataMember]
        public Nullable<byte> BioIndex
        {
            get 
            { 
                return _bioIndex; 
            }
            set
            {
                if (_bioIndex != value)
                {
                    _bioIndex = value;
                    OnPropertyChanged("BioIndex");
                }
            }
        }
        private Nullable<byte> _bioIndex;
    
        [DataMember]
        public byte[] Inphase
        {
            get 
            { 
                return _inphase; 
            }
            set
            {
                if (_inphase != value)
                {
                    _inphase = value;
                    OnPropertyChanged("Inphase");
                }
            }
        }
        private byte[] _inphase;
    
        [DataMember]
        public byte[] FingerPrintImage
        {
            get 
            { 
                return _fingerPrintImage; 
            }
            set
            {
                if (_fingerPrintImage != value)
                {
                    _fingerPrintImage = value;
                    OnPropertyChanged("FingerPrintImage");
                }
            }
        }
        private byte[] _fingerPrintImage;
    
        [DataMember]
        public Nullable<byte> Quantity
        {
            get 
            { 
                return _quantity; 
            }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
        }
        private Nullable<byte> _quantity;
    
        [DataMember]
        public Nullable<byte> BioContent
        {
            get 
            { 
                return _bioContent; 
            }
            set
            {
                if (_bioContent != value)
                {
                    _bioContent = value;
                    OnPropertyChanged("BioContent");
                }
            }
        }
        private Nullable<byte> _bioContent;
    
        [DataMember]
        public Nullable<byte> DuressFinger
        {
            get 
            { 
                return _duressFinger; 
            }
            set
            {
                if (_duressFinger != value)
                {
                    _duressFinger = value;
                    OnPropertyChanged("DuressFinger");
                }
            }
        }
        private Nullable<byte> _duressFinger;

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public Cardholder Cardholder
        {
            get
            {
                return _cardholder;
            }
            set
            {
                // Compared by reference, so only a different Cardholder instance triggers fixup,
                // even if two instances share a UID.
                if (!ReferenceEquals(_cardholder, value))
                {
                    // The old reference is kept so FixupCardholder can take this template out of
                    // its collection and record it as the original value.
                    var previousValue = _cardholder;
                    _cardholder = value;
                    FixupCardholder(previousValue);
                    // Navigation changes raise PropertyChanged but do not touch the entity state
                    // here; the original reference is recorded by FixupCardholder and the key
                    // change goes through the CardholderUID setter.
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        private Cardholder _cardholder;

        #endregion


        #region Change Tracking
    
        /// <summary>
        /// Added and Deleted take precedence over Modified: an unsaved entity stays Added and one
        /// pending deletion stays Deleted. Any other state becomes Modified on any scalar change,
        /// whether or not ChangeTrackingEnabled is set.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference, not through a BioTemplate-typed one.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access so every setter, including the one run by the
                // constructors, finds a tracker. The deletion handler is wired here because no
                // constructor does it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker first means only the current tracker's state changes
                // can clear navigation properties; a tracker assigned during deserialization is
                // hooked up the same way.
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
        private ObjectChangeTracker _changeTracker;

         private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches the Cardholder. Through FixupCardholder, that removes this
            // template from the Cardholder's BioTemplates and nulls CardholderUID.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The CardholderUID
        /// setter and FixupCardholder check it to skip relationship fixup.
        /// </summary>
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
            // Tracking is switched on only after every member is restored. From this point the UID
            // key check and the original-value bookkeeping in FixupCardholder apply.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion

        /// <summary>
        /// Break all NavigationProperty relation to this Entity to be used when client calls DetachAll on the Context
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // Takes the key from the referenced Cardholder when there is one, otherwise the scalar
            // key, because clearing the reference on the next line nulls CardholderUID through
            // FixupCardholder.
            var tempCardholderUID = this.Cardholder == null ? this.CardholderUID : (System.Guid?) this.Cardholder.UID;
            this.Cardholder = null;
            // Restores the key so the template stays linked by value only. For example, with a
            // Cardholder whose UID is G, the key goes from G to null and back to G, and this
            // template leaves that Cardholder's BioTemplates.
            this.CardholderUID = tempCardholderUID;
            this.StartTracking();
        }
        
        /// <summary>
        /// Same text as the navigation property's name and as the OriginalValues key used by
        /// FixupCardholder.
        /// </summary>
        public static readonly string CardholderName = "Cardholder";

        #region ICloneable

        /// <summary>
        /// Returns a clone of the Entity
        /// </summary>
        /// <returns>Clone of the Entity</returns>
        public virtual object Clone()
        {
            // The new instance gets its own random key first, which the next line replaces with
            // this entity's key.
            var clone = new BioTemplate();

            clone.UID = this.UID;
            clone.Name = this.Name;
            clone.Description = this.Description;
            clone.TemplateID = this.TemplateID;
            clone.Owner = this.Owner;
            clone.IsDeleted = this.IsDeleted;
            // Only the key is copied, not the Cardholder reference, so the clone is not added to
            // any Cardholder's BioTemplates.
            clone.CardholderUID = this.CardholderUID;
            clone.Password = this.Password;
            clone.SensorVersion = this.SensorVersion;
            clone.TemplateVersion = this.TemplateVersion;
            clone.EnrollementReader = this.EnrollementReader;
            clone.SecurityLevel = this.SecurityLevel;
            clone.Finger = this.Finger;
            clone.AdminLevel = this.AdminLevel;
            clone.Schedule = this.Schedule;
            clone.SecurityThreshold = this.SecurityThreshold;
            // Byte arrays are copied by reference, so the clone and the source share the same
            // array instances; changing bytes in one shows in the other.
            clone.NoiseLevel = this.NoiseLevel;
            clone.Corramb = this.Corramb;
            clone.Ihcore = this.Ihcore;
            clone.Ivcore = this.Ivcore;
            clone.TempXoffset = this.TempXoffset;
            clone.TempYoffset = this.TempYoffset;
            clone.BioIndex = this.BioIndex;
            clone.Inphase = this.Inphase;
            clone.FingerPrintImage = this.FingerPrintImage;
            clone.Quantity = this.Quantity;
            clone.BioContent = this.BioContent;
            clone.DuressFinger = this.DuressFinger;

            clone.AcceptChanges();
            return clone;
        }

        #endregion
        
        /// <summary>
        /// Called by the Deleted handler; a derived class can override it to clear further
        /// references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Cardholder = null;
        }

        #region Association Fixup

        private void FixupCardholder(Cardholder previousValue, bool skipKeys = false)
        {
            // Returns before touching either end of the link or the tracker while deserialization
            // runs.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains check leaves the old Cardholder's collection alone when it no longer
            // holds this template.
            if (previousValue != null && previousValue.BioTemplates.Contains(this))
            {
                previousValue.BioTemplates.Remove(this);
            }

            if (Cardholder != null)
            {
                // The Contains check keeps a single entry for this template in the new
                // Cardholder's collection.
                if (!Cardholder.BioTemplates.Contains(this))
                {
                    Cardholder.BioTemplates.Add(this);
                }

                // The key follows the reference. The CardholderUID setter then sees a matching UID
                // and does not clear the Cardholder again.
                CardholderUID = Cardholder.UID;
            }
            else if (!skipKeys)
            {
                // Passing skipKeys true keeps CardholderUID when the reference is cleared. The one
                // call in this class, from the Cardholder setter, passes no flag, so there
                // clearing the reference also clears the key.
                CardholderUID = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value originally recorded, the entry is dropped
                // as if nothing changed. For example, after changing A to B records A, setting it
                // back to A finds that entry and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Cardholder"], Cardholder))
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                // A newly linked Cardholder whose tracking is off has StartTracking called on it,
                // so tracking is enabled on both sides of the link.
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cardholder.StartTracking();
                }
            }
        }

        #endregion

    }
    #endregion

    
}
