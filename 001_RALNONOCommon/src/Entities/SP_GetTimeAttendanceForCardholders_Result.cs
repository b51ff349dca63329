/*
 * Holds one time-and-attendance result row as a change-notifying complex value with ten
 * properties. Every setter compares the new value with the stored one and, only when they differ,
 * raises ComplexPropertyChanging before assigning and PropertyChanged with the property name
 * after. A listener therefore sees the old value on the first event and the new one on the second.
 * Both events are implemented explicitly, so handlers attach through the
 * INotifyComplexPropertyChanging or INotifyPropertyChanged interface rather than through the
 * class. The static RecordComplexOriginalValues copies an instance's current values into an
 * ObjectChangeTracker under keys prefixed with the owning property's name.
 */
using System;
using System.Runtime.Serialization;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with DateTime.MinValue, zero numbers,
    /// an empty Guid and null strings and nullables, and raises no events until a setter receives a
    /// different value.
    /// </summary>
    public  class SP_GetTimeAttendanceForCardholders_Result : INotifyComplexPropertyChanging , System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// DateTime values compare by ticks, so assigning the same moment again raises neither
        /// event.
        /// </summary>
        [DataMember]
        public System.DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                if (_dateTime != value)
                {
                    OnComplexPropertyChanging();
                    _dateTime = value;
                    OnPropertyChanged("DateTime");
                }
            }
        }
        private System.DateTime _dateTime;

        /// <summary>
        /// String comparison is by value, so an equal string held in a different instance raises no
        /// events, while switching between null and an empty string counts as a change.
        /// </summary>
        [DataMember]
        public string  ReaderName
        {
            get { return _readerName; }
            set
            {
                if (_readerName != value)
                {
                    OnComplexPropertyChanging();
                    _readerName = value;
                    OnPropertyChanged("ReaderName");
                }
            }
        }
        private string _readerName;

        [DataMember]
        public int Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    OnComplexPropertyChanging();
                    _type = value;
                    OnPropertyChanged("Type");
                }
            }
        }
        private int _type;

        [DataMember]
        public string  CardholderFirstName
        {
            get { return _cardholderFirstName; }
            set
            {
                if (_cardholderFirstName != value)
                {
                    OnComplexPropertyChanging();
                    _cardholderFirstName = value;
                    OnPropertyChanged("CardholderFirstName");
                }
            }
        }
        private string _cardholderFirstName;

        [DataMember]
        public string CardholderLastName
        {
            get { return _cardholderLastName; }
            set
            {
                if (_cardholderLastName != value)
                {
                    OnComplexPropertyChanging();
                    _cardholderLastName = value;
                    OnPropertyChanged("CardholderLastName");
                }
            }
        }
        private string _cardholderLastName;

        [DataMember]
        public byte InOutType
        {
            get { return _inOutType; }
            set
            {
                if (_inOutType != value)
                {
                    OnComplexPropertyChanging();
                    _inOutType = value;
                    OnPropertyChanged("InOutType");
                }
            }
        }
        private byte _inOutType;

        [DataMember]
        public System.Guid CardholderUID
        {
            get { return _cardholderUID; }
            set
            {
                if (_cardholderUID != value)
                {
                    OnComplexPropertyChanging();
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }
        private System.Guid _cardholderUID;

        /// <summary>
        /// Nullable comparison is lifted: null against null counts as equal and raises nothing,
        /// while null against any date is a change. LastDate and Total follow the same rule.
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> MinDate
        {
            get { return _minDate; }
            set
            {
                if (_minDate != value)
                {
                    OnComplexPropertyChanging();
                    _minDate = value;
                    OnPropertyChanged("MinDate");
                }
            }
        }
        private Nullable<System.DateTime> _minDate;

        [DataMember]
        public Nullable<System.DateTime> LastDate
        {
            get { return _lastDate; }
            set
            {
                if (_lastDate != value)
                {
                    OnComplexPropertyChanging();
                    _lastDate = value;
                    OnPropertyChanged("LastDate");
                }
            }
        }
        private Nullable<System.DateTime> _lastDate;

        [DataMember]
        public Nullable<System.TimeSpan> Total
        {
            get { return _total; }
            set
            {
                if (_total != value)
                {
                    OnComplexPropertyChanging();
                    _total = value;
                    OnPropertyChanged("Total");
                }
            }
        }
        private Nullable<System.TimeSpan> _total;
        #endregion

        #region complexChangeTracking
    
        /// <summary>
        /// Runs before the field is written, so a handler reading the object still sees the old
        /// value. With no subscriber the call does nothing.
        /// </summary>
        private void OnComplexPropertyChanging()
        {
            if (_complexPropertyChanging != null)
            {
                _complexPropertyChanging(this, new System.EventArgs());
            }
        }
        /// <summary>
        /// Forwards subscriptions to the private _complexPropertyChanging delegate, so only code
        /// holding the object as INotifyComplexPropertyChanging can subscribe.
        /// </summary>
        event System.EventHandler INotifyComplexPropertyChanging.ComplexPropertyChanging
        {
            add
            {
                _complexPropertyChanging += value;
            }
            remove
            {
                _complexPropertyChanging -= value;
            }
        }
        /// <summary>
        /// Backing delegate shared by the explicit accessors and OnComplexPropertyChanging. It
        /// stays null until the first subscription.
        /// </summary>
        private event System.EventHandler _complexPropertyChanging;
    
        #endregion

        #region propertychanged 

        /// <summary>
        /// Runs after the field is written and passes the name the setter supplies. The names are
        /// string literals, so renaming a property also requires updating its literal, or listeners
        /// filtering by name stop matching.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Explicit implementation that routes PropertyChanged subscriptions to the private
        /// _propertyChanged delegate.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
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

        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        #endregion

        #region changetracker support


        /// <summary>
        /// Record the original values for the specified complex object property.
        /// </summary>
        /// <param name="parentPropertyName">The name of the parent complex object property.</param>
        /// <param name="complexObject">The complex object to record the original values for.</param>
        /// <param name="changeTracker">The ObjectChangeTracker where the original values should be recorded.</param>
        public static void RecordComplexOriginalValues(string parentPropertyName, SP_GetTimeAttendanceForCardholders_Result complexObject, ObjectChangeTracker changeTracker)
        {
            // Both argument checks run before anything is recorded, so an invalid call leaves the
            // tracker untouched. A null complexObject is allowed and records a null original for
            // every property.
            if (String.IsNullOrEmpty(parentPropertyName))
            {
                throw new System.ArgumentException("String parameter cannot be null or empty.", "parentPropertyName");
            }
            if (changeTracker == null)
            {
                throw new ArgumentNullException("changeTracker");
            }
            // Each key is the parent name, a dot and the property name; for example,
            // parentPropertyName "Result" gives "Result.DateTime". Value-type properties are boxed
            // through the object cast, and the ten calls follow the order in which the properties
            // are declared.
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.DateTime", parentPropertyName), (complexObject == null ? (object)null : complexObject.DateTime));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.ReaderName", parentPropertyName), (complexObject == null ? (object)null : complexObject.ReaderName));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.Type", parentPropertyName), (complexObject == null ? (object)null : complexObject.Type));
			changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CardholderFirstName", parentPropertyName), (complexObject == null ? (object)null : complexObject.CardholderFirstName));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CardholderLastName", parentPropertyName), (complexObject == null ? (object)null : complexObject.CardholderLastName));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.InOutType", parentPropertyName), (complexObject == null ? (object)null : complexObject.InOutType));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.CardholderUID", parentPropertyName), (complexObject == null ? (object)null : complexObject.CardholderUID));
            // A MinDate without a value boxes to a null reference, so the tracker receives the
            // same null it gets when complexObject itself is null. LastDate and Total behave the
            // same.
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.MinDate", parentPropertyName), (complexObject == null ? (object)null : complexObject.MinDate));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.LastDate", parentPropertyName), (complexObject == null ? (object)null : complexObject.LastDate));
            changeTracker.RecordOriginalValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.Total", parentPropertyName), (complexObject == null ? (object)null : complexObject.Total));
        }
        #endregion

    }
}
