// Self-tracking entity CustomizedField of RALNONO.Common.Entities, with the members of its data contract as 004 declares it.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    [DataContract(IsReference = true)]
    public partial class CustomizedField : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        [DataMember]
        public bool? BooleanDefaultValue
        {
            get { return _booleanDefaultValue; }
            set
            {
                if (_booleanDefaultValue != value)
                {
                    _booleanDefaultValue = value;
                    OnPropertyChanged("BooleanDefaultValue");
                }
            }
        }
        private bool? _booleanDefaultValue;

        [DataMember]
        public string CardholderCFName
        {
            get { return _cardholderCFName; }
            set
            {
                if (_cardholderCFName != value)
                {
                    _cardholderCFName = value;
                    OnPropertyChanged("CardholderCFName");
                }
            }
        }
        private string _cardholderCFName;

        [DataMember]
        public DateTime? DateTimeDefaultValue
        {
            get { return _dateTimeDefaultValue; }
            set
            {
                if (_dateTimeDefaultValue != value)
                {
                    _dateTimeDefaultValue = value;
                    OnPropertyChanged("DateTimeDefaultValue");
                }
            }
        }
        private DateTime? _dateTimeDefaultValue;

        [DataMember]
        public string Description
        {
            get { return _description; }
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
        public string Discriminator
        {
            get { return _discriminator; }
            set
            {
                if (_discriminator != value)
                {
                    _discriminator = value;
                    OnPropertyChanged("Discriminator");
                }
            }
        }
        private string _discriminator;

        [DataMember]
        public DateTime? FromValue
        {
            get { return _fromValue; }
            set
            {
                if (_fromValue != value)
                {
                    _fromValue = value;
                    OnPropertyChanged("FromValue");
                }
            }
        }
        private DateTime? _fromValue;

        [DataMember]
        public bool? IsMultiLine
        {
            get { return _isMultiLine; }
            set
            {
                if (_isMultiLine != value)
                {
                    _isMultiLine = value;
                    OnPropertyChanged("IsMultiLine");
                }
            }
        }
        private bool? _isMultiLine;

        [DataMember]
        public int? MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (_maxValue != value)
                {
                    _maxValue = value;
                    OnPropertyChanged("MaxValue");
                }
            }
        }
        private int? _maxValue;

        [DataMember]
        public int? MinValue
        {
            get { return _minValue; }
            set
            {
                if (_minValue != value)
                {
                    _minValue = value;
                    OnPropertyChanged("MinValue");
                }
            }
        }
        private int? _minValue;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [DataMember]
        public int? NumberDefaultValue
        {
            get { return _numberDefaultValue; }
            set
            {
                if (_numberDefaultValue != value)
                {
                    _numberDefaultValue = value;
                    OnPropertyChanged("NumberDefaultValue");
                }
            }
        }
        private int? _numberDefaultValue;

        [DataMember]
        public int OrderId
        {
            get { return _orderId; }
            set
            {
                if (_orderId != value)
                {
                    _orderId = value;
                    OnPropertyChanged("OrderId");
                }
            }
        }
        private int _orderId;

        [DataMember]
        public string StringDefaultValue
        {
            get { return _stringDefaultValue; }
            set
            {
                if (_stringDefaultValue != value)
                {
                    _stringDefaultValue = value;
                    OnPropertyChanged("StringDefaultValue");
                }
            }
        }
        private string _stringDefaultValue;

        [DataMember]
        public DateTime? ToValue
        {
            get { return _toValue; }
            set
            {
                if (_toValue != value)
                {
                    _toValue = value;
                    OnPropertyChanged("ToValue");
                }
            }
        }
        private DateTime? _toValue;

        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private Guid _uID;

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
