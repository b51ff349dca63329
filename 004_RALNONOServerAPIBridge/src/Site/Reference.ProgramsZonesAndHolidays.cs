namespace RALNONO.Server.API.Bridge.Site {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DailyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class DailyProgram {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        
        private bool Controllers_DailyProgramsIsLoadedField;
        
        private string DescriptionField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] FridayWeeklyProgramsField;
        
        private bool FridayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] HolidayWeeklyProgramsField;
        
        private bool HolidayWeeklyProgramsIsLoadedField;
        
        private System.DateTime Interval1Field;
        
        private System.DateTime Interval2Field;
        
        private System.DateTime Interval3Field;
        
        private System.DateTime Interval4Field;
        
        private System.DateTime Interval5Field;
        
        private System.DateTime Interval6Field;
        
        private System.DateTime Interval7Field;
        
        private System.DateTime Interval8Field;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] MondayWeeklyProgramsField;
        
        private bool MondayWeeklyProgramsIsLoadedField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] SaturdayWeeklyProgramsField;
        
        private bool SaturdayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] Special1WeeklyProgramsField;
        
        private bool Special1WeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] Special2WeeklyProgramsField;
        
        private bool Special2WeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] SundayWeeklyProgramsField;
        
        private bool SundayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] ThursdayWeeklyProgramsField;
        
        private bool ThursdayWeeklyProgramsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] TuesdayWeeklyPrograms8Field;
        
        private bool TuesdayWeeklyPrograms8IsLoadedField;
        
        private System.Guid UIDField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] WednesdayWeeklyProgramsField;
        
        private bool WednesdayWeeklyProgramsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Controllers_DailyPrograms[] Controllers_DailyPrograms {
            get {
                return this.Controllers_DailyProgramsField;
            }
            set {
                this.Controllers_DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_DailyProgramsIsLoaded {
            get {
                return this.Controllers_DailyProgramsIsLoadedField;
            }
            set {
                this.Controllers_DailyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] FridayWeeklyPrograms {
            get {
                return this.FridayWeeklyProgramsField;
            }
            set {
                this.FridayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayWeeklyProgramsIsLoaded {
            get {
                return this.FridayWeeklyProgramsIsLoadedField;
            }
            set {
                this.FridayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] HolidayWeeklyPrograms {
            get {
                return this.HolidayWeeklyProgramsField;
            }
            set {
                this.HolidayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidayWeeklyProgramsIsLoaded {
            get {
                return this.HolidayWeeklyProgramsIsLoadedField;
            }
            set {
                this.HolidayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval1 {
            get {
                return this.Interval1Field;
            }
            set {
                this.Interval1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval2 {
            get {
                return this.Interval2Field;
            }
            set {
                this.Interval2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval3 {
            get {
                return this.Interval3Field;
            }
            set {
                this.Interval3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval4 {
            get {
                return this.Interval4Field;
            }
            set {
                this.Interval4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval5 {
            get {
                return this.Interval5Field;
            }
            set {
                this.Interval5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval6 {
            get {
                return this.Interval6Field;
            }
            set {
                this.Interval6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval7 {
            get {
                return this.Interval7Field;
            }
            set {
                this.Interval7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Interval8 {
            get {
                return this.Interval8Field;
            }
            set {
                this.Interval8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] MondayWeeklyPrograms {
            get {
                return this.MondayWeeklyProgramsField;
            }
            set {
                this.MondayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayWeeklyProgramsIsLoaded {
            get {
                return this.MondayWeeklyProgramsIsLoadedField;
            }
            set {
                this.MondayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] SaturdayWeeklyPrograms {
            get {
                return this.SaturdayWeeklyProgramsField;
            }
            set {
                this.SaturdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayWeeklyProgramsIsLoaded {
            get {
                return this.SaturdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SaturdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] Special1WeeklyPrograms {
            get {
                return this.Special1WeeklyProgramsField;
            }
            set {
                this.Special1WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special1WeeklyProgramsIsLoaded {
            get {
                return this.Special1WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special1WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] Special2WeeklyPrograms {
            get {
                return this.Special2WeeklyProgramsField;
            }
            set {
                this.Special2WeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Special2WeeklyProgramsIsLoaded {
            get {
                return this.Special2WeeklyProgramsIsLoadedField;
            }
            set {
                this.Special2WeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] SundayWeeklyPrograms {
            get {
                return this.SundayWeeklyProgramsField;
            }
            set {
                this.SundayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayWeeklyProgramsIsLoaded {
            get {
                return this.SundayWeeklyProgramsIsLoadedField;
            }
            set {
                this.SundayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] ThursdayWeeklyPrograms {
            get {
                return this.ThursdayWeeklyProgramsField;
            }
            set {
                this.ThursdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayWeeklyProgramsIsLoaded {
            get {
                return this.ThursdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.ThursdayWeeklyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] TuesdayWeeklyPrograms8 {
            get {
                return this.TuesdayWeeklyPrograms8Field;
            }
            set {
                this.TuesdayWeeklyPrograms8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayWeeklyPrograms8IsLoaded {
            get {
                return this.TuesdayWeeklyPrograms8IsLoadedField;
            }
            set {
                this.TuesdayWeeklyPrograms8IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] WednesdayWeeklyPrograms {
            get {
                return this.WednesdayWeeklyProgramsField;
            }
            set {
                this.WednesdayWeeklyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayWeeklyProgramsIsLoaded {
            get {
                return this.WednesdayWeeklyProgramsIsLoadedField;
            }
            set {
                this.WednesdayWeeklyProgramsIsLoadedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LocalReflexes_Outputs {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsActivatedField;
        
        private System.Guid LocalReflexUIDField;
        
        private RALNONO.Server.API.Bridge.Site.LocalReflex LocalReflex_1Field;
        
        private System.Guid OutputUIDField;
        
        private RALNONO.Server.API.Bridge.Site.Output Output_1Field;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActivated {
            get {
                return this.IsActivatedField;
            }
            set {
                this.IsActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocalReflexUID {
            get {
                return this.LocalReflexUIDField;
            }
            set {
                this.LocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.LocalReflex LocalReflex_1 {
            get {
                return this.LocalReflex_1Field;
            }
            set {
                this.LocalReflex_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID {
            get {
                return this.OutputUIDField;
            }
            set {
                this.OutputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Output Output_1 {
            get {
                return this.Output_1Field;
            }
            set {
                this.Output_1Field = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingZone", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ParkingZone {
        
        private System.Nullable<int> ActualFreePlacesField;
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.Controllers_Reflexes[] Controllers_ReflexesField;
        
        private bool Controllers_ReflexesIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsFullField;
        
        private RALNONO.Server.API.Bridge.Site.LogicalZones_Readers[] LogicalZones_ReadersField;
        
        private bool LogicalZones_ReadersIsLoadedField;
        
        private System.Nullable<int> MaxNumOfPlacesField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Site.ParkingLot ParkingLotField;
        
        private System.Guid ParkingLotUIDField;
        
        private RALNONO.Server.API.Bridge.Site.ParkingUserGroup ParkingUserGroupField;
        
        private System.Guid ParkingUserGroupUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfFullUIDField;
        
        private System.Nullable<System.Guid> ProcessToActivateIfNotFullUIDField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualFreePlaces {
            get {
                return this.ActualFreePlacesField;
            }
            set {
                this.ActualFreePlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Controllers_Reflexes[] Controllers_Reflexes {
            get {
                return this.Controllers_ReflexesField;
            }
            set {
                this.Controllers_ReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_ReflexesIsLoaded {
            get {
                return this.Controllers_ReflexesIsLoadedField;
            }
            set {
                this.Controllers_ReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFull {
            get {
                return this.IsFullField;
            }
            set {
                this.IsFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.LogicalZones_Readers[] LogicalZones_Readers {
            get {
                return this.LogicalZones_ReadersField;
            }
            set {
                this.LogicalZones_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogicalZones_ReadersIsLoaded {
            get {
                return this.LogicalZones_ReadersIsLoadedField;
            }
            set {
                this.LogicalZones_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaxNumOfPlaces {
            get {
                return this.MaxNumOfPlacesField;
            }
            set {
                this.MaxNumOfPlacesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ParkingLot ParkingLot {
            get {
                return this.ParkingLotField;
            }
            set {
                this.ParkingLotField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingLotUID {
            get {
                return this.ParkingLotUIDField;
            }
            set {
                this.ParkingLotUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ParkingUserGroup ParkingUserGroup {
            get {
                return this.ParkingUserGroupField;
            }
            set {
                this.ParkingUserGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParkingUserGroupUID {
            get {
                return this.ParkingUserGroupUIDField;
            }
            set {
                this.ParkingUserGroupUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfFullUID {
            get {
                return this.ProcessToActivateIfFullUIDField;
            }
            set {
                this.ProcessToActivateIfFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ProcessToActivateIfNotFullUID {
            get {
                return this.ProcessToActivateIfNotFullUIDField;
            }
            set {
                this.ProcessToActivateIfNotFullUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LiftLocalReflexes_Outputs", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LiftLocalReflexes_Outputs {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.LiftLocalReflex LiftLocalReflexField;
        
        private System.Guid LiftLocalReflexUIDField;
        
        private bool NotInUseField;
        
        private RALNONO.Server.API.Bridge.Site.Output OutputField;
        
        private System.Guid OutputUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.LiftLocalReflex LiftLocalReflex {
            get {
                return this.LiftLocalReflexField;
            }
            set {
                this.LiftLocalReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LiftLocalReflexUID {
            get {
                return this.LiftLocalReflexUIDField;
            }
            set {
                this.LiftLocalReflexUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotInUse {
            get {
                return this.NotInUseField;
            }
            set {
                this.NotInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Output Output {
            get {
                return this.OutputField;
            }
            set {
                this.OutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OutputUID {
            get {
                return this.OutputUIDField;
            }
            set {
                this.OutputUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ParkingLot", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class ParkingLot {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Site.ParkingZone[] ParkingZonesField;
        
        private bool ParkingZonesIsLoadedField;
        
        private System.Nullable<System.Guid> SiteUIDField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ParkingZone[] ParkingZones {
            get {
                return this.ParkingZonesField;
            }
            set {
                this.ParkingZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ParkingZonesIsLoaded {
            get {
                return this.ParkingZonesIsLoadedField;
            }
            set {
                this.ParkingZonesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SiteUID {
            get {
                return this.SiteUIDField;
            }
            set {
                this.SiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalZones_Readers", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class LogicalZones_Readers {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private bool IsAccessGrantedWhenFullField;
        
        private System.Guid LogicalZoneUIDField;
        
        private RALNONO.Server.API.Bridge.Site.ParkingZone ParkingZoneField;
        
        private System.Guid ReaderUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAccessGrantedWhenFull {
            get {
                return this.IsAccessGrantedWhenFullField;
            }
            set {
                this.IsAccessGrantedWhenFullField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LogicalZoneUID {
            get {
                return this.LogicalZoneUIDField;
            }
            set {
                this.LogicalZoneUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ParkingZone ParkingZone {
            get {
                return this.ParkingZoneField;
            }
            set {
                this.ParkingZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReaderUID {
            get {
                return this.ReaderUIDField;
            }
            set {
                this.ReaderUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FingerprintPlaceholder", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.CustomTypes.Structs", IsReference=true)]
    public class FingerprintPlaceholder {
        
        private RALNONO.Server.API.Bridge.Site.BioDevFingerprint FingerprintField;
        
        private byte IndexField;
        
        private bool IsDirtyField;
        
        private RALNONO.Server.API.Bridge.Site.BioFingerprintStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.BioDevFingerprint Fingerprint {
            get {
                return this.FingerprintField;
            }
            set {
                this.FingerprintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Index {
            get {
                return this.IndexField;
            }
            set {
                this.IndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDirty {
            get {
                return this.IsDirtyField;
            }
            set {
                this.IsDirtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.BioFingerprintStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CrisisLevelScenario", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class CrisisLevelScenario {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;
        
        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private string DescriptionField;
        
        private bool IsActiveField;
        
        private string NameField;
        
        private System.Guid UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
            get {
                return this.CrisisLevelScenarios_ReadersField;
            }
            set {
                this.CrisisLevelScenarios_ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrisisLevelScenarios_ReadersIsLoaded {
            get {
                return this.CrisisLevelScenarios_ReadersIsLoadedField;
            }
            set {
                this.CrisisLevelScenarios_ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Holiday", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Holiday {
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.Controllers_Holidays[] Controllers_HolidaysField;
        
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
        public RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Controllers_Holidays[] Controllers_Holidays {
            get {
                return this.Controllers_HolidaysField;
            }
            set {
                this.Controllers_HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers_HolidaysIsLoaded {
            get {
                return this.Controllers_HolidaysIsLoadedField;
            }
            set {
                this.Controllers_HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromDate {
            get {
                return this.FromDateField;
            }
            set {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte HolidayType {
            get {
                return this.HolidayTypeField;
            }
            set {
                this.HolidayTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEachYear {
            get {
                return this.IsEachYearField;
            }
            set {
                this.IsEachYearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ToDate {
            get {
                return this.ToDateField;
            }
            set {
                this.ToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerDefinition", Namespace="http://schemas.datacontract.org/2004/07/WcfHelper.Common")]
    public class ServerDefinition {
        
        private bool AddMexEndpointsField;
        
        private string AddressField;
        
        private RALNONO.Server.API.Bridge.Site.BindingType BindingTypeField;
        
        private int HttpPortField;
        
        private string NameField;
        
        private int NetTcpPortField;
        
        private string RoleField;
        
        private bool UseHttpField;
        
        private bool UseMSMQField;
        
        private bool UseNamePipeField;
        
        private bool UseNetTcpField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddMexEndpoints {
            get {
                return this.AddMexEndpointsField;
            }
            set {
                this.AddMexEndpointsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.BindingType BindingType {
            get {
                return this.BindingTypeField;
            }
            set {
                this.BindingTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HttpPort {
            get {
                return this.HttpPortField;
            }
            set {
                this.HttpPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NetTcpPort {
            get {
                return this.NetTcpPortField;
            }
            set {
                this.NetTcpPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Role {
            get {
                return this.RoleField;
            }
            set {
                this.RoleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseHttp {
            get {
                return this.UseHttpField;
            }
            set {
                this.UseHttpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseMSMQ {
            get {
                return this.UseMSMQField;
            }
            set {
                this.UseMSMQField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNamePipe {
            get {
                return this.UseNamePipeField;
            }
            set {
                this.UseNamePipeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseNetTcp {
            get {
                return this.UseNetTcpField;
            }
            set {
                this.UseNetTcpField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifierObject", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.BaseClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Site.ItemId))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Site.ThinNetwork))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Site.ThinController))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RALNONO.Server.API.Bridge.Site.ThinSite))]
    public class NotifierObject {
    }
}
