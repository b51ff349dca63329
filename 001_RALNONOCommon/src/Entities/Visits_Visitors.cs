/*
 * Links one cardholder to one visit and stores that visitor's check-in, start and end times, a
 * status byte, badge, escort and permission flags, and a deposit rack number. Scalar setters raise
 * PropertyChanged through OnPropertyChanged, which also moves the change tracker to Modified
 * unless the entity is Added or Deleted. The Cardholder and Visit setters call a Fixup method that
 * keeps the related entity's Visits_Visitors collection and the matching foreign-key UID in step,
 * and records original values while tracking is on. Setting a foreign-key UID that no longer
 * matches the attached object detaches that object. While deserializing, these fixups are skipped;
 * OnDeserializedMethod then turns tracking on.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using log4net;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Визит/посетитель
    /// </summary>
    [DataContract(IsReference = true)]
    [MetadataType(typeof(VisitVisitorMetadata))]
    [EntitySet("Visits_Visitors")]
    [DataServiceKey("UID")]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Visit))]
    public class Visits_Visitors : IDataErrorInfo, IDualUidEntity, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable
    {
        #region ------------------------     fields     ------------------------
        // ReSharper disable once UnusedMember.Local
        static readonly ILog _logger = LogManager.GetLogger(typeof(Visits_Visitors));
        /// <summary>
        /// Created lazily by the DataErrorInfoSupport getter when null, so callers never see null
        /// here.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private Guid _uID;
        private Guid _visitUID;
        private Guid _cardholderUID;
        private DateTime? _checkinDateTime;
        private DateTime? _startVisitDateTime;

        private DateTime? _endVisitDateTime;
        /// <summary>
        /// Copied as-is by Clone; SetToDefault leaves it unchanged.
        /// </summary>
        private byte _visitorVisitStatus;
        private bool _isSecurityPermissionRequired;
        private bool _isSingleBadge;
        private bool _isNeedEscort;
        private string _depositRackNumber;

        private Cardholder _cardholder;
        private Visit _visit;
        #endregion

        #region ------------------------     constructors     ------------------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public Visits_Visitors()
            : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Constructor with keys
        /// </summary>
        public Visits_Visitors(Guid uid)
        {
            // Goes through the UID setter, which reads ChangeTracker and so creates the tracker
            // here. If uid is Guid.Empty, the setter sees no change and does nothing, because the
            // field already holds Guid.Empty.
            UID = uid;

            // Only the dates and three flags are reset; VisitorVisitStatus, DepositRackNumber and
            // the foreign-key UIDs keep their current values.
            SetToDefault();

            DataErrorInfoSupport = new DataErrorInfoSupport(this);
        }

        /// <summary>
        /// Вспомогательный класс для поддержки IDataErrorInfo
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                // The DataContract serializer does not run constructors, so a deserialized
                // instance reaches this getter with a null field and gets its helper created here.
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }

                return _dataErrorInfoSupport;
            }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// NotMapped keeps this property out of the Entity Framework model.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string Error { get; private set; }
        #endregion
        #region Тип и UID связанных сущностей
        /// <summary>
        /// Тип связанной сущности
        /// </summary>
        public Type Type1
        {
            // Type1 and Uid1 describe the cardholder side of the pair; Type2 and Uid2 describe the
            // visit side.
            get { return typeof(Cardholder); }
        }

        /// <summary>
        /// Тип связанной сущности
        /// </summary>
        public Type Type2
        {
            get { return typeof(Visit); }
        }

        /// <summary>
        /// UID посетителя
        /// </summary>
        public Guid Uid1
        {
            // Reads the foreign-key field rather than the Cardholder object, so it has a value
            // even when no Cardholder is attached.
            get { return _cardholderUID; }
        }

        /// <summary>
        /// UID связанной сущности - визита
        /// </summary>
        public Guid Uid2
        {
            get { return _visitUID; }
        }
        #endregion

        #region ------------------------     members     ------------------------
        /// <summary>
        /// Implements the indexer for the IDataErrorInfo to support inline validation.  Delegates to the DataErrorInfoSupport
        /// </summary>
        /// <param name="columnName">The name of the property whose error message to get.</param>
        /// <returns>The error message for the property.  The default is an empty string ("").</returns>
        public string this[string columnName]
        {
            // The lookup goes through the property, so the helper is created on first use if
            // needed.
            get { return DataErrorInfoSupport[columnName]; }
        }



        public Guid GetUID()
        {
            return UID;
        }

        //Return UID of visit.
        public Guid GetUId2()
        {
            return Uid2;
        }
        //Return UID of cardholder.
        public Guid GetUid1()
        {
            return Uid1;
        }

        /// <summary>
        /// Replaces all property values with default values.
        /// </summary>
        public void SetToDefault()
        {
            // Assigned through the properties, so each changed value raises PropertyChanged and
            // can mark the entity Modified.
            CheckinDateTime = default(DateTime?);
            StartVisitDateTime = default(DateTime?);
            EndVisitDateTime = default(DateTime?);
            IsSecurityPermissionRequired = default(bool);
            IsSingleBadge = true;
            IsNeedEscort = true;
        }

        public void StartDateChanged()
        {
            // Raises a notification for EndVisitDateTime without changing it, so listeners re-read
            // the end date when the start date changes. Like any OnPropertyChanged call, it also
            // marks the entity Modified unless it is Added or Deleted.
            OnPropertyChanged("EndVisitDateTime");
        }
        #endregion

        #region ------------------------     properties     ------------------------
        [DataMember]
        public Guid UID
        {
            get
            {
                return _uID;
            }
            set
            {
                if (_uID != value)
                {
                    // UID is the key. Once the entity is tracked and not in the Added state,
                    // changing the key throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.State.Equals(ObjectState.Added))
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        [DataMember]
        public Guid VisitUID
        {
            get
            {
                return _visitUID;
            }
            set
            {
                if (_visitUID != value)
                {
                    // The old UID is recorded before it is overwritten.
                    ChangeTracker.RecordOriginalValue("VisitUID", _visitUID);
                    // During deserialization the navigation object and the UID may arrive in
                    // either order, so the mismatch check is skipped.
                    if (!IsDeserializing)
                    {
                        // A Visit whose UID differs from the new value is detached. FixupVisit
                        // then removes this entity from that visit's collection and does not touch
                        // VisitUID, because Visit is now null.
                        if (Visit != null && Visit.UID != value)
                        {
                            Visit = null;
                        }
                    }
                    _visitUID = value;
                    OnPropertyChanged("VisitUID");
                }
            }
        }

        /// <summary>
        /// Matches the navigation property name and the "Cardholder" key used in
        /// ChangeTracker.OriginalValues.
        /// </summary>
        public static readonly string CardholderName = "Cardholder";

        [DataMember]
        public Guid CardholderUID
        {
            get
            {
                return _cardholderUID;
            }
            set
            {
                if (_cardholderUID != value)
                {
                    ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
                    if (!IsDeserializing)
                    {
                        if (Cardholder != null && Cardholder.UID != value)
                        {
                            Cardholder = null;
                        }
                    }
                    _cardholderUID = value;
                    OnPropertyChanged("CardholderUID");
                }
            }
        }

        [DataMember]
        public DateTime? CheckinDateTime
        {
            get
            {
                return _checkinDateTime;
            }
            set
            {
                // This is a lifted nullable comparison, so changing from null to a date, or from a
                // date to null, counts as a change.
                if (_checkinDateTime != value)
                {
                    _checkinDateTime = value;
                    OnPropertyChanged("CheckinDateTime");
                }
            }
        }

        [DataMember]
        public DateTime? StartVisitDateTime
        {
            get
            {
                return _startVisitDateTime;
            }
            set
            {
                if (_startVisitDateTime != value)
                {
                    _startVisitDateTime = value;
                    OnPropertyChanged("StartVisitDateTime");
                }
            }
        }

        [DataMember]
        public DateTime? EndVisitDateTime
        {
            get
            {
                return _endVisitDateTime;
            }
            set
            {
                if (_endVisitDateTime != value)
                {
                    _endVisitDateTime = value;
                    OnPropertyChanged("EndVisitDateTime");
                }
            }
        }

        [DataMember]
        public byte VisitorVisitStatus
        {
            get
            {
                return _visitorVisitStatus;
            }
            set
            {
                if (_visitorVisitStatus != value)
                {
                    _visitorVisitStatus = value;
                    OnPropertyChanged("VisitorVisitStatus");
                }
            }
        }

        [DataMember]
        public bool IsSecurityPermissionRequired
        {
            get
            {
                return _isSecurityPermissionRequired;
            }
            set
            {
                if (_isSecurityPermissionRequired != value)
                {
                    _isSecurityPermissionRequired = value;
                    OnPropertyChanged("IsSecurityPermissionRequired");
                }
            }
        }

        [DataMember]
        public bool IsSingleBadge
        {
            get
            {
                return _isSingleBadge;
            }
            set
            {
                if (_isSingleBadge != value)
                {
                    _isSingleBadge = value;
                    OnPropertyChanged("IsSingleBadge");
                }
            }
        }

        [DataMember]
        public bool IsNeedEscort
        {
            get
            {
                return _isNeedEscort;
            }
            set
            {
                if (_isNeedEscort != value)
                {
                    _isNeedEscort = value;
                    OnPropertyChanged("IsNeedEscort");
                }
            }
        }

        [DataMember]
        public string DepositRackNumber
        {
            get
            {
                return _depositRackNumber;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string raises no
                // notification.
                if (_depositRackNumber != value)
                {
                    _depositRackNumber = value;
                    OnPropertyChanged("DepositRackNumber");
                }
            }
        }

        [DataMember]
        public Cardholder Cardholder
        {
            get
            {
                return _cardholder;
            }
            set
            {
                // Compares references, so assigning a different instance with the same UID still
                // counts as a change and runs the fixup.
                if (!ReferenceEquals(_cardholder, value))
                {
                    var previousValue = _cardholder;
                    _cardholder = value;
                    // The field is set before the fixup, so FixupCardholder sees the new object
                    // through the property and the old one through its parameter.
                    FixupCardholder(previousValue);
                    // Unlike OnPropertyChanged, this does not set the tracker state to Modified.
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }

        public static readonly string VisitName = "Visit";

        [DataMember]
        public Visit Visit
        {
            get
            {
                return _visit;
            }
            set
            {
                if (!ReferenceEquals(_visit, value))
                {
                    var previousValue = _visit;
                    _visit = value;
                    FixupVisit(previousValue);
                    OnNavigationPropertyChanged("Visit");
                }
            }
        }
        #endregion

        #region Start change-tracking
        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are; any other state becomes Modified on a scalar
            // change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raised when a navigation property on this object has a new value.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Implemented explicitly, so subscribers must go through INotifyPropertyChanged.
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

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // The handler is attached as soon as the lazy tracker is created, so a later
                    // change to Deleted clears the navigations.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null)
                {
                    // The handler is detached from the old tracker so that tracker's state changes
                    // no longer affect this entity.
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
            // Clearing the navigations on delete runs both fixups, which remove this entity from
            // its Cardholder's and Visit's Visits_Visitors collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// When attached to another object's ObjectStateChanging event, this marks the entity
        /// deleted whenever that object moves to Deleted.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        #endregion

        #region Complex types


        /// <summary>
        /// Set only between OnDeserializingMethod and OnDeserializedMethod. The foreign-key setters
        /// and fixups check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// This method is called before the instance is populated with data during deserialization.
        /// If you have more custom deserialization logic, consider adding it here.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// This method is called after the instance is populated with data during deserialization.
        /// If you have more custom deserialization logic, consider adding it here.
        /// </summary>
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are populated, so the values set during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        #endregion

        #region ------------------------     Tools     ------------------------
        //Mark entity as 'Unchanged'
        public virtual void Unit()
        {
            // Tracking is stopped first, and the navigations are then cleared and the keys
            // restored. The result is an entity that holds only the two foreign keys and is no
            // longer in either related collection.
            ObjectWithChangeTrackerExtensions.StopTracking(this);

            // The attached object's UID is preferred over the stored key. For example, if Visit
            // has UID A, then visitUID is A, Visit = null removes this entity from A's collection,
            // and VisitUID = A keeps the key.
            var visitUID = (Visit != null) ? Visit.UID : VisitUID; 
            var cardholderUID = (Cardholder != null) ? Cardholder.UID : CardholderUID;

            Visit = null;
            VisitUID = visitUID;
            Cardholder = null;
            CardholderUID = cardholderUID;

            ObjectWithChangeTrackerExtensions.StartTracking(this);
        }

        public virtual object Clone()
        {
            // The constructor first creates a new Guid, and the initializer then overwrites it
            // with this.UID, so the copy has the same key. Cardholder, Visit and the tracker are
            // not copied.
            var t = new Visits_Visitors
            {
                UID = this.UID,
                VisitUID = this.VisitUID,
                CardholderUID = this.CardholderUID,
                CheckinDateTime = this.CheckinDateTime,
                StartVisitDateTime = this.StartVisitDateTime,
                EndVisitDateTime = this.EndVisitDateTime,
                VisitorVisitStatus = this.VisitorVisitStatus,
                IsSecurityPermissionRequired = this.IsSecurityPermissionRequired,
                IsSingleBadge = this.IsSingleBadge,
                IsNeedEscort = this.IsNeedEscort,
                DepositRackNumber = this.DepositRackNumber
            };

            // Runs after every initializer setter, since each of those can mark the new instance
            // Modified.
            t.AcceptChanges();
            return t;
        }
        #endregion

        #region Association Fixup

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup, so this entity is also removed
            // from the related collections.
            Cardholder = null;
            Visit = null;
        }

        private void FixupCardholder(Cardholder previousValue)
        {
            // A serialized graph already carries both sides of the link and the key, so the fixup
            // would only duplicate work.
            if (IsDeserializing)
            {
                return;
            }

            // The Contains checks make remove and add idempotent, so this entity never appears
            // twice in a cardholder's collection.
            if (previousValue != null && previousValue.Visits_Visitors.Contains(this))
            {
                previousValue.Visits_Visitors.Remove(this);
            }

            if (Cardholder != null)
            {
                if (!Cardholder.Visits_Visitors.Contains(this))
                {
                    Cardholder.Visits_Visitors.Add(this);
                }
                // The new key equals Cardholder.UID, so the CardholderUID setter's mismatch check
                // does not detach the cardholder again.
                CardholderUID = Cardholder.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the originally recorded object cancels the record. For example, with
                // X recorded as original, a change from X to Y records X, and a change back to X
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Cardholder")
                    && ChangeTracker.OriginalValues["Cardholder"] == Cardholder)
                {
                    ChangeTracker.OriginalValues.Remove("Cardholder");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Cardholder", previousValue);
                }
                if (Cardholder != null && !Cardholder.ChangeTracker.ChangeTrackingEnabled)
                {
                    // A newly attached cardholder starts tracking so its own changes are recorded
                    // as well.
                    Cardholder.StartTracking();
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCardholder, applied to the Visit link, VisitUID and the "Visit"
        /// original-value key.
        /// </summary>
        private void FixupVisit(Visit previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.Visits_Visitors.Contains(this))
            {
                previousValue.Visits_Visitors.Remove(this);
            }

            if (Visit != null)
            {
                if (!Visit.Visits_Visitors.Contains(this))
                {
                    Visit.Visits_Visitors.Add(this);
                }
                // Because the key now matches Visit.UID, the VisitUID setter does not set Visit
                // back to null.
                VisitUID = Visit.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the original visit removes the record; any other change records the
                // previous visit.
                if (ChangeTracker.OriginalValues.ContainsKey("Visit")
                    && ChangeTracker.OriginalValues["Visit"] == Visit)
                {
                    ChangeTracker.OriginalValues.Remove("Visit");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Visit", previousValue);
                }
                if (Visit != null && !Visit.ChangeTracker.ChangeTrackingEnabled)
                {
                    // An attached visit that is not yet tracking is started so its own changes are
                    // recorded.
                    Visit.StartTracking();
                }
            }
        }

        #endregion

    }
}
