/*
 * Represents one event record with a composite key of UID, DateTime, Type and OwnerSiteUID, plus
 * controller and site description fields, tracked through a lazily created ObjectChangeTracker.
 * Every setter compares with the stored value and does nothing when they are equal. Otherwise it
 * calls OnPropertyChanged, which marks the tracker Modified unless it is Added or Deleted, then
 * raises PropertyChanged. The four key setters also throw once tracking is enabled and the state
 * isn't Added. A move to Deleted calls ClearNavigationProperties, which does nothing here.
 */
using static RALNONO.Common.Collective.Constants;
using System;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// IsReference preserves object identity when the same event is referenced more than once in a
    /// serialized graph.
    /// </summary>
    [DataContract(IsReference = true)]
    public class UnionEvent : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        /// <summary>
        /// No constructor assigns UID, so a new instance starts with Guid.Empty until it is set.
        /// </summary>
        private System.Guid _uID;
        [DataMemberAttribute()]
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
                    // Key guard: once tracking is on, UID may change only in the Added state.
                    // Setting the same value again passes, because the equality check comes first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.DateTime _dateTime;
        [DataMemberAttribute()]
        public System.DateTime DateTime
        {
            get
            {
                return _dateTime;
            }
            set
            {
                if (_dateTime != value)
                {
                    // DateTime is a key part under the same rule as UID, so a tracked Unchanged
                    // event can't be re-timestamped.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'DateTime' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _dateTime = value;
                    OnPropertyChanged("DateTime");
                }
            }
        }
        private string _type;
        [DataMemberAttribute()]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    // Type is also a key part. String != is ordinal, so a change of letter case
                    // alone counts as a change and is guarded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'Type' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        private System.Guid? _controllerUID;
        [DataMemberAttribute()]
        public System.Guid? ControllerUID
        {
            get
            {
                return _controllerUID;
            }
            set
            {
                // ControllerUID is nullable and not a key part, so it can change at any time;
                // going from null to a value counts as a change.
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private string _controllerName;
        [DataMemberAttribute()]
        public string ControllerName
        {
            get
            {
                return _controllerName;
            }
            set
            {
                if (_controllerName != value)
                {
                    _controllerName = value;
                    OnPropertyChanged("ControllerName");
                }
            }
        }
        private System.Guid _ownerSiteUID;
        [DataMemberAttribute()]
        public System.Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    // OwnerSiteUID is the fourth key part and is guarded like UID, whereas
                    // AdditionalSites and the name fields below can be edited freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'OwnerSiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }
        private string _additionalSites;
        [DataMemberAttribute()]
        public string AdditionalSites
        {
            get
            {
                return _additionalSites;
            }
            set
            {
                if (_additionalSites != value)
                {
                    _additionalSites = value;
                    OnPropertyChanged("AdditionalSites");
                }
            }
        }
        private string _ownerSiteName;
        [DataMemberAttribute()]
        public string OwnerSiteName
        {
            get
            {
                return _ownerSiteName;
            }
            set
            {
                if (_ownerSiteName != value)
                {
                    _ownerSiteName = value;
                    OnPropertyChanged("OwnerSiteName");
                }
            }
        }
        private string _additionalSitesNames;
        [DataMemberAttribute()]
        public string AdditionalSitesNames
        {
            get
            {
                return _additionalSitesNames;
            }
            set
            {
                if (_additionalSitesNames != value)
                {
                    _additionalSitesNames = value;
                    OnPropertyChanged("AdditionalSitesNames");
                }
            }
        }
    
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // For example, changing ControllerName on an Unchanged event sets Modified, but on an
            // Added event the state stays Added.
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
        /// Raises the notification without touching the tracker state.
        /// </summary>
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

        [DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, including from the first setter call,
                // with the delete handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the handler, so only the current tracker triggers
                // ClearNavigationProperties.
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

        /// <summary>
        /// Protected so subclasses can tell when they run during deserialization.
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
            // Tracking turns on only after all members are read, so the key guards don't reject
            // values filled in during deserialization.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        /// <summary>
        /// Has no navigation properties to clear; subclasses can override it to run cleanup when
        /// the tracker moves to Deleted.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    }
}
