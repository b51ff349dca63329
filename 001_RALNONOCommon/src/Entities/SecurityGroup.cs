/*
 * Models a security group whose door and lift access groups are linked through relation objects
 * and ranked by two semicolon-separated GUID strings, one for door groups and one for lift groups.
 * The order strings drive CalculateUnits, which merges the units of the listed groups into
 * AccessGroupUnits with earlier groups winning on duplicates, and DeleteRemovedAccessGroups, which
 * deletes relations whose group is no longer listed. Every scalar setter goes through
 * OnPropertyChanged, which moves the shared ObjectChangeTracker to Modified. Navigation
 * collections raise CollectionChanged into Fixup handlers that set each item's back reference and
 * record additions and removals. Deserialization suspends those handlers through IsDeserializing
 * and turns tracking on when it ends. Unit detaches every relation while tracking is stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Entities.MetaData;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.CustomTypes.Validation;
using log4net;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;
using System.Collections.ObjectModel;
using System.Data.Services.Common;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using RALNONO.Common.Extensions;
using System.Collections.Specialized;
namespace RALNONO.Common.Entities 
{

    /// <summary>
    /// Serialized as a data contract with IsReference set, so an object reached twice in one graph,
    /// such as this group seen again through Site.SecurityGroups, is written once and then
    /// referenced; the KnownType list names each related entity type the navigation properties can
    /// carry, and UID is declared as the data-service key.
    /// </summary>
    [MetadataType(typeof(SecurityGroupMetadata))]
    [EntitySet("SecurityGroups")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Profiles_SecurityGroups))]
    [KnownType(typeof(AccessGroups_SecurityGroups))]
    [KnownType(typeof(ScheduledMAG))]
    [KnownType(typeof(Cardholder))]
    [KnownType(typeof(Department))]
    [KnownType(typeof(Site))]
    public class SecurityGroup : IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IDataErrorInfo, IIsEntityTranslatable, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Shared by every instance; CalculateUnits logs each order segment and each ordered access
        /// group at Debug level.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(SecurityGroup));
        /// <summary>
        /// Backing store for AccessGroupUnits; stays null until that property is first read or
        /// CalculateUnits runs, and CalculateUnits refills this same instance rather than replacing
        /// it, so observers bound to it keep a live reference.
        /// </summary>
        private ObservableCollection<AccessGroupUnit> _accessGroupUnits;
        /// <summary>
        /// Created on first use by the DataErrorInfoSupport property, which passes this entity to
        /// it.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;
        private Guid _uID;
        private string _name;
        private string _description;
        /// <summary>
        /// Door access group order as GUID strings separated by semicolons; RemoveAgUidFromOrder
        /// rewrites it with a semicolon after every entry, e.g. "A;B;".
        /// </summary>
        private string _accessGroupsOrder;
        /// <summary>
        /// Lift access group order in the same semicolon format; AllAccessGroupOrder appends it
        /// after the door order.
        /// </summary>
        private string _liftAccessGroupsOrder;
        private bool _hasReaderWithLimitedBadge;
        private string _apiKey;
        private Guid _ownerSiteUID;
        private bool _isAnyTimeAnyWhere;
        /// <summary>
        /// The navigation collections below are created by their getters on first read, and each
        /// getter attaches the matching Fixup handler at the same time.
        /// </summary>
        private TrackableCollection<Profiles_SecurityGroups> _profiles_SecurityGroups;
        private TrackableCollection<AccessGroups_SecurityGroups> _accessGroups_SecurityGroups;
        private TrackableCollection<ScheduledMAG> _scheduledMAGs;
        private TrackableCollection<ScheduledMAG> _scheduledMAGs1;
        private TrackableCollection<Cardholder> _cardholders;
        private TrackableCollection<Department> _departments;
        private Site _site;
        private TrackableCollection<Site> _sites;
        /// <summary>
        /// Created on first read of ChangeTracker, which also subscribes HandleObjectStateChanging
        /// to it.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
        
        /// <summary>
        /// Gives each new group a fresh random UID; all other initialisation happens in the Guid
        /// constructor.
        /// </summary>
        public SecurityGroup() 
            : this(Guid.NewGuid())
        {

        }
        
        #region Virtual Properties
        /// <summary>
        /// Navigation property names, matching the strings the Fixup handlers pass to the change
        /// tracker and to OnNavigationPropertyChanged.
        /// </summary>
        public static readonly string Profiles_SecurityGroupsName = "Profiles_SecurityGroups";
        public static readonly string AccessGroups_SecurityGroupsName = "AccessGroups_SecurityGroups";
        public static readonly string ScheduledMAGsName = "ScheduledMAGs";
        public static readonly string ScheduledMAGs1Name = "ScheduledMAGs1";
        public static readonly string CardholdersName = "Cardholders";
        public static readonly string DepartmentsName = "Departments";
        public static readonly string SiteName = "Site";
        public static readonly string SitesName = "Sites";
        /// <summary>
        /// Serialized list of UID strings that starts empty on every instance; no member of this
        /// class reads or writes it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
        
        #endregion

        #region Non Database Properties
        /// <summary>
        /// Visitors are included by default, so a new group reports IsAppliedToVisitor as true
        /// until it is set otherwise.
        /// </summary>
        private bool _isAppliedToVisitor = true;

        /// <summary>
        /// Sets the key first, before anything in this class enables tracking, so the UID setter's
        /// key guard does not apply. It then replaces the null order strings with empty ones so
        /// later Split calls never see null, and makes the multi-site root the owner. Site is still
        /// null at this point, so the OwnerSiteUID setter has nothing to clear.
        /// </summary>
        public SecurityGroup(Guid uid)
        {
            UID = uid;

            // The backing fields are always null on entry here, so both order strings always start
            // as empty strings.
            if (AccessGroupsOrder == null)
            {
                AccessGroupsOrder = string.Empty;
            }
            
            if (LiftAccessGroupsOrder == null)
            {
                LiftAccessGroupsOrder = string.Empty;
            }

            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }
        
        /// <summary>
        /// Shortcut to the shared UID of the every-time-everywhere group, the same value
        /// IsTranslatable checks.
        /// </summary>
        public static Guid Always
        {
            get { return Guids.EveryTimeEverywhereSecurityGroup; }
        }

        /// <summary>
        /// Parses a fixed GUID literal on every read; the value differs from Always and from
        /// NeverUID.
        /// </summary>
        public static Guid AnyTimeAnyWhereUID
        {
            get { return Guid.Parse("11111111-1111-1111-1111-111111111111"); }
        }

        public static Guid NeverUID
        {
            get { return Guid.Parse("22222222-2222-2222-2222-222222222222"); }
        }

        /// <summary>
        /// Built on first read: the getter creates the collection, fills it through CalculateUnits
        /// with its default of one unit per reader and relay pair, and raises a change
        /// notification. OnPropertyChanged marks the tracker Modified unless the state is Added or
        /// Deleted, so the first read on an unchanged group changes its tracked state. A conflict
        /// exception from CalculateUnits propagates out of this getter. Later reads return the
        /// cached collection until CalculateUnits is called again.
        /// </summary>
        public ObservableCollection<AccessGroupUnit> AccessGroupUnits
        {
            get
            {
                if (_accessGroupUnits == null)
                {
                    _accessGroupUnits = new ObservableCollection<AccessGroupUnit>();

                    CalculateUnits();
                    OnPropertyChanged(nameof(AccessGroupUnits));
                }

                return _accessGroupUnits;
            }
        }

        
        /// <summary>
        /// Door access groups among the relations, in relation order. Relations whose AccessGroup
        /// is not loaded are skipped, as are groups whose IsDoorAccessGroup is not true.
        /// </summary>
        public List<AccessGroup> AccessGroups
        {
            get { 
                return AccessGroups_SecurityGroups?.Select(asg => asg.AccessGroup).Where(p => p != null && p.IsDoorAccessGroup == true).ToList();
            }
        }

        /// <summary>
        /// True only when at least one relation exists and every relation has its AccessGroup
        /// loaded. An empty collection gives false, so FixAccessGroupOrder stops early for a group
        /// without relations.
        /// </summary>
        public bool AccessGroupsIsLoaded
        {
            get
            {
                return AccessGroups_SecurityGroups.Any() && !AccessGroups_SecurityGroups.Any(asg => asg.AccessGroup == null);
            }
        }

        /// <summary>
        /// Joins the door and lift orders with exactly one separator between them and treats a null
        /// part as empty. For example, "A;B" and "C;" give "A;B;C;", "A;" and "C" give "A;C", and
        /// "" and "C;" give "C;".
        /// </summary>
        public string AllAccessGroupOrder
        {
            get
            {
                var accessGroupOrder = _accessGroupsOrder ?? string.Empty;
                var liftAccessGroupOrder = _liftAccessGroupsOrder ?? string.Empty;

                var fullOrder = accessGroupOrder.Length == 0 || accessGroupOrder.EndsWith(";")
                    ? accessGroupOrder + liftAccessGroupOrder
                    : accessGroupOrder + ";" + liftAccessGroupOrder;
                return fullOrder;
            }
        }
        /// <summary>
        /// Every related access group, whether door, lift or neither, in relation order and
        /// unfiltered, so a relation whose AccessGroup is not loaded contributes a null entry.
        /// </summary>
        public List<AccessGroup> AllAccessGroups
        {
            get
            {
                var accessGroups = AccessGroups_SecurityGroups.Select(asg => asg.AccessGroup).ToList();
                return accessGroups;
            }
        }

        /// <summary>
        /// Door units followed by lift units, with duplicates dropped by AccessGroupUnit's default
        /// equality comparer. Unlike AccessGroupUnits, this applies no order string and no reader
        /// or relay de-duplication.
        /// </summary>
        public List<AccessGroupUnit> AllUnits
        {
            get { return (Units.Union(LiftUnits)).ToList(); }
        }

        /// <summary>
        /// Validation helper for the IDataErrorInfo members; the getter creates it for this entity
        /// on first use, and the setter can replace it.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get { return _dataErrorInfoSupport ?? (_dataErrorInfoSupport = new DataErrorInfoSupport(this)); }
            set { _dataErrorInfoSupport = value; }
        }

        /// <summary>
        /// NotMapped keeps this out of the database mapping; it returns the entity-level message
        /// from the validation helper.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>
        /// Lift access groups among the relations: nulls are skipped and only groups whose
        /// IsAnyKindOfLift is true are kept, in relation order.
        /// </summary>
        public List<AccessGroup> LiftAccessGroups
        {
            get
            {
                return AccessGroups_SecurityGroups.Select(asg => asg.AccessGroup)
                    
                            .Where(p => p != null && p.IsAnyKindOfLift == true).ToList();
            }
        }

        /// <summary>
        /// Flattens the units of each lift group, in relation order, into one list. Units shared by
        /// two groups appear twice.
        /// </summary>
        public List<AccessGroupUnit> LiftUnits
        {
            get
            {
                if (LiftAccessGroups == null)
                    return new List<AccessGroupUnit>();
                return LiftAccessGroups.Where(ag => ag != null).SelectMany(ag => ag.AccessGroupUnits).ToList();
            }
        }

        /// <summary>
        /// Flattens the units of each door group the same way; this list applies neither the order
        /// string nor de-duplication.
        /// </summary>
        public List<AccessGroupUnit> Units
        {
            get
            {
                if (AccessGroups == null)
                    return new List<AccessGroupUnit>();
                return AccessGroups.Where(ag => ag != null).SelectMany(ag => ag.AccessGroupUnits).ToList();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// IDataErrorInfo per-property message, delegated to the validation helper for the given
        /// column name.
        /// </summary>
        public string this[string columnName]
        {
            get { return DataErrorInfoSupport[columnName]; }   
        }

        /// <summary>
        /// Rebuilds AccessGroupUnits from AllAccessGroupOrder and the loaded relations. It first
        /// takes the units of the ordered groups, earliest group first, and skips any unit whose
        /// reader and relay pair is already taken; with withOnlyOneLAG, it skips a unit whose
        /// reader alone is already taken. It then appends units of related groups missing from the
        /// order, which must each use a reader not already present.
        /// </summary>
        public void CalculateUnits(bool withOnlyOneLAG = false)
        {
            if (_accessGroupUnits == null)
            {
                _accessGroupUnits = new ObservableCollection<AccessGroupUnit>();  
            }

            // Cleared up front, so if the conflict exception below is thrown, the collection is
            // left empty rather than half filled.
            _accessGroupUnits.Clear();
          
            _logger.Debug("CalculateUnits");

            var tmpList = new List<AccessGroupUnit>();
            var allGuidOrderList = new List<Guid>();
            // Segments that do not parse as GUIDs are skipped, including the empty one after a
            // trailing semicolon. For example, "A;B;" splits to "A", "B" and "" and yields two
            // GUIDs.
            var guidsStringList = AllAccessGroupOrder?.Split(';') ?? new string[0];
            foreach (var guidsString in guidsStringList)
            {
                _logger.Debug($"-- guidsString = {guidsString}");
                Guid uid;
                if (Guid.TryParse(guidsString, out uid))
                {
                    allGuidOrderList.Add(uid);
                }
            }

            var relatedAccessGroups = new List<AccessGroup>();
            var relatedUIDsToDel = new List<Guid>();
            // Loops over a copy because unmatched GUIDs are removed from allGuidOrderList inside
            // the loop.
            var sourceUidCopy = allGuidOrderList.ToList();
            foreach (var uid in sourceUidCopy)
            {
                // Listed GUIDs without a matching loaded group are dropped and do not stop the
                // calculation.
                var ag = AllAccessGroups.FirstOrDefault(p => p.UID == uid);
                if (ag != null)
                {
                    relatedAccessGroups.Add(ag);
                }
                else
                {
                    allGuidOrderList.Remove(uid);
                    relatedUIDsToDel.Add(uid);
                }
            }

            foreach (var accessGroup in relatedAccessGroups)
            {
                _logger.Debug($"accessGroup = {accessGroup.UID}");

                var units = accessGroup.AccessGroupUnits ;
                // Example: with A holding (R1,Y1) and B holding (R1,Y1) and (R1,Y2), in order A
                // then B, the default result is (R1,Y1),(R1,Y2). With withOnlyOneLAG it is only
                // (R1,Y1), because B's second unit repeats reader R1.
                foreach (var unit in units)
                {
                    if (
                        tmpList.Any(
                            p => (p.ReaderUID == unit.ReaderUID && p.RelayUID == unit.RelayUID) ||
                                 (withOnlyOneLAG && p.ReaderUID == unit.ReaderUID)))
                    {
                        continue;
                    }
                    tmpList.Add(unit);
                }
            }

            // Groups related to this security group but missing from the order string come after
            // the ordered ones, in relation order.
            foreach (var accessGroup in AllAccessGroups.Except(relatedAccessGroups))
            {
                foreach (var unit in accessGroup.AccessGroupUnits)
                {
                    // An unordered group may only add units on readers not yet used; a unit whose
                    // reader is already present throws ApplicationException instead of being
                    // skipped.
                    if (tmpList.All(p => p.ReaderUID != unit.ReaderUID))
                    {
                        tmpList.Add(unit);
                    }
                    else
                    {
                        throw new ApplicationException("Conflict between access group unit unhandled");
                    }
                }
            }

            // Replaces the contents item by item in the existing collection, so observers get Add
            // notifications instead of a new instance.
            _accessGroupUnits.Clear();
             tmpList.ToList().ForEach(c => _accessGroupUnits.Add(c));
        }

        #endregion


        /// <summary>
        /// Deletes the stored relations of this group whose access group no longer appears in
        /// either order string. It queries the repository by UID rather than using the loaded
        /// collection, marks each stale relation deleted, and hands them all to DeleteAll in one
        /// call.
        /// </summary>
        public void DeleteRemovedAccessGroups(IAccessGroupsSecurityGroupsRelationsRepository relationsRepository)
        {
            var relations = relationsRepository.Query(r => r.SecurityGroupUID == UID);

            // Empty segments are filtered, but unlike CalculateUnits, Guid.Parse throws
            // FormatException for any other segment that is not a valid GUID.
            var ag = AllAccessGroupOrder.Split(';').Where(r => !string.IsNullOrEmpty(r)).Select(Guid.Parse).ToArray();

            List<AccessGroups_SecurityGroups> relationsToDelete = new List<AccessGroups_SecurityGroups>();

            foreach (var relation in relations)
            {
                // Example: with order "A;B;" and stored relations to A, B and C, only the relation
                // to C is marked deleted and removed.
                if (!ag.Contains(relation.AccessGroupUID))
                {
                    relation.MarkAsDeleted();
                    relationsToDelete.Add(relation);
                }
            }

            // The repository is called only when at least one relation is stale.
            if (relationsToDelete.Count > 0)
            {
                relationsRepository.DeleteAll(relationsToDelete, false);
            }
        }

        /// <summary>
        /// Asks each related access group to delete its removed units through the repository and
        /// returns the total count those calls report.
        /// </summary>
        public int DeleteRemovedUnitsFromAccessGroups(IAccessGroupUnitRepository rep)
        {
            // Checks the backing field, not the property, so a group whose relations were never
            // touched gets 0 and a warning, and no empty collection is created.
            if (_accessGroups_SecurityGroups == null)
            {
                _logger.Warn($"This function should be used with AG and AGU loaded!!!");
                return 0;
            }
            var ret = 0;
            foreach (var ag in AllAccessGroups)
            {
                ret += ag.DeleteRemovedUnits(rep);
            }
            return ret;
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Only the two built-in groups, every-time-everywhere and no-time-no-where, report true.
        /// </summary>
        public bool IsTranslatable()
        {
            return (UID == Guids.EveryTimeEverywhereSecurityGroup || UID == Guids.NoTimeNoWhereSecurityGroup);
        }

        /// <summary>
        /// Normalises null order strings to empty ones and stops when the relations are not fully
        /// loaded.
        /// </summary>
        public void FixAccessGroupOrder()
        {
            // The door order is reset through the field, which raises no notification; the lift
            // order below goes through its setter, which raises one and marks the entity Modified.
            if (_accessGroupsOrder == null)
            {
                _accessGroupsOrder = string.Empty;
            }
            if (_liftAccessGroupsOrder == null)
            {
                LiftAccessGroupsOrder = string.Empty;
            }

            // Nothing past this point runs when no relations exist or any relation lacks its
            // AccessGroup.
            if (!AccessGroupsIsLoaded)
            {
                _logger.Debug("! AccessGroupsIsLoaded - no fix is possible");
                return;
            }

            // Parses the combined order into GUIDs, skipping segments that are not valid GUIDs, as
            // CalculateUnits does.
            var guidsStringList = AllAccessGroupOrder.Split(';');

            var allGuidOrderList = new List<Guid>();

            foreach (var guidsString in guidsStringList)
            {
                Guid uid;
                if (Guid.TryParse(guidsString, out uid))
                {
                    allGuidOrderList.Add(uid);
                }
            }
        }

        /// <summary>
        /// Removes one access group UID from whichever order string contains it and then marks the
        /// entity modified. It expects both order strings to be non-null, as the constructor and
        /// FixAccessGroupOrder leave them.
        /// </summary>
        public void RemoveAgUidFromOrder(Guid uid)
        {
            var agArray = AccessGroupsOrder.Split(';');
            var liftArray = LiftAccessGroupsOrder.Split(';');


            // Segments are compared with uid.ToString(), the lowercase hyphenated form, so a
            // segment stored in another form does not match.
            if (agArray.Contains(uid.ToString()))
            {
                var tmpListOfUids = agArray.ToList().Where(s => s != uid.ToString()).ToList();

                // Rebuilds the string with a semicolon after every non-empty segment. For example,
                // removing B from "A;B;C" gives "A;C;".
                var accessGroupsOrderConcate = tmpListOfUids.Aggregate(string.Empty,
                    (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                AccessGroupsOrder = accessGroupsOrderConcate;
            }
            else
            {
                // A UID absent from the door order is removed from the lift order; if it is in
                // neither, the lift order is still rebuilt, which normalises its separators.
                var tmpListOfUids = liftArray.ToList().Where(s => s != uid.ToString()).ToList();

                var accessGroupsOrderConcate = tmpListOfUids.Aggregate(string.Empty,
                    (current, s) => !string.IsNullOrEmpty(s) ? current + s + ";" : current);
                LiftAccessGroupsOrder = accessGroupsOrderConcate;
            }

            // Marks the entity modified explicitly, which also covers the case where the rebuilt
            // string equals the old one and no setter notification fired.
            this.MarkAsModified();
        }

        #region Primitive Properties

        /// <summary>
        /// Key property. Changing it once tracking is enabled is only allowed while the entity is
        /// in the Added state; otherwise the setter throws InvalidOperationException. Assigning the
        /// current value does nothing.
        /// </summary>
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

        /// <summary>
        /// Scalar setters from here on notify only on a real change, and each notification marks
        /// the entity Modified unless it is Added or Deleted.
        /// </summary>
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

        [DataMember]
        public string AccessGroupsOrder
        {
            get { return _accessGroupsOrder; }
            set
            {
                if (_accessGroupsOrder != value)
                {
                    _accessGroupsOrder = value;
                    OnPropertyChanged("AccessGroupsOrder");
                }
            }
        }

        [DataMember]
        public string LiftAccessGroupsOrder
        {
            get { return _liftAccessGroupsOrder; }
            set
            {
                if (_liftAccessGroupsOrder != value)
                {
                    _liftAccessGroupsOrder = value;
                    OnPropertyChanged("LiftAccessGroupsOrder");
                }
            }
        }

        [DataMember]
        public bool IsAppliedToVisitor
        {
            get { return _isAppliedToVisitor; }
            set
            {
                if (_isAppliedToVisitor != value)
                {
                    _isAppliedToVisitor = value;
                    OnPropertyChanged("IsAppliedToVisitor");
                }
            }
        }

        [DataMember]
        public bool HasReaderWithLimitedBadge
        {
            get { return _hasReaderWithLimitedBadge; }
            set
            {
                if (_hasReaderWithLimitedBadge != value)
                {
                    _hasReaderWithLimitedBadge = value;
                    OnPropertyChanged("HasReaderWithLimitedBadge");
                }
            }
        }

        /// <summary>
        /// Stored and serialized like the other scalar properties, with no checks on its value.
        /// </summary>
        [DataMember]
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning site, kept consistent with the Site navigation property.
        /// Before changing it, the setter records the old value; if a loaded Site has a different
        /// UID, Site is cleared, which removes this group from that site's SecurityGroups. For
        /// example, with Site S1 loaded, setting S2 leaves Site null and the key S2.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    // Skipped during deserialization so the incoming key does not clear a Site
                    // reference that is still being restored.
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
        public bool IsAnyTimeAnyWhere
        {
            get { return _isAnyTimeAnyWhere; }
            set
            {
                if (_isAnyTimeAnyWhere != value)
                {
                    _isAnyTimeAnyWhere = value;
                    OnPropertyChanged("IsAnyTimeAnyWhere");
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Plain serialized flag; nothing in this class sets or reads it.
        /// </summary>
        [DataMember]
        public bool Profiles_SecurityGroupsIsLoaded { get; set; }

        /// <summary>
        /// Relation collection that cascades deletes. Its getter and setter keep the Fixup handler
        /// and each item's HandleCascadeDelete subscription attached to whichever collection is
        /// current.
        /// </summary>
        [DataMember]
        public TrackableCollection<Profiles_SecurityGroups> Profiles_SecurityGroups
        {
            get
            {
                if (_profiles_SecurityGroups == null)
                {
                    _profiles_SecurityGroups = new TrackableCollection<Profiles_SecurityGroups>();
                    _profiles_SecurityGroups.CollectionChanged += FixupProfiles_SecurityGroups;
                }
                return _profiles_SecurityGroups;
            }
            set
            {
                if (!ReferenceEquals(_profiles_SecurityGroups, value))
                {
                    // Replacing the whole collection is only allowed while tracking is off, such
                    // as during Unit or before tracking starts.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    // The old collection is unhooked before the swap, so its items stop receiving
                    // this group's state changes.
                    if (_profiles_SecurityGroups != null)
                    {
                        _profiles_SecurityGroups.CollectionChanged -= FixupProfiles_SecurityGroups;
                        foreach (Profiles_SecurityGroups item in _profiles_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _profiles_SecurityGroups = value;
                    if (_profiles_SecurityGroups != null)
                    {
                        _profiles_SecurityGroups.CollectionChanged += FixupProfiles_SecurityGroups;
                        foreach (Profiles_SecurityGroups item in _profiles_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Profiles_SecurityGroups");
                }
            }
        }

        [DataMember]
        public bool AccessGroups_SecurityGroupsIsLoaded { get; set; }

        /// <summary>
        /// Same pattern as Profiles_SecurityGroups: removals from this collection mark relations
        /// deleted, and the items cascade-delete with this group.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroups_SecurityGroups> AccessGroups_SecurityGroups
        {
            get
            {
                if (_accessGroups_SecurityGroups == null)
                {
                    _accessGroups_SecurityGroups = new TrackableCollection<AccessGroups_SecurityGroups>();
                    _accessGroups_SecurityGroups.CollectionChanged += FixupAccessGroups_SecurityGroups;
                }
                return _accessGroups_SecurityGroups;
            }
            set
            {
                if (!ReferenceEquals(_accessGroups_SecurityGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_accessGroups_SecurityGroups != null)
                    {
                        _accessGroups_SecurityGroups.CollectionChanged -= FixupAccessGroups_SecurityGroups;
                        foreach (AccessGroups_SecurityGroups item in _accessGroups_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _accessGroups_SecurityGroups = value;
                    if (_accessGroups_SecurityGroups != null)
                    {
                        _accessGroups_SecurityGroups.CollectionChanged += FixupAccessGroups_SecurityGroups;
                        foreach (AccessGroups_SecurityGroups item in _accessGroups_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("AccessGroups_SecurityGroups");
                }
            }
        }

        [DataMember]
        public bool ScheduledMAGsIsLoaded { get; set; }

        /// <summary>
        /// Scheduled entries that point to this group through SecurityGroup and
        /// ScheduledSecurityGroupUID. They also subscribe to cascade delete, but removal only
        /// records the change and does not mark them deleted.
        /// </summary>
        [DataMember]
        public TrackableCollection<ScheduledMAG> ScheduledMAGs
        {
            get
            {
                if (_scheduledMAGs == null)
                {
                    _scheduledMAGs = new TrackableCollection<ScheduledMAG>();
                    _scheduledMAGs.CollectionChanged += FixupScheduledMAGs;
                }
                return _scheduledMAGs;
            }
            set
            {
                if (!ReferenceEquals(_scheduledMAGs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged -= FixupScheduledMAGs;
                        foreach (ScheduledMAG item in _scheduledMAGs)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _scheduledMAGs = value;
                    if (_scheduledMAGs != null)
                    {
                        _scheduledMAGs.CollectionChanged += FixupScheduledMAGs;
                        foreach (ScheduledMAG item in _scheduledMAGs)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("ScheduledMAGs");
                }
            }
        }

        [DataMember]
        public bool ScheduledMAGs1IsLoaded { get; set; }

        /// <summary>
        /// Scheduled entries that point to this group through SecurityGroup1 and
        /// OriginSecurityGroupUID. Unlike ScheduledMAGs, no cascade-delete subscriptions are moved
        /// in the setter or attached in its Fixup.
        /// </summary>
        [DataMember]
        public TrackableCollection<ScheduledMAG> ScheduledMAGs1
        {
            get
            {
                if (_scheduledMAGs1 == null)
                {
                    _scheduledMAGs1 = new TrackableCollection<ScheduledMAG>();
                    _scheduledMAGs1.CollectionChanged += FixupScheduledMAGs1;
                }
                return _scheduledMAGs1;
            }
            set
            {
                if (!ReferenceEquals(_scheduledMAGs1, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_scheduledMAGs1 != null)
                    {
                        _scheduledMAGs1.CollectionChanged -= FixupScheduledMAGs1;
                    }
                    _scheduledMAGs1 = value;
                    if (_scheduledMAGs1 != null)
                    {
                        _scheduledMAGs1.CollectionChanged += FixupScheduledMAGs1;
                    }
                    OnNavigationPropertyChanged("ScheduledMAGs1");
                }
            }
        }

        [DataMember]
        public bool CardholdersIsLoaded { get; set; }

        /// <summary>
        /// Cardholders assigned to this group. Removal clears the back reference and records it,
        /// but no cascade-delete subscription is involved.
        /// </summary>
        [DataMember]
        public TrackableCollection<Cardholder> Cardholders
        {
            get
            {
                if (_cardholders == null)
                {
                    _cardholders = new TrackableCollection<Cardholder>();
                    _cardholders.CollectionChanged += FixupCardholders;
                }
                return _cardholders;
            }
            set
            {
                if (!ReferenceEquals(_cardholders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged -= FixupCardholders;
                    }
                    _cardholders = value;
                    if (_cardholders != null)
                    {
                        _cardholders.CollectionChanged += FixupCardholders;
                    }
                    OnNavigationPropertyChanged("Cardholders");
                }
            }
        }

        [DataMember]
        public bool DepartmentsIsLoaded { get; set; }

        /// <summary>
        /// Departments linked through DefaultMultipleAccessGroupUID, managed like Cardholders.
        /// </summary>
        [DataMember]
        public TrackableCollection<Department> Departments
        {
            get
            {
                if (_departments == null)
                {
                    _departments = new TrackableCollection<Department>();
                    _departments.CollectionChanged += FixupDepartments;
                }
                return _departments;
            }
            set
            {
                if (!ReferenceEquals(_departments, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_departments != null)
                    {
                        _departments.CollectionChanged -= FixupDepartments;
                    }
                    _departments = value;
                    if (_departments != null)
                    {
                        _departments.CollectionChanged += FixupDepartments;
                    }
                    OnNavigationPropertyChanged("Departments");
                }
            }
        }

        /// <summary>
        /// Owning site reference. Assigning a different instance runs FixupSite, which syncs
        /// Site.SecurityGroups and OwnerSiteUID. It raises a notification that does not change the
        /// tracked state.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }

        [DataMember]
        public bool SitesIsLoaded { get; set; }

        /// <summary>
        /// Sites linked through DefaultCardholderMagUID, managed like Cardholders and separate from
        /// the single owning Site.
        /// </summary>
        [DataMember]
        public TrackableCollection<Site> Sites
        {
            get
            {
                if (_sites == null)
                {
                    _sites = new TrackableCollection<Site>();
                    _sites.CollectionChanged += FixupSites;
                }
                return _sites;
            }
            set
            {
                if (!ReferenceEquals(_sites, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sites != null)
                    {
                        _sites.CollectionChanged -= FixupSites;
                    }
                    _sites = value;
                    if (_sites != null)
                    {
                        _sites.CollectionChanged += FixupSites;
                    }
                    OnNavigationPropertyChanged("Sites");
                }
            }
        }

        #endregion

        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves Unchanged or Modified entities to Modified; Added and Deleted
        /// are kept so new or removed entities are not reclassified.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners, and the tracker state is left as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized with the entity so its state and recorded changes survive a round trip. The
        /// getter creates a tracker on demand, and the setter moves the HandleObjectStateChanging
        /// subscription from the old tracker to the new one.
        /// </summary>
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

        /// <summary>
        /// When this group is about to become Deleted, all navigation references are cleared first.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; while it is set, all
        /// Fixup handlers return immediately and the OwnerSiteUID setter leaves Site alone.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Ends the deserialization window and turns change tracking on, so every deserialized
        /// group starts out tracked.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this group from all related entities. Tracking is stopped first, because the
        /// collection setters throw while tracking is enabled and the detach steps should not be
        /// recorded as changes. Tracking is restarted at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();

            // Loops over a snapshot so the loop is unaffected if detaching an item changes the
            // collection.
            foreach (var item in Profiles_SecurityGroups.ToList())
            {
                if (item == null)
                    continue;
                // The item's key value is saved before its navigation reference is nulled and
                // written back afterwards, so the item keeps pointing at this group's UID whatever
                // its own setter does on null.
                var securityGroupUID = item.SecurityGroupUID;
                item.SecurityGroup = null;
                item.SecurityGroupUID = securityGroupUID;
            }
            // Swapping in a new empty collection through the setter also unhooks the old
            // collection's Fixup handler and cascade subscriptions.
            Profiles_SecurityGroups = new TrackableCollection<Profiles_SecurityGroups>();

            foreach (var item in AccessGroups_SecurityGroups.ToList())
            {
                if (item == null)
                    continue;
                var securityGroupUID = item.SecurityGroupUID;
                item.SecurityGroup = null;
                item.SecurityGroupUID = securityGroupUID;
            }
            AccessGroups_SecurityGroups = new TrackableCollection<AccessGroups_SecurityGroups>();

            foreach (var item in ScheduledMAGs.ToList())
            {
                if (item == null)
                    continue;
                var scheduledSecurityGroupUID = item.ScheduledSecurityGroupUID;
                item.SecurityGroup = null;
                item.ScheduledSecurityGroupUID = scheduledSecurityGroupUID;
            }
            ScheduledMAGs = new TrackableCollection<ScheduledMAG>();

            foreach (var item in ScheduledMAGs1.ToList())
            {
                if (item == null)
                    continue;
                var originSecurityGroupUID = item.OriginSecurityGroupUID;
                item.SecurityGroup1 = null;
                item.OriginSecurityGroupUID = originSecurityGroupUID;
            }
            ScheduledMAGs1 = new TrackableCollection<ScheduledMAG>();

            foreach (var item in Cardholders.ToList())
            {
                if (item == null)
                    continue;
                var securityGroupUID = item.SecurityGroupUID;
                item.SecurityGroup = null;
                item.SecurityGroupUID = securityGroupUID;
            }
            Cardholders = new TrackableCollection<Cardholder>();

            foreach (var item in Departments.ToList())
            {
                if (item == null)
                    continue;
                var defaultMultipleAccessGroupUID = item.DefaultMultipleAccessGroupUID;
                item.SecurityGroup = null;
                item.DefaultMultipleAccessGroupUID = defaultMultipleAccessGroupUID;
            }
            Departments = new TrackableCollection<Department>();

            foreach (var item in Sites.ToList())
            {
                if (item == null)
                    continue;
                var defaultCardholderMagUID = item.DefaultCardholderMagUID;
                item.SecurityGroup = null;
                item.DefaultCardholderMagUID = defaultCardholderMagUID;
            }
            Sites = new TrackableCollection<Site>();

            // The owning site key is taken from the loaded Site when there is one, so dropping the
            // reference does not lose which site owns the group.
            var ownerSiteUID = Site != null ? Site.UID : OwnerSiteUID;
            Site = null;
            OwnerSiteUID = ownerSiteUID;

            this.StartTracking();
        }

        /// <summary>
        /// Explicit ICloneable entry point that returns the typed Clone result.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only the scalar properties onto a new instance; navigation collections, Site,
        /// RelatedUIDs and tracker history are not copied. AcceptChanges is called on the clone
        /// before it is returned.
        /// </summary>
        public virtual SecurityGroup Clone()
        {
            var clone = new SecurityGroup();
            clone.UID = UID;
            clone.Name = Name;
            clone.Description = Description;
            clone.AccessGroupsOrder = AccessGroupsOrder;
            clone.LiftAccessGroupsOrder = LiftAccessGroupsOrder;
            clone.IsAppliedToVisitor = IsAppliedToVisitor;
            clone.HasReaderWithLimitedBadge = HasReaderWithLimitedBadge;
            clone.ApiKey = ApiKey;
            clone.OwnerSiteUID = OwnerSiteUID;
            clone.IsAnyTimeAnyWhere = IsAnyTimeAnyWhere;
            clone.AcceptChanges();
            return clone;
        }

        /// <summary>
        /// Used when the group is being deleted. Each relation collection is emptied and Site is
        /// nulled, which also removes this group from the site's SecurityGroups through FixupSite.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Profiles_SecurityGroups.Clear();
            AccessGroups_SecurityGroups.Clear();
            ScheduledMAGs.Clear();
            ScheduledMAGs1.Clear();
            Cardholders.Clear();
            Departments.Clear();
            Site = null;
            Sites.Clear();
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Keeps both sides of the Site association consistent after Site changes. The group is
        /// removed from the previous site's SecurityGroups and added to the new site's, and
        /// OwnerSiteUID is copied from the new site. When tracking is enabled, the original value
        /// is also recorded.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null && previousValue.SecurityGroups.Contains(this))
            {
                previousValue.SecurityGroups.Remove(this);
            }

            // Setting OwnerSiteUID here does not clear Site again, because the setter only clears
            // Site when its UID differs from the new value.
            if (Site != null)
            {
                if (!Site.SecurityGroups.Contains(this))
                {
                    Site.SecurityGroups.Add(this);
                }

                OwnerSiteUID = Site.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If Site is back to the recorded original, the entry is removed because there is
                // no net change; otherwise the previous site is recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Site"], Site))
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }
                // A newly attached site that is not tracked yet starts tracking along with this
                // group.
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }

        /// <summary>
        /// Handles adds and removes on Profiles_SecurityGroups. Added items get this group as their
        /// back reference, start tracking if needed, are recorded as additions, and subscribe to
        /// cascade delete. Removed items lose the back reference only if it still points here, are
        /// recorded as removals, are marked deleted unless they are themselves newly Added, and are
        /// unsubscribed.
        /// </summary>
        private void FixupProfiles_SecurityGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Profiles_SecurityGroups item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Profiles_SecurityGroups", item);
                    }
                    // Subscribed even when tracking is off, so an item added before tracking
                    // starts still cascades a later delete.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Profiles_SecurityGroups item in e.OldItems)
                {
                    // Checked first because the item may already have been moved to another group,
                    // whose reference must be kept.
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_SecurityGroups", item);
                        // A relation that was added and then removed before saving is simply
                        // dropped, because there is nothing stored to delete.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same logic as FixupProfiles_SecurityGroups, for access group relations: removed
        /// relations that are not newly Added are marked deleted.
        /// </summary>
        private void FixupAccessGroups_SecurityGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (AccessGroups_SecurityGroups item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroups_SecurityGroups", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (AccessGroups_SecurityGroups item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroups_SecurityGroups", item);
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Like the relation fixups but without deleting: removed scheduled entries lose their back
        /// reference and are recorded as removals only.
        /// </summary>
        private void FixupScheduledMAGs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ScheduledMAG item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledMAGs", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledMAG item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledMAGs", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Maintains SecurityGroup1 on scheduled entries without any cascade-delete subscription;
        /// removal only records the change.
        /// </summary>
        private void FixupScheduledMAGs1(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ScheduledMAG item in e.NewItems)
                {
                    item.SecurityGroup1 = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledMAGs1", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledMAG item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup1, this))
                    {
                        item.SecurityGroup1 = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledMAGs1", item);
                    }
                }
            }
        }

        /// <summary>
        /// Sets or clears each cardholder's SecurityGroup and records additions and removals while
        /// tracking; cardholders are never marked deleted here.
        /// </summary>
        private void FixupCardholders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Cardholder item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Cardholders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Cardholder item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Cardholders", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as FixupCardholders, applied to departments.
        /// </summary>
        private void FixupDepartments(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Department item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Departments", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Department item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Departments", item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as FixupCardholders, applied to the Sites collection, which is separate from the
        /// single owning Site.
        /// </summary>
        private void FixupSites(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Site item in e.NewItems)
                {
                    item.SecurityGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Sites", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Site item in e.OldItems)
                {
                    if (ReferenceEquals(item.SecurityGroup, this))
                    {
                        item.SecurityGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Sites", item);
                    }
                }
            }
        }

        #endregion
    }
}
