/*
 * Holds a cardholder's extra custom values (five nullable booleans, five nullable integers, five
 * nullable dates and twenty strings) as a self-tracking entity that shares its key with one
 * Cardholder. Every scalar setter ignores an unchanged value; otherwise it stores the value and
 * calls OnPropertyChanged, which raises PropertyChanged and sets the tracker state to Modified
 * unless the state is Added or Deleted. Setting Cardholder runs FixupCardholder, which keeps the
 * cardholder's back reference and the shared UID in step and records the replaced cardholder as an
 * original value. The deserialization callbacks open a window in which that fixup is skipped, and
 * they switch tracking on when the window closes.
 */
namespace RALNONO.Common.Entities {
    #region Contexts
    
    using System;
    using System.ComponentModel;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// The entity set and key attributes expose the type through a data service keyed by UID.
    /// IsReference=true lets the data contract serializer keep the two-way link with Cardholder as
    /// shared references instead of writing it out endlessly. KnownType admits Cardholder in the
    /// serialized graph.
    /// </summary>
    [EntitySet("CardholderCustomizedFields")]
    [DataServiceKey("UID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Cardholder))]
    public class CardholderCustomizedField: IObjectWithChangeTracker, INotifyPropertyChanged, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Primary key, which is also the key of the related Cardholder. Once tracking is enabled,
        /// it can change only while the entity is Added. The check runs before anything is written,
        /// so a rejected assignment leaves the object untouched.
        /// </summary>
        [DataMember()]
        public Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // During deserialization, members arrive in any order, so the key is stored
                    // without touching Cardholder. Outside deserialization, a key that no longer
                    // matches the attached cardholder detaches it, and through FixupCardholder
                    // that also clears the cardholder's back reference.
                    if (!IsDeserializing)
                    {
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    // Example: with tracking off and a Cardholder whose UID is A, assigning B
                    // first sets Cardholder to null and then stores B, so the entity ends up
                    // detached with key B.
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;
    
        /// <summary>
        /// First of five nullable boolean slots. Like every scalar below it, it is a plain stored
        /// value with no validation. Null counts as a distinct value, so changing true to null
        /// raises a change.
        /// </summary>
        [DataMember()]
        public Nullable<bool> CF_BoolField_1
        {
            get
            {
                return _cF_BoolField_1;
            }
            set
            {
                // The lifted != compares both HasValue and the value, so assigning the current
                // value, including null over null, raises nothing and leaves the tracker state as
                // it is.
                if (_cF_BoolField_1 != value)
                {
                    _cF_BoolField_1 = value;
                    OnPropertyChanged("CF_BoolField_1");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_1;
    
        [DataMember()]
        public Nullable<bool> CF_BoolField_2
        {
            get
            {
                return _cF_BoolField_2;
            }
            set
            {
                if (_cF_BoolField_2 != value)
                {
                    _cF_BoolField_2 = value;
                    OnPropertyChanged("CF_BoolField_2");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_2;
    
        [DataMember()]
        public Nullable<bool> CF_BoolField_3
        {
            get
            {
                return _cF_BoolField_3;
            }
            set
            {
                if (_cF_BoolField_3 != value)
                {
                    _cF_BoolField_3 = value;
                    OnPropertyChanged("CF_BoolField_3");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_3;
    
        [DataMember()]
        public Nullable<bool> CF_BoolField_4
        {
            get
            {
                return _cF_BoolField_4;
            }
            set
            {
                if (_cF_BoolField_4 != value)
                {
                    _cF_BoolField_4 = value;
                    OnPropertyChanged("CF_BoolField_4");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_4;
    
        [DataMember()]
        public Nullable<bool> CF_BoolField_5
        {
            get
            {
                return _cF_BoolField_5;
            }
            set
            {
                if (_cF_BoolField_5 != value)
                {
                    _cF_BoolField_5 = value;
                    OnPropertyChanged("CF_BoolField_5");
                }
            }
        }
        private Nullable<bool> _cF_BoolField_5;
    
        /// <summary>
        /// Five nullable integer slots follow the same store-then-notify pattern. No range is
        /// enforced, so any int or null is accepted.
        /// </summary>
        [DataMember()]
        public Nullable<int> CF_IntField_1
        {
            get
            {
                return _cF_IntField_1;
            }
            set
            {
                if (_cF_IntField_1 != value)
                {
                    _cF_IntField_1 = value;
                    OnPropertyChanged("CF_IntField_1");
                }
            }
        }
        private Nullable<int> _cF_IntField_1;
    
        [DataMember()]
        public Nullable<int> CF_IntField_2
        {
            get
            {
                return _cF_IntField_2;
            }
            set
            {
                if (_cF_IntField_2 != value)
                {
                    _cF_IntField_2 = value;
                    OnPropertyChanged("CF_IntField_2");
                }
            }
        }
        private Nullable<int> _cF_IntField_2;
    
        [DataMember()]
        public Nullable<int> CF_IntField_3
        {
            get
            {
                return _cF_IntField_3;
            }
            set
            {
                if (_cF_IntField_3 != value)
                {
                    _cF_IntField_3 = value;
                    OnPropertyChanged("CF_IntField_3");
                }
            }
        }
        private Nullable<int> _cF_IntField_3;
    
        [DataMember()]
        public Nullable<int> CF_IntField_4
        {
            get
            {
                return _cF_IntField_4;
            }
            set
            {
                if (_cF_IntField_4 != value)
                {
                    _cF_IntField_4 = value;
                    OnPropertyChanged("CF_IntField_4");
                }
            }
        }
        private Nullable<int> _cF_IntField_4;
    
        [DataMember()]
        public Nullable<int> CF_IntField_5
        {
            get
            {
                return _cF_IntField_5;
            }
            set
            {
                if (_cF_IntField_5 != value)
                {
                    _cF_IntField_5 = value;
                    OnPropertyChanged("CF_IntField_5");
                }
            }
        }
        private Nullable<int> _cF_IntField_5;
    
        /// <summary>
        /// Five nullable DateTime slots. DateTime equality compares ticks only, so assigning the
        /// same instant with a different Kind counts as unchanged and the stored Kind is kept.
        /// </summary>
        [DataMember()]
        public Nullable<System.DateTime> CF_DateTimeField_1
        {
            get
            {
                return _cF_DateTimeField_1;
            }
            set
            {
                if (_cF_DateTimeField_1 != value)
                {
                    _cF_DateTimeField_1 = value;
                    OnPropertyChanged("CF_DateTimeField_1");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_1;
    
        [DataMember()]
        public Nullable<System.DateTime> CF_DateTimeField_2
        {
            get
            {
                return _cF_DateTimeField_2;
            }
            set
            {
                if (_cF_DateTimeField_2 != value)
                {
                    _cF_DateTimeField_2 = value;
                    OnPropertyChanged("CF_DateTimeField_2");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_2;
    
        [DataMember()]
        public Nullable<System.DateTime> CF_DateTimeField_3
        {
            get
            {
                return _cF_DateTimeField_3;
            }
            set
            {
                if (_cF_DateTimeField_3 != value)
                {
                    _cF_DateTimeField_3 = value;
                    OnPropertyChanged("CF_DateTimeField_3");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_3;
    
        [DataMember()]
        public Nullable<System.DateTime> CF_DateTimeField_4
        {
            get
            {
                return _cF_DateTimeField_4;
            }
            set
            {
                if (_cF_DateTimeField_4 != value)
                {
                    _cF_DateTimeField_4 = value;
                    OnPropertyChanged("CF_DateTimeField_4");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_4;
    
        [DataMember()]
        public Nullable<System.DateTime> CF_DateTimeField_5
        {
            get
            {
                return _cF_DateTimeField_5;
            }
            set
            {
                if (_cF_DateTimeField_5 != value)
                {
                    _cF_DateTimeField_5 = value;
                    OnPropertyChanged("CF_DateTimeField_5");
                }
            }
        }
        private Nullable<System.DateTime> _cF_DateTimeField_5;
    
        /// <summary>
        /// Twenty string slots follow. No length or content checks are made here.
        /// </summary>
        [DataMember()]
        public string CF_StringField_1
        {
            get
            {
                return _cF_StringField_1;
            }
            set
            {
                // String != compares by value, so an equal but distinct string instance is
                // ignored. Null and an empty string count as different values and do raise a
                // change.
                if (_cF_StringField_1 != value)
                {
                    _cF_StringField_1 = value;
                    OnPropertyChanged("CF_StringField_1");
                }
            }
        }
        private string _cF_StringField_1;
    
        [DataMember()]
        public string CF_StringField_2
        {
            get
            {
                return _cF_StringField_2;
            }
            set
            {
                if (_cF_StringField_2 != value)
                {
                    _cF_StringField_2 = value;
                    OnPropertyChanged("CF_StringField_2");
                }
            }
        }
        private string _cF_StringField_2;
    
        [DataMember()]
        public string CF_StringField_3
        {
            get
            {
                return _cF_StringField_3;
            }
            set
            {
                if (_cF_StringField_3 != value)
                {
                    _cF_StringField_3 = value;
                    OnPropertyChanged("CF_StringField_3");
                }
            }
        }
        private string _cF_StringField_3;
    
        [DataMember()]
        public string CF_StringField_4
        {
            get
            {
                return _cF_StringField_4;
            }
            set
            {
                if (_cF_StringField_4 != value)
                {
                    _cF_StringField_4 = value;
                    OnPropertyChanged("CF_StringField_4");
                }
            }
        }
        private string _cF_StringField_4;
    
        [DataMember()]
        public string CF_StringField_5
        {
            get
            {
                return _cF_StringField_5;
            }
            set
            {
                if (_cF_StringField_5 != value)
                {
                    _cF_StringField_5 = value;
                    OnPropertyChanged("CF_StringField_5");
                }
            }
        }
        private string _cF_StringField_5;
    
        [DataMember()]
        public string CF_StringField_6
        {
            get
            {
                return _cF_StringField_6;
            }
            set
            {
                if (_cF_StringField_6 != value)
                {
                    _cF_StringField_6 = value;
                    OnPropertyChanged("CF_StringField_6");
                }
            }
        }
        private string _cF_StringField_6;
    
        [DataMember()]
        public string CF_StringField_7
        {
            get
            {
                return _cF_StringField_7;
            }
            set
            {
                if (_cF_StringField_7 != value)
                {
                    _cF_StringField_7 = value;
                    OnPropertyChanged("CF_StringField_7");
                }
            }
        }
        private string _cF_StringField_7;
    
        [DataMember()]
        public string CF_StringField_8
        {
            get
            {
                return _cF_StringField_8;
            }
            set
            {
                if (_cF_StringField_8 != value)
                {
                    _cF_StringField_8 = value;
                    OnPropertyChanged("CF_StringField_8");
                }
            }
        }
        private string _cF_StringField_8;
    
        [DataMember()]
        public string CF_StringField_9
        {
            get
            {
                return _cF_StringField_9;
            }
            set
            {
                if (_cF_StringField_9 != value)
                {
                    _cF_StringField_9 = value;
                    OnPropertyChanged("CF_StringField_9");
                }
            }
        }
        private string _cF_StringField_9;
    
        [DataMember()]
        public string CF_StringField_10
        {
            get
            {
                return _cF_StringField_10;
            }
            set
            {
                if (_cF_StringField_10 != value)
                {
                    _cF_StringField_10 = value;
                    OnPropertyChanged("CF_StringField_10");
                }
            }
        }
        private string _cF_StringField_10;
    
        [DataMember()]
        public string CF_StringField_11
        {
            get
            {
                return _cF_StringField_11;
            }
            set
            {
                if (_cF_StringField_11 != value)
                {
                    _cF_StringField_11 = value;
                    OnPropertyChanged("CF_StringField_11");
                }
            }
        }
        private string _cF_StringField_11;
    
        [DataMember()]
        public string CF_StringField_12
        {
            get
            {
                return _cF_StringField_12;
            }
            set
            {
                if (_cF_StringField_12 != value)
                {
                    _cF_StringField_12 = value;
                    OnPropertyChanged("CF_StringField_12");
                }
            }
        }
        private string _cF_StringField_12;
    
        [DataMember()]
        public string CF_StringField_13
        {
            get
            {
                return _cF_StringField_13;
            }
            set
            {
                if (_cF_StringField_13 != value)
                {
                    _cF_StringField_13 = value;
                    OnPropertyChanged("CF_StringField_13");
                }
            }
        }
        private string _cF_StringField_13;
    
        [DataMember()]
        public string CF_StringField_14
        {
            get
            {
                return _cF_StringField_14;
            }
            set
            {
                if (_cF_StringField_14 != value)
                {
                    _cF_StringField_14 = value;
                    OnPropertyChanged("CF_StringField_14");
                }
            }
        }
        private string _cF_StringField_14;
    
        [DataMember()]
        public string CF_StringField_15
        {
            get
            {
                return _cF_StringField_15;
            }
            set
            {
                if (_cF_StringField_15 != value)
                {
                    _cF_StringField_15 = value;
                    OnPropertyChanged("CF_StringField_15");
                }
            }
        }
        private string _cF_StringField_15;
    
        [DataMember()]
        public string CF_StringField_16
        {
            get
            {
                return _cF_StringField_16;
            }
            set
            {
                if (_cF_StringField_16 != value)
                {
                    _cF_StringField_16 = value;
                    OnPropertyChanged("CF_StringField_16");
                }
            }
        }
        private string _cF_StringField_16;
    
        [DataMember()]
        public string CF_StringField_17
        {
            get
            {
                return _cF_StringField_17;
            }
            set
            {
                if (_cF_StringField_17 != value)
                {
                    _cF_StringField_17 = value;
                    OnPropertyChanged("CF_StringField_17");
                }
            }
        }
        private string _cF_StringField_17;
    
        [DataMember()]
        public string CF_StringField_18
        {
            get
            {
                return _cF_StringField_18;
            }
            set
            {
                if (_cF_StringField_18 != value)
                {
                    _cF_StringField_18 = value;
                    OnPropertyChanged("CF_StringField_18");
                }
            }
        }
        private string _cF_StringField_18;
    
        [DataMember()]
        public string CF_StringField_19
        {
            get
            {
                return _cF_StringField_19;
            }
            set
            {
                if (_cF_StringField_19 != value)
                {
                    _cF_StringField_19 = value;
                    OnPropertyChanged("CF_StringField_19");
                }
            }
        }
        private string _cF_StringField_19;
    
        /// <summary>
        /// Last string slot. Clone copies slots by name, so any new slot must also be added there
        /// or copies will silently drop it.
        /// </summary>
        [DataMember()]
        public string CF_StringField_20
        {
            get
            {
                return _cF_StringField_20;
            }
            set
            {
                if (_cF_StringField_20 != value)
                {
                    _cF_StringField_20 = value;
                    OnPropertyChanged("CF_StringField_20");
                }
            }
        }
        private string _cF_StringField_20;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Principal end of the identifying one-to-one relationship. Outside deserialization,
        /// FixupCardholder copies the attached cardholder's key into this entity's UID.
        /// </summary>
        [DataMember]
        public Cardholder Cardholder
        {
            get
            {
                return _cardholder;
            }
            set
            {
                // This is a reference comparison, so assigning a different instance with the same
                // UID still counts as a change and runs the fixup.
                if (!ReferenceEquals(_cardholder, value))
                {
                    // A null value skips the key check, so detaching never throws here. Attaching
                    // a cardholder with a different key throws when tracking is on and the entity
                    // is not Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent.
                        if (UID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old value is captured before the field is overwritten because
                    // FixupCardholder needs it. It uses it both to clear the old back reference
                    // and to record it as the original value.
                    var previousValue = _cardholder;
                    _cardholder = value;
                    FixupCardholder(previousValue);
                    // Navigation changes notify listeners without marking the entity Modified.
                    // Instead, FixupCardholder records the change in the tracker's OriginalValues.
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        private Cardholder _cardholder;

        #endregion

        #region ChangeTracking
        
        /// <summary>
        /// Private backing event. Subscribing is possible only through the explicit interface event
        /// below, so listeners must hold an INotifyPropertyChanged reference.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;
        #pragma warning disable 0067
        /// <summary>
        /// Handlers added here are stored on the private event that both OnPropertyChanged and
        /// OnNavigationPropertyChanged raise.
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
        #pragma warning restore 0067
        
        /// <summary>
        /// Every scalar setter calls this after writing its field, so handlers read the new value.
        /// Added and Deleted are left alone so that a new entity stays Added and a deleted one
        /// stays Deleted; any other state becomes Modified. The state is changed whether or not
        /// ChangeTrackingEnabled is set.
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

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The tracker is created on first read, so the setters and OnPropertyChanged never see
        /// null here. Each tracker created or assigned is hooked to HandleObjectStateChanging, so a
        /// move to Deleted clears the navigation property.
        /// </summary>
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
                // Unhooking the old tracker first stops a replaced tracker from clearing this
                // entity's Cardholder when that tracker later changes state. Assigning null is
                // allowed; the next read then creates a fresh tracker.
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

        #pragma warning disable 1591
    
        /// <summary>
        /// Name of the navigation property. It is the same text that FixupCardholder uses as the
        /// OriginalValues key.
        /// </summary>
        public static readonly string CardholderName = "Cardholder";

        #pragma warning restore 1591
    
        #endregion

        #region ObjectState Management
        /// <summary>
        /// Clearing Cardholder on delete goes through the Cardholder setter and its fixup, so the
        /// cardholder's back reference to this object is removed as well.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Has the signature of an ObjectStateChanging handler. When the raising object's new state
        /// is Deleted, this entity is marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if(e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the relationship and the tracker's original value in step after
        /// Cardholder changes.
        /// </summary>
        private void FixupCardholder(Cardholder previousValue)
        {
            // During deserialization, both ends are restored directly from the stream, so no back
            // references or original values are written.
            if (IsDeserializing)
            {
                return;
            }
    
            // The old cardholder's back reference is cleared only when it still points to this
            // object. A cardholder already linked to another custom-field object is not disturbed.
            if (previousValue != null && ReferenceEquals(previousValue.CardholderCustomizedField, this))
            {
                previousValue.CardholderCustomizedField = null;
            }
    
            // Linking the new cardholder and copying its key into UID keeps the shared key. The
            // UID setter does not throw here, because the Cardholder setter already rejected a
            // mismatched key whenever tracking was on outside the Added state.
            if (Cardholder != null)
            {
                Cardholder.CardholderCustomizedField = this;
                UID = Cardholder.UID;
    
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the cardholder is set back to the recorded original, the entry is dropped so
                // the relationship no longer reads as changed. Otherwise the previous cardholder
                // is recorded. Example: with original A, setting B records A; setting A again
                // finds A in the entry and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && (ChangeTracker.OriginalValues["Cardholder"] == Cardholder))
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                // A cardholder attached while this entity is tracked is put under tracking as
                // well, so its own later changes are recorded.
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cardholder.StartTracking();
                }
            }
        }
    

        #endregion

        #region Check for Changes

        /// <summary>
        /// Detaches the cardholder while keeping its key, without tracking the change.
        /// </summary>
        public virtual void Unit()
        {
            // The detach and the key restore run between StopTracking and StartTracking, so the
            // entity is tracking again when the method returns.
            this.StopTracking();
    
            Guid cardholderUID;
            // The key is taken from the attached cardholder when there is one; otherwise the
            // current UID is kept. Example: with Cardholder.UID and UID both A, the entity ends
            // with Cardholder null and UID A.
            if (Cardholder!=null)
            {
                cardholderUID = Cardholder.UID;
            }
            else
            {
                cardholderUID = UID;
            }
    
            // Setting null runs FixupCardholder, which clears the cardholder's back reference if
            // it points to this object.
            Cardholder = null;
            UID = cardholderUID;
    
            this.StartTracking();
        }

        #endregion

        #region Deserialization Methods
        
        /// <summary>
        /// The data contract serializer raises this before it reads members. The flag stops the UID
        /// setter and FixupCardholder from rewriting links while the graph is only partly restored.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on for every deserialized instance, so changes made after it
            // arrives are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
        /// <summary>
        /// Only the two serialization callbacks above set this flag.
        /// </summary>
        protected bool IsDeserializing
        {
            get;
            private set;
        }

        #endregion

        #region Fix-up

        /// <summary>
        /// Creates a copy of the scalar properties with its changes accepted.
        /// </summary>
        /// <returns>Object</returns>
        object System.ICloneable.Clone()
        {
            // The explicit ICloneable member forwards to the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Builds a new instance and copies the key and all 35 scalar slots through their setters.
        /// Cardholder, ChangeTracker and any original values are not copied, so the copy has no
        /// relationship and its own tracker.
        /// </summary>
        public virtual CardholderCustomizedField Clone()
        {
            // No required cloning of nested and navigation properties.
    
            var cardholderCustomizedField = new CardholderCustomizedField();
            cardholderCustomizedField.UID = this.UID;
            cardholderCustomizedField.CF_BoolField_1 = this.CF_BoolField_1;
            cardholderCustomizedField.CF_BoolField_2 = this.CF_BoolField_2;
            cardholderCustomizedField.CF_BoolField_3 = this.CF_BoolField_3;
            cardholderCustomizedField.CF_BoolField_4 = this.CF_BoolField_4;
            cardholderCustomizedField.CF_BoolField_5 = this.CF_BoolField_5;
            cardholderCustomizedField.CF_IntField_1 = this.CF_IntField_1;
            cardholderCustomizedField.CF_IntField_2 = this.CF_IntField_2;
            cardholderCustomizedField.CF_IntField_3 = this.CF_IntField_3;
            cardholderCustomizedField.CF_IntField_4 = this.CF_IntField_4;
            cardholderCustomizedField.CF_IntField_5 = this.CF_IntField_5;
            cardholderCustomizedField.CF_DateTimeField_1 = this.CF_DateTimeField_1;
            cardholderCustomizedField.CF_DateTimeField_2 = this.CF_DateTimeField_2;
            cardholderCustomizedField.CF_DateTimeField_3 = this.CF_DateTimeField_3;
            cardholderCustomizedField.CF_DateTimeField_4 = this.CF_DateTimeField_4;
            cardholderCustomizedField.CF_DateTimeField_5 = this.CF_DateTimeField_5;
            cardholderCustomizedField.CF_StringField_1 = this.CF_StringField_1;
            cardholderCustomizedField.CF_StringField_2 = this.CF_StringField_2;
            cardholderCustomizedField.CF_StringField_3 = this.CF_StringField_3;
            cardholderCustomizedField.CF_StringField_4 = this.CF_StringField_4;
            cardholderCustomizedField.CF_StringField_5 = this.CF_StringField_5;
            cardholderCustomizedField.CF_StringField_6 = this.CF_StringField_6;
            cardholderCustomizedField.CF_StringField_7 = this.CF_StringField_7;
            cardholderCustomizedField.CF_StringField_8 = this.CF_StringField_8;
            cardholderCustomizedField.CF_StringField_9 = this.CF_StringField_9;
            cardholderCustomizedField.CF_StringField_10 = this.CF_StringField_10;
            cardholderCustomizedField.CF_StringField_11 = this.CF_StringField_11;
            cardholderCustomizedField.CF_StringField_12 = this.CF_StringField_12;
            cardholderCustomizedField.CF_StringField_13 = this.CF_StringField_13;
            cardholderCustomizedField.CF_StringField_14 = this.CF_StringField_14;
            cardholderCustomizedField.CF_StringField_15 = this.CF_StringField_15;
            cardholderCustomizedField.CF_StringField_16 = this.CF_StringField_16;
            cardholderCustomizedField.CF_StringField_17 = this.CF_StringField_17;
            cardholderCustomizedField.CF_StringField_18 = this.CF_StringField_18;
            cardholderCustomizedField.CF_StringField_19 = this.CF_StringField_19;
            cardholderCustomizedField.CF_StringField_20 = this.CF_StringField_20;
    
            // The setters above run OnPropertyChanged on the copy, so AcceptChanges comes last to
            // settle the copy's tracker once all values are in place.
            cardholderCustomizedField.AcceptChanges();
    
            return cardholderCustomizedField;
        }

        /// <summary>
        /// Runs when the tracker moves to Deleted. Setting Cardholder to null goes through the same
        /// setter and fixup as any other assignment, so the back reference and the original-value
        /// bookkeeping are both updated.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
    
            Cardholder = null;
    
        }

        #endregion

    }
    
}
