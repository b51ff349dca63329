/*
 * Defines a change-tracked entity that holds up to four daily time windows, stored as four
 * start/end pairs in Interval1 through Interval8. It also holds links to an owning Site, to
 * Controllers_DailyPrograms rows, and to WeeklyProgram rows that point at it for a given day.
 * Scalar setters raise change notification and, through OnPropertyChanged, move the shared
 * ObjectChangeTracker to Modified. Navigation collections are created lazily and wired to Fixup
 * handlers, which keep the other side of each link and the tracker's records of added and removed
 * items in step. IsDeserializing, set by the serialization callbacks, turns those fixups off while
 * a graph is rebuilt. Unit detaches the entity but keeps its foreign key values, Clone copies
 * scalars, and the convenience methods test whether a time lies inside an active window.
 */
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Entities.MetaData;
using RALNONO.Common.Extention;
using RALNONO.Common.Interfaces;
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

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// MetadataType points validation annotations at a separate metadata class, EntitySet and
    /// DataServiceKey expose the type to a data service keyed on UID, and DataContract with
    /// IsReference = true makes the serializer keep object identity. That identity lets the Site
    /// and WeeklyProgram graphs, which refer back to this entity, round-trip without duplicates;
    /// the KnownType entries list the related types the serializer may meet in that graph.
    /// </summary>
    [MetadataType(typeof(DailyProgramMetadata))]
    [EntitySet("DailyPrograms")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Controllers_DailyPrograms))]
    [KnownType(typeof(WeeklyProgram))]
    [KnownType(typeof(Site))]
    public class DailyProgram : IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IDataErrorInfo, IIsEntityTranslatable, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        #region Primitive Properties
    
        /// <summary>
        /// Primary key. The first read of ChangeTracker here creates the tracker lazily, so even
        /// the constructor's assignment goes through it.
        /// </summary>
        [DataMember]
        public System.Guid UID
        {
            get { return _uID; }
            set
            {
                if (_uID != value)
                {
                    // A key may only change while the entity is untracked or still in the Added
                    // state. For example, setting a new UID on a tracked entity in any other state
                    // throws, and the old value is kept.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _uID = value;
                    // Like every scalar setter, this runs only when the value really differs, so
                    // assigning the same value raises no event and leaves the state alone.
                    OnPropertyChanged("UID");
                }
            }
        }
        private System.Guid _uID;
    
        /// <summary>
        /// Start of window 1, paired with Interval2. GetNumberOfIntervals compares the full
        /// DateTime values, but IsDayOrNight and GetIntervalPosition read only TimeOfDay, so the
        /// date part matters only for deciding whether the pair is active.
        /// </summary>
        [DataMember]
        public System.DateTime Interval1
        {
            get { return _interval1; }
            set
            {
                if (_interval1 != value)
                {
                    _interval1 = value;
                    OnPropertyChanged("Interval1");
                }
            }
        }
        private System.DateTime _interval1;
    
        /// <summary>
        /// End of window 1. IsDayOrNight treats it as exclusive, while GetIntervalPosition treats
        /// it as inclusive.
        /// </summary>
        [DataMember]
        public System.DateTime Interval2
        {
            get { return _interval2; }
            set
            {
                if (_interval2 != value)
                {
                    _interval2 = value;
                    OnPropertyChanged("Interval2");
                }
            }
        }
        private System.DateTime _interval2;
    
        /// <summary>
        /// Start of window 2, paired with Interval4; the pair counts as active only when the two
        /// values differ.
        /// </summary>
        [DataMember]
        public System.DateTime Interval3
        {
            get { return _interval3; }
            set
            {
                if (_interval3 != value)
                {
                    _interval3 = value;
                    OnPropertyChanged("Interval3");
                }
            }
        }
        private System.DateTime _interval3;
    
        /// <summary>
        /// End of window 2.
        /// </summary>
        [DataMember]
        public System.DateTime Interval4
        {
            get { return _interval4; }
            set
            {
                if (_interval4 != value)
                {
                    _interval4 = value;
                    OnPropertyChanged("Interval4");
                }
            }
        }
        private System.DateTime _interval4;
    
        /// <summary>
        /// Start of window 3, paired with Interval6.
        /// </summary>
        [DataMember]
        public System.DateTime Interval5
        {
            get { return _interval5; }
            set
            {
                if (_interval5 != value)
                {
                    _interval5 = value;
                    OnPropertyChanged("Interval5");
                }
            }
        }
        private System.DateTime _interval5;
    
        /// <summary>
        /// End of window 3.
        /// </summary>
        [DataMember]
        public System.DateTime Interval6
        {
            get { return _interval6; }
            set
            {
                if (_interval6 != value)
                {
                    _interval6 = value;
                    OnPropertyChanged("Interval6");
                }
            }
        }
        private System.DateTime _interval6;
    
        /// <summary>
        /// Start of window 4, paired with Interval8.
        /// </summary>
        [DataMember]
        public System.DateTime Interval7
        {
            get { return _interval7; }
            set
            {
                if (_interval7 != value)
                {
                    _interval7 = value;
                    OnPropertyChanged("Interval7");
                }
            }
        }
        private System.DateTime _interval7;
    
        /// <summary>
        /// End of window 4. When all four pairs are active, GetIntervalPosition returns 8 for any
        /// later time.
        /// </summary>
        [DataMember]
        public System.DateTime Interval8
        {
            get { return _interval8; }
            set
            {
                if (_interval8 != value)
                {
                    _interval8 = value;
                    OnPropertyChanged("Interval8");
                }
            }
        }
        private System.DateTime _interval8;
    
        /// <summary>
        /// String inequality here compares contents, so reassigning an equal string does not mark
        /// the entity Modified.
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
    
        /// <summary>
        /// Foreign key to the owning Site. It is kept in step with the Site reference from both
        /// sides: FixupSite copies Site.UID into it, and this setter drops a Site whose UID no
        /// longer matches.
        /// </summary>
        [DataMember]
        public System.Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                if (_ownerSiteUID != value)
                {
                    // The old key is handed to the tracker before anything changes, so the
                    // pre-edit value is the one offered for recording.
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    // While a graph is being deserialized, Site and this key arrive independently,
                    // so no consistency check is made until deserialization ends.
                    if (!IsDeserializing)
                    {
                        // A key that contradicts the attached Site detaches it. For example, with
                        // Site.UID = A and a new value B, Site becomes null, and FixupSite takes
                        // this entity out of A's DailyPrograms before the key is stored.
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
        private System.Guid _ownerSiteUID;

        /// <summary>
        /// Plain serialized flag. Unlike the tracked properties, it raises no notification and does
        /// not change the tracker state.
        /// </summary>
        [DataMember]
        public bool Controllers_DailyProgramsIsLoaded { get; set; }
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Link rows to controllers. They are the only children in this class that are
        /// cascade-deleted with it and marked deleted when removed from the collection.
        /// </summary>
        [DataMember]
        public TrackableCollection<Controllers_DailyPrograms> Controllers_DailyPrograms
        {
            get
            {
                // Lazy creation keeps the collection non-null for callers. The fixup must be
                // attached at creation, or later additions would not set the child's
                // back-reference.
                if (_controllers_DailyPrograms == null)
                {
                    _controllers_DailyPrograms = new TrackableCollection<Controllers_DailyPrograms>();
                    _controllers_DailyPrograms.CollectionChanged += FixupControllers_DailyPrograms;
                }
                return _controllers_DailyPrograms;
            }
            set
            {
                // Assigning the same instance is a no-op; only a real replacement rewires
                // handlers.
                if (!ReferenceEquals(_controllers_DailyPrograms, value))
                {
                    // Replacement is refused while tracking is on, because swapping the list would
                    // bypass the per-item fixup and change recording; Unit turns tracking off
                    // before it uses this setter.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_controllers_DailyPrograms != null)
                    {
                        _controllers_DailyPrograms.CollectionChanged -= FixupControllers_DailyPrograms;
                        foreach (var item in _controllers_DailyPrograms)
                        {
                            // Children of the outgoing collection stop listening to this entity's
                            // state changes, so deleting this entity later no longer cascades to
                            // them.
                            ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                        }
                    }
                    _controllers_DailyPrograms = value;
                    if (_controllers_DailyPrograms != null)
                    {
                        _controllers_DailyPrograms.CollectionChanged += FixupControllers_DailyPrograms;
                        foreach (var item in _controllers_DailyPrograms)
                        {
                            // Each child of the incoming collection is subscribed for cascade
                            // delete, the same as items added one at a time through
                            // FixupControllers_DailyPrograms.
                            ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                        }
                    }
                    OnNavigationPropertyChanged("Controllers_DailyPrograms");
                }
            }
        }
        private TrackableCollection<Controllers_DailyPrograms> _controllers_DailyPrograms;

        /// <summary>
        /// Set by callers; no code in this class changes it when the collection is filled.
        /// </summary>
        [DataMember]
        public bool SaturdayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Saturday program. Unlike the controller
        /// links, no cascade-delete handler is attached, so removing or deleting here only unlinks
        /// them.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> SaturdayWeeklyPrograms
        {
            get
            {
                if (_saturdayWeeklyPrograms == null)
                {
                    _saturdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _saturdayWeeklyPrograms.CollectionChanged += FixupSaturdayWeeklyPrograms;
                }
                return _saturdayWeeklyPrograms;
            }
            set
            {
                // Same replacement rule as Controllers_DailyPrograms, without the per-item cascade
                // wiring.
                if (!ReferenceEquals(_saturdayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_saturdayWeeklyPrograms != null)
                    {
                        _saturdayWeeklyPrograms.CollectionChanged -= FixupSaturdayWeeklyPrograms;
                    }
                    _saturdayWeeklyPrograms = value;
                    if (_saturdayWeeklyPrograms != null)
                    {
                        _saturdayWeeklyPrograms.CollectionChanged += FixupSaturdayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("SaturdayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _saturdayWeeklyPrograms;

        [DataMember]
        public bool FridayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Friday program, linked through FriUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> FridayWeeklyPrograms
        {
            get
            {
                if (_fridayWeeklyPrograms == null)
                {
                    _fridayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _fridayWeeklyPrograms.CollectionChanged += FixupFridayWeeklyPrograms;
                }
                return _fridayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_fridayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_fridayWeeklyPrograms != null)
                    {
                        _fridayWeeklyPrograms.CollectionChanged -= FixupFridayWeeklyPrograms;
                    }
                    _fridayWeeklyPrograms = value;
                    if (_fridayWeeklyPrograms != null)
                    {
                        _fridayWeeklyPrograms.CollectionChanged += FixupFridayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("FridayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _fridayWeeklyPrograms;

        [DataMember]
        public bool HolidayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their holiday program, linked through
        /// HolidayUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> HolidayWeeklyPrograms
        {
            get
            {
                if (_holidayWeeklyPrograms == null)
                {
                    _holidayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _holidayWeeklyPrograms.CollectionChanged += FixupHolidayWeeklyPrograms;
                }
                return _holidayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_holidayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_holidayWeeklyPrograms != null)
                    {
                        _holidayWeeklyPrograms.CollectionChanged -= FixupHolidayWeeklyPrograms;
                    }
                    _holidayWeeklyPrograms = value;
                    if (_holidayWeeklyPrograms != null)
                    {
                        _holidayWeeklyPrograms.CollectionChanged += FixupHolidayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("HolidayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _holidayWeeklyPrograms;

        [DataMember]
        public bool MondayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Monday program, linked through MonUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> MondayWeeklyPrograms
        {
            get
            {
                if (_mondayWeeklyPrograms == null)
                {
                    _mondayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _mondayWeeklyPrograms.CollectionChanged += FixupMondayWeeklyPrograms;
                }
                return _mondayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_mondayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_mondayWeeklyPrograms != null)
                    {
                        _mondayWeeklyPrograms.CollectionChanged -= FixupMondayWeeklyPrograms;
                    }
                    _mondayWeeklyPrograms = value;
                    if (_mondayWeeklyPrograms != null)
                    {
                        _mondayWeeklyPrograms.CollectionChanged += FixupMondayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("MondayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _mondayWeeklyPrograms;

        [DataMember]
        public bool Special1WeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs linked through Special1UID and Special1Program.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> Special1WeeklyPrograms
        {
            get
            {
                if (_special1WeeklyPrograms == null)
                {
                    _special1WeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _special1WeeklyPrograms.CollectionChanged += FixupSpecial1WeeklyPrograms;
                }
                return _special1WeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_special1WeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_special1WeeklyPrograms != null)
                    {
                        _special1WeeklyPrograms.CollectionChanged -= FixupSpecial1WeeklyPrograms;
                    }
                    _special1WeeklyPrograms = value;
                    if (_special1WeeklyPrograms != null)
                    {
                        _special1WeeklyPrograms.CollectionChanged += FixupSpecial1WeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("Special1WeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _special1WeeklyPrograms;

        [DataMember]
        public bool Special2WeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs linked through Special2UID and Special2Program.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> Special2WeeklyPrograms
        {
            get
            {
                if (_special2WeeklyPrograms == null)
                {
                    _special2WeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _special2WeeklyPrograms.CollectionChanged += FixupSpecial2WeeklyPrograms;
                }
                return _special2WeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_special2WeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_special2WeeklyPrograms != null)
                    {
                        _special2WeeklyPrograms.CollectionChanged -= FixupSpecial2WeeklyPrograms;
                    }
                    _special2WeeklyPrograms = value;
                    if (_special2WeeklyPrograms != null)
                    {
                        _special2WeeklyPrograms.CollectionChanged += FixupSpecial2WeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("Special2WeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _special2WeeklyPrograms;

        [DataMember]
        public bool SundayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Sunday program, linked through SunUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> SundayWeeklyPrograms
        {
            get
            {
                if (_sundayWeeklyPrograms == null)
                {
                    _sundayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _sundayWeeklyPrograms.CollectionChanged += FixupSundayWeeklyPrograms;
                }
                return _sundayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_sundayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_sundayWeeklyPrograms != null)
                    {
                        _sundayWeeklyPrograms.CollectionChanged -= FixupSundayWeeklyPrograms;
                    }
                    _sundayWeeklyPrograms = value;
                    if (_sundayWeeklyPrograms != null)
                    {
                        _sundayWeeklyPrograms.CollectionChanged += FixupSundayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("SundayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _sundayWeeklyPrograms;

        [DataMember]
        public bool ThursdayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Thursday program, linked through ThuUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> ThursdayWeeklyPrograms
        {
            get
            {
                if (_thursdayWeeklyPrograms == null)
                {
                    _thursdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _thursdayWeeklyPrograms.CollectionChanged += FixupThursdayWeeklyPrograms;
                }
                return _thursdayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_thursdayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_thursdayWeeklyPrograms != null)
                    {
                        _thursdayWeeklyPrograms.CollectionChanged -= FixupThursdayWeeklyPrograms;
                    }
                    _thursdayWeeklyPrograms = value;
                    if (_thursdayWeeklyPrograms != null)
                    {
                        _thursdayWeeklyPrograms.CollectionChanged += FixupThursdayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("ThursdayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _thursdayWeeklyPrograms;

        [DataMember]
        public bool TuesdayWeeklyPrograms8IsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs linked through TueUID and TuesdayProgram. The trailing 8 is part of the
        /// name, and the same spelling is used in the tracker keys and in
        /// TuesdayWeeklyPrograms8Name.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> TuesdayWeeklyPrograms8
        {
            get
            {
                if (_tuesdayWeeklyPrograms8 == null)
                {
                    _tuesdayWeeklyPrograms8 = new TrackableCollection<WeeklyProgram>();
                    _tuesdayWeeklyPrograms8.CollectionChanged += FixupTuesdayWeeklyPrograms8;
                }
                return _tuesdayWeeklyPrograms8;
            }
            set
            {
                if (!ReferenceEquals(_tuesdayWeeklyPrograms8, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_tuesdayWeeklyPrograms8 != null)
                    {
                        _tuesdayWeeklyPrograms8.CollectionChanged -= FixupTuesdayWeeklyPrograms8;
                    }
                    _tuesdayWeeklyPrograms8 = value;
                    if (_tuesdayWeeklyPrograms8 != null)
                    {
                        _tuesdayWeeklyPrograms8.CollectionChanged += FixupTuesdayWeeklyPrograms8;
                    }
                    OnNavigationPropertyChanged("TuesdayWeeklyPrograms8");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _tuesdayWeeklyPrograms8;

        [DataMember]
        public bool WednesdayWeeklyProgramsIsLoaded { get; set; }
    
        /// <summary>
        /// Weekly programs that use this entity as their Wednesday program, linked through WedUID.
        /// </summary>
        [DataMember]
        public TrackableCollection<WeeklyProgram> WednesdayWeeklyPrograms
        {
            get
            {
                if (_wednesdayWeeklyPrograms == null)
                {
                    _wednesdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
                    _wednesdayWeeklyPrograms.CollectionChanged += FixupWednesdayWeeklyPrograms;
                }
                return _wednesdayWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_wednesdayWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    }
                    if (_wednesdayWeeklyPrograms != null)
                    {
                        _wednesdayWeeklyPrograms.CollectionChanged -= FixupWednesdayWeeklyPrograms;
                    }
                    _wednesdayWeeklyPrograms = value;
                    if (_wednesdayWeeklyPrograms != null)
                    {
                        _wednesdayWeeklyPrograms.CollectionChanged += FixupWednesdayWeeklyPrograms;
                    }
                    OnNavigationPropertyChanged("WednesdayWeeklyPrograms");
                }
            }
        }
        private TrackableCollection<WeeklyProgram> _wednesdayWeeklyPrograms;

        /// <summary>
        /// DataContractSerializer runs no constructors or initializers, so on a deserialized
        /// instance this holds only what the payload supplied. Changes to it are not reported to
        /// the tracker.
        /// </summary>
        [DataMember]
        public ObservableCollection<String> RelatedUIDs { get; set; } = new ObservableCollection<String>();

        /// <summary>
        /// Owning site. Setting it runs FixupSite, which updates both sides of the link and
        /// OwnerSiteUID.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
                if (!ReferenceEquals(_site, value))
                {
                    // The old reference is captured before assignment so that FixupSite can remove
                    // this entity from the previous site's DailyPrograms.
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }
        private Site _site;

        #endregion
        #region Change Tracking
    
        /// <summary>
        /// Used by scalar setters. It is separate from OnNavigationPropertyChanged because only
        /// scalar edits change the tracker state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted must survive edits: an unsaved entity stays an insert, and a
            // deleted one stays a delete. Only Unchanged or Modified entities become Modified.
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
        /// Navigation changes raise PropertyChanged only; their tracking goes through the fixup
        /// methods' original-value and collection records instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface event backed by a private field, so that both raise methods can
        /// invoke the handlers directly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Per-entity tracker shared by all setters and fixups. Reading it never returns null,
        /// because it is created on first access with the delete handler attached.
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
            // Swapping trackers moves the HandleObjectStateChanging subscription to the new
            // instance. Assigning null leaves the getter to create a fresh one on next read.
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
        /// When this entity is about to become Deleted, all its links are severed. Through
        /// FixupControllers_DailyPrograms, that can in turn mark tracked controller links deleted.
        /// </summary>
        void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
               ClearNavigationProperties();
            }
        }
    
        /// <summary>
        /// Handler meant for another entity's ObjectStateChanging: when that entity moves to
        /// Deleted, this one is marked deleted with it.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) this.MarkAsDeleted();
        }
    
       /// <summary>
       /// DataContractSerializer calls this before filling members, so that setter side effects and
       /// fixups stay off while the graph is rebuilt.
       /// </summary>
       [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }
    
        /// <summary>
        /// After deserialization the entity always comes out with tracking on, whatever its state
        /// was when it was serialized.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        protected bool IsDeserializing { get; private set; }
    
        #endregion
        #region Entity data manipulation
        /// <summary>
        /// Detaches this entity from every related object while leaving foreign key values on both
        /// sides as they were. The order matters: tracking stops first so the collection setters
        /// may be replaced, links are cut, the site key is restored, and tracking starts again.
        /// </summary>
        public virtual void Unit()
        {
            // back up navigation properties identifiers
            var site_ownersiteUid = Site != null ? Site.UID : OwnerSiteUID;

            // The collection setters throw while ChangeTrackingEnabled is true, so the
            // replacements below depend on this call having turned tracking off first.
            this.StopTracking();
    
            // clear navigation properties
            foreach (var ctrlprog in Controllers_DailyPrograms.ToList())
            {
                // Null entries are skipped rather than dereferenced.
                if (ctrlprog == null) continue;

                // The child's key is cached and written back after its reference is cleared, so
                // the child keeps its DailyProgramUID whatever clearing the reference did to it.
                var controllerUid_id_cache = ctrlprog.DailyProgramUID;
                ctrlprog.DailyProgram = null;
                ctrlprog.DailyProgramUID = controllerUid_id_cache;
            }
            // Replacing the list unhooks the old collection's fixup and each child's cascade
            // handler, so later edits to the old list no longer reach this entity.
            Controllers_DailyPrograms = new TrackableCollection<Controllers_DailyPrograms>();
            
            // ToList takes a snapshot, so the loop is unaffected if clearing a program's reference
            // removes it from this collection. The same snapshot, clear and restore pattern
            // repeats for every day collection below.
            foreach (var program in SaturdayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.SatUID;
                program.SaturdayProgram = null;
                program.SatUID = program_id;

            }
            // The new empty collection has its fixup attached by the setter, ready for fresh links
            // after tracking restarts.
            SaturdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in FridayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.FriUID;
                program.FridayProgram = null;
                program.FriUID = program_id;

            }
            FridayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in HolidayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.HolidayUID;
                program.HolidayProgram = null;
                program.HolidayUID = program_id;

            }
            HolidayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in MondayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.MonUID;
                program.MondayProgram = null;
                program.MonUID = program_id;

            }
            MondayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in Special1WeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.Special1UID;
                program.Special1Program = null;
                program.Special1UID = program_id;

            }
            Special1WeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in Special2WeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.Special2UID;
                program.Special2Program = null;
                program.Special2UID = program_id;

            }
            Special2WeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in SundayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.SunUID;
                program.SundayProgram = null;
                program.SunUID = program_id;

            }
            SundayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in ThursdayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.ThuUID;
                program.ThursdayProgram = null;
                program.ThuUID = program_id;

            }
            ThursdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in TuesdayWeeklyPrograms8.ToList())
            {
                if (program == null) continue;

                var program_id = program.TueUID;
                program.TuesdayProgram = null;
                program.TueUID = program_id;

            }
            TuesdayWeeklyPrograms8 = new TrackableCollection<WeeklyProgram>();
            
            foreach (var program in WednesdayWeeklyPrograms.ToList())
            {
                if (program == null) continue;

                var program_id = program.WedUID;
                program.WednesdayProgram = null;
                program.WedUID = program_id;

            }
            WednesdayWeeklyPrograms = new TrackableCollection<WeeklyProgram>();
            
            // Runs FixupSite with tracking off, which removes this entity from the old site's
            // DailyPrograms without recording an original value.
            Site = null;

            // Clearing Site does not touch OwnerSiteUID, so this writes the backed-up key. It
            // matters when it differed from the attached Site's UID.
            OwnerSiteUID = site_ownersiteUid;

            // Tracking resumes with no links recorded as added or removed, because every change
            // above happened while tracking was off.
            this.StartTracking();
        }
    
        /// <summary>
        /// Makes a new entity with the same key and scalar values. Navigation collections, Site,
        /// RelatedUIDs and the IsLoaded flags are not copied, so the copy starts unlinked.
        /// </summary>
        public virtual object Clone()
        {
            // The parameterless constructor first assigns a new UID and defaults, and the lines
            // below overwrite them.
            DailyProgram e = new DailyProgram();
            e.UID = this.UID;
            e.Interval1 = this.Interval1;
            e.Interval2 = this.Interval2;
            e.Interval3 = this.Interval3;
            e.Interval4 = this.Interval4;
            e.Interval5 = this.Interval5;
            e.Interval6 = this.Interval6;
            e.Interval7 = this.Interval7;
            e.Interval8 = this.Interval8;
            e.Name = this.Name;
            e.Description = this.Description;
            // The copy has no Site, so this setter only stores the key and does not clear
            // anything.
            e.OwnerSiteUID = this.OwnerSiteUID;
            // Called after all assignments so that the copy does not report the edits made while
            // filling it as pending changes.
            e.AcceptChanges();
            return e;
        }
        /// <summary>
        /// Called when this entity moves to Deleted. Each Clear goes through the collection's
        /// change notification, so the matching Fixup handler sees the removals.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            this.Controllers_DailyPrograms.Clear();
            this.SaturdayWeeklyPrograms.Clear();
            this.FridayWeeklyPrograms.Clear();
            this.HolidayWeeklyPrograms.Clear();
            this.MondayWeeklyPrograms.Clear();
            this.Special1WeeklyPrograms.Clear();
            this.Special2WeeklyPrograms.Clear();
            this.SundayWeeklyPrograms.Clear();
            this.ThursdayWeeklyPrograms.Clear();
            this.TuesdayWeeklyPrograms8.Clear();
            this.WednesdayWeeklyPrograms.Clear();
            // Runs FixupSite, which removes this entity from the site's DailyPrograms and records
            // the old Site when tracking is on.
            this.Site = null;
        }

        #endregion
        #region Association Fixup
        /// <summary>
        /// Keeps the Site link two-sided and the key in step. It is called only after _site already
        /// holds the new value.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            // During deserialization both sides arrive already linked, so fixing them up would add
            // duplicates.
            if (IsDeserializing) return;
            // The Contains check keeps removal harmless when the old site no longer lists this
            // entity.
            if (previousValue != null && previousValue.DailyPrograms.Contains(this))
            {
                previousValue.DailyPrograms.Remove(this);
            }
    
            // Contains prevents a double entry when the site's own fixup has already added this
            // entity.
            if (Site != null)
            {
                if (!Site.DailyPrograms.Contains(this))
                {
                    Site.DailyPrograms.Add(this);
                }
                // Writing the key through its setter marks the entity Modified. Because Site.UID
                // equals the new key, the setter does not clear Site again.
                OwnerSiteUID = Site.UID;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new Site equals the one recorded as original, the change has been undone,
                // so the record is dropped; otherwise the previous site is offered as the
                // original.
                if (ChangeTracker.OriginalValues.ContainsKey("Site")
                    && (ChangeTracker.OriginalValues["Site"] == Site))
                {
                    ChangeTracker.OriginalValues.Remove("Site");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                }
                // A newly attached site joins tracking, so its later edits are recorded alongside
                // this entity's.
                if (Site != null && !Site.ChangeTracker.ChangeTrackingEnabled)
                {
                    Site.StartTracking();
                }
            }
        }

        /// <summary>
        /// Keeps both sides of each controller link consistent when the collection changes.
        /// NewItems and OldItems are handled separately, so a replace action runs both branches.
        /// </summary>
        private void FixupControllers_DailyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, for the same reason as in FixupSite.
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (Controllers_DailyPrograms item in e.NewItems)
                {
                    // Sets the back-reference on the child so that it points at this entity.
                    item.DailyProgram = this;
                    // Only while this entity is tracked is the addition recorded and the child
                    // pulled into tracking; untracked additions leave no record.
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_DailyPrograms", item);
                    }
                    // Subscribed whether or not tracking is on, so deleting this entity always
                    // cascades to its current links.
                    ChangeTracker.ObjectStateChanging += item.HandleCascadeDelete;
                }
            }
            if (e.OldItems != null)
            {
                foreach (Controllers_DailyPrograms item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a child
                    // already moved to another program is left alone.
                    if (ReferenceEquals(item.DailyProgram, this))
                    {
                        item.DailyProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_DailyPrograms", item);
                        // A removed link that was never saved is simply dropped, while a saved one
                        // is marked deleted because the row cannot exist without this entity.
                        if (item.ChangeTracker.State != ObjectState.Added)
                        {
                            item.MarkAsDeleted();
                        }
                    }
                    // Unsubscribing ensures a later delete of this entity no longer cascades to
                    // the removed link.
                    ChangeTracker.ObjectStateChanging -= item.HandleCascadeDelete;
                }
            }
        }

        /// <summary>
        /// Same fixup as for controller links, except that removed weekly programs are only
        /// unlinked: they are not marked deleted and have no cascade handler.
        /// </summary>
        private void FixupSaturdayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    // Sets the program's Saturday reference to this entity.
                    item.SaturdayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SaturdayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    // The Saturday reference is cleared only if it still points here.
                    if (ReferenceEquals(item.SaturdayProgram, this))
                    {
                        item.SaturdayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SaturdayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Friday variant of the weekly-program fixup, keyed as FridayWeeklyPrograms in the
        /// tracker.
        /// </summary>
        private void FixupFridayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.FridayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("FridayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.FridayProgram, this))
                    {
                        item.FridayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("FridayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Holiday variant, keyed as HolidayWeeklyPrograms.
        /// </summary>
        private void FixupHolidayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.HolidayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("HolidayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.HolidayProgram, this))
                    {
                        item.HolidayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("HolidayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Monday variant, keyed as MondayWeeklyPrograms.
        /// </summary>
        private void FixupMondayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.MondayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("MondayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.MondayProgram, this))
                    {
                        item.MondayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("MondayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Special1 variant, keyed as Special1WeeklyPrograms.
        /// </summary>
        private void FixupSpecial1WeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.Special1Program = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Special1WeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.Special1Program, this))
                    {
                        item.Special1Program = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Special1WeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Special2 variant, keyed as Special2WeeklyPrograms.
        /// </summary>
        private void FixupSpecial2WeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.Special2Program = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("Special2WeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.Special2Program, this))
                    {
                        item.Special2Program = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("Special2WeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Sunday variant, keyed as SundayWeeklyPrograms.
        /// </summary>
        private void FixupSundayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.SundayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("SundayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.SundayProgram, this))
                    {
                        item.SundayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("SundayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Thursday variant, keyed as ThursdayWeeklyPrograms.
        /// </summary>
        private void FixupThursdayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.ThursdayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("ThursdayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.ThursdayProgram, this))
                    {
                        item.ThursdayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("ThursdayWeeklyPrograms", item);
                    }
                }
            }
        }
        /// <summary>
        /// Tuesday variant. Its tracker key keeps the 8 suffix so that it matches the property
        /// name.
        /// </summary>
        private void FixupTuesdayWeeklyPrograms8(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.TuesdayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("TuesdayWeeklyPrograms8", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.TuesdayProgram, this))
                    {
                        item.TuesdayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("TuesdayWeeklyPrograms8", item);
                    }
                }
            }
        }
        /// <summary>
        /// Wednesday variant, keyed as WednesdayWeeklyPrograms.
        /// </summary>
        private void FixupWednesdayWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
            {
                foreach (WeeklyProgram item in e.NewItems)
                {
                    item.WednesdayProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        ChangeTracker.RecordAdditionToCollectionProperties("WednesdayWeeklyPrograms", item);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (WeeklyProgram item in e.OldItems)
                {
                    if (ReferenceEquals(item.WednesdayProgram, this))
                    {
                        item.WednesdayProgram = null;
                    }
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        ChangeTracker.RecordRemovalFromCollectionProperties("WednesdayWeeklyPrograms", item);
                    }
                }
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Created on first use with this entity as its target; Error and the indexer both read
        /// through it.
        /// </summary>
        DataErrorInfoSupport _dataErrorInfoSupport = null;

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
        /// NotMapped keeps the computed error text out of the stored schema.
        /// </summary>
        [NotMapped]
        public String Error
        {
            get
            {
                return DataErrorInfoSupport.Error;
            }
        }

        /// <summary>
        /// IDataErrorInfo lookup for a single property; the result comes from DataErrorInfoSupport.
        /// </summary>
        public String this[String columnName]
        {
            get
            {
                return DataErrorInfoSupport[columnName];
            }
        }

        #endregion

        #region Convenience Functions

        /// <summary>
        /// Counts the pairs whose start and end differ; equal values mean the window is off. For
        /// example, 06:00 to 18:00 with the other three pairs equal gives 1.
        /// </summary>
        public int GetNumberOfIntervals()
        {
            var result = 0;
            if (Interval1 != Interval2)
                ++result;

            if (Interval3 != Interval4)
                ++result;

            if (Interval5 != Interval6)
                ++result;

            if (Interval7 != Interval8)
                ++result;

            return result;
        }
        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// Returns true when the time of day of now falls strictly inside a window. The count
        /// chooses the starting case, and each case falls through to the lower-numbered pairs.
        /// </summary>
        public bool IsDayOrNight(DateTime now)
        {
            var numberOfIntervals = GetNumberOfIntervals();

            var isSunDay = true;

            var timeOfDay = now.TimeOfDay;

            switch (numberOfIntervals)
            {
                // With no active pair, no time is inside a window.
                case 0:
                    return false;
                // All four pairs are checked, from window 4 down to window 1, and the first match
                // wins.
                case 4:
                    if ((Interval7.TimeOfDay < timeOfDay) && (Interval8.TimeOfDay > timeOfDay))
                        return true;
                    goto case 3;
                case 3:
                    if ((Interval5.TimeOfDay < timeOfDay) && (Interval6.TimeOfDay > timeOfDay))
                        return true;
                    goto case 2;
                case 2:
                    if ((Interval3.TimeOfDay < timeOfDay) && (Interval4.TimeOfDay > timeOfDay))
                        return true;
                    goto case 1;
                case 1:
                    // Both bounds are strict. With window 1 at 06:00 to 18:00, 12:00 gives true,
                    // and both 06:00 and 18:00 give false.
                    if ((Interval1.TimeOfDay < timeOfDay) && (Interval2.TimeOfDay > timeOfDay))
                        return true;
                    return false;
                default:
                    return isSunDay;
            }
        }

        /// <summary>
        /// Two times count as the same interval when they map to the same position. With window 1
        /// at 06:00 to 18:00, 12:00 and 17:00 both give 1, so the result is true; 12:00 and 19:00
        /// give 1 and 2, so it is false.
        /// </summary>
        public bool IsSameInterval(TimeSpan fromTime, TimeSpan toTime)
        {
            return (GetIntervalPosition(fromTime) == GetIntervalPosition(toTime));
        }

        /// <summary>
        /// Maps a time to a slot number: odd numbers 1, 3, 5 and 7 mean inside windows 1 to 4, even
        /// numbers mean after the end of a window, and 0 means before window 1.
        /// </summary>
        private short GetIntervalPosition(TimeSpan time)
        {
            var nrOfIntervals = GetNumberOfIntervals();

            switch (nrOfIntervals)
            {
                // With no active window every time maps to 0, so any two times count as the same
                // interval.
                case 0:
                    return 0;
                case 4:
                    // A time later than window 4's end gets the last slot, 8.
                    if (time > Interval8.TimeOfDay)
                        return 8;
                    if (Interval7.TimeOfDay < time && Interval8.TimeOfDay >= time)
                        return 7;
                    goto case 3;
                case 3:
                    // As in the other cases, the start bound is strict and the end bound
                    // inclusive.
                    if (Interval5.TimeOfDay < time && Interval6.TimeOfDay >= time)
                        return 5;
                    if (Interval6.TimeOfDay < time)
                        return 6;
                    goto case 2;
                case 2:
                    // For example, with window 2 at 20:00 to 22:00, 21:00 gives 3, 23:00 gives 4,
                    // and 19:00 falls through to window 1's checks.
                    if (Interval3.TimeOfDay < time && Interval4.TimeOfDay >= time)
                        return 3;
                    if (Interval4.TimeOfDay < time)
                        return 4;
                    goto case 1;
                case 1:
                    // With window 1 at 06:00 to 18:00, 05:00 gives 0, 12:00 and 18:00 give 1, and
                    // 20:00 gives 2.
                    if (Interval1.TimeOfDay > time)
                        return 0;
                    if (Interval1.TimeOfDay < time && Interval2.TimeOfDay >= time)
                        return 1;
                    return 2;

                default:
                    throw new ArgumentException("Wrong interval number");
            }
        }

        /// <summary>
        /// Every pair gets the same value from one expression. If CurrentCenturyDefault returns
        /// equal results, all four windows start inactive and GetNumberOfIntervals is 0.
        /// </summary>
        private void SetDefaults()
        {
            Interval1 = new DateTime().CurrentCenturyDefault();
            Interval2 = new DateTime().CurrentCenturyDefault();
            Interval3 = new DateTime().CurrentCenturyDefault();
            Interval4 = new DateTime().CurrentCenturyDefault();
            Interval5 = new DateTime().CurrentCenturyDefault();
            Interval6 = new DateTime().CurrentCenturyDefault();
            Interval7 = new DateTime().CurrentCenturyDefault();
            Interval8 = new DateTime().CurrentCenturyDefault();
        }

        /// <summary>
        /// Each read parses the literal again, so callers get a fresh value every time.
        /// </summary>
        public static Guid AlwaysUID { get { return Guid.Parse("11111111-1111-1111-1111-111111111111"); } }
        public static Guid NeverUID { get { return Guid.Parse("22222222-2222-2222-2222-222222222222"); } }

        /// <summary>
        /// True only when UID equals one of the two Guids constants, AlwaysDP or NeverDP. It does
        /// not compare against the AlwaysUID and NeverUID properties above.
        /// </summary>
        public bool IsTranslatable()
        {
            return (UID == Guids.AlwaysDP || UID == Guids.NeverDP);
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Starts with a fresh random key and the default owner. Deserialization does not run this
        /// constructor, so these defaults apply only to objects built in code.
        /// </summary>
        public DailyProgram()
        {
            UID = Guid.NewGuid();
            // Assigning the key while Site is null only stores it and does not clear any Site.
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
            // Intervals are set last, after the key, which must be in place before they are.
            SetDefaults();
        }

        /// <summary>
        /// Same as the parameterless constructor but with a caller-supplied key.
        /// </summary>
        public DailyProgram(Guid uid)
        {
            UID = uid;
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
            SetDefaults();
        }

        #endregion
        #region Navigation Property Names

        /// <summary>
        /// These names match the strings used as tracker keys in the fixups and in
        /// OnNavigationPropertyChanged, so callers can refer to a navigation property without
        /// repeating the literal.
        /// </summary>
        public static readonly string Controllers_DailyProgramsName = "Controllers_DailyPrograms";
        public static readonly string SaturdayWeeklyProgramsName = "SaturdayWeeklyPrograms";
        public static readonly string FridayWeeklyProgramsName = "FridayWeeklyPrograms";
        public static readonly string HolidayWeeklyProgramsName = "HolidayWeeklyPrograms";
        public static readonly string MondayWeeklyProgramsName = "MondayWeeklyPrograms";
        public static readonly string Special1WeeklyProgramsName = "Special1WeeklyPrograms";
        public static readonly string Special2WeeklyProgramsName = "Special2WeeklyPrograms";
        public static readonly string SundayWeeklyProgramsName = "SundayWeeklyPrograms";
        public static readonly string ThursdayWeeklyProgramsName = "ThursdayWeeklyPrograms";
        public static readonly string TuesdayWeeklyPrograms8Name = "TuesdayWeeklyPrograms8";
        public static readonly string WednesdayWeeklyProgramsName = "WednesdayWeeklyPrograms";
        public static readonly string SiteName = "Site";

        #endregion
    }
}
