// Self-tracking entity View_SiteAssets_OwnedByAndShareds of RALNONO.Common.Entities: a row of the database view of that name, with the columns its callers read.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class View_SiteAssets_OwnedByAndShareds : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public Guid SiteUID
        {
            get { return _siteUID; }
            set
            {
                if (_siteUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'SiteUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _siteUID = value;
                    OnPropertyChanged("SiteUID");
                }
            }
        }
        private Guid _siteUID;

        [DataMember]
        public Guid AssetUID
        {
            get { return _assetUID; }
            set
            {
                if (_assetUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'AssetUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _assetUID = value;
                    OnPropertyChanged("AssetUID");
                }
            }
        }
        private Guid _assetUID;

        [DataMember]
        public Guid AssetOwnerSiteUID
        {
            get { return _assetOwnerSiteUID; }
            set
            {
                if (_assetOwnerSiteUID != value)
                {
                    _assetOwnerSiteUID = value;
                    OnPropertyChanged("AssetOwnerSiteUID");
                }
            }
        }
        private Guid _assetOwnerSiteUID;

        [DataMember]
        public string AssetName
        {
            get { return _assetName; }
            set
            {
                if (_assetName != value)
                {
                    _assetName = value;
                    OnPropertyChanged("AssetName");
                }
            }
        }
        private string _assetName;

        [DataMember]
        public string AssetType
        {
            get { return _assetType; }
            set
            {
                if (_assetType != value)
                {
                    _assetType = value;
                    OnPropertyChanged("AssetType");
                }
            }
        }
        private string _assetType;

        [DataMember]
        public bool IsShared
        {
            get { return _isShared; }
            set
            {
                if (_isShared != value)
                {
                    _isShared = value;
                    OnPropertyChanged("IsShared");
                }
            }
        }
        private bool _isShared;

        [DataMember]
        public Guid? NetworkUID
        {
            get { return _networkUID; }
            set
            {
                if (_networkUID != value)
                {
                    _networkUID = value;
                    OnPropertyChanged("NetworkUID");
                }
            }
        }
        private Guid? _networkUID;

        [DataMember]
        public Guid? ControllerUID
        {
            get { return _controllerUID; }
            set
            {
                if (_controllerUID != value)
                {
                    _controllerUID = value;
                    OnPropertyChanged("ControllerUID");
                }
            }
        }
        private Guid? _controllerUID;

        [DataMember]
        public string ControllerName
        {
            get { return _controllerName; }
            set
            {
                if (_controllerName != value)
                {
                    _controllerName = value;
                    OnPropertyChanged("ControllerName");
                }
            }
        }
        private string _controllerName;

        [DataMember]
        public byte? ControllerStatus
        {
            get { return _controllerStatus; }
            set
            {
                if (_controllerStatus != value)
                {
                    _controllerStatus = value;
                    OnPropertyChanged("ControllerStatus");
                }
            }
        }
        private byte? _controllerStatus;

        [DataMember]
        public byte? ControllerPurpose
        {
            get { return _controllerPurpose; }
            set
            {
                if (_controllerPurpose != value)
                {
                    _controllerPurpose = value;
                    OnPropertyChanged("ControllerPurpose");
                }
            }
        }
        private byte? _controllerPurpose;

        [DataMember]
        public bool? IsControllerConnected
        {
            get { return _isControllerConnected; }
            set
            {
                if (_isControllerConnected != value)
                {
                    _isControllerConnected = value;
                    OnPropertyChanged("IsControllerConnected");
                }
            }
        }
        private bool? _isControllerConnected;

        [DataMember]
        public bool IsGalaxy
        {
            get { return _isGalaxy; }
            set
            {
                if (_isGalaxy != value)
                {
                    _isGalaxy = value;
                    OnPropertyChanged("IsGalaxy");
                }
            }
        }
        private bool _isGalaxy;

        [DataMember]
        public Guid? GalaxyControllerUID
        {
            get { return _galaxyControllerUID; }
            set
            {
                if (_galaxyControllerUID != value)
                {
                    _galaxyControllerUID = value;
                    OnPropertyChanged("GalaxyControllerUID");
                }
            }
        }
        private Guid? _galaxyControllerUID;

        [DataMember]
        public int? PendingMessages
        {
            get { return _pendingMessages; }
            set
            {
                if (_pendingMessages != value)
                {
                    _pendingMessages = value;
                    OnPropertyChanged("PendingMessages");
                }
            }
        }
        private int? _pendingMessages;

        [DataMember]
        public bool FullInitRequired
        {
            get { return _fullInitRequired; }
            set
            {
                if (_fullInitRequired != value)
                {
                    _fullInitRequired = value;
                    OnPropertyChanged("FullInitRequired");
                }
            }
        }
        private bool _fullInitRequired;

        [DataMember]
        public byte? ControllerType
        {
            get { return _controllerType; }
            set
            {
                if (_controllerType != value)
                {
                    _controllerType = value;
                    OnPropertyChanged("ControllerType");
                }
            }
        }
        private byte? _controllerType;

        [DataMember]
        public byte UpdateStatus
        {
            get { return _updateStatus; }
            set
            {
                if (_updateStatus != value)
                {
                    _updateStatus = value;
                    OnPropertyChanged("UpdateStatus");
                }
            }
        }
        private byte _updateStatus;

        [DataMember]
        [NotMapped]
        public Tuple<IEnumerable<Guid>, int> Readers
        {
            get { return _readers; }
            set
            {
                if (_readers != value)
                {
                    _readers = value;
                    OnPropertyChanged("Readers");
                }
            }
        }
        private Tuple<IEnumerable<Guid>, int> _readers;

        [DataMember]
        [NotMapped]
        public Tuple<IEnumerable<Guid>, int> Inputs
        {
            get { return _inputs; }
            set
            {
                if (_inputs != value)
                {
                    _inputs = value;
                    OnPropertyChanged("Inputs");
                }
            }
        }
        private Tuple<IEnumerable<Guid>, int> _inputs;

        [DataMember]
        [NotMapped]
        public Tuple<IEnumerable<Guid>, int> Outputs
        {
            get { return _outputs; }
            set
            {
                if (_outputs != value)
                {
                    _outputs = value;
                    OnPropertyChanged("Outputs");
                }
            }
        }
        private Tuple<IEnumerable<Guid>, int> _outputs;

        [DataMember]
        [NotMapped]
        public int LocalReflexesNum
        {
            get { return _localReflexesNum; }
            set
            {
                if (_localReflexesNum != value)
                {
                    _localReflexesNum = value;
                    OnPropertyChanged("LocalReflexesNum");
                }
            }
        }
        private int _localReflexesNum;

        #endregion

        #region Navigation Properties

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
        }

        #endregion

        #region Association Fixup

        #endregion
    }
}
