/*
 * An entity for a visit or meeting that holds host contact details, a start and end window and a
 * status byte, and links to a host Cardholder, the logged-in User and a collection of
 * Visits_Visitors rows. Primitive setters follow a compare, store and notify pattern. The foreign
 * key setters also record the original value and drop a linked navigation whose UID no longer
 * matches. The navigation setters run Fixup methods that keep both sides' Visits collections and
 * the foreign keys in step while tracking records original values. Validation is handed to a
 * lazily created DataErrorInfoSupport. The SelfHost properties present host data either from the
 * logged-in user's cardholder or from the stored host fields, depending on IsLoggedInUserTheHost.
 */
namespace RALNONO.Common.Entities
{
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.CustomTypes.Validation;
    using RALNONO.Common.Entities.MetaData;
    using log4net;
    using log4net.Repository.Hierarchy;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Runtime.Serialization;

    [MetadataType(typeof(VisitMetadata))]
    [EntitySet("Visits")]
    [DataServiceKey("UID")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Visits_Visitors))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(User))]
    public class Visit : IDataErrorInfo, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Warnings from this class are written under the logger for the Visits_Visitors type.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Entities.Visits_Visitors));

        #region Validation

        private RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Created on first get with this entity as its target. Setting it to null makes the next
        /// get build a new instance.
        /// </summary>
        public RALNONO.Common.CustomTypes.Validation.DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                return _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new DataErrorInfoSupport(this));
            }
            set
            {
                _dataErrorInfoSupport = value;
            }
        }

        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>
        /// The backing field for a working copy of the host email that is not part of the data
        /// contract. TransferSelfFields moves values between it and HostEmail.
        /// </summary>
        private string _selfHostEmail;
        public string SelfHostEmail
        {
            get { return _selfHostEmail; }
            // Unlike the primitive setters, this one has no equality check, so every assignment
            // raises a notification and marks the entity Modified unless it is Added or Deleted.
            set
            {
                _selfHostEmail = value;
                OnPropertyChanged("SelfHostEmail");
            }
        }

        public string SelfHostFirstName
        {
            get
            {
                // When the logged-in user is the host, the name is read through User,
                // CardholderPersonalDetail and Cardholder. If any link in that chain is not
                // loaded, the resulting exception is logged as a warning and an empty string is
                // returned. Otherwise the stored HostFirstName is returned, which may be null.
                try
                {
                    return IsLoggedInUserTheHost ? User.CardholderPersonalDetail.Cardholder.FirstName : HostFirstName;
                }
                catch (Exception e)
                {
                    _logger.Warn("SelfHostFirstName: not all fields loaded", e);
                    return string.Empty;
                }
            }
        }

        public string SelfHostLastName
        {
            get
            {
                // Same lookup as SelfHostFirstName, using LastName and HostLastName; a broken
                // navigation chain yields an empty string instead of an exception.
                try
                {
                    return IsLoggedInUserTheHost ? User.CardholderPersonalDetail.Cardholder.LastName : HostLastName;
                }
                catch (Exception e)
                {
                    _logger.Warn("SelfHostLastName: not all fields loaded", e);
                    return string.Empty;
                }
            }
        }

        private string _selfHostPhone;
        public string SelfHostPhone
        {
            get { return _selfHostPhone; }
            set
            {
                _selfHostPhone = value;
                OnPropertyChanged("SelfHostPhone");
            }
        }

        public byte[] SelfHostPhoto
        {
            get
            {
                // Null-conditional access returns null instead of throwing when a link is missing.
                // When the logged-in user is not the host, the photo comes from the Cardholder
                // navigation, not from any stored host field.
                return IsLoggedInUserTheHost
                    ? User?.CardholderPersonalDetail?.Cardholder?.Photo
                    : Cardholder?.Photo;
            }
        }

        /// <summary>
        /// Any exception from the validation support is swallowed and an empty string is returned.
        /// Under IDataErrorInfo, an empty string reports no error for that column.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;

                try
                {
                    result = DataErrorInfoSupport[columnName];
                }
                catch (Exception)
                {
                    // Ignore
                }

                return result;
            }
        }

        #endregion

        #region IEntityWithUID Members

        public Guid GetUID()
        {
            return UID;
        }

        #endregion

        /// <summary>
        /// Raises notifications for all five derived SelfHost values so that bindings read them
        /// again after the host source changes. Because it goes through OnPropertyChanged, it also
        /// marks the entity Modified unless it is Added or Deleted.
        /// </summary>
        public void HostChanged()
        {
            OnPropertyChanged("SelfHostFirstName");
            OnPropertyChanged("SelfHostLastName");
            OnPropertyChanged("SelfHostEmail");
            OnPropertyChanged("SelfHostPhone");
            OnPropertyChanged("SelfHostPhoto");
        }

        /// <summary>
        /// Called from every constructor. The times are relative to the clock at the call: at
        /// 10:00, VisitDateTime becomes 10:00, StartDateTime 11:00 and EndDateTime 13:00.
        /// DateTime.Now is read separately for each value, so they can differ by a few ticks.
        /// </summary>
        public void SetToDefault()
        {
            IsLoggedInUserTheHost = true;
            VisitDateTime = DateTime.Now;
            IsMeeting = false;
            IsSingleDayVisit = true;
            StartDateTime = DateTime.Now.AddHours(1);
            EndDateTime = DateTime.Now.AddHours(3);
            VisitStatus = 1;
        }

        /// <summary>
        /// Changes no values; it only raises a notification for EndDateTime, so bindings and
        /// validation on the end time are evaluated again after the start moves.
        /// </summary>
        public void StartDateChanged()
        {
            OnPropertyChanged("EndDateTime");
        }

        /// <summary>
        /// When toSelf is true, the stored host phone and email are copied into the SelfHost
        /// working copies; when it is false, the working copies are written back. The SelfHost
        /// setters always notify, while the Host setters notify only when the value differs.
        /// </summary>
        public void TransferSelfFields(bool toSelf)
        {
            if (toSelf)
            {
                SelfHostPhone = HostPhone;
                SelfHostEmail = HostEmail;
            }
            else
            {
                HostPhone = SelfHostPhone;
                HostEmail = SelfHostEmail;
            }
        }

        #region Primitive Properties

        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the entity is Added;
                    // otherwise the setter throws and the stored UID is left unchanged.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;

        [DataMember]
        public System.Guid LoggedInUserUID
        {
            get { return _loggedInUserUID; }
            set
            {
                if (_loggedInUserUID != value)
                {
                    // The original value is recorded before anything changes. Outside
                    // deserialization, a loaded User whose UID differs from the new key is
                    // dropped, and FixupUser then removes this visit from that user's Visits.
                    // During deserialization the navigation is left alone, because the reference
                    // and the key can arrive in either order.
                    ChangeTracker.RecordOriginalValue("LoggedInUserUID", _loggedInUserUID);
                    if (!IsDeserializing)
                    {
                        if (User != null && User.UID != value)
                        {
                            User = null;
                        }
                    }
                    _loggedInUserUID = value;
                    OnPropertyChanged("LoggedInUserUID");
                }
            }
        }
        private System.Guid _loggedInUserUID;

        [DataMember]
        public bool IsLoggedInUserTheHost
        {
            get { return _isLoggedInUserTheHost; }
            set
            {
                if (_isLoggedInUserTheHost != value)
                {
                    _isLoggedInUserTheHost = value;
                    OnPropertyChanged("IsLoggedInUserTheHost");
                }
            }
        }
        private bool _isLoggedInUserTheHost;

        [DataMember]
        public string HostLastName
        {
            get { return _hostLastName; }
            set
            {
                if (_hostLastName != value)
                {
                    _hostLastName = value;
                    OnPropertyChanged("HostLastName");
                }
            }
        }
        private string _hostLastName;

        [DataMember]
        public string HostFirstName
        {
            get { return _hostFirstName; }
            set
            {
                if (_hostFirstName != value)
                {
                    _hostFirstName = value;
                    OnPropertyChanged("HostFirstName");
                }
            }
        }
        private string _hostFirstName;

        [DataMember]
        public string HostPhone
        {
            get { return _hostPhone; }
            set
            {
                if (_hostPhone != value)
                {
                    _hostPhone = value;
                    OnPropertyChanged("HostPhone");
                }
            }
        }
        private string _hostPhone;

        [DataMember]
        public string HostEmail
        {
            get { return _hostEmail; }
            set
            {
                if (_hostEmail != value)
                {
                    _hostEmail = value;
                    OnPropertyChanged("HostEmail");
                }
            }
        }
        private string _hostEmail;

        [DataMember]
        public System.DateTime VisitDateTime
        {
            get { return _visitDateTime; }
            set
            {
                if (_visitDateTime != value)
                {
                    _visitDateTime = value;
                    OnPropertyChanged("VisitDateTime");
                }
            }
        }
        private System.DateTime _visitDateTime;

        [DataMember]
        public bool IsMeeting
        {
            get { return _isMeeting; }
            set
            {
                if (_isMeeting != value)
                {
                    _isMeeting = value;
                    OnPropertyChanged("IsMeeting");
                }
            }
        }
        private bool _isMeeting;

        [DataMember]
        public bool IsSingleDayVisit
        {
            get { return _isSingleDayVisit; }
            set
            {
                if (_isSingleDayVisit != value)
                {
                    _isSingleDayVisit = value;
                    OnPropertyChanged("IsSingleDayVisit");
                }
            }
        }
        private bool _isSingleDayVisit;

        [DataMember]
        public System.DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                if (_startDateTime != value)
                {
                    _startDateTime = value;
                    OnPropertyChanged("StartDateTime");
                }
            }
        }
        private System.DateTime _startDateTime;

        [DataMember]
        public System.DateTime EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                if (_endDateTime != value)
                {
                    _endDateTime = value;
                    OnPropertyChanged("EndDateTime");
                }
            }
        }
        private System.DateTime _endDateTime;

        [DataMember]
        public byte VisitStatus
        {
            get { return _visitStatus; }
            set
            {
                if (_visitStatus != value)
                {
                    _visitStatus = value;
                    OnPropertyChanged("VisitStatus");
                }
            }
        }
        private byte _visitStatus;

        [DataMember]
        public Nullable<System.Guid> HostCardholderUID
        {
            get { return _hostCardholderUID; }
            set
            {
                if (_hostCardholderUID != value)
                {
                    // Records the original key, then drops a loaded Cardholder whose UID differs.
                    // That assignment runs FixupCardholder, which sets HostCardholderUID to null
                    // through this same setter. The outer call then overwrites that null: a change
                    // from A to B with a loaded cardholder A ends with the key B and no
                    // cardholder.
                    ChangeTracker.RecordOriginalValue("HostCardholderUID", _hostCardholderUID);
                    if (!IsDeserializing)
                    {
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    _hostCardholderUID = value;
                    OnPropertyChanged("HostCardholderUID");
                }
            }
        }
        private Nullable<System.Guid> _hostCardholderUID;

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
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (_comments != value)
                {
                    _comments = value;
                    OnPropertyChanged("Comments");
                }
            }
        }
        private string _comments;

        [DataMember]
        public string MeetingLocation
        {
            get { return _meetingLocation; }
            set
            {
                if (_meetingLocation != value)
                {
                    _meetingLocation = value;
                    OnPropertyChanged("MeetingLocation");
                }
            }
        }
        private string _meetingLocation;

        [DataMember]
        public Nullable<bool> IsNeedEscort
        {
            get { return _isNeedEscort; }
            set
            {
                if (_isNeedEscort != value)
                {
                    _isNeedEscort = value;
                    OnPropertyChanged("IsNeedEscort");
                }
            }
        }
        private Nullable<bool> _isNeedEscort;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// A plain flag with no change notification and no tracking effect.
        /// </summary>
        [DataMember]
        public bool Visits_VisitorsIsLoaded { get; set; }

        [DataMember]
        public TrackableCollection<Visits_Visitors> Visits_Visitors
        {
            get
            {
                // Creates the collection lazily and hooks FixupVisits_Visitors, so every later add
                // or remove updates the item's Visit link and the tracking records.
                if (_visits_Visitors == null)
                {
                    _visits_Visitors = new TrackableCollection<Visits_Visitors>();
                    _visits_Visitors.CollectionChanged += FixupVisits_Visitors;
                }
                return _visits_Visitors;
            }
            set
            {
                if (!ReferenceEquals(_visits_Visitors, value))
                {
                    // The whole collection can be replaced only while tracking is off, otherwise
                    // the setter throws. The old collection and each of its entries'
                    // cascade-delete handlers are unhooked before the swap. Entries in the new
                    // collection get their cascade handlers but do not pass through
                    // FixupVisits_Visitors, so their Visit reference is not set here.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }

                    if (_visits_Visitors != null)
                    {
                        _visits_Visitors.CollectionChanged -= FixupVisits_Visitors;
                        foreach (var entry in _visits_Visitors)
                        {
                            ChangeTracker.ObjectStateChanging -= entry.HandleCascadeDelete;
                        }
                    }
                    _visits_Visitors = value;
                    if (_visits_Visitors != null)
                    {
                        _visits_Visitors.CollectionChanged += FixupVisits_Visitors;
                        foreach (var entry in _visits_Visitors)
                        {
                            ChangeTracker.ObjectStateChanging += entry.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Visits_Visitors");
                }
            }
        }
        private TrackableCollection<Visits_Visitors> _visits_Visitors;

        [DataMember]
        public Cardholder Cardholder
        {
            get { return _cardholder; }
            set
            {
                if (!ReferenceEquals(_cardholder, value))
                {
                    // The new value is stored before FixupCardholder runs, because the fixup reads
                    // the Cardholder property as the new side and gets the old one as an argument.
                    var previousValue = _cardholder;
                    _cardholder = value;
                    FixupCardholder(previousValue);
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        private Cardholder _cardholder;
        /// <summary>
        /// Holds the navigation property's name as a string, as do UserName and
        /// Visits_VisitorsName.
        /// </summary>
        public static readonly string CardholderName = "Cardholder";

        [DataMember]
        public User User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    // Same order as in the Cardholder setter: store first, then let FixupUser
                    // reconcile the previous and new users.
                    var previousValue = _user;
                    _user = value;
                    FixupUser(previousValue);
                    OnNavigationPropertyChanged("User");
                }
            }
        }
        private User _user;
        public static readonly string UserName = "User";

        #endregion

        #region Change Tracking

        /// <summary>
        /// Added and Deleted entities keep their state; any other state becomes Modified on the
        /// first changed primitive or SelfHost value.
        /// </summary>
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

        /// <summary>
        /// Used by the navigation setters; it raises the event without changing tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region INotifyPropertyChanged Members

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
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
        private event PropertyChangedEventHandler _propertyChanged;

        #endregion

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation keeps the subscription to HandleObjectStateChanging in place from
                // first use, so a move to Deleted always reaches ClearNavigationProperties.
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
        private ObjectChangeTracker _changeTracker;

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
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
            // Tracking is enabled only after deserialization finishes, which locks UID from then
            // on unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        public virtual void Unit()
        {
            // Tracking is stopped first because the Visits_Visitors setter below throws while
            // tracking is enabled.
            this.StopTracking();

            // detach navigations
            foreach (var visitVisitor in this.Visits_Visitors.ToList()) // NOTE: iterating a copy of the collection
            {
                if (visitVisitor == null)
                    continue;

                // VisitUID is read before the reference is cleared and written back afterwards, so
                // the row still carries its foreign key after it loses the navigation.
                var uid = visitVisitor.VisitUID;
                // principal region
                visitVisitor.Visit = null;
                // dependent region
                visitVisitor.VisitUID = uid;
            }

            this.Visits_Visitors = new TrackableCollection<Visits_Visitors>();
            System.Guid loggedInUserUID;
            // The key is taken from the loaded User if there is one, and from the stored value
            // otherwise. It is assigned again after User is nulled so that the key survives
            // detaching.
            if (User != null)
                loggedInUserUID = User.UID;
            else
                loggedInUserUID = LoggedInUserUID;
            this.User = null;
            LoggedInUserUID = loggedInUserUID;
            System.Guid? hostCardholderUID;
            // Nulling Cardholder runs FixupCardholder, which sets HostCardholderUID to null, so
            // the value saved here must be restored on the next lines to keep the foreign key.
            if (Cardholder != null)
                hostCardholderUID = Cardholder.UID;
            else
                hostCardholderUID = HostCardholderUID;
            this.Cardholder = null;
            HostCardholderUID = hostCardholderUID;

            // Tracking resumes only after all navigations are detached and their keys are
            // restored.
            this.StartTracking();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Only primitive values are copied; Cardholder, User and Visits_Visitors are not. The
        /// parameterless constructor runs SetToDefault first, and each default is then overwritten
        /// by a copied value. AcceptChanges is called once all values are copied.
        /// </summary>
        public virtual object Clone()
        {
            var clone = new Visit();
            clone.UID = this.UID;
            clone.LoggedInUserUID = this.LoggedInUserUID;
            clone.IsLoggedInUserTheHost = this.IsLoggedInUserTheHost;
            clone.HostLastName = this.HostLastName;
            clone.HostFirstName = this.HostFirstName;
            clone.HostPhone = this.HostPhone;
            clone.HostEmail = this.HostEmail;
            clone.VisitDateTime = this.VisitDateTime;
            clone.IsMeeting = this.IsMeeting;
            clone.IsSingleDayVisit = this.IsSingleDayVisit;
            clone.StartDateTime = this.StartDateTime;
            clone.EndDateTime = this.EndDateTime;
            clone.VisitStatus = this.VisitStatus;
            clone.HostCardholderUID = this.HostCardholderUID;
            clone.Name = this.Name;
            clone.Description = this.Description;
            clone.Comments = this.Comments;
            clone.MeetingLocation = this.MeetingLocation;
            clone.IsNeedEscort = this.IsNeedEscort;
            clone.AcceptChanges();
            return clone;
        }

        #endregion

        /// <summary>
        /// Creates the visit with a new random UID and passes it to the other constructor.
        /// </summary>
        public Visit()
            : this(Guid.NewGuid())
        {
        }

        public Visit(Guid uid)
        {
            // UID is assigned before SetToDefault, so every new Visit starts with
            // IsLoggedInUserTheHost true, VisitStatus 1 and a time window relative to the current
            // time.
            UID = uid;
            SetToDefault();
        }
    
        public static readonly string Visits_VisitorsName = "Visits_Visitors";
        /// <summary>
        /// Runs when the tracker moves to Deleted. Nulling Cardholder also clears HostCardholderUID
        /// through FixupCardholder, while nulling User leaves LoggedInUserUID unchanged.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Visits_Visitors.Clear();
            this.Cardholder = null;
            this.User = null;
        }

        private void FixupCardholder(Cardholder previousValue, bool skipKeys = false)
        {
            // Skipped during deserialization, because both ends of the relationship are then
            // restored from the serialized data.
            if (IsDeserializing)
            {
                return;
            }

            // Removes this visit from the previous cardholder's Visits and adds it to the new one
            // only if it is missing, so no duplicates appear. The key follows the new cardholder.
            // The only call in this class passes no skipKeys argument, so clearing the Cardholder
            // also clears HostCardholderUID.
            if (previousValue != null && previousValue.Visits.Contains(this))
            {
                previousValue.Visits.Remove(this);
            }

    
            if (Cardholder != null)
            {
                if (!Cardholder.Visits.Contains(this))
                {
                    Cardholder.Visits.Add(this);
                }
    
                HostCardholderUID = Cardholder.UID;
            }
            else if (!skipKeys)
            {
                HostCardholderUID = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new cardholder equals the recorded original, the change is treated as
                // reverted and the entry is removed. Otherwise the previous value is passed to
                // RecordOriginalValue. A newly linked cardholder that is not yet tracked has its
                // tracking started, so it joins the tracked graph.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && (ChangeTracker.OriginalValues["Cardholder"] == Cardholder))
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    Cardholder.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Works like FixupCardholder with one difference: setting User to null never changes
        /// LoggedInUserUID, because the key is written only when a user is present.
        /// </summary>
        private void FixupUser(User previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Visits.Contains(this))
            {
                previousValue.Visits.Remove(this);
            }

    
            if (User != null)
            {
                if (!User.Visits.Contains(this))
                {
                    User.Visits.Add(this);
                }
    
                LoggedInUserUID = User.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("User")
                    && (ChangeTracker.OriginalValues["User"] == User))
                {
                    ChangeTracker.OriginalValues.Remove("User");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                }
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled)
                {
                    User.StartTracking();
                }
            }
        }

        /// <summary>
        /// Ignored during deserialization. Each added item is pointed at this visit, started and
        /// recorded as an addition while tracking is on, and always subscribed to cascade deletes.
        /// </summary>
        private void FixupVisits_Visitors(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Visits_Visitors item in e.NewItems)
                {
                    item.Visit = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Visits_Visitors", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Visits_Visitors item in e.OldItems)
                {
                    // An item's Visit is cleared only if it still points to this visit, so an item
                    // already moved to another visit keeps its new parent. Removals are recorded
                    // only while tracking is on, but the cascade-delete handler is always
                    // unhooked.
                    if (ReferenceEquals(item.Visit, this))
                    {
                        item.Visit = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Visits_Visitors", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
    }
}
