/*
 * Defines a change-tracked, serializable access group entity that holds scalar settings, a type
 * code, four child collections and an owning Site. Every scalar setter funnels through
 * OnPropertyChanged, which marks the shared ObjectChangeTracker Modified and raises
 * PropertyChanged. Each collection's CollectionChanged fixup sets the child's back-reference,
 * records additions and removals in the tracker, and wires the child's cascade-delete handler to
 * this group's tracker. Collections can only be replaced while tracking is off, so LoadUnits and
 * Unit stop tracking, rebuild collections and then restart it. During deserialization the fixups
 * are skipped until OnDeserializedMethod turns tracking back on. Repository helpers load stored
 * units and delete those no longer held in memory, and IsValid reports duplicate readers or relays
 * depending on the type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Services.Common;
using System.Linq;
using System.Runtime.Serialization;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.Extensions;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Core;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.Trackable;
using log4net;
using Newtonsoft.Json;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Serialized by reference, so shared children and the back-references (unit to group, group to
    /// site) survive a data contract round trip; the KnownType entries list the related entity
    /// types that can appear in its graph.
    /// </summary>
    [MetadataType(typeof(AccessGroupMetadata))]
    [EntitySet("AccessGroups")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(AccessGroupUnit))]
    [KnownType(typeof(AccessGroups_SecurityGroups))]
    [KnownType(typeof(Site))]
    [KnownType(typeof(Profiles_AccessGroups))]
    [KnownType(typeof(LiftNetworkReflex))]
    public class AccessGroup : IEntityWithNameAndUID, INotifyPropertyChanged, IDataErrorInfo, IIsEntityTranslatable, ICodeValidateable, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Starts as an empty collection on every instance, so callers never see null unless they
        /// assign it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// Gives every new group a fresh random UID and then runs the Guid constructor.
        /// </summary>
        public AccessGroup():this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// OwnerSiteUID is assigned through its setter, so when the root site UID differs from the
        /// field's default, construction already creates the change tracker, records an original
        /// value and raises a change notification.
        /// </summary>
        public AccessGroup(Guid uid)
        {
            UID = uid;
            OwnerSiteUID = Collective.Constants.Guids.MultiSiteRootSiteUID;
        }

        public Guid GetUID()
        {
            return UID;
        }
        #region ***Business logic***

        // Db fixed general and special acces groups
        public static Guid AnyTimeAnyWhere
        {
            // Fixed group UID taken from the shared constants; IsFixed and IsTranslatable both
            // compare against this same constant.
            get { return Collective.Constants.Guids.AnytimeAnywhereAccessGroup; }
        }

        // Return type of ag
        public bool IsDoorAccessGroup { get { return AccessGroupType == 0; } }


        /// <summary>
        /// Type codes: 0 is door, 1 is lift and 3 is the Elsgw kind. Any other value makes all
        /// three flags false, and IsValid then performs no duplicate check.
        /// </summary>
        public bool IsLiftAccessGroup { get { return AccessGroupType == 1; } }

        public bool IsElsgwAccessGroup { get { return AccessGroupType == 3; } }

        /// <summary>
        /// True for both lift-style codes, 1 and 3.
        /// </summary>
        public bool IsAnyKindOfLift { get { return IsLiftAccessGroup || IsElsgwAccessGroup; } }

        /// <summary>
        /// A fixed group is one of the two hard-wired UIDs, Never or AnyTimeAnyWhere;
        /// IsTranslatable checks its own pair of constants, which are not compared here.
        /// </summary>
        public bool IsFixed { get { return UID == AccessGroup.Never || UID == AccessGroup.AnyTimeAnyWhere; } }

        /// <summary>
        /// Parses the same literal on every call, so each access returns an equal, freshly parsed
        /// value.
        /// </summary>
        public static Guid Never { get { return Guid.Parse("22222222-2222-2222-2222-222222222222"); } }

        #endregion

        /// <summary>
        /// Compares units by UID and then by IsIdentical, ignoring order. Example: this has {A,B}
        /// and other has {B,A} with matching content, so the counts match, both keys are found and
        /// it returns true; if other has {A,C} instead, B is missing and it returns false.
        /// ToDictionary throws if either side holds two units with the same UID.
        /// </summary>
        public bool AreUnitsTheSame(AccessGroup other)
        {
 
            // A count mismatch ends early; with equal counts and unique keys, finding every key of
            // this side in the other proves the UID sets are equal.
            if (other.AccessGroupUnits.Count != AccessGroupUnits.Count)
            {
                return false;
            }
            var thisDict =
                AccessGroupUnits.OrderBy(p => p.UID).ToDictionary(q => q.UID, r => r);

            var hDict =
                other.AccessGroupUnits.OrderBy(p => p.UID).ToDictionary(q => q.UID, r => r);

            foreach (var item in thisDict)
            {
                var id = item.Key;

                if (!hDict.ContainsKey(id))
                {
                    return false;
                }

                // The content check is delegated to the unit's IsIdentical, called on the other
                // side's unit with this side's unit as the argument.
                if (!hDict[id].IsIdentical(item.Value))
                {
                    
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Reads the backing field, not the property, so asking does not create an empty
        /// collection; a collection that exists but is empty also reports false.
        /// </summary>
        public bool AreAccessGroupUnitsLoaded
        {
            get
            {
                return _accessGroupUnits?.Count > 0;
            }
        }


        #region ***Model additional methods***

        /// <summary>
        /// Serialized flag that notifies only on a real change; Clone does not copy it.
        /// </summary>
        [DataMember]
        public bool CreateAlsoMag
        {
            get { return _createAlsoMag; }
            set
            {
                if (_createAlsoMag != value)
                {
                    _createAlsoMag = value;
                    OnPropertyChanged("CreateAlsoMag");
                }
            }
        }
        private bool _createAlsoMag;

        /// <summary>
        /// This setter has no equality check, so every assignment, even of the same value, raises
        /// PropertyChanged and moves the state to Modified unless it is Added or Deleted.
        /// </summary>
        [DataMember]
        public string SelfWeeklyProgramName
        {
            get
            {
                return _selfWeeklyProgramName;
            }
            set
            {
                _selfWeeklyProgramName = value;
                OnPropertyChanged("SelfWeeklyProgramName");
            }
        }
        private string _selfWeeklyProgramName;

        /// <summary>
        /// Replaces the in-memory units with every stored unit whose AccessGroupUID equals this
        /// UID. The query is materialized before the collection is swapped, and tracking has to be
        /// off here because the AccessGroupUnits setter throws while it is enabled.
        /// </summary>
        public void LoadUnits(IAccessGroupUnitRepository rep)
        {
            this.StopTracking();
            var data = rep.Query(p => p.AccessGroupUID == UID).ToList();
            // A fresh collection is set through the property setter, which hooks the
            // FixupAccessGroupUnits handler, so the units added below get their AccessGroup
            // back-reference and are hooked into cascade delete. Tracking is also stopped
            // around the load so the loaded units do not appear as changes.
            AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();
            foreach (var access in data)
            {
                AccessGroupUnits.Add(access);
            }
            // Tracking is turned back on here even if it was off before the call.
            this.StartTracking();
        }
        /// <summary>
        /// Deletes stored units whose UID is no longer in the in-memory collection and returns how
        /// many were deleted. Example: the repository holds A, B and C for this UID and memory
        /// holds A and C, so only B is marked deleted and passed to DeleteAll, and the result is 1.
        /// Units that exist only in memory are not touched here.
        /// </summary>
        public int DeleteRemovedUnits(IAccessGroupUnitRepository rep)
        {
            List<AccessGroupUnit> data = rep.Query(p => p.AccessGroupUID == UID).ToList();
            // Checks the backing field rather than the property, because the getter would create
            // an empty collection that makes every stored unit look removed and get deleted.
            // Returns 0 with a warning when the units were never loaded.
            if (_accessGroupUnits == null)
            {
                _logger.Warn("Cannot call this function if the units were not LOADED!");
                return 0;
            }
            List<AccessGroupUnit> deleted = new List<AccessGroupUnit>();
            foreach (var access in data)
            {
                // Membership is by UID only; a unit still present in memory is kept even if its
                // content differs.
                if (!_accessGroupUnits.Select(a => a.UID).Contains(access.UID))
                {
                    access.MarkAsDeleted();
                    deleted.Add(access);
                }
            }
            // DeleteAll is skipped when nothing was removed.
            if (deleted.Any())
            {
                rep.DeleteAll(deleted);

            }
            return deleted.Count();
        }

        /// <summary>
        /// Only the two constant groups, anytime-anywhere and no-time-nowhere, are translatable;
        /// every other UID returns false.
        /// </summary>
        public bool IsTranslatable()
        {
            return UID == Collective.Constants.Guids.AnytimeAnywhereAccessGroup || UID == Collective.Constants.Guids.NoTimeNowhereAccessGroup;
        }
        #endregion

        #region Error support

        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Created on first access and bound to this instance, then reused by both the indexer and
        /// Error.
        /// </summary>
        public DataErrorInfoSupport DataErrorInfoSupport
        {
            get
            {
                if (_dataErrorInfoSupport == null)
                {
                    _dataErrorInfoSupport = new DataErrorInfoSupport(this);
                }

                return _dataErrorInfoSupport;
            }
        }

        /// <summary>
        /// IDataErrorInfo indexer; per-column messages come entirely from DataErrorInfoSupport.
        /// </summary>
        public string this[string columnName] => DataErrorInfoSupport[columnName];

        /// <summary>
        /// NotMapped keeps this computed text out of the database mapping.
        /// </summary>
        [NotMapped]
        public string Error => DataErrorInfoSupport.Error;

        /// <summary>
        /// Returns an error key, or an empty string when valid. For door groups, two distinct units
        /// that share a ReaderUID fail; for lift groups the same applies to RelayUID. Example:
        /// units U1 and U2 both on reader R give SomeOfTheReadersAreDuplicated. Elsgw and other
        /// types are never checked, and every unit is compared with every other.
        /// </summary>
        public string IsValid()
        {
            if (IsDoorAccessGroup)
            {
                // The UID inequality stops a unit from matching itself, so two entries with the
                // same UID and the same reader are not reported.
                if (AccessGroupUnits.Any(accessGroupUnit => AccessGroupUnits.Any(u => u.ReaderUID == accessGroupUnit.ReaderUID && u.UID != accessGroupUnit.UID)))
                    return "SomeOfTheReadersAreDuplicated";
            }
            else if (IsLiftAccessGroup)
            {
                if (AccessGroupUnits.Any(accessGroupUnit => AccessGroupUnits.Any(u => u.RelayUID == accessGroupUnit.RelayUID && u.UID != accessGroupUnit.UID)))
                    return "SomeOfTheRelaysAreDuplicated";
            }

            return string.Empty;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Key property: once tracking is on, it can change only while the entity is Added;
        /// otherwise the setter throws InvalidOperationException before the field is touched.
        /// </summary>
        [DataMember]
        public global::System.Guid UID
        {
            get
            {
                return _uID;
            }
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
        private global::System.Guid _uID;
    
        /// <summary>
        /// Name and most of the scalar setters below notify only on a real change, so assigning the
        /// same value again does not mark the entity Modified.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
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
            get
            {
                return _description;
            }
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
    
        /// <summary>
        /// Type code read by IsDoorAccessGroup, IsLiftAccessGroup and IsElsgwAccessGroup; changing
        /// it also changes which duplicate check IsValid applies.
        /// </summary>
        [DataMember]
        public byte AccessGroupType
        {
            get
            {
                return _accessGroupType;
            }
            set
            {
                if (_accessGroupType != value)
                {
                    _accessGroupType = value;
                    OnPropertyChanged("AccessGroupType");
                }
            }
        }
        private byte _accessGroupType;
    
        /// <summary>
        /// Foreign key to Site, kept in step with the Site reference; this is the only scalar
        /// setter that records the old value in the tracker before changing it.
        /// </summary>
        [DataMember]
        public global::System.Guid OwnerSiteUID
        {
            get
            {
                return _ownerSiteUID;
            }
            set
            {
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        // A new UID that no longer matches the attached Site drops that reference,
                        // and FixupSite then removes this group from the old site's AccessGroups.
                        // When FixupSite itself assigns Site.UID here, the values match and the
                        // reference is kept. This is skipped while deserializing so the incoming
                        // key and reference are left as read.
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
        private global::System.Guid _ownerSiteUID;
    
        /// <summary>
        /// Stored flag, separate from the AnyTimeAnyWhere UID comparison that IsFixed uses.
        /// </summary>
        [DataMember]
        public bool IsAnyTimeAnyWhere
        {
            get
            {
                return _isAnyTimeAnyWhere;
            }
            set
            {
                if (_isAnyTimeAnyWhere != value)
                {
                    _isAnyTimeAnyWhere = value;
                    OnPropertyChanged("IsAnyTimeAnyWhere");
                }
            }
        }
        private bool _isAnyTimeAnyWhere;
    
        [DataMember]
        public string Data
        {
            get
            {
                return _data;
            }
            set
            {
                if (_data != value)
                {
                    _data = value;
                    OnPropertyChanged("Data");
                }
            }
        }
        private string _data;
    
        [DataMember]
        public string ApiKey
        {
            get
            {
                return _apiKey;
            }
            set
            {
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }
        private string _apiKey;

        #endregion
        #region Navigation Properties
        /// <summary>
        /// The IsLoaded flags are plain serialized values with no link to whether the matching
        /// collection holds items; AreAccessGroupUnitsLoaded checks the collection itself.
        /// </summary>
        [DataMember]
        public bool AccessGroupUnitsIsLoaded { get; set; }
    
        /// <summary>
        /// The getter creates the collection lazily and hooks FixupAccessGroupUnits, so reading the
        /// property never returns null. The setter may swap in a different instance only while
        /// tracking is off: it unhooks the old collection's fixup and cascade handlers and hooks
        /// the new one's. Assigning null leaves the field null until the next get.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroupUnit> AccessGroupUnits
        {
            get
            {
                if (_accessGroupUnits == null)
                {
                    _accessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                    _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                }
                return _accessGroupUnits;
            }
            set
            {
                if (!ReferenceEquals(_accessGroupUnits, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_accessGroupUnits != null)
                    {
                        _accessGroupUnits.CollectionChanged -= FixupAccessGroupUnits;
                        foreach (var item in _accessGroupUnits)
                        {
                            // Units in the old collection are no longer cascade-deleted with this
                            // group.
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _accessGroupUnits = value;
                    if (_accessGroupUnits != null)
                    {
                        _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                        foreach (var item in _accessGroupUnits)
                        {
                            // Items already in the new collection get the cascade handler but not
                            // the back-reference, since no CollectionChanged event fires for them;
                            // items added later get both through the fixup.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    // Navigation changes notify listeners without marking the entity Modified.
                    OnNavigationPropertyChanged("AccessGroupUnits");
                }
            }
        }
        private TrackableCollection<AccessGroupUnit> _accessGroupUnits;
    
        [DataMember]
        public bool AccessGroups_SecurityGroupsIsLoaded { get; set; }
    
        /// <summary>
        /// Follows the same lazy-create and swap rules as AccessGroupUnits, with
        /// FixupAccessGroups_SecurityGroups as the handler.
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
                        foreach (var item in _accessGroups_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _accessGroups_SecurityGroups = value;
                    if (_accessGroups_SecurityGroups != null)
                    {
                        _accessGroups_SecurityGroups.CollectionChanged += FixupAccessGroups_SecurityGroups;
                        foreach (var item in _accessGroups_SecurityGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("AccessGroups_SecurityGroups");
                }
            }
        }
        private TrackableCollection<AccessGroups_SecurityGroups> _accessGroups_SecurityGroups;
    
        /// <summary>
        /// When the instance changes, FixupSite moves this group between the old and new site's
        /// AccessGroups, copies the new site's UID into OwnerSiteUID and records the previous site
        /// in the tracker.
        /// </summary>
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
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        private Site _site;
    
        [DataMember]
        public bool Profiles_AccessGroupsIsLoaded { get; set; }
    
        /// <summary>
        /// Follows the same lazy-create and swap rules as AccessGroupUnits, with
        /// FixupProfiles_AccessGroups as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<Profiles_AccessGroups> Profiles_AccessGroups
        {
            get
            {
                if (_profiles_AccessGroups == null)
                {
                    _profiles_AccessGroups = new TrackableCollection<Profiles_AccessGroups>();
                    _profiles_AccessGroups.CollectionChanged += FixupProfiles_AccessGroups;
                }
                return _profiles_AccessGroups;
            }
            set
            {
                if (!ReferenceEquals(_profiles_AccessGroups, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_profiles_AccessGroups != null)
                    {
                        _profiles_AccessGroups.CollectionChanged -= FixupProfiles_AccessGroups;
                        foreach (var item in _profiles_AccessGroups)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _profiles_AccessGroups = value;
                    if (_profiles_AccessGroups != null)
                    {
                        _profiles_AccessGroups.CollectionChanged += FixupProfiles_AccessGroups;
                        foreach (var item in _profiles_AccessGroups)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Profiles_AccessGroups");
                }
            }
        }
        private TrackableCollection<Profiles_AccessGroups> _profiles_AccessGroups;
    
        [DataMember]
        public bool LiftNetworkReflexesIsLoaded { get; set; }
    
        /// <summary>
        /// Follows the same lazy-create and swap rules as AccessGroupUnits, with
        /// FixupLiftNetworkReflexes as the handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<LiftNetworkReflex> LiftNetworkReflexes
        {
            get
            {
                if (_liftNetworkReflexes == null)
                {
                    _liftNetworkReflexes = new TrackableCollection<LiftNetworkReflex>();
                    _liftNetworkReflexes.CollectionChanged += FixupLiftNetworkReflexes;
                }
                return _liftNetworkReflexes;
            }
            set
            {
                if (!ReferenceEquals(_liftNetworkReflexes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_liftNetworkReflexes != null)
                    {
                        _liftNetworkReflexes.CollectionChanged -= FixupLiftNetworkReflexes;
                        foreach (var item in _liftNetworkReflexes)
                        {
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _liftNetworkReflexes = value;
                    if (_liftNetworkReflexes != null)
                    {
                        _liftNetworkReflexes.CollectionChanged += FixupLiftNetworkReflexes;
                        foreach (var item in _liftNetworkReflexes)
                        {
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("LiftNetworkReflexes");
                }
            }
        }
        private TrackableCollection<LiftNetworkReflex> _liftNetworkReflexes;

        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Any scalar change moves the entity to Modified, except that the Added and Deleted states
        /// are kept as they are.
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
        /// Used for navigation properties; it raises the event only and leaves the tracker state
        /// unchanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface event: listeners subscribe through INotifyPropertyChanged, and the
        /// private backing event is what the raise methods invoke.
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
        private ObjectChangeTracker _changeTracker;
    
        /// <summary>
        /// Created lazily with this group's delete hook attached. Setting a different tracker,
        /// which deserialization of this DataMember may do, moves that hook to the new tracker.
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
    
        /// <summary>
        /// When this group is about to become Deleted, it empties its child collections and drops
        /// its Site.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Meant to be attached to a related object's tracker; when that object moves to Deleted,
        /// this group is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }
    
        /// <summary>
        /// True between OnDeserializingMethod and OnDeserializedMethod; the fixups and the Site
        /// check in OwnerSiteUID are skipped while it is set.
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
            // Tracking is switched on after every deserialization, whatever its state was before.
            ChangeTracker.ChangeTrackingEnabled = true;
        }
    
        #endregion
    
        #region Association Fixup
        /// <summary>
        /// Detaches this group from all related entities while keeping their foreign keys. Each
        /// child keeps the saved AccessGroupUID or LagUID, each collection is replaced with an
        /// empty one, and Site is cleared while OwnerSiteUID keeps the site's UID. Tracking is
        /// stopped first because the collection setters throw while it is on, and it is started
        /// again at the end.
        /// </summary>
        public virtual void Unit()
        {
            this.StopTracking();
            
            // Loops over a snapshot so the loop stays valid if clearing a back-reference changes
            // the collection; null entries are skipped.
            foreach (var item in AccessGroupUnits.ToList())
            {
                if (item == null)
                {
                continue;
                }
                // The key is saved and written back after the reference is cleared, so the child
                // keeps this group's UID whatever the reference setter does to it.
                var save = item.AccessGroupUID;
                item.AccessGroup = null;
                item.AccessGroupUID = save;
                
            }
            
            
                    
            // Replacing the collection rather than clearing it unhooks the old one's fixup and
            // cascade handlers without raising removal events for its items.
            AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();
            
            foreach (var item in AccessGroups_SecurityGroups.ToList())
            {
                if (item == null)
                {
                continue;
                }
                var save = item.AccessGroupUID;
                item.AccessGroup = null;
                item.AccessGroupUID = save;
                
            }
            
            
                    
            AccessGroups_SecurityGroups = new TrackableCollection<AccessGroups_SecurityGroups>();
            
            foreach (var item in this.Profiles_AccessGroups.ToList())
            {
                if (item == null)
                {
                continue;
                }
                var save = item.AccessGroupUID;
                item.AccessGroup = null;
                item.AccessGroupUID = save;
                
            }
            
            
                    
            this.Profiles_AccessGroups = new TrackableCollection<Profiles_AccessGroups>();
            
            foreach (var item in LiftNetworkReflexes.ToList())
            {
                if (item == null)
                {
                continue;
                }
                // Lift network reflexes keep their key to this group in LagUID rather than
                // AccessGroupUID.
                var save = item.LagUID;
                item.AccessGroup = null;
                item.LagUID = save;
                
            }
            
            
                    
            LiftNetworkReflexes = new TrackableCollection<LiftNetworkReflex>();
            // Prefers the attached site's UID and falls back to OwnerSiteUID when no site is
            // attached. Setting Site to null runs FixupSite, which removes this group from that
            // site's AccessGroups, and the key is then restored.
            global::System.Guid saveSite;
            if (this.Site != null)
            {
                saveSite = this.Site.UID;
            }
            else{
            saveSite = OwnerSiteUID;
            }
            this.Site = null;
            OwnerSiteUID = saveSite;
            
            
            this.StartTracking();
        }

        /// <summary>
        /// ICloneable entry point that delegates to the typed Clone.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Shallow copy of the scalar fields only, UID included; RelatedUIDs, CreateAlsoMag,
        /// SelfWeeklyProgramName and all navigation properties stay at their defaults.
        /// AcceptChanges runs last, after all the setter calls, so the copy starts with its changes
        /// accepted.
        /// </summary>
        public virtual AccessGroup Clone()
        {
            var newAg = new AccessGroup();
            newAg.UID = this.UID;
            newAg.Name = this.Name;
            newAg.Description = this.Description;
            newAg.AccessGroupType = this.AccessGroupType;
            newAg.OwnerSiteUID = this.OwnerSiteUID;
            newAg.IsAnyTimeAnyWhere = this.IsAnyTimeAnyWhere;
            newAg.Data = this.Data;
            newAg.ApiKey = this.ApiKey;
            newAg.AcceptChanges();
            return newAg;
        }

        /// <summary>
        /// Called when this group moves to Deleted. Empties every child collection and drops the
        /// Site reference, and the site side is updated through FixupSite.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            AccessGroupUnits.Clear();
            AccessGroups_SecurityGroups.Clear();
            Site = null;
            Profiles_AccessGroups.Clear();
            LiftNetworkReflexes.Clear();
        }
    

        /// <summary>
        /// Keeps both ends of the site link consistent. Example: moving from site S1 to S2 removes
        /// this group from S1.AccessGroups, adds it to S2.AccessGroups if absent and sets
        /// OwnerSiteUID to S2's UID. With tracking on, setting Site back to its recorded original
        /// value removes the Site entry from OriginalValues; otherwise the previous site is
        /// recorded, and a new site that is not yet tracked starts tracking.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            // While deserializing, both ends are left as read, so no collection or key is touched.
            if (IsDeserializing)
            {
                return;
            }
    
            if (previousValue != null && previousValue.AccessGroups.Contains(this))
            {
                previousValue.AccessGroups.Remove(this);
            }
    
            if (Site != null)
            {
                if (!Site.AccessGroups.Contains(this))
                {
                    Site.AccessGroups.Add(this);
                }
    
                OwnerSiteUID = Site.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && ChangeTracker.OriginalValues["Site"] == Site)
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
        
        /// <summary>
        /// Runs on every change to AccessGroupUnits. Added units get this group as their
        /// AccessGroup, start tracking if this group tracks, are recorded as additions and
        /// subscribe to cascade delete. Removed units lose the back-reference only if it still
        /// points here, are recorded as removals and are unsubscribed; unlike removed
        /// security-group and profile links, they are not marked deleted.
        /// </summary>
        private void FixupAccessGroupUnits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (AccessGroupUnit item in e.NewItems)
                {
                    item.AccessGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroupUnits", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (AccessGroupUnit item in e.OldItems)
                {
                    // The reference check avoids clearing a unit that has already been moved to
                    // another group.
                    if (ReferenceEquals(item.AccessGroup, this))
                    {
                        item.AccessGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroupUnits", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }
        
        /// <summary>
        /// Same as the units fixup, except that a removed link that is not in the Added state is
        /// also marked deleted, so dropping it from this collection marks the link itself for
        /// deletion.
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
                    item.AccessGroup = this;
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
                    if (ReferenceEquals(item.AccessGroup, this))
                    {
                        item.AccessGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroups_SecurityGroups", item);
                        // Links still in the Added state are only removed from the collection and
                        // the tracker records.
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
        /// Follows the same rules as FixupAccessGroups_SecurityGroups, including marking removed
        /// links deleted unless they are Added.
        /// </summary>
        private void FixupProfiles_AccessGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (Profiles_AccessGroups item in e.NewItems)
                {
                    item.AccessGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Profiles_AccessGroups", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Profiles_AccessGroups item in e.OldItems)
                {
                    if (ReferenceEquals(item.AccessGroup, this))
                    {
                        item.AccessGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Profiles_AccessGroups", item);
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
        /// Follows the same rules as FixupAccessGroupUnits: removed reflexes are detached and
        /// unsubscribed but not marked deleted.
        /// </summary>
        private void FixupLiftNetworkReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (LiftNetworkReflex item in e.NewItems)
                {
                    item.AccessGroup = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("LiftNetworkReflexes", item);
                    }
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (LiftNetworkReflex item in e.OldItems)
                {
                    if (ReferenceEquals(item.AccessGroup, this))
                    {
                        item.AccessGroup = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("LiftNetworkReflexes", item);
                    }
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        #endregion
        
        #region Private

        /// <summary>
        /// One logger shared by all instances; DeleteRemovedUnits uses it for its not-loaded
        /// warning.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AccessGroup));

        #endregion
    
        #region Nested classes
    
        /// <summary>
        /// These strings equal the names this class records in the change tracker and passes to
        /// OnNavigationPropertyChanged.
        /// </summary>
        public static readonly string AccessGroupUnitsName = "AccessGroupUnits";
        public static readonly string AccessGroups_SecurityGroupsName = "AccessGroups_SecurityGroups";
        public static readonly string SiteName = "Site";
        public static readonly string Profiles_AccessGroupsName = "Profiles_AccessGroups";
        public static readonly string LiftNetworkReflexesName = "LiftNetworkReflexes";
        #endregion
    }
}
