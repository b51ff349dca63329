// Self-tracking entity CrisisLevelScenarios_Readers of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Reader))]
    public partial class CrisisLevelScenarios_Readers : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public byte CrisisLevel
        {
            get { return _crisisLevel; }
            set
            {
                if (_crisisLevel != value)
                {
                    _crisisLevel = value;
                    OnPropertyChanged("CrisisLevel");
                }
            }
        }
        private byte _crisisLevel;

        [DataMember]
        public Guid ReaderUID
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
        private Guid _readerUID;

        [DataMember]
        public Guid ScenarioUID
        {
            get { return _scenarioUID; }
            set
            {
                if (_scenarioUID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'ScenarioUID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _scenarioUID = value;
                    OnPropertyChanged("ScenarioUID");
                }
            }
        }
        private Guid _scenarioUID;

        #endregion

        #region Navigation Properties

        [DataMember]
        public Reader Reader
        {
            get { return _reader; }
            set
            {
                if (!ReferenceEquals(_reader, value))
                {
                    var previousValue = _reader;
                    _reader = value;
                    FixupReader(previousValue);
                    OnNavigationPropertyChanged("Reader");
                }
            }
        }
        private Reader _reader;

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
            Reader = null;
        }

        #endregion

        #region Association Fixup

        private void FixupReader(Reader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.CrisisLevelScenarios_Readers.Contains(this))
            {
                previousValue.CrisisLevelScenarios_Readers.Remove(this);
            }

            if (Reader != null)
            {
                if (!Reader.CrisisLevelScenarios_Readers.Contains(this))
                {
                    Reader.CrisisLevelScenarios_Readers.Add(this);
                }
                ReaderUID = Reader.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Reader")
                    && (ChangeTracker.OriginalValues["Reader"] == Reader))
                {
                    ChangeTracker.OriginalValues.Remove("Reader");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Reader", previousValue);
                }
                if (Reader != null && !Reader.ChangeTracker.ChangeTrackingEnabled)
                {
                    Reader.StartTracking();
                }
            }
        }

        #endregion
    }
}
