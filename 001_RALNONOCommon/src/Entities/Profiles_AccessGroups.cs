// Self-tracking entity Profiles_AccessGroups of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(AccessGroup))]
    [KnownType(typeof(Profile))]
    public partial class Profiles_AccessGroups : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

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
        public Guid AccessGroupUID
        {
            get { return _accessGroupUID; }
            set
            {
                if (_accessGroupUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AccessGroupUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _accessGroupUID = value;
                    OnPropertyChanged("AccessGroupUID");
                }
            }
        }
        private Guid _accessGroupUID;

        [DataMember]
        public Guid ProfileUID
        {
            get { return _profileUID; }
            set
            {
                if (_profileUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ProfileUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _profileUID = value;
                    OnPropertyChanged("ProfileUID");
                }
            }
        }
        private Guid _profileUID;

        #endregion

        #region Navigation Properties

        [DataMember]
        public AccessGroup AccessGroup
        {
            get { return _accessGroup; }
            set
            {
                if (!ReferenceEquals(_accessGroup, value))
                {
                    var previousValue = _accessGroup;
                    _accessGroup = value;
                    FixupAccessGroup(previousValue);
                    OnNavigationPropertyChanged("AccessGroup");
                }
            }
        }
        private AccessGroup _accessGroup;

        [DataMember]
        public Profile Profile
        {
            get { return _profile; }
            set
            {
                if (!ReferenceEquals(_profile, value))
                {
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
            AccessGroup = null;
            Profile = null;
        }

        #endregion

        #region Association Fixup

        private void FixupAccessGroup(AccessGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Profiles_AccessGroups.Contains(this))
            {
                previousValue.Profiles_AccessGroups.Remove(this);
            }

            if (AccessGroup != null)
            {
                if (!AccessGroup.Profiles_AccessGroups.Contains(this))
                {
                    AccessGroup.Profiles_AccessGroups.Add(this);
                }
                AccessGroupUID = AccessGroup.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("AccessGroup")
                    && (ChangeTracker.OriginalValues["AccessGroup"] == AccessGroup))
                {
                    ChangeTracker.OriginalValues.Remove("AccessGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("AccessGroup", previousValue);
                }
                if (AccessGroup != null && !AccessGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    AccessGroup.StartTracking();
                }
            }
        }

        private void FixupProfile(Profile previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Profile != null)
            {
                ProfileUID = Profile.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Profile")
                    && (ChangeTracker.OriginalValues["Profile"] == Profile))
                {
                    ChangeTracker.OriginalValues.Remove("Profile");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Profile", previousValue);
                }
                if (Profile != null && !Profile.ChangeTracker.ChangeTrackingEnabled)
                {
                    Profile.StartTracking();
                }
            }
        }

        #endregion
    }
}
