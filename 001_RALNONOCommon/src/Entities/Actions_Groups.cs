// Self-tracking entity Actions_Groups of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(GR_Action))]
    [KnownType(typeof(GR_ActionsGroup))]
    public partial class Actions_Groups : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid ActionUID
        {
            get { return _actionUID; }
            set
            {
                if (_actionUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ActionUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _actionUID = value;
                    OnPropertyChanged("ActionUID");
                }
            }
        }
        private Guid _actionUID;

        [DataMember]
        public Guid GroupUID
        {
            get { return _groupUID; }
            set
            {
                if (_groupUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'GroupUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _groupUID = value;
                    OnPropertyChanged("GroupUID");
                }
            }
        }
        private Guid _groupUID;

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

        #endregion

        #region Navigation Properties

        [DataMember]
        public GR_Action GR_Action
        {
            get { return _gR_Action; }
            set
            {
                if (!ReferenceEquals(_gR_Action, value))
                {
                    var previousValue = _gR_Action;
                    _gR_Action = value;
                    FixupGR_Action(previousValue);
                    OnNavigationPropertyChanged("GR_Action");
                }
            }
        }
        private GR_Action _gR_Action;

        [DataMember]
        public GR_ActionsGroup GR_ActionsGroup
        {
            get { return _gR_ActionsGroup; }
            set
            {
                if (!ReferenceEquals(_gR_ActionsGroup, value))
                {
                    var previousValue = _gR_ActionsGroup;
                    _gR_ActionsGroup = value;
                    FixupGR_ActionsGroup(previousValue);
                    OnNavigationPropertyChanged("GR_ActionsGroup");
                }
            }
        }
        private GR_ActionsGroup _gR_ActionsGroup;

        #endregion

        /// <summary>Navigation names, for include paths.</summary>
        public static readonly string GR_ActionName = "GR_Action";
        public static readonly string GR_ActionsGroupName = "GR_ActionsGroup";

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
            GR_Action = null;
            GR_ActionsGroup = null;
        }

        #endregion

        #region Association Fixup

        private void FixupGR_Action(GR_Action previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GR_Action")
                    && (ChangeTracker.OriginalValues["GR_Action"] == GR_Action))
                {
                    ChangeTracker.OriginalValues.Remove("GR_Action");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GR_Action", previousValue);
                }
                if (GR_Action != null && !GR_Action.ChangeTracker.ChangeTrackingEnabled)
                {
                    GR_Action.StartTracking();
                }
            }
        }

        private void FixupGR_ActionsGroup(GR_ActionsGroup previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("GR_ActionsGroup")
                    && (ChangeTracker.OriginalValues["GR_ActionsGroup"] == GR_ActionsGroup))
                {
                    ChangeTracker.OriginalValues.Remove("GR_ActionsGroup");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("GR_ActionsGroup", previousValue);
                }
                if (GR_ActionsGroup != null && !GR_ActionsGroup.ChangeTracker.ChangeTrackingEnabled)
                {
                    GR_ActionsGroup.StartTracking();
                }
            }
        }

        #endregion
    }
}
