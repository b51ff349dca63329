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
    [EntitySetAttribute("Profiles_SecurityGroups")]
    [DataServiceKey("ProfileUID", "SecurityGroupUID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Profile))]
    [KnownType(typeof(SecurityGroup))]
    public partial class Profiles_SecurityGroups : Collective.Interfaces.IEntity, Collective.Interfaces.IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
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
                // Unchanged values return early with no state change and no event.
                if (_profileUID != value)
                {
                    // Part of the key, so it can change only while untracked or Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProfileUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // While deserializing, Profile may not be set yet, so it is left alone.
                    if (!IsDeserializing)
                    {
                        // A Profile whose UID differs from the new key is detached to keep the
                        // link consistent.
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
        public global::System.Guid SecurityGroupUID
        {
            get
            {
                return _securityGroupUID;
            }
            set
            {
                if (_securityGroupUID != value)
                {
                    // SecurityGroupUID is the second half of the key and follows the same rule as
                    // ProfileUID.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SecurityGroupUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // A SecurityGroup whose UID no longer matches is dropped rather than left
                        // pointing elsewhere.
                        if (this.SecurityGroup != null && this.SecurityGroup.UID != value)
                        {
                            this.SecurityGroup = null;
                        }
                    }
                    _securityGroupUID = value;
                    OnPropertyChanged("SecurityGroupUID");
                }
            }
        }
        private global::System.Guid _securityGroupUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public global::System.Boolean IsProfileEditsGrantingSecurityGroupAuthorization
        {
            get
            {
                return _isProfileEditsGrantingSecurityGroupAuthorization;
            }
            set
            {
                // A plain data flag. Changing it marks the record Modified unless it is Added or
                // Deleted.
                if (_isProfileEditsGrantingSecurityGroupAuthorization != value)
                {
                    _isProfileEditsGrantingSecurityGroupAuthorization = value;
                    OnPropertyChanged("IsProfileEditsGrantingSecurityGroupAuthorization");
                }
            }
        }
        private global::System.Boolean _isProfileEditsGrantingSecurityGroupAuthorization;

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
                // Identity is compared, not UID, so swapping in an equal copy still runs the
                // fixup.
                if (!ReferenceEquals(_profile, value))
                {
                    // A tracked, non-Added record may only take a Profile whose UID equals its
                    // key. Setting null is always allowed.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (ProfileUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = _profile;
                    _profile = value;
                    FixupProfile(previousValue);
                    OnNavigationPropertyChanged("Profile");
                }
            }
        }
        private Profile _profile;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public SecurityGroup SecurityGroup
        {
            get
            {
                return _securityGroup;
            }
            set
            {
                // Same identity check as Profile, applied to the SecurityGroup side.
                if (!ReferenceEquals(_securityGroup, value))
                {
                    // The SecurityGroup may change only to one that matches SecurityGroupUID,
                    // unless the record is Added or untracked.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        // This the dependent end of an identifying relationship, so the principal end cannot be changed if it is already set,
                        // otherwise it can only be set to an entity with a primary key that matches the dependent's foreign key.
                        if (SecurityGroupUID != value.UID)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed when the dependent end is in the Added state.");
                        }
                    }
                    // The previous group is kept so the fixup can unlink this record from it.
                    var previousValue = _securityGroup;
                    _securityGroup = value;
                    FixupSecurityGroup(previousValue);
                    OnNavigationPropertyChanged("SecurityGroup");
                }
            }
        }
        private SecurityGroup _securityGroup;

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
            // Only Unchanged records move to Modified. Added and Deleted stay as they are.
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
                // Lazy creation makes sure the delete handler is always subscribed.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;            
            }
            set
            {
                // Moves the subscription to the new tracker so only one tracker drives this
                // object.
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
            // On delete, both links are cleared so both the profile and the group forget this
            // record.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        #endregion

        #region Cascade Delete

        /// <summary>
        /// Subscribed on a principal, a delete there cascades to this link record.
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
            // Tracking is turned on only after load, so assigning keys during load is not treated
            // as an edit.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion

    #region Model Unit Method
    
    /// <summary>
    /// This method should be called by domain logic after an instance of Profiles_SecurityGroups 
    /// has been deserialized and validated.
    /// </summary>
    public virtual void Unit()
    {
        // Fix primary key and foreign key values that are null due to a bug in deserialization.
        this.StopTracking();
        // The profile key is taken from the attached entity when present, otherwise the scalar is
        // kept.
        global::System.Guid tmpProfiles_SecurityGroups_ProfileUID = Profile == null ? ProfileUID : Profile.UID;
        // Clearing first avoids the key setter detaching or comparing against the old Profile.
        Profile = null;
        ProfileUID = tmpProfiles_SecurityGroups_ProfileUID;
        // The same step for the group key. It runs after the profile so each pair is restored in
        // turn.
        global::System.Guid tmpProfiles_SecurityGroups_SecurityGroupUID = SecurityGroup == null ? SecurityGroupUID : SecurityGroup.UID;
        SecurityGroup = null;
        SecurityGroupUID = tmpProfiles_SecurityGroups_SecurityGroupUID;
        this.StartTracking();
    }

    #endregion

        #region Clone

        /// <summary>
        /// Returns a new Profiles_SecurityGroups object that is a memberwise copy of this object.
        /// </summary>
        /// <returns>
        /// A new Profiles_SecurityGroups object that is a memberwise copy of this object.
        ///
        /// The new object is not associated to an Object Context and has a
        /// complete set of properties.
        /// 
        /// Navigation properties are not maintained; the related objects
        /// (if present) are not copied.
        /// </returns>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        public virtual Profiles_SecurityGroups Clone()
        {
            // The copy gets only keys and the flag. Links to Profile and SecurityGroup are not
            // copied.
            var clone = new Profiles_SecurityGroups();
            clone.ProfileUID = this.ProfileUID;
            clone.SecurityGroupUID = this.SecurityGroupUID;
            clone.IsProfileEditsGrantingSecurityGroupAuthorization = this.IsProfileEditsGrantingSecurityGroupAuthorization;
            
            // AcceptChanges leaves the new copy in a clean state, not Modified.
            clone.AcceptChanges();
            return clone;
        }
        #endregion
        /// <summary>
        /// Clears navigation properties when the object is deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Setters are used so each fixup removes this record from the related collections.
            Profile = null;
            SecurityGroup = null;
        }
    
        #region Fixup Methods
    
        private void FixupProfile(Profile previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Unlinks from the old profile only if it is still listed, which avoids a redundant
            // Remove.
            if (previousValue != null && previousValue.Profiles_SecurityGroups.Contains(this))
            {
                previousValue.Profiles_SecurityGroups.Remove(this);
            }
    
            if (Profile != null)
            {
                if (!Profile.Profiles_SecurityGroups.Contains(this))
                {
                    Profile.Profiles_SecurityGroups.Add(this);
                }
                // Writes the profile key through the setter so it raises change notification and
                // marks Modified.
                if (ProfileUID != Profile.UID)
                {
                    ProfileUID = Profile.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the Profile back to its recorded original cancels the pending change.
                if (ChangeTracker.OriginalValues.ContainsKey("Profile")
                    && (ChangeTracker.OriginalValues["Profile"] == Profile))
                {
                    ChangeTracker.OriginalValues.Remove("Profile");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Profile", previousValue);
                }
                // Tracking spreads to the newly linked Profile so its edits are recorded too.
                if (Profile != null && !Profile.ChangeTracker.ChangeTrackingEnabled)
                {
                    Profile.StartTracking();
                }
            }
        }
    
        private void FixupSecurityGroup(SecurityGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            // Unlinks from the previous group's collection when it still holds this record.
            if (previousValue != null && previousValue.Profiles_SecurityGroups.Contains(this))
            {
                previousValue.Profiles_SecurityGroups.Remove(this);
            }
    
            if (SecurityGroup != null)
            {
                if (!SecurityGroup.Profiles_SecurityGroups.Contains(this))
                {
                    SecurityGroup.Profiles_SecurityGroups.Add(this);
                }
                // The group key is aligned with the attached group.
                if (SecurityGroupUID != SecurityGroup.UID)
                {
                    SecurityGroupUID = SecurityGroup.UID;
                }
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning the group to its original value drops the recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                    && (ChangeTracker.OriginalValues["SecurityGroup"] == SecurityGroup))
                {
                    ChangeTracker.OriginalValues.Remove("SecurityGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("SecurityGroup", previousValue);
                }
                // Starts tracking on a newly attached group that is not yet tracked.
                if (SecurityGroup != null && !SecurityGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    SecurityGroup.StartTracking();
                }
            }
        }
    
        #endregion
    
        /// <summary>
        /// The name of the Profile navigation property.
        /// </summary>
        public static readonly string ProfileName = "Profile";
    
        /// <summary>
        /// The name of the SecurityGroup navigation property.
        /// </summary>
        public static readonly string SecurityGroupName = "SecurityGroup";
    }
}
