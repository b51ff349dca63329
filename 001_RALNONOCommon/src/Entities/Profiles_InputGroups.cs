// Self-tracking entity Profiles_InputGroups of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(Profile))]
    public partial class Profiles_InputGroups : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid InputGroupUID
        {
            get { return _inputGroupUID; }
            set
            {
                if (_inputGroupUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'InputGroupUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _inputGroupUID = value;
                    OnPropertyChanged("InputGroupUID");
                }
            }
        }
        private Guid _inputGroupUID;

        [DataMember]
        public bool NotInUse
        {
            get { return _notInUse; }
            set
            {
                if (_notInUse != value)
                {
                    _notInUse = value;
                    OnPropertyChanged("NotInUse");
                }
            }
        }
        private bool _notInUse;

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
        public InputGroup InputGroup
        {
            get { return _inputGroup; }
            set
            {
                if (!ReferenceEquals(_inputGroup, value))
                {
                    var previousValue = _inputGroup;
                    _inputGroup = value;
                    FixupInputGroup(previousValue);
                    OnNavigationPropertyChanged("InputGroup");
                }
            }
        }
        private InputGroup _inputGroup;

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
            InputGroup = null;
            Profile = null;
        }

        #endregion

        #region Association Fixup

        private void FixupInputGroup(InputGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Profiles_InputGroups.Contains(this))
            {
                previousValue.Profiles_InputGroups.Remove(this);
            }

            if (InputGroup != null)
            {
                if (!InputGroup.Profiles_InputGroups.Contains(this))
                {
                    InputGroup.Profiles_InputGroups.Add(this);
                }
                InputGroupUID = InputGroup.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("InputGroup")
                    && (ChangeTracker.OriginalValues["InputGroup"] == InputGroup))
                {
                    ChangeTracker.OriginalValues.Remove("InputGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("InputGroup", previousValue);
                }
                if (InputGroup != null && !InputGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    InputGroup.StartTracking();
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
