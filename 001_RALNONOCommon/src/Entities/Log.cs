/*
 * Holds one log record as a change-tracked data-contract object: an integer Id key, a timestamp,
 * several text fields describing the entry and where it came from, and an optional line number.
 * Each setter acts only when the value differs; it then marks the tracker Modified unless it is
 * Added or Deleted, and raises PropertyChanged. The Id cannot change while tracked outside the
 * Added state. Deserialization flags itself while running and enables tracking once done. With no
 * navigation references, the delete handler's clearing step has nothing to clear.
 */
namespace RALNONO.Common.Entities
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Unlike the other entities, it declares no DataServiceKey or EntitySet here and is not
    /// cloneable.
    /// </summary>
    [DataContract(IsReference=true)]
    public class Log : IObjectWithChangeTracker, INotifyPropertyChanged
    {
        private int _id;
        private DateTime _date;
        private string _level;
        private string _thread;
        private string _logger;
        private string _message;
        private string _exception;
        private string _domain;
        private string _user;
        private string _host;
        private string _class;
        private string _method;
        private string _file;
        private int? _line;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The event is reachable only through the explicit INotifyPropertyChanged implementation,
        /// so subscribers must go through the interface.
        /// </summary>
        private event PropertyChangedEventHandler _propertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => this._propertyChanged += value;
            remove => this._propertyChanged -= value;
        }

        [DataMember]
        public int Id
        {
            get => 
                this._id;
            set
            {
                // Assigning the current Id is a no-op, so only a real key change reaches the
                // guard.
                if (this._id != value)
                {
                    // Throws for a tracked record unless it is Added. An untracked or newly added
                    // record may take any Id.
                    if (this.ChangeTracker.ChangeTrackingEnabled && (this.ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'Id' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    this._id = value;
                    this.OnPropertyChanged("Id");
                }
            }
        }

        [DataMember]
        public DateTime Date
        {
            get => 
                this._date;
            set
            {
                // DateTime inequality compares ticks only, so two values with the same ticks but a
                // different Kind count as equal and raise no change.
                if (this._date != value)
                {
                    this._date = value;
                    this.OnPropertyChanged("Date");
                }
            }
        }

        [DataMember]
        public string Level
        {
            get => 
                this._level;
            set
            {
                // String comparison here is by value and handles null. Going from null to an empty
                // string counts as a change and marks the record Modified.
                if (this._level != value)
                {
                    this._level = value;
                    this.OnPropertyChanged("Level");
                }
            }
        }

        [DataMember]
        public string Thread
        {
            get => 
                this._thread;
            set
            {
                if (this._thread != value)
                {
                    this._thread = value;
                    this.OnPropertyChanged("Thread");
                }
            }
        }

        [DataMember]
        public string Logger
        {
            get => 
                this._logger;
            set
            {
                if (this._logger != value)
                {
                    this._logger = value;
                    this.OnPropertyChanged("Logger");
                }
            }
        }

        [DataMember]
        public string Message
        {
            get => 
                this._message;
            set
            {
                if (this._message != value)
                {
                    this._message = value;
                    this.OnPropertyChanged("Message");
                }
            }
        }

        [DataMember]
        public string Exception
        {
            get => 
                this._exception;
            set
            {
                if (this._exception != value)
                {
                    // The exception is held as text, not as an exception object.
                    this._exception = value;
                    this.OnPropertyChanged("Exception");
                }
            }
        }

        [DataMember]
        public string Domain
        {
            get => 
                this._domain;
            set
            {
                if (this._domain != value)
                {
                    this._domain = value;
                    this.OnPropertyChanged("Domain");
                }
            }
        }

        [DataMember]
        public string User
        {
            get => 
                this._user;
            set
            {
                if (this._user != value)
                {
                    this._user = value;
                    this.OnPropertyChanged("User");
                }
            }
        }

        [DataMember]
        public string Host
        {
            get => 
                this._host;
            set
            {
                if (this._host != value)
                {
                    this._host = value;
                    this.OnPropertyChanged("Host");
                }
            }
        }

        [DataMember]
        public string Class
        {
            get => 
                this._class;
            set
            {
                if (this._class != value)
                {
                    this._class = value;
                    this.OnPropertyChanged("Class");
                }
            }
        }

        [DataMember]
        public string Method
        {
            get => 
                this._method;
            set
            {
                if (this._method != value)
                {
                    this._method = value;
                    this.OnPropertyChanged("Method");
                }
            }
        }

        [DataMember]
        public string File
        {
            get => 
                this._file;
            set
            {
                if (this._file != value)
                {
                    this._file = value;
                    this.OnPropertyChanged("File");
                }
            }
        }

        [DataMember]
        public int? Line
        {
            get => 
                this._line;
            set
            {
                int? nullable = this._line;
                int? nullable2 = value;
                // A change needs both the value and the presence to match. For example, null
                // against 0 gives equal defaults (0 and 0) but differing HasValue, so it is a
                // change. 5 against 5 is not a change.
                if (!((nullable.GetValueOrDefault() == nullable2.GetValueOrDefault()) && (nullable.HasValue == nullable2.HasValue)))
                {
                    this._line = value;
                    this.OnPropertyChanged("Line");
                }
            }
        }

        /// <summary>
        /// The tracker is created lazily on first access and wired to HandleObjectStateChanging.
        /// Reading any setter's guard therefore creates it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (this._changeTracker == null)
                {
                    this._changeTracker = new ObjectChangeTracker();
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                return this._changeTracker;
            }
            // The old tracker is unhooked before the new one is hooked, so only the current
            // tracker drives HandleObjectStateChanging.
            set
            {
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging -= new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
                this._changeTracker = value;
                if (this._changeTracker != null)
                {
                    this._changeTracker.ObjectStateChanging += new EventHandler<ObjectStateChangingEventArgs>(this.HandleObjectStateChanging);
                }
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Added and Deleted are left as they are. Unchanged and Modified become Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((this.ChangeTracker.State != ObjectState.Added) && (this.ChangeTracker.State != ObjectState.Deleted))
            {
                this.ChangeTracker.State = ObjectState.Modified;
            }
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Nothing in this class calls it. It notifies without touching the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Reacts only to a move to Deleted, and the clearing it calls does nothing in this class.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Set before members are read. Nothing in this class reads it.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            this.IsDeserializing = true;
        }

        /// <summary>
        /// Tracking is switched on only after reading, so an Id restored from the stream never hits
        /// the key guard.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            this.IsDeserializing = false;
            this.ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Empty because a log record has no navigation references. Being virtual, a subclass can
        /// supply clearing here.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }
    }
}
