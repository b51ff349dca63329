using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EntitySetAttribute("Profiles_ScreensAuthorization")]
    [DataServiceKey("ProfileUID", "ScreenName")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Profile))]
    public partial class Profiles_ScreensAuthorization : Collective.Interfaces.IEntity, Collective.Interfaces.IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Guid ProfileUID
        {
            get
            {
                return _profileUID;
            }
            set
            {
                // The guard skips unchanged values, so re-assigning the same key neither throws
                // nor marks the record Modified.
                if (_profileUID != value)
                {
                    // A key may change only while tracking is off or the record is still Added,
                    // because the tracker identifies the stored row by this key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProfileUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // During deserialization the Profile may arrive before or after this value, so
                    // it is not cleared to avoid dropping a reference mid-load.
                    if (!IsDeserializing)
                    {
                        // A loaded Profile whose UID no longer matches the new key is detached, so
                        // the navigation and the foreign key never disagree.
                        if (this.Profile != null && this.Profile.UID != value)
                        {
                            this.Profile = null;
                        }
                    }
                    _profileUID = value;
                    OnPropertyChanged("ProfileUID");
                }
            }
        }
        private global::System.Guid _profileUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Byte ScreenAuthorization
        {
            get
            {
                return _screenAuthorization;
            }
            set
            {
                // Not part of the key, so it can change in any tracked state. Any change marks the
                // record Modified through OnPropertyChanged.
                if (_screenAuthorization != value)
                {
                    _screenAuthorization = value;
                    OnPropertyChanged("ScreenAuthorization");
                }
            }
        }
        private global::System.Byte _screenAuthorization;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.String ScreenName
        {
            get
            {
                return _screenName;
            }
            set
            {
                // This is string comparison by value, so assigning an equal string held in a
                // different instance is not a change.
                if (_screenName != value)
                {
                    // ScreenName is part of the key, so the same tracked-state rule as ProfileUID
                    // applies.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ScreenName' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _screenName = value;
                    OnPropertyChanged("ScreenName");
                }
            }
        }
        private global::System.String _screenName;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public Profile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                // This is a reference comparison. A different Profile instance with the same UID
                // still counts as a change and runs the fixup.
                if (!ReferenceEquals(_profile, value))
                {
                    // Clearing to null is always allowed, which is how deletion detaches the
                    // record.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (ProfileUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The old value is kept so the fixup can take this record out of the previous
                    // Profile's collection.
                    var previousValue = _profile;
                    _profile = value;
                    FixupProfile(previousValue);
                    OnNavigationPropertyChanged("Profile");
                }
            }
        }
        private Profile _profile;

        #endregion

        #region ChangeTracking
    
        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Called by a sub-type when a property is changing.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted records keep their state, so editing a new record never turns it
            // into an update.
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
        /// Called by a sub-type when a navigation property is changing.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            // Navigation changes only raise the event and leave the state alone. The foreign key
            // change made by the fixup marks Modified instead.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// The ObjectChangeTracker associated with this object.
        /// </summary>
        [DataMember()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so every code path, including a fresh deserialized object, sees a
                // tracker already hooked to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;            
            }
            set
            {
                // The handler is unhooked from the old tracker so a replaced tracker cannot clear
                // this record's navigations later.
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
            // When the record is marked Deleted, its links are cleared so it leaves the
            // collections of its Profile.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Cascade Delete

        /// <summary>
        /// Meant to be subscribed to a principal's state changes, so deleting the principal also
        /// deletes this record.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Serialization

        /// <summary>
        /// Gets or sets a value that indicates whether this instance is being deserialized.
        /// </summary>
        /// <value>True if this instance is being deserialized; otherwise, false.</value>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// This method is called before this object is deserialized.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// This method is called after this object is deserialized.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking starts only once all members are read, so populating keys during load never
            // hits the key-change guard.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion

    #region Model Unit Method
    
    /// <summary>
    /// This method should be called by domain logic after an instance of Profiles_ScreensAuthorization 
    /// has been deserialized and validated.
    /// </summary>
    public virtual void Unit()
    {
        // Fix primary key and foreign key values that are null due to a bug in deserialization.
        this.StopTracking();
        // The key is taken from the Profile when one is attached, since that value wins over a
        // possibly unset ProfileUID.
        global::System.Guid tmpProfiles_ScreensAuthorization_ProfileUID = Profile == null ? ProfileUID : Profile.UID;
        // Setting Profile to null before the key is reassigned keeps the key setter from comparing
        // against a stale Profile.
        Profile = null;
        ProfileUID = tmpProfiles_ScreensAuthorization_ProfileUID;
        this.StartTracking();
    }

    #endregion

        #region Clone

        /// <summary>
        /// Returns a new Profiles_ScreensAuthorization object that is a memberwise copy of this object.
        /// </summary>
        /// <returns>
        /// A new Profiles_ScreensAuthorization object that is a memberwise copy of this object.
        ///
        /// The new object is not associated to an Object Context and has a
        /// complete set of properties.
        /// 
        /// Navigation properties are not maintained; the related objects
        /// (if present) are not copied.
        /// </returns>
        public virtual object Clone()
        {
            // Only scalar values are copied, and the copy has no Profile, so adding it does not
            // alter any collection.
            var clone = new Profiles_ScreensAuthorization();
            clone.ProfileUID = this.ProfileUID;
            clone.ScreenAuthorization = this.ScreenAuthorization;
            clone.ScreenName = this.ScreenName;
            
            // AcceptChanges leaves the copy looking unmodified rather than holding the Modified
            // state from the assignments above.
            clone.AcceptChanges();
            return clone;
        }
        #endregion
        /// <summary>
        /// Clears navigation properties when the object is deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Going through the setter, not the field, makes the fixup remove this record from the
            // Profile's collection.
            Profile = null;
        }
    
        #region Fixup Methods
    
        private void FixupProfile(Profile previousValue)
        {
            // While deserializing, collections are rebuilt by the serializer itself, so no fixup
            // runs and nothing is recorded as a change.
            if (IsDeserializing)
            {
                return;
            }
    
            // The Contains checks keep both sides in step without re-entering the collection's own
            // fixup twice.
            if (previousValue != null && previousValue.Profiles_ScreensAuthorization.Contains(this))
            {
                previousValue.Profiles_ScreensAuthorization.Remove(this);
            }
    
            if (Profile != null)
            {
                if (!Profile.Profiles_ScreensAuthorization.Contains(this))
                {
                    Profile.Profiles_ScreensAuthorization.Add(this);
                }
                // The foreign key follows the newly attached Profile. An Added record passes the
                // key guard, and for a tracked one the setter check has already forced equality.
                if (ProfileUID != Profile.UID)
                {
                    ProfileUID = Profile.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the navigation returns to its recorded original, that entry is dropped, so a
                // change and its undo leave no trace.
                if (ChangeTracker.OriginalValues.ContainsKey("Profile")
                    && (ChangeTracker.OriginalValues["Profile"] == Profile))
                {
                    ChangeTracker.OriginalValues.Remove("Profile");
                }
                else
                {
                    // Otherwise the value before this change is recorded as the original.
                    ChangeTracker.RecordOriginalValue("Profile", previousValue);
                }
                // Attaching to a tracked record starts tracking on the Profile, so the whole graph
                // is tracked together.
                if (Profile != null && !Profile.ChangeTracker.ChangeTrackingEnabled)
                {
                    Profile.StartTracking();
                }
            }
        }
    
        #endregion
    
        /// <summary>
        /// The name of the Profile navigation property.
        /// </summary>
        public static readonly string ProfileName = "Profile";
    }
}
