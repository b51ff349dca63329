/*
 * Models a weekly schedule that maps each weekday, a holiday and two special days to a daily
 * program, and keeps both sides of every relationship in step as a self-tracking entity. Each day
 * slot exists twice: as a UID foreign key and as a DailyProgram reference. The UID setters drop a
 * reference that no longer matches. The reference setters run a Fixup method that updates the
 * program's reverse list and writes the UID back. Child collections are watched through
 * CollectionChanged handlers that set each child's back-reference and record additions and
 * removals in the ObjectChangeTracker. While IsDeserializing is true every fixup is skipped; Unit
 * detaches all references but keeps key values, and ClearNavigationProperties runs when the
 * tracker moves to Deleted.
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
using System.Xml.Serialization;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.CustomTypes.Validation;
using RALNONO.Common.Interfaces;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// WeeklyProgram entity.
    /// </summary>
    [MetadataType(typeof(RALNONO.Common.Entities.MetaData.WeeklyProgramMetadata))]
    [EntitySet("WeeklyPrograms")]
    [DataServiceKey("UID")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(AccessGroupUnit))]
    [KnownType(typeof(DailyProgram))]
    [KnownType(typeof(InputGroup))]
    [KnownType(typeof(Input))]
    [KnownType(typeof(LocalReflex))]
    [KnownType(typeof(Output))]
    [KnownType(typeof(Controllers_AccessWeeklyPrograms))]
    [KnownType(typeof(Controllers_EventWeeklyPrograms))]
    [KnownType(typeof(Reader))]
    [KnownType(typeof(ScheduledAdditionalReader))]
    [KnownType(typeof(Site))]
    public class WeeklyProgram : IEntityWithNameAndUID, IEntityWithName, IEntityWithUID, IEntity, IUniqueEntity, INotifyPropertyChanged, IDataErrorInfo, IIsEntityTranslatable, IAssetEntity, IRelatedUIDs, IObjectWithChangeTracker, ICloneable
    {
        /// <summary>
        /// Snapshot list of the ten day-slot programs, built on the first read of DailyPrograms or
        /// by AttachDailyPrograms. It is not refreshed when a slot property changes afterwards, so
        /// it can hold a program that a slot no longer points to.
        /// </summary>
        private ObservableCollection<DailyProgram> _dailyPrograms;
        /// <summary>
        /// Created on first use by the DataErrorInfoSupport property and given this entity, so
        /// validation messages for Error and the indexer come from that one instance.
        /// </summary>
        private DataErrorInfoSupport _dataErrorInfoSupport;

        /// <summary>
        /// Backing key. Its setter refuses changes while tracking is on unless the entity is in the
        /// Added state.
        /// </summary>
        private Guid _uID;
        private string _name;
        private string _description;
        /// <summary>
        /// Foreign keys of the ten day slots. Each pairs with one of the DailyProgram reference
        /// fields below, and the Fixup methods keep it equal to that program's UID whenever the
        /// reference is non-null.
        /// </summary>
        private Guid _sunUID;
        private Guid _monUID;
        private Guid _tueUID;
        private Guid _wedUID;
        private Guid _thuUID;
        private Guid _friUID;
        private Guid _satUID;
        private Guid _holidayUID;
        private Guid _special1UID;
        private Guid _special2UID;
        /// <summary>
        /// Foreign key to the owning Site. Both constructors default it to
        /// Guids.MultiSiteRootSiteUID, and FixupSite overwrites it with the UID of any Site that is
        /// assigned.
        /// </summary>
        private Guid _ownerSiteUID;
        private string _apiKey;
        /// <summary>
        /// Child collections. Each one is created lazily by its property getter, with a matching
        /// Fixup handler attached to CollectionChanged.
        /// </summary>
        private TrackableCollection<AccessGroupUnit> _accessGroupUnits;
        /// <summary>
        /// Day-slot references paired with the UID fields above. A null reference with a set UID is
        /// the normal state after Unit or before AttachDailyPrograms runs.
        /// </summary>
        private DailyProgram _saturdayProgram;
        private DailyProgram _fridayProgram;
        private DailyProgram _holidayProgram;
        private DailyProgram _mondayProgram;
        private DailyProgram _special1Program;
        private DailyProgram _special2Program;
        private DailyProgram _sundayProgram;
        private DailyProgram _thursdayProgram;
        private DailyProgram _tuesdayProgram;
        private DailyProgram _wednesdayProgram;
        private TrackableCollection<InputGroup> _inputGroups;
        private TrackableCollection<Input> _inputs;
        private TrackableCollection<LocalReflex> _localReflexes;
        private TrackableCollection<Output> _outputs;
        private TrackableCollection<Controllers_AccessWeeklyPrograms> _controllers_AccessWeeklyPrograms;
        private TrackableCollection<Controllers_EventWeeklyPrograms> _controllers_EventWeeklyPrograms;
        private TrackableCollection<Reader> _readers;
        private TrackableCollection<ScheduledAdditionalReader> _scheduledAdditionalReaders;
        private Site _site;

        /// <summary>
        /// Created lazily by the ChangeTracker property, which also subscribes
        /// HandleObjectStateChanging so that a move to Deleted clears all navigation properties.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Chains to the Guid constructor with a fresh random key, so each default-constructed
        /// program gets its own new UID.
        /// </summary>
        public WeeklyProgram() : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Sets the key and the owner through their property setters, so change notification and
        /// entity state follow the same rules as later edits. Only the owner key is set, not a Site
        /// reference, so the two stay unlinked until Site is assigned.
        /// </summary>
        public WeeklyProgram(Guid uid)
        {
            UID = uid;
            OwnerSiteUID = Guids.MultiSiteRootSiteUID;
        }

        /// <summary>
        /// Per-instance list of related UID strings, serialized with the entity. Clone does not
        /// copy it.
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Builds a new in-memory weekly program every time it is read. Two reads give two distinct
        /// objects with the same UID, so callers should compare by UID, not by reference.
        /// </summary>
        public static WeeklyProgram AlwaysWP
        {
            get
            {
                // The key comes from Guids.AlwaysWP, passed through its string form into a Guid.
                var wpId = Guids.AlwaysWP;
                var guidAW = new Guid(wpId.ToString());
                var awWp = new WeeklyProgram(guidAW);

                // Local factory for the single daily program that every slot shares. Interval2
                // starts from new DateTime(), which is 0001-01-01 00:00:00. Adding 23 hours, then
                // 59 minutes, then 59 seconds gives 0001-01-01 23:59:59.
                DailyProgram dailyProg(string dpName)
                {
                    var dailyProgram = new DailyProgram();
                    var uid = Guids.AlwaysDP;
                    dailyProgram.UID = Guid.Parse(uid.ToString());
                    dailyProgram.Name = dpName;
                    var p = dailyProgram;
                    var i = new DateTime();
                    i = i.AddHours(23.0);
                    i = i.AddMinutes(59.0);
                    p.Interval2 = i.AddSeconds(59.0);
                    return dailyProgram;
                }

                // One instance is assigned to all ten slots. Each assignment runs that slot's
                // Fixup, which adds awWp to the matching reverse list on the shared program and
                // writes the program's UID into the slot's foreign key.
                var dailyProgramName = "Daily WP";
                var program = dailyProg(dailyProgramName);
                awWp.Name = "WP Always";
                awWp.SundayProgram = program;
                awWp.MondayProgram = program;
                awWp.TuesdayProgram = program;
                awWp.WednesdayProgram = program;
                awWp.ThursdayProgram = program;
                awWp.FridayProgram = program;
                awWp.SaturdayProgram = program;
                awWp.Special1Program = program;
                awWp.Special2Program = program;
                awWp.HolidayProgram = program;
                // Writes Guids.AlwaysDP into the UID of every slot. The Fixup calls above have
                // already stored this value, so each setter finds it equal and returns early.
                // Either way, every key ends as AlwaysDP.
                var alwaysUid = Guids.AlwaysDP;
                awWp.MonUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.TueUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.WedUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.ThuUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.FriUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.SunUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.SatUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.HolidayUID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.Special1UID = new Guid(alwaysUid.ToString());
                alwaysUid = Guids.AlwaysDP;
                awWp.Special2UID = new Guid(alwaysUid.ToString());
                return awWp;
            }
        }

        /// <summary>
        /// Key of the always-on program, returned without building the entity the way AlwaysWP
        /// does.
        /// </summary>
        public static Guid AlwaysWpGuid
        {
            get { return Guids.AlwaysWP; }
        }

        /// <summary>
        /// Key of the never program. Together with AlwaysWpGuid, these are the only two keys that
        /// IsTranslatable accepts.
        /// </summary>
        public static Guid NeverUID
        {
            get { return Guids.NeverWP; }
        }

        /// <summary>
        /// Marker key, converted through its string form into a new Guid on each read.
        /// </summary>
        public static Guid UsePersonalWeeklyProgram
        {
            get
            {
                var uid = Guids.UsePersonalWeeklyProgram;
                return new Guid(uid.ToString());
            }
        }

        /// <summary>
        /// Within this class, only GetDailyProgram uses it, as a fallback when a UID is not found
        /// among the attached programs. It must be set before such a lookup misses, or that call
        /// throws NullReferenceException.
        /// </summary>
        public IDailyProgramRepository DailyProgramRepository { get; set; }

        /// <summary>
        /// Excluded from XML and data-contract serialization. After deserialization, the list is
        /// rebuilt from the slot references on the first read.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public ObservableCollection<DailyProgram> DailyPrograms
        {
            get
            {
                // The order is Sunday to Saturday, then Special1, Special2 and Holiday. Empty
                // slots appear as null entries, so consumers must skip nulls, as GetDailyProgram
                // does.
                if (_dailyPrograms == null)
                {
                    _dailyPrograms = new ObservableCollection<DailyProgram>
                    {
                        SundayProgram,
                        MondayProgram,
                        TuesdayProgram,
                        WednesdayProgram,
                        ThursdayProgram,
                        FridayProgram,
                        SaturdayProgram,
                        Special1Program,
                        Special2Program,
                        HolidayProgram
                    };
                }
                return _dailyPrograms;
            }
            // Protected setter for derived types. It raises PropertyChanged through
            // OnPropertyChanged, which also marks the entity Modified unless it is Added or
            // Deleted.
            protected set
            {
                _dailyPrograms = value;
                OnPropertyChanged("DailyPrograms");
            }
        }

        /// <summary>
        /// Created on first access and reused on every later call.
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
        /// Entity-level IDataErrorInfo message, delegated to DataErrorInfoSupport. It is marked
        /// NotMapped so no storage column is expected for it.
        /// </summary>
        [NotMapped]
        public string Error
        {
            get { return DataErrorInfoSupport.Error; }
        }

        /// <summary>
        /// Per-property IDataErrorInfo message, delegated to DataErrorInfoSupport with the same
        /// column name.
        /// </summary>
        public string this[string columnName]
        {
            get { return DataErrorInfoSupport[columnName]; }
        }

        /// <summary>
        /// Yields the ten raw UID fields lazily: Monday first, Sunday after Saturday, then Holiday,
        /// Special1 and Special2. This differs from the DailyPrograms order. Duplicates are not
        /// removed, so a program used on several days appears several times.
        /// </summary>
        public IEnumerable<Guid> AllDailyProgramUIDs()
        {
            yield return _monUID;
            yield return _tueUID;
            yield return _wedUID;
            yield return _thuUID;
            yield return _friUID;
            yield return _satUID;
            yield return _sunUID;
            yield return _holidayUID;
            yield return _special1UID;
            yield return _special2UID;
        }

        /// <summary>
        /// Fills only slots whose reference is null, leaves loaded references untouched, then
        /// rebuilds the DailyPrograms snapshot from the final slots. The first GetDailyProgram call
        /// builds the snapshot from the slots as they stood before this pass. A program attached
        /// earlier in the pass is therefore not found there, and a second slot with the same UID is
        /// looked up in the repository again. A slot with no match anywhere stays null.
        /// </summary>
        public void AttachDailyPrograms()
        {
            // Each assignment runs the slot's Fixup, which adds this program to the daily
            // program's reverse list and keeps the slot UID equal to the program's UID.
            if (SundayProgram == null)
                SundayProgram = GetDailyProgram(SunUID);
            if (MondayProgram == null)
                MondayProgram = GetDailyProgram(MonUID);
            if (TuesdayProgram == null)
                TuesdayProgram = GetDailyProgram(TueUID);
            if (WednesdayProgram == null)
                WednesdayProgram = GetDailyProgram(WedUID);
            if (ThursdayProgram == null)
                ThursdayProgram = GetDailyProgram(ThuUID);
            if (FridayProgram == null)
                FridayProgram = GetDailyProgram(FriUID);
            if (SaturdayProgram == null)
                SaturdayProgram = GetDailyProgram(SatUID);
            if (Special1Program == null)
                Special1Program = GetDailyProgram(Special1UID);
            if (Special2Program == null)
                Special2Program = GetDailyProgram(Special2UID);
            if (HolidayProgram == null)
                HolidayProgram = GetDailyProgram(HolidayUID);
            // Rebuilt unconditionally, replacing any earlier snapshot. It is assigned to the field
            // directly, so no PropertyChanged is raised and the entity state is not touched.
            _dailyPrograms = new ObservableCollection<DailyProgram>
            {
                SundayProgram,
                MondayProgram,
                TuesdayProgram,
                WednesdayProgram,
                ThursdayProgram,
                FridayProgram,
                SaturdayProgram,
                Special1Program,
                Special2Program,
                HolidayProgram
            };
        }

        /// <summary>
        /// Searches the attached programs first, skipping null slots, then queries the repository.
        /// Example: with Monday attached as program A, GetDailyProgram(A.UID) returns that instance
        /// without a query. An unknown UID reaches DailyProgramRepository and returns null if the
        /// query finds nothing.
        /// </summary>
        public DailyProgram GetDailyProgram(Guid dailyProgramUID)
        {
            var dailyProgram = DailyPrograms.FirstOrDefault(p => p != null && p.UID == dailyProgramUID);

            if (dailyProgram == null)
            {
                dailyProgram = DailyProgramRepository.Query(p => p.UID == dailyProgramUID).FirstOrDefault();
            }

            return dailyProgram;
        }

        /// <summary>
        /// Covers only the seven DayOfWeek values and returns the raw UID field, not the attached
        /// program. Holiday, Special1 and Special2 have no DayOfWeek value and cannot be reached
        /// here. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public Guid GetDayOfTheWeek(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Sunday: return _sunUID;
                case DayOfWeek.Monday: return _monUID;
                case DayOfWeek.Tuesday: return _tueUID;
                case DayOfWeek.Wednesday: return _wedUID;
                case DayOfWeek.Thursday: return _thuUID;
                case DayOfWeek.Friday: return _friUID;
                case DayOfWeek.Saturday: return _satUID;
                default: throw new ArgumentOutOfRangeException("dayOfWeek");
            }
        }

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// True only for the Always and Never programs, both identified by their fixed keys. Every
        /// other program returns false.
        /// </summary>
        public bool IsTranslatable()
        {
            return UID == Guids.AlwaysWP || UID == Guids.NeverWP;
        }

        /// <summary>
        /// Defines the UID property.
        /// </summary>
        [DataMember]
        public Guid UID
        {
            get { return _uID; }
            set
            {
                // Equal values return early, so reassigning the current key is allowed even while
                // tracking is on.
                if (_uID != value)
                {
                    // Key changes are allowed while tracking is off or while the entity is still
                    // Added. Otherwise they throw, and the key keeps its old value.
                    if (ChangeTracker.ChangeTrackingEnabled && !(ChangeTracker.State == ObjectState.Added))
                        throw new InvalidOperationException("The property 'UID' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    _uID = value;
                    OnPropertyChanged("UID");
                }
            }
        }

        /// <summary>
        /// Defines the Name property.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                // Name is not stored among the tracker's original values. Only the entity state
                // changes, to Modified unless it is Added or Deleted.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Defines the Description property.
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return _description; }
            set
            {
                // Like Name, a change only raises a notification and updates the entity state.
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Defines the SunUID property.
        /// </summary>
        [DataMember]
        public Guid SunUID
        {
            get { return _sunUID; }
            set
            {
                // Sunday foreign key. The old value goes to the tracker first. Outside
                // deserialization, a SundayProgram with a different UID is dropped so key and
                // reference do not disagree. Example: SundayProgram is A and SunUID is A. Setting
                // SunUID to B records A, then sets SundayProgram to null, whose Fixup removes this
                // program from A.SundayWeeklyPrograms. Finally B is stored.
                if (_sunUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SunUID", _sunUID);
                    if (!IsDeserializing)
                    {
                        // When FixupSundayProgram calls this setter with the attached program's
                        // own UID, this test is false. The reference survives and no recursion
                        // follows.
                        if (SundayProgram != null && SundayProgram.UID != value)
                            SundayProgram = null;
                    }
                    _sunUID = value;
                    OnPropertyChanged("SunUID");
                }
            }
        }

        /// <summary>
        /// Defines the MonUID property.
        /// </summary>
        [DataMember]
        public Guid MonUID
        {
            get { return _monUID; }
            set
            {
                // Same pattern as SunUID. While deserializing, the reference check is skipped, so
                // a reference already read from the stream is not cleared and only the key is
                // stored.
                if (_monUID != value)
                {
                    ChangeTracker.RecordOriginalValue("MonUID", _monUID);
                    if (!IsDeserializing)
                    {
                        if (MondayProgram != null && MondayProgram.UID != value)
                            MondayProgram = null;
                    }
                    _monUID = value;
                    OnPropertyChanged("MonUID");
                }
            }
        }

        /// <summary>
        /// Defines the TueUID property.
        /// </summary>
        [DataMember]
        public Guid TueUID
        {
            get { return _tueUID; }
            set
            {
                // Tuesday key. Moving away from the attached TuesdayProgram's UID drops that
                // reference, and its Fixup removes this program from the old daily program's
                // TuesdayWeeklyPrograms8.
                if (_tueUID != value)
                {
                    ChangeTracker.RecordOriginalValue("TueUID", _tueUID);
                    if (!IsDeserializing)
                    {
                        if (TuesdayProgram != null && TuesdayProgram.UID != value)
                            TuesdayProgram = null;
                    }
                    _tueUID = value;
                    OnPropertyChanged("TueUID");
                }
            }
        }

        /// <summary>
        /// Defines the WedUID property.
        /// </summary>
        [DataMember]
        public Guid WedUID
        {
            get { return _wedUID; }
            set
            {
                // Wednesday key. Setting it to the UID that WednesdayProgram already has keeps the
                // reference and only records the old key.
                if (_wedUID != value)
                {
                    ChangeTracker.RecordOriginalValue("WedUID", _wedUID);
                    if (!IsDeserializing)
                    {
                        if (WednesdayProgram != null && WednesdayProgram.UID != value)
                            WednesdayProgram = null;
                    }
                    _wedUID = value;
                    OnPropertyChanged("WedUID");
                }
            }
        }

        /// <summary>
        /// Defines the ThuUID property.
        /// </summary>
        [DataMember]
        public Guid ThuUID
        {
            get { return _thuUID; }
            set
            {
                // Thursday key. RecordOriginalValue runs before the reference is dropped, so the
                // tracker holds the key as it was before either change.
                if (_thuUID != value)
                {
                    ChangeTracker.RecordOriginalValue("ThuUID", _thuUID);
                    if (!IsDeserializing)
                    {
                        if (ThursdayProgram != null && ThursdayProgram.UID != value)
                            ThursdayProgram = null;
                    }
                    _thuUID = value;
                    OnPropertyChanged("ThuUID");
                }
            }
        }

        /// <summary>
        /// Defines the FriUID property.
        /// </summary>
        [DataMember]
        public Guid FriUID
        {
            get { return _friUID; }
            set
            {
                // Friday key, kept consistent with FridayProgram in the same way as the other day
                // keys.
                if (_friUID != value)
                {
                    ChangeTracker.RecordOriginalValue("FriUID", _friUID);
                    if (!IsDeserializing)
                    {
                        if (FridayProgram != null && FridayProgram.UID != value)
                            FridayProgram = null;
                    }
                    _friUID = value;
                    OnPropertyChanged("FriUID");
                }
            }
        }

        /// <summary>
        /// Defines the SatUID property.
        /// </summary>
        [DataMember]
        public Guid SatUID
        {
            get { return _satUID; }
            set
            {
                // Saturday key. The reference is compared with the new value, not the old one, so
                // a reference that already points at the new UID is kept.
                if (_satUID != value)
                {
                    ChangeTracker.RecordOriginalValue("SatUID", _satUID);
                    if (!IsDeserializing)
                    {
                        if (SaturdayProgram != null && SaturdayProgram.UID != value)
                            SaturdayProgram = null;
                    }
                    _satUID = value;
                    OnPropertyChanged("SatUID");
                }
            }
        }

        /// <summary>
        /// Defines the HolidayUID property.
        /// </summary>
        [DataMember]
        public Guid HolidayUID
        {
            get { return _holidayUID; }
            set
            {
                // Holiday key. GetDayOfTheWeek cannot reach it, but AllDailyProgramUIDs lists it
                // and AttachDailyPrograms fills it like the weekday keys.
                if (_holidayUID != value)
                {
                    ChangeTracker.RecordOriginalValue("HolidayUID", _holidayUID);
                    if (!IsDeserializing)
                    {
                        if (HolidayProgram != null && HolidayProgram.UID != value)
                            HolidayProgram = null;
                    }
                    _holidayUID = value;
                    OnPropertyChanged("HolidayUID");
                }
            }
        }

        /// <summary>
        /// Defines the Special1UID property.
        /// </summary>
        [DataMember]
        public Guid Special1UID
        {
            get { return _special1UID; }
            set
            {
                // First special-day key, handled like the weekday keys, with Special1Program as
                // its reference.
                if (_special1UID != value)
                {
                    ChangeTracker.RecordOriginalValue("Special1UID", _special1UID);
                    if (!IsDeserializing)
                    {
                        if (Special1Program != null && Special1Program.UID != value)
                            Special1Program = null;
                    }
                    _special1UID = value;
                    OnPropertyChanged("Special1UID");
                }
            }
        }

        /// <summary>
        /// Defines the Special2UID property.
        /// </summary>
        [DataMember]
        public Guid Special2UID
        {
            get { return _special2UID; }
            set
            {
                // Second special-day key, handled like Special1UID, with Special2Program as its
                // reference.
                if (_special2UID != value)
                {
                    ChangeTracker.RecordOriginalValue("Special2UID", _special2UID);
                    if (!IsDeserializing)
                    {
                        if (Special2Program != null && Special2Program.UID != value)
                            Special2Program = null;
                    }
                    _special2UID = value;
                    OnPropertyChanged("Special2UID");
                }
            }
        }

        /// <summary>
        /// Defines the OwnerSiteUID property.
        /// </summary>
        [DataMember]
        public Guid OwnerSiteUID
        {
            get { return _ownerSiteUID; }
            set
            {
                // Owner site key, using the same rule as the day keys but applied to Site. A Site
                // whose UID differs from the new value is detached, and FixupSite then removes
                // this program from that site's WeeklyPrograms.
                if (_ownerSiteUID != value)
                {
                    ChangeTracker.RecordOriginalValue("OwnerSiteUID", _ownerSiteUID);
                    if (!IsDeserializing)
                    {
                        if (this.Site != null && this.Site.UID != value)
                            this.Site = null;
                    }
                    _ownerSiteUID = value;
                    OnPropertyChanged("OwnerSiteUID");
                }
            }
        }

        /// <summary>
        /// Defines the ApiKey property.
        /// </summary>
        [DataMember]
        public string ApiKey
        {
            get { return _apiKey; }
            set
            {
                // Stored with a notification only. No original value is recorded for it.
                if (_apiKey != value)
                {
                    _apiKey = value;
                    OnPropertyChanged("ApiKey");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool AccessGroupUnitsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<AccessGroupUnit> AccessGroupUnits
        {
            get
            {
                // Created on first read with FixupAccessGroupUnits attached, so items added
                // through this collection get their back-reference set.
                if (_accessGroupUnits == null)
                {
                    _accessGroupUnits = new TrackableCollection<AccessGroupUnit>();
                    _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                }
                return _accessGroupUnits;
            }
            set
            {
                // Replacing the collection is only allowed while tracking is off. The handler
                // moves from the old collection to the new one. Items already in the new
                // collection raise no CollectionChanged event, so they do not pass through the
                // Fixup handler.
                if (!ReferenceEquals(_accessGroupUnits, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_accessGroupUnits != null)
                        _accessGroupUnits.CollectionChanged -= FixupAccessGroupUnits;
                    _accessGroupUnits = value;
                    if (_accessGroupUnits != null)
                        _accessGroupUnits.CollectionChanged += FixupAccessGroupUnits;
                    OnNavigationPropertyChanged("AccessGroupUnits");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram SaturdayProgram
        {
            get { return _saturdayProgram; }
            set
            {
                // A change is detected by identity, so assigning a different instance with the
                // same UID still runs the Fixup. The field is updated before FixupSaturdayProgram,
                // so the Fixup reads the new reference and receives the old one as previousValue.
                if (!ReferenceEquals(_saturdayProgram, value))
                {
                    var previousValue = _saturdayProgram;
                    _saturdayProgram = value;
                    FixupSaturdayProgram(previousValue);
                    OnNavigationPropertyChanged("SaturdayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram FridayProgram
        {
            get { return _fridayProgram; }
            set
            {
                // OnNavigationPropertyChanged only raises PropertyChanged. Any move to Modified
                // comes from the FriUID write inside the Fixup. Setting null leaves FriUID
                // unchanged.
                if (!ReferenceEquals(_fridayProgram, value))
                {
                    var previousValue = _fridayProgram;
                    _fridayProgram = value;
                    FixupFridayProgram(previousValue);
                    OnNavigationPropertyChanged("FridayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram HolidayProgram
        {
            get { return _holidayProgram; }
            set
            {
                // Same pattern. The Fixup moves this program from the old holiday program's
                // HolidayWeeklyPrograms to the new one's.
                if (!ReferenceEquals(_holidayProgram, value))
                {
                    var previousValue = _holidayProgram;
                    _holidayProgram = value;
                    FixupHolidayProgram(previousValue);
                    OnNavigationPropertyChanged("HolidayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram MondayProgram
        {
            get { return _mondayProgram; }
            set
            {
                // Example: replacing program A with B removes this program from
                // A.MondayWeeklyPrograms. It then adds this program to B.MondayWeeklyPrograms if
                // absent and sets MonUID to B.UID.
                if (!ReferenceEquals(_mondayProgram, value))
                {
                    var previousValue = _mondayProgram;
                    _mondayProgram = value;
                    FixupMondayProgram(previousValue);
                    OnNavigationPropertyChanged("MondayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram Special1Program
        {
            get { return _special1Program; }
            set
            {
                // Assigning null detaches this program from the old one but keeps Special1UID,
                // because the Fixup only writes the key for a non-null program.
                if (!ReferenceEquals(_special1Program, value))
                {
                    var previousValue = _special1Program;
                    _special1Program = value;
                    FixupSpecial1Program(previousValue);
                    OnNavigationPropertyChanged("Special1Program");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram Special2Program
        {
            get { return _special2Program; }
            set
            {
                // Same pattern as Special1Program, working on the program's
                // Special2WeeklyPrograms.
                if (!ReferenceEquals(_special2Program, value))
                {
                    var previousValue = _special2Program;
                    _special2Program = value;
                    FixupSpecial2Program(previousValue);
                    OnNavigationPropertyChanged("Special2Program");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram SundayProgram
        {
            get { return _sundayProgram; }
            set
            {
                // The same instance may be assigned to several slots, as AlwaysWP does. Each slot
                // maintains its own reverse list on that program.
                if (!ReferenceEquals(_sundayProgram, value))
                {
                    var previousValue = _sundayProgram;
                    _sundayProgram = value;
                    FixupSundayProgram(previousValue);
                    OnNavigationPropertyChanged("SundayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram ThursdayProgram
        {
            get { return _thursdayProgram; }
            set
            {
                // When assigned during deserialization, the field is stored and PropertyChanged is
                // raised. FixupThursdayProgram returns at once, so no reverse list or key is
                // touched.
                if (!ReferenceEquals(_thursdayProgram, value))
                {
                    var previousValue = _thursdayProgram;
                    _thursdayProgram = value;
                    FixupThursdayProgram(previousValue);
                    OnNavigationPropertyChanged("ThursdayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram TuesdayProgram
        {
            get { return _tuesdayProgram; }
            set
            {
                // Its Fixup uses the program's TuesdayWeeklyPrograms8 list as the reverse side.
                if (!ReferenceEquals(_tuesdayProgram, value))
                {
                    var previousValue = _tuesdayProgram;
                    _tuesdayProgram = value;
                    FixupTuesdayProgram(previousValue);
                    OnNavigationPropertyChanged("TuesdayProgram");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public DailyProgram WednesdayProgram
        {
            get { return _wednesdayProgram; }
            set
            {
                // Assigning the current instance again does nothing, not even a notification.
                if (!ReferenceEquals(_wednesdayProgram, value))
                {
                    var previousValue = _wednesdayProgram;
                    _wednesdayProgram = value;
                    FixupWednesdayProgram(previousValue);
                    OnNavigationPropertyChanged("WednesdayProgram");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool InputGroupsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<InputGroup> InputGroups
        {
            get
            {
                // Lazy creation attaches FixupInputGroups. Every later addition then sets each
                // group's WeeklyProgram to this program.
                if (_inputGroups == null)
                {
                    _inputGroups = new TrackableCollection<InputGroup>();
                    _inputGroups.CollectionChanged += FixupInputGroups;
                }
                return _inputGroups;
            }
            set
            {
                if (!ReferenceEquals(_inputGroups, value))
                {
                    // Throws while tracking is enabled. Unit stops tracking before it replaces
                    // this collection and the others.
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_inputGroups != null)
                        _inputGroups.CollectionChanged -= FixupInputGroups;
                    _inputGroups = value;
                    if (_inputGroups != null)
                        _inputGroups.CollectionChanged += FixupInputGroups;
                    OnNavigationPropertyChanged("InputGroups");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool InputsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<Input> Inputs
        {
            get
            {
                // Same lazy pattern as InputGroups, with FixupInputs attached.
                if (_inputs == null)
                {
                    _inputs = new TrackableCollection<Input>();
                    _inputs.CollectionChanged += FixupInputs;
                }
                return _inputs;
            }
            set
            {
                // Unsubscribes from the old collection before subscribing to the new one, so
                // events from a dropped collection no longer reach this entity.
                if (!ReferenceEquals(_inputs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_inputs != null)
                        _inputs.CollectionChanged -= FixupInputs;
                    _inputs = value;
                    if (_inputs != null)
                        _inputs.CollectionChanged += FixupInputs;
                    OnNavigationPropertyChanged("Inputs");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool LocalReflexesIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<LocalReflex> LocalReflexes
        {
            get
            {
                // Lazily created with FixupLocalReflexes attached.
                if (_localReflexes == null)
                {
                    _localReflexes = new TrackableCollection<LocalReflex>();
                    _localReflexes.CollectionChanged += FixupLocalReflexes;
                }
                return _localReflexes;
            }
            set
            {
                // A null value is accepted. The handler is only attached to a non-null value, and
                // the next read of LocalReflexes creates a fresh empty collection.
                if (!ReferenceEquals(_localReflexes, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_localReflexes != null)
                        _localReflexes.CollectionChanged -= FixupLocalReflexes;
                    _localReflexes = value;
                    if (_localReflexes != null)
                        _localReflexes.CollectionChanged += FixupLocalReflexes;
                    OnNavigationPropertyChanged("LocalReflexes");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool OutputsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<Output> Outputs
        {
            get
            {
                // Lazily created with FixupOutputs attached.
                if (_outputs == null)
                {
                    _outputs = new TrackableCollection<Output>();
                    _outputs.CollectionChanged += FixupOutputs;
                }
                return _outputs;
            }
            set
            {
                // Same replacement rules as the other child collections: identity check, refusal
                // while tracking, then the handler is moved.
                if (!ReferenceEquals(_outputs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_outputs != null)
                        _outputs.CollectionChanged -= FixupOutputs;
                    _outputs = value;
                    if (_outputs != null)
                        _outputs.CollectionChanged += FixupOutputs;
                    OnNavigationPropertyChanged("Outputs");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool Controllers_AccessWeeklyProgramsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<Controllers_AccessWeeklyPrograms> Controllers_AccessWeeklyPrograms
        {
            get
            {
                // Link entities between controllers and this program, created lazily like the
                // other collections.
                if (_controllers_AccessWeeklyPrograms == null)
                {
                    _controllers_AccessWeeklyPrograms = new TrackableCollection<Controllers_AccessWeeklyPrograms>();
                    _controllers_AccessWeeklyPrograms.CollectionChanged += FixupControllers_AccessWeeklyPrograms;
                }
                return _controllers_AccessWeeklyPrograms;
            }
            set
            {
                // Same replacement rules as the other child collections.
                if (!ReferenceEquals(_controllers_AccessWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_controllers_AccessWeeklyPrograms != null)
                        _controllers_AccessWeeklyPrograms.CollectionChanged -= FixupControllers_AccessWeeklyPrograms;
                    _controllers_AccessWeeklyPrograms = value;
                    if (_controllers_AccessWeeklyPrograms != null)
                        _controllers_AccessWeeklyPrograms.CollectionChanged += FixupControllers_AccessWeeklyPrograms;
                    OnNavigationPropertyChanged("Controllers_AccessWeeklyPrograms");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool Controllers_EventWeeklyProgramsIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<Controllers_EventWeeklyPrograms> Controllers_EventWeeklyPrograms
        {
            get
            {
                // Event-side link entities, created lazily with
                // FixupControllers_EventWeeklyPrograms attached.
                if (_controllers_EventWeeklyPrograms == null)
                {
                    _controllers_EventWeeklyPrograms = new TrackableCollection<Controllers_EventWeeklyPrograms>();
                    _controllers_EventWeeklyPrograms.CollectionChanged += FixupControllers_EventWeeklyPrograms;
                }
                return _controllers_EventWeeklyPrograms;
            }
            set
            {
                if (!ReferenceEquals(_controllers_EventWeeklyPrograms, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_controllers_EventWeeklyPrograms != null)
                        _controllers_EventWeeklyPrograms.CollectionChanged -= FixupControllers_EventWeeklyPrograms;
                    _controllers_EventWeeklyPrograms = value;
                    if (_controllers_EventWeeklyPrograms != null)
                        _controllers_EventWeeklyPrograms.CollectionChanged += FixupControllers_EventWeeklyPrograms;
                    OnNavigationPropertyChanged("Controllers_EventWeeklyPrograms");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool ReadersIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<Reader> Readers
        {
            get
            {
                // Lazily created with FixupReaders attached.
                if (_readers == null)
                {
                    _readers = new TrackableCollection<Reader>();
                    _readers.CollectionChanged += FixupReaders;
                }
                return _readers;
            }
            set
            {
                if (!ReferenceEquals(_readers, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_readers != null)
                        _readers.CollectionChanged -= FixupReaders;
                    _readers = value;
                    if (_readers != null)
                        _readers.CollectionChanged += FixupReaders;
                    OnNavigationPropertyChanged("Readers");
                }
            }
        }

        /// <summary>
        /// Defines whether the navigation property has been loaded.
        /// </summary>
        [DataMember]
        public bool ScheduledAdditionalReadersIsLoaded { get; set; }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public TrackableCollection<ScheduledAdditionalReader> ScheduledAdditionalReaders
        {
            get
            {
                // Its items carry this program's key as WPUID rather than WeeklyProgramUID, as
                // Unit shows.
                if (_scheduledAdditionalReaders == null)
                {
                    _scheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();
                    _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                }
                return _scheduledAdditionalReaders;
            }
            set
            {
                if (!ReferenceEquals(_scheduledAdditionalReaders, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_scheduledAdditionalReaders != null)
                        _scheduledAdditionalReaders.CollectionChanged -= FixupScheduledAdditionalReaders;
                    _scheduledAdditionalReaders = value;
                    if (_scheduledAdditionalReaders != null)
                        _scheduledAdditionalReaders.CollectionChanged += FixupScheduledAdditionalReaders;
                    OnNavigationPropertyChanged("ScheduledAdditionalReaders");
                }
            }
        }

        /// <summary>
        /// Defines the navigation property.
        /// </summary>
        [DataMember]
        public Site Site
        {
            get { return _site; }
            set
            {
                // Identity check, then FixupSite. FixupSite updates WeeklyPrograms on the old and
                // new sites and copies the new site's UID into OwnerSiteUID.
                if (!ReferenceEquals(_site, value))
                {
                    var previousValue = _site;
                    _site = value;
                    FixupSite(previousValue);
                    OnNavigationPropertyChanged("Site");
                }
            }
        }

        /// <summary>
        /// Used for scalar and key changes. An Added or Deleted entity keeps its state, and any
        /// other state becomes Modified before listeners are told. Example: an Unchanged program
        /// whose Name changes becomes Modified, while a new Added program stays Added.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            // The event fires after the state update, so handlers already see the new state.
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Used for reference and collection changes. It notifies listeners but leaves the entity
        /// state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event stored in a private backing event, so handlers can only
        /// subscribe through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private event PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Serialized with the entity, so state and original values travel with it.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation wires HandleObjectStateChanging, so every path that obtains a
                // tracker also gets the Deleted handler.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the handler from the old tracker to the new one, so a replaced tracker no
                // longer clears this entity's references.
                if (_changeTracker != null)
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null)
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// When the tracker moves this entity to Deleted, all references and child collections are
        /// cleared. This also removes the program from the reverse lists of its daily programs and
        /// its site. Other state changes are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                ClearNavigationProperties();
        }

        /// <summary>
        /// Handler for cascading deletes. When the object raising the event moves to Deleted, this
        /// program is marked deleted as well.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
                this.MarkAsDeleted();
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized. While it is set, every Fixup returns
        /// early and the key setters skip their reference checks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before any member is read from the stream.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        /// <summary>
        /// Ends the deserialization window and turns tracking on, so changes made after
        /// deserialization are recorded.
        /// </summary>
        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on for every deserialized program, whatever its setting was
            // when it was serialized.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Detaches this program from every related entity but keeps all foreign-key values, then
        /// turns tracking back on. Children lose their WeeklyProgram reference but keep its key.
        /// The child collections are replaced with empty ones, and each day slot and the site keep
        /// only their UID. Example: with MondayProgram set to A, MonUID ends as A.UID and
        /// MondayProgram as null.
        /// </summary>
        public virtual void Unit()
        {
            // Tracking is stopped first because the collection setters below throw while tracking
            // is enabled.
            this.StopTracking();

            // ToList takes a copy because clearing a child's reference can change this collection
            // during the loop. Null entries are skipped.
            foreach (var item in AccessGroupUnits.ToList())
            {
                if (item == null)
                    continue;
                // The key is read before the reference is cleared and written back afterwards, so
                // the child keeps the key as a plain value.
                var uidAccessGroupUnit = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidAccessGroupUnit;
            }

            // Replaced rather than cleared. The setter unsubscribes the old collection first, so
            // FixupAccessGroupUnits sees no event for the old items.
            AccessGroupUnits = new TrackableCollection<AccessGroupUnit>();

            // Same detach-and-restore-key step for input groups, followed by a fresh empty
            // collection.
            foreach (var item in InputGroups.ToList())
            {
                if (item == null)
                    continue;
                var uidInputGroup = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidInputGroup;
            }

            InputGroups = new TrackableCollection<InputGroup>();

            // Same step for inputs.
            foreach (var item in Inputs.ToList())
            {
                if (item == null)
                    continue;
                var uidInput = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidInput;
            }

            Inputs = new TrackableCollection<Input>();

            // Same step for local reflexes.
            foreach (var item in LocalReflexes.ToList())
            {
                if (item == null)
                    continue;
                var uidLocalReflex = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidLocalReflex;
            }

            LocalReflexes = new TrackableCollection<LocalReflex>();

            // Same step for outputs.
            foreach (var item in Outputs.ToList())
            {
                if (item == null)
                    continue;
                var uidOutput = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidOutput;
            }

            Outputs = new TrackableCollection<Output>();

            // Same step for the controller access links.
            foreach (var item in this.Controllers_AccessWeeklyPrograms.ToList())
            {
                if (item == null)
                    continue;
                var uidController_AccessWeeklyPrograms = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidController_AccessWeeklyPrograms;
            }

            this.Controllers_AccessWeeklyPrograms = new TrackableCollection<Controllers_AccessWeeklyPrograms>();

            // Same step for the controller event links.
            foreach (var item in this.Controllers_EventWeeklyPrograms.ToList())
            {
                if (item == null)
                    continue;
                var uidController_EventWeeklyPrograms = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidController_EventWeeklyPrograms;
            }

            this.Controllers_EventWeeklyPrograms = new TrackableCollection<Controllers_EventWeeklyPrograms>();

            // Same step for readers.
            foreach (var item in Readers.ToList())
            {
                if (item == null)
                    continue;
                var uidReader = item.WeeklyProgramUID;

                item.WeeklyProgram = null;
                item.WeeklyProgramUID = uidReader;
            }

            Readers = new TrackableCollection<Reader>();

            // These items keep the key in WPUID, so that property is saved and restored here
            // instead of WeeklyProgramUID.
            foreach (var item in ScheduledAdditionalReaders.ToList())
            {
                if (item == null)
                    continue;
                var uidScheduledAdditionalReader = item.WPUID;

                item.WeeklyProgram = null;
                item.WPUID = uidScheduledAdditionalReader;
            }

            ScheduledAdditionalReaders = new TrackableCollection<ScheduledAdditionalReader>();

            // The slot key is taken from the reference when one is attached, otherwise from
            // SunUID, so the value survives the reference being cleared.
            var sunUID = SundayProgram != null
                ? SundayProgram.UID
                : SunUID;
            // Setting the reference to null runs FixupSundayProgram, which removes this program
            // from the old program's SundayWeeklyPrograms. The key write that follows keeps SunUID
            // as saved.
            SundayProgram = null;
            SunUID = sunUID;

            // Same save, clear and restore sequence for Monday, and likewise for each slot below.
            var monUID = MondayProgram != null
                ? MondayProgram.UID
                : MonUID;
            MondayProgram = null;
            MonUID = monUID;

            var tueUID = TuesdayProgram != null
                ? TuesdayProgram.UID
                : TueUID;
            TuesdayProgram = null;
            TueUID = tueUID;

            var wedUID = WednesdayProgram != null
                ? WednesdayProgram.UID
                : WedUID;
            WednesdayProgram = null;
            WedUID = wedUID;

            var thuUID = ThursdayProgram != null
                ? ThursdayProgram.UID
                : ThuUID;
            ThursdayProgram = null;
            ThuUID = thuUID;

            var friUID = FridayProgram != null
                ? FridayProgram.UID
                : FriUID;
            FridayProgram = null;
            FriUID = friUID;

            var satUID = SaturdayProgram != null
                ? SaturdayProgram.UID
                : SatUID;
            SaturdayProgram = null;
            SatUID = satUID;

            // Holiday, Special1 and Special2 follow the same sequence as the weekdays.
            var holidayUID = HolidayProgram != null
                ? HolidayProgram.UID
                : HolidayUID;
            HolidayProgram = null;
            HolidayUID = holidayUID;

            var special1UID = Special1Program != null
                ? Special1Program.UID
                : Special1UID;
            Special1Program = null;
            Special1UID = special1UID;

            var special2UID = Special2Program != null
                ? Special2Program.UID
                : Special2UID;
            Special2Program = null;
            Special2UID = special2UID;

            // Same for the site. OwnerSiteUID keeps the site's key after Site is cleared and this
            // program leaves the site's WeeklyPrograms.
            var siteUid = this.Site != null
                ? this.Site.UID
                : OwnerSiteUID;
            this.Site = null;
            OwnerSiteUID = siteUid;

            // Tracking resumes only after every reference has been cleared, so all the detaching
            // steps above ran with tracking off.
            this.StartTracking();
        }

        /// <summary>
        /// Keeps both sides of the Saturday link in step. Outside deserialization it removes this
        /// program from the old program's SaturdayWeeklyPrograms, adds it to the new one's if
        /// missing and copies the new UID into SatUID. With tracking on, returning to the original
        /// reference erases the recorded change; otherwise the previous reference is recorded. An
        /// untracked new program starts tracking.
        /// </summary>
        private void FixupSaturdayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.SaturdayWeeklyPrograms.Contains(this))
                previousValue.SaturdayWeeklyPrograms.Remove(this);

            if (SaturdayProgram != null)
            {
                if (!SaturdayProgram.SaturdayWeeklyPrograms.Contains(this))
                    SaturdayProgram.SaturdayWeeklyPrograms.Add(this);
                SatUID = SaturdayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Example: the original is A. Changing A to B records A under SaturdayProgram.
                // Changing B back to A finds A stored and equal to the current reference, so the
                // entry is removed and no change remains.
                if (ChangeTracker.OriginalValues.ContainsKey("SaturdayProgram") && ChangeTracker.OriginalValues["SaturdayProgram"] == SaturdayProgram)
                    ChangeTracker.OriginalValues.Remove("SaturdayProgram");
                else
                    ChangeTracker.RecordOriginalValue("SaturdayProgram", previousValue);
                if (SaturdayProgram != null && !SaturdayProgram.ChangeTracker.ChangeTrackingEnabled)
                    SaturdayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupSaturdayProgram, for the Friday link and FriUID.
        /// </summary>
        private void FixupFridayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            // The Contains guards make this step idempotent: running it again for the same pair
            // neither duplicates the entry nor removes a missing one.
            if (previousValue != null && previousValue.FridayWeeklyPrograms.Contains(this))
                previousValue.FridayWeeklyPrograms.Remove(this);

            if (FridayProgram != null)
            {
                if (!FridayProgram.FridayWeeklyPrograms.Contains(this))
                    FridayProgram.FridayWeeklyPrograms.Add(this);
                FriUID = FridayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FridayProgram") && ChangeTracker.OriginalValues["FridayProgram"] == FridayProgram)
                    ChangeTracker.OriginalValues.Remove("FridayProgram");
                else
                    ChangeTracker.RecordOriginalValue("FridayProgram", previousValue);
                if (FridayProgram != null && !FridayProgram.ChangeTracker.ChangeTrackingEnabled)
                    FridayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the holiday link, writing HolidayUID.
        /// </summary>
        private void FixupHolidayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.HolidayWeeklyPrograms.Contains(this))
                previousValue.HolidayWeeklyPrograms.Remove(this);

            if (HolidayProgram != null)
            {
                if (!HolidayProgram.HolidayWeeklyPrograms.Contains(this))
                    HolidayProgram.HolidayWeeklyPrograms.Add(this);
                // Writing the key calls the HolidayUID setter, which sees that the reference
                // already has this UID and keeps it.
                HolidayUID = HolidayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("HolidayProgram") && ChangeTracker.OriginalValues["HolidayProgram"] == HolidayProgram)
                    ChangeTracker.OriginalValues.Remove("HolidayProgram");
                else
                    ChangeTracker.RecordOriginalValue("HolidayProgram", previousValue);
                if (HolidayProgram != null && !HolidayProgram.ChangeTracker.ChangeTrackingEnabled)
                    HolidayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the Monday link, writing MonUID.
        /// </summary>
        private void FixupMondayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.MondayWeeklyPrograms.Contains(this))
                previousValue.MondayWeeklyPrograms.Remove(this);

            if (MondayProgram != null)
            {
                if (!MondayProgram.MondayWeeklyPrograms.Contains(this))
                    MondayProgram.MondayWeeklyPrograms.Add(this);
                MonUID = MondayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MondayProgram") && ChangeTracker.OriginalValues["MondayProgram"] == MondayProgram)
                    ChangeTracker.OriginalValues.Remove("MondayProgram");
                else
                    ChangeTracker.RecordOriginalValue("MondayProgram", previousValue);
                // A new program that is not yet tracked starts tracking here, so later edits to it
                // are recorded too.
                if (MondayProgram != null && !MondayProgram.ChangeTracker.ChangeTrackingEnabled)
                    MondayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the first special-day link, writing Special1UID.
        /// </summary>
        private void FixupSpecial1Program(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Special1WeeklyPrograms.Contains(this))
                previousValue.Special1WeeklyPrograms.Remove(this);

            if (Special1Program != null)
            {
                if (!Special1Program.Special1WeeklyPrograms.Contains(this))
                    Special1Program.Special1WeeklyPrograms.Add(this);
                Special1UID = Special1Program.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Special1Program") && ChangeTracker.OriginalValues["Special1Program"] == Special1Program)
                    ChangeTracker.OriginalValues.Remove("Special1Program");
                else
                    ChangeTracker.RecordOriginalValue("Special1Program", previousValue);
                if (Special1Program != null && !Special1Program.ChangeTracker.ChangeTrackingEnabled)
                    Special1Program.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the second special-day link, writing Special2UID.
        /// </summary>
        private void FixupSpecial2Program(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.Special2WeeklyPrograms.Contains(this))
                previousValue.Special2WeeklyPrograms.Remove(this);

            if (Special2Program != null)
            {
                if (!Special2Program.Special2WeeklyPrograms.Contains(this))
                    Special2Program.Special2WeeklyPrograms.Add(this);
                Special2UID = Special2Program.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Special2Program") && ChangeTracker.OriginalValues["Special2Program"] == Special2Program)
                    ChangeTracker.OriginalValues.Remove("Special2Program");
                else
                    ChangeTracker.RecordOriginalValue("Special2Program", previousValue);
                if (Special2Program != null && !Special2Program.ChangeTracker.ChangeTrackingEnabled)
                    Special2Program.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the Sunday link. With the shared program of AlwaysWP, this adds awWp to
        /// that program's SundayWeeklyPrograms.
        /// </summary>
        private void FixupSundayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.SundayWeeklyPrograms.Contains(this))
                previousValue.SundayWeeklyPrograms.Remove(this);

            if (SundayProgram != null)
            {
                if (!SundayProgram.SundayWeeklyPrograms.Contains(this))
                    SundayProgram.SundayWeeklyPrograms.Add(this);
                SunUID = SundayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SundayProgram") && ChangeTracker.OriginalValues["SundayProgram"] == SundayProgram)
                    ChangeTracker.OriginalValues.Remove("SundayProgram");
                else
                    ChangeTracker.RecordOriginalValue("SundayProgram", previousValue);
                if (SundayProgram != null && !SundayProgram.ChangeTracker.ChangeTrackingEnabled)
                    SundayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Thursday link, with the same early return while IsDeserializing.
        /// </summary>
        private void FixupThursdayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.ThursdayWeeklyPrograms.Contains(this))
                previousValue.ThursdayWeeklyPrograms.Remove(this);

            if (ThursdayProgram != null)
            {
                if (!ThursdayProgram.ThursdayWeeklyPrograms.Contains(this))
                    ThursdayProgram.ThursdayWeeklyPrograms.Add(this);
                ThuUID = ThursdayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ThursdayProgram") && ChangeTracker.OriginalValues["ThursdayProgram"] == ThursdayProgram)
                    ChangeTracker.OriginalValues.Remove("ThursdayProgram");
                else
                    ChangeTracker.RecordOriginalValue("ThursdayProgram", previousValue);
                if (ThursdayProgram != null && !ThursdayProgram.ChangeTracker.ChangeTrackingEnabled)
                    ThursdayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the Tuesday link, using the program's TuesdayWeeklyPrograms8 list as the
        /// reverse side.
        /// </summary>
        private void FixupTuesdayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.TuesdayWeeklyPrograms8.Contains(this))
                previousValue.TuesdayWeeklyPrograms8.Remove(this);

            if (TuesdayProgram != null)
            {
                if (!TuesdayProgram.TuesdayWeeklyPrograms8.Contains(this))
                    TuesdayProgram.TuesdayWeeklyPrograms8.Add(this);
                TueUID = TuesdayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TuesdayProgram") && ChangeTracker.OriginalValues["TuesdayProgram"] == TuesdayProgram)
                    ChangeTracker.OriginalValues.Remove("TuesdayProgram");
                else
                    ChangeTracker.RecordOriginalValue("TuesdayProgram", previousValue);
                if (TuesdayProgram != null && !TuesdayProgram.ChangeTracker.ChangeTrackingEnabled)
                    TuesdayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Same steps for the Wednesday link, writing WedUID.
        /// </summary>
        private void FixupWednesdayProgram(DailyProgram previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.WednesdayWeeklyPrograms.Contains(this))
                previousValue.WednesdayWeeklyPrograms.Remove(this);

            if (WednesdayProgram != null)
            {
                if (!WednesdayProgram.WednesdayWeeklyPrograms.Contains(this))
                    WednesdayProgram.WednesdayWeeklyPrograms.Add(this);
                WedUID = WednesdayProgram.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("WednesdayProgram") && ChangeTracker.OriginalValues["WednesdayProgram"] == WednesdayProgram)
                    ChangeTracker.OriginalValues.Remove("WednesdayProgram");
                else
                    ChangeTracker.RecordOriginalValue("WednesdayProgram", previousValue);
                if (WednesdayProgram != null && !WednesdayProgram.ChangeTracker.ChangeTrackingEnabled)
                    WednesdayProgram.StartTracking();
            }
        }

        /// <summary>
        /// Site version of the same steps. It moves this program between the sites' WeeklyPrograms
        /// lists, copies the site UID into OwnerSiteUID, records or erases the original Site, and
        /// starts tracking on an untracked new site. Clearing Site leaves OwnerSiteUID as it was.
        /// </summary>
        private void FixupSite(Site previousValue)
        {
            if (IsDeserializing)
                return;

            if (previousValue != null && previousValue.WeeklyPrograms.Contains(this))
                previousValue.WeeklyPrograms.Remove(this);

            if (this.Site != null)
            {
                if (!this.Site.WeeklyPrograms.Contains(this))
                    this.Site.WeeklyPrograms.Add(this);
                OwnerSiteUID = this.Site.UID;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Site") && ChangeTracker.OriginalValues["Site"] == this.Site)
                    ChangeTracker.OriginalValues.Remove("Site");
                else
                    ChangeTracker.RecordOriginalValue("Site", previousValue);
                if (this.Site != null && !this.Site.ChangeTracker.ChangeTrackingEnabled)
                    this.Site.StartTracking();
            }
        }

        /// <summary>
        /// Runs for every change to AccessGroupUnits outside deserialization. New items get this
        /// program as their WeeklyProgram; with tracking on, they also start tracking and are
        /// recorded as additions. Removed items lose the reference only if it still points here,
        /// and they are recorded as removals.
        /// </summary>
        private void FixupAccessGroupUnits(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (AccessGroupUnit item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("AccessGroupUnits", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (AccessGroupUnit item in e.OldItems)
                {
                    // Example: an item moved from this program to program P already has
                    // WeeklyProgram set to P. The check fails, and P's reference is kept.
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("AccessGroupUnits", item);
                }
            }
        }

        /// <summary>
        /// Same handling for InputGroups, recorded under the name InputGroups.
        /// </summary>
        private void FixupInputGroups(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (InputGroup item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("InputGroups", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (InputGroup item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("InputGroups", item);
                }
            }
        }

        /// <summary>
        /// Same handling for Inputs. Additions and removals are only recorded while this program's
        /// tracking is on.
        /// </summary>
        private void FixupInputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Input item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Inputs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Input item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Inputs", item);
                }
            }
        }

        /// <summary>
        /// Same handling for LocalReflexes.
        /// </summary>
        private void FixupLocalReflexes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (LocalReflex item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("LocalReflexes", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (LocalReflex item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("LocalReflexes", item);
                }
            }
        }

        /// <summary>
        /// Same handling for Outputs.
        /// </summary>
        private void FixupOutputs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Output item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Outputs", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Output item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Outputs", item);
                }
            }
        }

        /// <summary>
        /// Same handling for the controller access links.
        /// </summary>
        private void FixupControllers_AccessWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Controllers_AccessWeeklyPrograms item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_AccessWeeklyPrograms", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controllers_AccessWeeklyPrograms item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_AccessWeeklyPrograms", item);
                }
            }
        }

        /// <summary>
        /// Same handling for the controller event links.
        /// </summary>
        private void FixupControllers_EventWeeklyPrograms(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Controllers_EventWeeklyPrograms item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Controllers_EventWeeklyPrograms", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Controllers_EventWeeklyPrograms item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Controllers_EventWeeklyPrograms", item);
                }
            }
        }

        /// <summary>
        /// Same handling for Readers.
        /// </summary>
        private void FixupReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (Reader item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Readers", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (Reader item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("Readers", item);
                }
            }
        }

        /// <summary>
        /// Same handling for ScheduledAdditionalReaders. The back-reference set here is
        /// WeeklyProgram, while the key these items carry is WPUID.
        /// </summary>
        private void FixupScheduledAdditionalReaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (ScheduledAdditionalReader item in e.NewItems)
                {
                    item.WeeklyProgram = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                            item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ScheduledAdditionalReaders", item);
                    }
                }
            }

            if (e.OldItems != null)
            {
                foreach (ScheduledAdditionalReader item in e.OldItems)
                {
                    if (ReferenceEquals(item.WeeklyProgram, this))
                        item.WeeklyProgram = null;
                    if (ChangeTracker.ChangeTrackingEnabled)
                        ChangeTracker.RecordRemovalFromCollectionProperties("ScheduledAdditionalReaders", item);
                }
            }
        }

        /// <summary>
        /// Names of the navigation properties. They match the keys under which the Fixup methods
        /// record original values and collection changes.
        /// </summary>
        public static readonly string AccessGroupUnitsName = "AccessGroupUnits";

        public static readonly string SaturdayProgramName = "SaturdayProgram";

        public static readonly string FridayProgramName = "FridayProgram";

        public static readonly string HolidayProgramName = "HolidayProgram";

        public static readonly string MondayProgramName = "MondayProgram";

        public static readonly string Special1ProgramName = "Special1Program";

        public static readonly string Special2ProgramName = "Special2Program";

        public static readonly string SundayProgramName = "SundayProgram";

        public static readonly string ThursdayProgramName = "ThursdayProgram";

        public static readonly string TuesdayProgramName = "TuesdayProgram";

        public static readonly string WednesdayProgramName = "WednesdayProgram";

        public static readonly string InputGroupsName = "InputGroups";

        public static readonly string InputsName = "Inputs";

        public static readonly string LocalReflexesName = "LocalReflexes";

        public static readonly string OutputsName = "Outputs";

        public static readonly string Controllers_AccessWeeklyProgramsName = "Controllers_AccessWeeklyPrograms";

        public static readonly string Controllers_EventWeeklyProgramsName = "Controllers_EventWeeklyPrograms";

        public static readonly string ReadersName = "Readers";

        public static readonly string ScheduledAdditionalReadersName = "ScheduledAdditionalReaders";

        public static readonly string SiteName = "Site";

        /// <summary>
        /// Simple Clone, not deep.  All Properties are cloned, except navigation properties
        /// </summary>
        public virtual object Clone()
        {
            // The fresh key from the default constructor is overwritten at once with this
            // program's UID.
            var newObj = new WeeklyProgram();
            newObj.UID = UID;
            newObj.Name = Name;
            newObj.Description = Description;
            // Only keys and scalars are copied. No DailyProgram or Site references, child
            // collections, RelatedUIDs or DailyProgramRepository reach the copy, so
            // AttachDailyPrograms on the copy needs a repository set first.
            newObj.SunUID = SunUID;
            newObj.MonUID = MonUID;
            newObj.TueUID = TueUID;
            newObj.WedUID = WedUID;
            newObj.ThuUID = ThuUID;
            newObj.FriUID = FriUID;
            newObj.SatUID = SatUID;
            newObj.HolidayUID = HolidayUID;
            newObj.Special1UID = Special1UID;
            newObj.Special2UID = Special2UID;
            newObj.OwnerSiteUID = OwnerSiteUID;
            newObj.ApiKey = ApiKey;

            // AcceptChanges makes the copy start without the pending changes that these property
            // writes produced.
            newObj.AcceptChanges();

            return newObj;
        }

        /// <summary>
        /// Clears all the navigation properties, but does not save/update to the Database
        /// </summary>
        // This is used by <see cref="HandleObjectStateChanging"/>
        // When we delete something, we need to clear all child and parent navigation prop, so that we don't break the EDM
        protected virtual void ClearNavigationProperties()
        {
            // Each day-slot assignment below runs its Fixup with a null new value. That removes
            // this program from the old program's reverse list but leaves the slot UIDs unchanged.
            // Site and OwnerSiteUID behave the same way.
            AccessGroupUnits.Clear();
            SaturdayProgram = null;
            FridayProgram = null;
            HolidayProgram = null;
            MondayProgram = null;
            Special1Program = null;
            Special2Program = null;
            SundayProgram = null;
            ThursdayProgram = null;
            TuesdayProgram = null;
            WednesdayProgram = null;
            InputGroups.Clear();
            Inputs.Clear();
            LocalReflexes.Clear();
            Outputs.Clear();
            this.Controllers_AccessWeeklyPrograms.Clear();
            this.Controllers_EventWeeklyPrograms.Clear();
            Readers.Clear();
            ScheduledAdditionalReaders.Clear();
            this.Site = null;
        }
    }
}
