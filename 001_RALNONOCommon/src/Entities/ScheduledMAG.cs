/*
 * Represents a cardholder's scheduled security-group assignment: a validity window, a status byte
 * and an owner site, kept as a change-tracked, data-contract serializable entity. Setters for
 * scalar values raise PropertyChanged and move the tracker to Modified. The Fixup methods keep the
 * four foreign-key UIDs in step with the SecurityGroup, SecurityGroup1, Cardholder and Site
 * navigation properties, and keep this object inside each related entity's back-collection. While
 * deserialization runs, IsDeserializing turns that syncing off, and OnDeserializedMethod turns
 * change tracking on once it ends. When the tracker moves to Deleted, all navigation properties
 * are cleared, which detaches this object from every related collection.
 */
namespace RALNONO.Common.Entities
{
    using static RALNONO.Common.Collective.Constants;
    using RALNONO.Common.Collective.Enums;
    using RALNONO.Common.Collective.Helpers;
    using RALNONO.Common.Collective.Interfaces;
    using RALNONO.Common.CustomTypes.Validation;
    using RALNONO.Common.Interfaces;
    using RALNONO.Common.Interfaces.EntityInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Services.Common;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true keeps object identity during serialization, so this entity and the related
    /// entities that hold it in their ScheduledMAGs collections can form a cyclic graph.
    /// </summary>
    [EntitySet("ScheduledMAG")]
    [DataServiceKey("UID")]
    [KnownType(typeof(SecurityGroup))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Site))]
    [DataContract(IsReference=true)]
    public class ScheduledMAG : IEntityWithNameAndUID, INotifyPropertyChanged, IIsEntityTranslatable, ICardholderConnectedTemporaryEntity, IObjectWithChangeTracker, IFromToValid, IDataErrorInfo, IAssetEntity, IRelatedUIDs, ICloneable
    {
        /// <summary>
        /// Created on first use by the DataErrorInfoSupport getter.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        /// <summary>
        /// These names match the strings passed to OnNavigationPropertyChanged and the keys used
        /// for original values in the Fixup methods.
        /// </summary>
        public static readonly string SecurityGroupName = "SecurityGroup";
        public static readonly string SecurityGroup1Name = "SecurityGroup1";
        public static readonly string CardholderName = "Cardholder";
        public static readonly string SiteName = "Site";
        private string _name;
        private Guid _uID;
        private Guid _cardholderUID;
        private Guid _scheduledSecurityGroupUID;
        private Guid _originSecurityGroupUID;
        private DateTime? _fromDateValid;
        private DateTime? _toDateValid;
        private byte _status;
        private Guid _ownerSiteUID;
        private bool _directDelete;
        private SecurityGroup _securityGroup;
        private SecurityGroup _securityGroup1;
        private Cardholder _cardholder;
        private Site _site;
        /// <summary>
        /// Created on first access of ChangeTracker, which also subscribes
        /// HandleObjectStateChanging to it.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Each parameterless construction gets a fresh random UID, so copies made through this
        /// constructor never share a key with their source.
        /// </summary>
        public ScheduledMAG() : this(Guid.NewGuid()) { }



        /// <summary>
        /// Konstruktor für automatischen Zwischenspeichervorgang
        /// </summary>
        public ScheduledMAG(Guid uid)
        {
            // Goes through the UID setter, which is also what first creates the ChangeTracker on a
            // new object.
            UID = uid;

            // Goes through the OwnerSiteUID setter, so RecordOriginalValue receives Guid.Empty and
            // PropertyChanged is raised; Site is still null, so no navigation property is cleared.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }


        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                // Created on demand and bound to this instance, so validation state lives in one
                // object per entity.
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }
                return _dataErrorInfoSupport;
            }
        }


        [NotMapped] // Error property shouldn't be mapped to db
        public string Error { get; private set; }

        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        [XmlIgnore]
        public ScheduledEntityStatus ScheduledStatus
        {
            // Plain cast with no range check: a Status of 7 reads as (ScheduledEntityStatus)7 even
            // if that is no named member. XmlIgnore keeps it out of XML output, so only Status is
            // written there.
            get
            {
                return (ScheduledEntityStatus)Status;
            }
            set
            {
                Status = (byte)value;
            }
        }

        /// <summary>
        /// IDataErrorInfo lookup; each column name goes to the shared DataErrorInfoSupport
        /// instance.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return DataErrorInfoSupport[columnName];
            }
        }

        /// <summary>
        /// Builds a fresh entity with a new UID and copies only the cardholder, both security-group
        /// UIDs and the validity dates. Name, Status, DirectDelete and navigation properties are
        /// not copied, and OwnerSiteUID stays at the constructor's default.
        /// </summary>
        public ScheduledMAG GetNewEntityCopiedEntity()
        {
            ScheduledMAG entityCopy = new ScheduledMAG()
            {
                CardholderUID = CardholderUID,
                ScheduledSecurityGroupUID = ScheduledSecurityGroupUID,
                OriginSecurityGroupUID = OriginSecurityGroupUID,
                FromDateValid = FromDateValid,
                ToDateValid = ToDateValid,
            };

            return entityCopy;
        }
        
        /// <summary>
        /// Reads the backing field directly, giving the same value as UID.
        /// </summary>
        public Guid GetUID()
        {
            return _uID;
        }

        /// <summary>
        /// Expects entity to be a ScheduledMAG. An entry compared with itself, matched by UID,
        /// never counts as concurrent. Every other pair goes to FromToDateTimeHelper to check for
        /// overlapping validity windows.
        /// </summary>
        public bool IsTimeConcurrent(ICardholderConnectedTemporaryEntity entity)
        {
            ScheduledMAG scheduledMAG = entity as ScheduledMAG;
            if (scheduledMAG.UID == this.UID) { return false; }
            return FromToDateTimeHelper.IsTimeConcurrent(this, scheduledMAG);
        }

        /// <summary>
        /// Wenn der Gast unbegrenzten Zutritt hat, ist diese Zuweisung immer translatable.
        /// für die anderen Zuweisungen sind diese ausgeschlossen 
        /// </summary>
        public bool IsTranslatable()
        {
            // Only the scheduled group is checked; OriginSecurityGroupUID has no effect on the
            // result.
            return ScheduledSecurityGroupUID == SecurityGroup.AnyTimeAnyWhereUID
                || ScheduledSecurityGroupUID == Guids.NoTimeNoWhereSecurityGroup;
        }

        [DataMember]
        public Guid UID
        {
            get
            {
                return _uID;
            }

            set
            {
                // Assigning the current value is a no-op, so it neither throws nor raises
                // PropertyChanged.
                if (_uID != value)
                {
                    // The key may change only while tracking is off or the entity is still Added;
                    // otherwise a tracked entity's identity would shift.
                    if (ChangeTracker.ChangeTrackingEnabled && (ChangeTracker.State != ObjectState.Added))
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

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
                    // The old UID is handed to the tracker before anything changes, so it is the
                    // pre-change value that gets recorded.
                    this.ChangeTracker.RecordOriginalValue("CardholderUID", _cardholderUID);
                    if (!IsDeserializing)
                    {
                        // Keeps key and navigation consistent. Example: Cardholder has UID A and
                        // CardholderUID is set to B, so Cardholder becomes null, FixupCardholder
                        // removes this from A's ScheduledMAGs, then the field becomes B. During
                        // deserialization the pair is left alone.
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
        public Guid ScheduledSecurityGroupUID
        {
            get
            {
                return _scheduledSecurityGroupUID;
            }

            set
            {
                if (_scheduledSecurityGroupUID != value)
                {
                    // Same pattern as CardholderUID: record the old value, then drop a
                    // SecurityGroup whose UID no longer matches.
                    this.ChangeTracker.RecordOriginalValue("ScheduledSecurityGroupUID", _scheduledSecurityGroupUID);
                    if (!IsDeserializing)
                    {
                        if (SecurityGroup != null && SecurityGroup.UID != value)
                        {
                            SecurityGroup = null;
                        }
                    }
                    _scheduledSecurityGroupUID = value;
                    OnPropertyChanged("ScheduledSecurityGroupUID");
                }
            }
        }

        [DataMember]
        public Guid OriginSecurityGroupUID
        {
            get
            {
                return _originSecurityGroupUID;
            }

            set
            {
                if (_originSecurityGroupUID != value)
                {
                    // Same pattern, tied to SecurityGroup1.
                    this.ChangeTracker.RecordOriginalValue("OriginSecurityGroupUID", _originSecurityGroupUID);
                    if (!IsDeserializing)
                    {
                        if (SecurityGroup1 != null && SecurityGroup1.UID != value)
                        {
                            SecurityGroup1 = null;
                        }
                    }
                    _originSecurityGroupUID = value;
                    OnPropertyChanged("OriginSecurityGroupUID");
                }
            }
        }

        [DataMember]
        public DateTime? FromDateValid
        {
            get
            {
                return _fromDateValid;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and null against a date as different.
                // Unlike the key properties, the dates record no original value.
                if (!Nullable.Equals(_fromDateValid, value))
                {
                    _fromDateValid = value;
                    OnPropertyChanged("FromDateValid");
                }
            }
        }

        [DataMember]
        public DateTime? ToDateValid
        {
            get
            {
                return _toDateValid;
            }

            set
            {
                if (!Nullable.Equals(_toDateValid, value))
                {
                    _toDateValid = value;
                    OnPropertyChanged("ToDateValid");
                }
            }
        }
        
        [DataMember]
        public byte Status
        {
            get
            {
                return _status;
            }

            set
            {
                // Status records no original value; the change only marks the tracker through
                // OnPropertyChanged.
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }

            set
            {
                // Same pattern as the other keys, tied to Site.
                if (_ownerSiteUID != value)
                {
                    this.ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        if (Site != null && Site.UID != value)
                        {
                            Site = null;
                        }
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }

        [DataMember]
        public bool DirectDelete
        {
            get
            {
                return _directDelete;
            }

            set
            {
                if (_directDelete != value)
                {
                    _directDelete = value;
                    OnPropertyChanged("DirectDelete");
                }
            }
        }

        [DataMember]
        public SecurityGroup SecurityGroup
        {
            get
            {
                return _securityGroup;
            }

            set
            {
                // Compared by reference, so a different instance with the same UID still counts as
                // a change and runs the fixup.
                if (!ReferenceEquals(_securityGroup, value))
                {
                    var previousValue = _securityGroup;
                    // The field is set before the fixup runs, so FixupSecurityGroup sets
                    // ScheduledSecurityGroupUID to the new group's UID, and the key setter then
                    // finds matching UIDs and leaves SecurityGroup in place.
                    _securityGroup = value;
                    FixupSecurityGroup(previousValue);
                    // Navigation changes raise PropertyChanged but do not mark the entity
                    // Modified; only the key assignment inside the fixup does.
                    OnNavigationPropertyChanged("SecurityGroup");
                }
            }
        }
        [DataMember]
        public SecurityGroup SecurityGroup1
        {
            get
            {
                return _securityGroup1;
            }

            set
            {
                if (!ReferenceEquals(_securityGroup1, value))
                {
                    var previousValue = _securityGroup1;
                    // Same order as SecurityGroup, syncing OriginSecurityGroupUID through
                    // FixupSecurityGroup1.
                    _securityGroup1 = value;
                    FixupSecurityGroup1(previousValue);
                    OnNavigationPropertyChanged("SecurityGroup1");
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
                if (!ReferenceEquals(_cardholder, value))
                {
                    var previousValue = _cardholder;
                    // Same order, syncing CardholderUID through FixupCardholder.
                    _cardholder = value;
                    FixupCardholder(previousValue);
                    OnNavigationPropertyChanged("Cardholder");
                }
            }
        }
        [DataMember]
        public Site Site
        {
            get
            {
                return _site;
            }

            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    // Same order, syncing OwnerSiteUID through FixupSite.
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted stay as they are; any other state becomes Modified. Example: an
            // Unchanged entity whose Name is set moves to Modified, while an Added one stays
            // Added.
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
        /// <summary>
        /// Explicit interface implementation: handlers attach through INotifyPropertyChanged, and
        /// both raise methods fire the private event.
        /// </summary>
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

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation also subscribes the delete handler, so every tracker this entity
                // uses can clear its navigation properties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unsubscribed first, so its later state changes no longer
                // reach this entity.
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
            // Clearing navigation properties runs each Fixup method, which removes this entity
            // from the related entities' collections.
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            // Meant as a handler on another object's tracker: when that object moves to Deleted,
            // this entity is marked deleted as well.
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
        protected bool IsDeserializing { get; private set; }
        [OnDeserializing()]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before any member is assigned, so key setters keep their navigation properties
            // and Fixup methods do nothing while the object graph is being rebuilt.
            IsDeserializing = true;
        }
        [OnDeserialized()]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized entity starts with tracking on, so later edits are recorded and UID
            // becomes read-only unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches every navigation property but keeps the foreign keys. Each key is first taken
        /// from the related entity, or from the key itself if there is none. The navigation
        /// property is then cleared, which removes this entity from the related collection, and
        /// finally the key is restored.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            // Example: Cardholder has UID A, so cardholder_UID is A; clearing Cardholder leaves
            // CardholderUID at A, and assigning A again is a no-op.
            var cardholder_UID = this.Cardholder == null ? this.CardholderUID : this.Cardholder.UID;
            this.Cardholder = null;
            this.CardholderUID = cardholder_UID;
            var securityGroup_UID = this.SecurityGroup == null ? this.ScheduledSecurityGroupUID : this.SecurityGroup.UID;
            this.SecurityGroup = null;
            this.ScheduledSecurityGroupUID = securityGroup_UID;
            var securityGroup1_UID = this.SecurityGroup1 == null ? this.OriginSecurityGroupUID : this.SecurityGroup1.UID;
            this.SecurityGroup1 = null;
            this.OriginSecurityGroupUID = securityGroup1_UID;
            var site_UID = this.Site == null ? this.OwnerSiteUID : this.Site.UID;
            this.Site = null;
            this.OwnerSiteUID = site_UID;
            this.StartTracking();
        }
        /// <summary>
        /// Unlike GetNewEntityCopiedEntity, the copy keeps the same UID and also copies Status,
        /// OwnerSiteUID and DirectDelete. Name, RelatedUIDs and navigation properties are not
        /// copied.
        /// </summary>
        public virtual Object Clone()
        {
            ScheduledMAG clonedScheduledMAG = new ScheduledMAG();
            clonedScheduledMAG.UID = this.UID;
            clonedScheduledMAG.CardholderUID = this.CardholderUID;
            clonedScheduledMAG.ScheduledSecurityGroupUID = this.ScheduledSecurityGroupUID;
            clonedScheduledMAG.OriginSecurityGroupUID = this.OriginSecurityGroupUID;
            clonedScheduledMAG.FromDateValid = this.FromDateValid;
            clonedScheduledMAG.ToDateValid = this.ToDateValid;
            clonedScheduledMAG.Status = this.Status;
            clonedScheduledMAG.OwnerSiteUID = this.OwnerSiteUID;
            clonedScheduledMAG.DirectDelete = this.DirectDelete;
            // Called after all values are set, so the copy's state comes from AcceptChanges rather
            // than from the setter calls above.
            clonedScheduledMAG.AcceptChanges();
            return clonedScheduledMAG;
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter, so the matching Fixup method detaches this
            // entity from that relationship.
            this.SecurityGroup = null;
            this.SecurityGroup1 = null;
            this.Cardholder = null;
            this.Site = null;
        }

        private void FixupSecurityGroup(SecurityGroup previousValue)
        {
            // During deserialization nothing is synced; related collections and keys stay as the
            // serializer sets them.
            if (IsDeserializing)
            {
            }
            else
            {
                // Removes this from the old group's collection first, so it sits in at most one
                // group's collection for this relationship.
                if (previousValue != null && previousValue.ScheduledMAGs.Contains(this))
                {
                    previousValue.ScheduledMAGs.Remove(this);
                }
                if (SecurityGroup != null)
                {
                    // The Contains check prevents duplicate entries when the group's collection
                    // already holds this entity.
                    if (!SecurityGroup.ScheduledMAGs.Contains(this))
                    {
                        SecurityGroup.ScheduledMAGs.Add(this);
                    }
                    // Only a non-null group overwrites the key; clearing the navigation property
                    // keeps ScheduledSecurityGroupUID.
                    ScheduledSecurityGroupUID = SecurityGroup.UID;
                }
                if (this.ChangeTracker.ChangeTrackingEnabled)
                {
                    // If the group is set back to its recorded original, that record is removed,
                    // so the relationship no longer appears changed; otherwise previousValue is
                    // recorded.
                    if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup")
                        && (ChangeTracker.OriginalValues["SecurityGroup"] == SecurityGroup))
                    {
                        ChangeTracker.OriginalValues.Remove("SecurityGroup");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("SecurityGroup", previousValue);
                    }
                    // A newly attached group whose own tracking is off gets tracking started, so
                    // the related entity is tracked alongside this one.
                    if (SecurityGroup != null && !SecurityGroup.ChangeTracker.ChangeTrackingEnabled)
                    {
                        SecurityGroup.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as FixupSecurityGroup, but for the ScheduledMAGs1 collection and
        /// OriginSecurityGroupUID.
        /// </summary>
        private void FixupSecurityGroup1(SecurityGroup previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.ScheduledMAGs1.Contains(this))
                {
                    previousValue.ScheduledMAGs1.Remove(this);
                }
                if (SecurityGroup1 != null)
                {
                    if (!SecurityGroup1.ScheduledMAGs1.Contains(this))
                    {
                        SecurityGroup1.ScheduledMAGs1.Add(this);
                    }
                    OriginSecurityGroupUID = SecurityGroup1.UID;
                }
                if (this.ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("SecurityGroup1")
                        && (ChangeTracker.OriginalValues["SecurityGroup1"] == SecurityGroup1))
                    {
                        ChangeTracker.OriginalValues.Remove("SecurityGroup1");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("SecurityGroup1", previousValue);
                    }
                    if (SecurityGroup1 != null && !SecurityGroup1.ChangeTracker.ChangeTrackingEnabled)
                    {
                        SecurityGroup1.StartTracking();
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for Cardholder, its ScheduledMAGs collection and CardholderUID.
        /// </summary>
        private void FixupCardholder(Cardholder previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.ScheduledMAGs.Contains(this))
                {
                    previousValue.ScheduledMAGs.Remove(this);
                }
                if (Cardholder != null)
                {
                    if (!Cardholder.ScheduledMAGs.Contains(this))
                    {
                        Cardholder.ScheduledMAGs.Add(this);
                    }
                    CardholderUID = Cardholder.UID;
                }
                if (this.ChangeTracker.ChangeTrackingEnabled)
                {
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
        }

        /// <summary>
        /// Same steps for Site, its ScheduledMAGs collection and OwnerSiteUID.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
            }
            else
            {
                if (previousValue != null && previousValue.ScheduledMAGs.Contains(this))
                {
                    previousValue.ScheduledMAGs.Remove(this);
                }
                if (Site != null)
                {
                    if (!Site.ScheduledMAGs.Contains(this))
                    {
                        Site.ScheduledMAGs.Add(this);
                    }
                    OwnerSiteUID = Site.UID;
                }
                if (this.ChangeTracker.ChangeTrackingEnabled)
                {
                    if (ChangeTracker.OriginalValues.ContainsKey("Site")
                        && (ChangeTracker.OriginalValues["Site"] == Site))
                    {
                        ChangeTracker.OriginalValues.Remove("Site");
                    }
                    else
                    {
                        ChangeTracker.RecordOriginalValue("Site", previousValue);
                    }
                    if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                    {
                        Site.StartTracking();
                    }
                }
            }
        }

    }
}
