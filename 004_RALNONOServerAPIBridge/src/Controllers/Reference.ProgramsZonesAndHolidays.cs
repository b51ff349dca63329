namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DailyProgram", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class DailyProgram : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private WeeklyProgram[] FridayWeeklyProgramsField;
        
        private bool FridayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] HolidayWeeklyProgramsField;
        
        private bool HolidayWeeklyProgramsIsLoadedField;
        
        private System.DateTime Interval1Field;
        
        private System.DateTime Interval2Field;
        
        private System.DateTime Interval3Field;
        
        private System.DateTime Interval4Field;
        
        private System.DateTime Interval5Field;
        
        private System.DateTime Interval6Field;
        
        private System.DateTime Interval7Field;
        
        private System.DateTime Interval8Field;
        
        private WeeklyProgram[] MondayWeeklyProgramsField;
        
        private bool MondayWeeklyProgramsIsLoadedField;
        
        private string NameField;
        
        private WeeklyProgram[] SaturdayWeeklyProgramsField;
        
        private bool SaturdayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] Special1WeeklyProgramsField;
        
        private bool Special1WeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] Special2WeeklyProgramsField;
        
        private bool Special2WeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] SundayWeeklyProgramsField;
        
        private bool SundayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] ThursdayWeeklyProgramsField;
        
        private bool ThursdayWeeklyProgramsIsLoadedField;
        
        private WeeklyProgram[] TuesdayWeeklyPrograms8Field;
        
        private bool TuesdayWeeklyPrograms8IsLoadedField;
        
        private System.Guid UIDField;
        
        private WeeklyProgram[] WednesdayWeeklyProgramsField;
        
        private bool WednesdayWeeklyProgramsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_DailyPrograms[] Controllers_DailyPrograms
        {
            get
            {
                return this.Controllers_DailyProgramsField;
            }
            set
            {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded
        {
            get
            {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set
            {
                this.Controllers_DailyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] FridayWeeklyPrograms
        {
            get
            {
                return this.FridayWeeklyProgramsField;
            }
            set
            {
                this.FridayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.FridayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.FridayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] HolidayWeeklyPrograms
        {
            get
            {
                return this.HolidayWeeklyProgramsField;
            }
            set
            {
                this.HolidayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.HolidayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.HolidayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval1
        {
            get
            {
                return this.Interval1Field;
            }
            set
            {
                this.Interval1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval2
        {
            get
            {
                return this.Interval2Field;
            }
            set
            {
                this.Interval2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval3
        {
            get
            {
                return this.Interval3Field;
            }
            set
            {
                this.Interval3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval4
        {
            get
            {
                return this.Interval4Field;
            }
            set
            {
                this.Interval4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval5
        {
            get
            {
                return this.Interval5Field;
            }
            set
            {
                this.Interval5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval6
        {
            get
            {
                return this.Interval6Field;
            }
            set
            {
                this.Interval6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval7
        {
            get
            {
                return this.Interval7Field;
            }
            set
            {
                this.Interval7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval8
        {
            get
            {
                return this.Interval8Field;
            }
            set
            {
                this.Interval8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] MondayWeeklyPrograms
        {
            get
            {
                return this.MondayWeeklyProgramsField;
            }
            set
            {
                this.MondayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.MondayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.MondayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] SaturdayWeeklyPrograms
        {
            get
            {
                return this.SaturdayWeeklyProgramsField;
            }
            set
            {
                this.SaturdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.SaturdayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.SaturdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] Special1WeeklyPrograms
        {
            get
            {
                return this.Special1WeeklyProgramsField;
            }
            set
            {
                this.Special1WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special1WeeklyProgramsIsLoaded
        {
            get
            {
                return this.Special1WeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Special1WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] Special2WeeklyPrograms
        {
            get
            {
                return this.Special2WeeklyProgramsField;
            }
            set
            {
                this.Special2WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special2WeeklyProgramsIsLoaded
        {
            get
            {
                return this.Special2WeeklyProgramsIsLoadedField;
            }
            set
            {
                this.Special2WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] SundayWeeklyPrograms
        {
            get
            {
                return this.SundayWeeklyProgramsField;
            }
            set
            {
                this.SundayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.SundayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.SundayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] ThursdayWeeklyPrograms
        {
            get
            {
                return this.ThursdayWeeklyProgramsField;
            }
            set
            {
                this.ThursdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.ThursdayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.ThursdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] TuesdayWeeklyPrograms8
        {
            get
            {
                return this.TuesdayWeeklyPrograms8Field;
            }
            set
            {
                this.TuesdayWeeklyPrograms8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayWeeklyPrograms8IsLoaded
        {
            get
            {
                return this.TuesdayWeeklyPrograms8IsLoadedField;
            }
            set
            {
                this.TuesdayWeeklyPrograms8IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] WednesdayWeeklyPrograms
        {
            get
            {
                return this.WednesdayWeeklyProgramsField;
            }
            set
            {
                this.WednesdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayWeeklyProgramsIsLoaded
        {
            get
            {
                return this.WednesdayWeeklyProgramsIsLoadedField;
            }
            set
            {
                this.WednesdayWeeklyProgramsIsLoadedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LocalReflexes_Outputs", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class LocalReflexes_Outputs : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsActivatedField;
        
        private System.Guid LocalReflexUIDField;
        
        private LocalReflex LocalReflex_1Field;
        
        private System.Guid OutputUIDField;
        
        private Output Output_1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActivated
        {
            get
            {
                return this.IsActivatedField;
            }
            set
            {
                this.IsActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocalReflexUID
        {
            get
            {
                return this.LocalReflexUIDField;
            }
            set
            {
                this.LocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocalReflex LocalReflex_1
        {
            get
            {
                return this.LocalReflex_1Field;
            }
            set
            {
                this.LocalReflex_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID
        {
            get
            {
                return this.OutputUIDField;
            }
            set
            {
                this.OutputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output_1
        {
            get
            {
                return this.Output_1Field;
            }
            set
            {
                this.Output_1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ParkingZone", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class ParkingZone : object
    {
        
        private System.Nullable<int> ActualFreePlacesField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsFullField;
        
        private LogicalZones_Readers[] LogicalZones_ReadersField;
        
        private bool LogicalZones_ReadersIsLoadedField;
        
        private System.Nullable<int> MaxNumOfPlacesField;
        
        private string NameField;
        
        private ParkingLot ParkingLotField;
        
        private System.Guid ParkingLotUIDField;
        
        private ParkingUserGroup ParkingUserGroupField;
        
        private System.Guid ParkingUserGroupUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfFullUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfNotFullUIDField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualFreePlaces
        {
            get
            {
                return this.ActualFreePlacesField;
            }
            set
            {
                this.ActualFreePlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Reflexes[] Controllers_Reflexes
        {
            get
            {
                return this.Controllers_ReflexesField;
            }
            set
            {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded
        {
            get
            {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set
            {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFull
        {
            get
            {
                return this.IsFullField;
            }
            set
            {
                this.IsFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogicalZones_Readers[] LogicalZones_Readers
        {
            get
            {
                return this.LogicalZones_ReadersField;
            }
            set
            {
                this.LogicalZones_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogicalZones_ReadersIsLoaded
        {
            get
            {
                return this.LogicalZones_ReadersIsLoadedField;
            }
            set
            {
                this.LogicalZones_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxNumOfPlaces
        {
            get
            {
                return this.MaxNumOfPlacesField;
            }
            set
            {
                this.MaxNumOfPlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingLot ParkingLot
        {
            get
            {
                return this.ParkingLotField;
            }
            set
            {
                this.ParkingLotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingLotUID
        {
            get
            {
                return this.ParkingLotUIDField;
            }
            set
            {
                this.ParkingLotUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingUserGroup ParkingUserGroup
        {
            get
            {
                return this.ParkingUserGroupField;
            }
            set
            {
                this.ParkingUserGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingUserGroupUID
        {
            get
            {
                return this.ParkingUserGroupUIDField;
            }
            set
            {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfFullUID
        {
            get
            {
                return this.ProcessToActivateIfFullUIDField;
            }
            set
            {
                this.ProcessToActivateIfFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfNotFullUID
        {
            get
            {
                return this.ProcessToActivateIfNotFullUIDField;
            }
            set
            {
                this.ProcessToActivateIfNotFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID
        {
            get
            {
                return this.SiteUIDField;
            }
            set
            {
                this.SiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LiftLocalReflexes_Outputs", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class LiftLocalReflexes_Outputs : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private LiftLocalReflex LiftLocalReflexField;
        
        private System.Guid LiftLocalReflexUIDField;
        
        private bool NotInUseField;
        
        private Output OutputField;
        
        private System.Guid OutputUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftLocalReflex LiftLocalReflex
        {
            get
            {
                return this.LiftLocalReflexField;
            }
            set
            {
                this.LiftLocalReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftLocalReflexUID
        {
            get
            {
                return this.LiftLocalReflexUIDField;
            }
            set
            {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse
        {
            get
            {
                return this.NotInUseField;
            }
            set
            {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output Output
        {
            get
            {
                return this.OutputField;
            }
            set
            {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID
        {
            get
            {
                return this.OutputUIDField;
            }
            set
            {
                this.OutputUIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ParkingLot", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class ParkingLot : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private ParkingZone[] ParkingZonesField;
        
        private bool ParkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone[] ParkingZones
        {
            get
            {
                return this.ParkingZonesField;
            }
            set
            {
                this.ParkingZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded
        {
            get
            {
                return this.ParkingZonesIsLoadedField;
            }
            set
            {
                this.ParkingZonesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID
        {
            get
            {
                return this.SiteUIDField;
            }
            set
            {
                this.SiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LogicalZones_Readers", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class LogicalZones_Readers : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool IsAccessGrantedWhenFullField;
        
        private System.Guid LogicalZoneUIDField;
        
        private ParkingZone ParkingZoneField;
        
        private System.Guid ReaderUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAccessGrantedWhenFull
        {
            get
            {
                return this.IsAccessGrantedWhenFullField;
            }
            set
            {
                this.IsAccessGrantedWhenFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LogicalZoneUID
        {
            get
            {
                return this.LogicalZoneUIDField;
            }
            set
            {
                this.LogicalZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ParkingZone ParkingZone
        {
            get
            {
                return this.ParkingZoneField;
            }
            set
            {
                this.ParkingZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID
        {
            get
            {
                return this.ReaderUIDField;
            }
            set
            {
                this.ReaderUIDField = value;
            }
        }
    }
}

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "FingerprintPlaceholder", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference = true)]
    public class FingerprintPlaceholder : object
    {
        
        private BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private BioFingerprintStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevFingerprint Fingerprint
        {
            get
            {
                return this.FingerprintField;
            }
            set
            {
                this.FingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index
        {
            get
            {
                return this.IndexField;
            }
            set
            {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty
        {
            get
            {
                return this.IsDirtyField;
            }
            set
            {
                this.IsDirtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioFingerprintStatus Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                this.StatusField = value;
            }
        }
    }
}

namespace RALNONO.Server.API.Bridge.Controllers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CrisisLevelScenario", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class CrisisLevelScenario : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsActiveField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers
        {
            get
            {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set
            {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded
        {
            get
            {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set
            {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Holiday", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class Holiday : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controllers_Holidays[] Controllers_HolidaysField;
        
        private bool Controllers_HolidaysIsLoadedField;
        
        private string DescriptionField;
        
        private System.DateTime FromDateField;
        
        private byte HolidayTypeField;
        
        private bool IsEachYearField;
        
        private string NameField;
        
        private System.DateTime ToDateField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controllers_Holidays[] Controllers_Holidays
        {
            get
            {
                return this.Controllers_HolidaysField;
            }
            set
            {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded
        {
            get
            {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set
            {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromDate
        {
            get
            {
                return this.FromDateField;
            }
            set
            {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType
        {
            get
            {
                return this.HolidayTypeField;
            }
            set
            {
                this.HolidayTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEachYear
        {
            get
            {
                return this.IsEachYearField;
            }
            set
            {
                this.IsEachYearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ToDate
        {
            get
            {
                return this.ToDateField;
            }
            set
            {
                this.ToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus
        {
            get
            {
                return this.UpdateStatusField;
            }
            set
            {
                this.UpdateStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "NetwokAgent", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference = true)]
    public class NetwokAgent : object
    {
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private string NameField;
        
        private Network[] NetworksField;
        
        private bool NetworksIsLoadedField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                return this.ChangeTrackerField;
            }
            set
            {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks
        {
            get
            {
                return this.NetworksField;
            }
            set
            {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded
        {
            get
            {
                return this.NetworksIsLoadedField;
            }
            set
            {
                this.NetworksIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get
            {
                return this.UIDField;
            }
            set
            {
                this.UIDField = value;
            }
        }
    }
}
