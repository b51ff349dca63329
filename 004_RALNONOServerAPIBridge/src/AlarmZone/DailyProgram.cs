namespace RALNONO.Server.API.Bridge.AlarmZone {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DailyProgram", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities",
        IsReference=true)]
    public class DailyProgram {
        private RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTrackerField;
        private RALNONO.Server.API.Bridge.AlarmZone.Controllers_DailyPrograms[] Controllers_DailyProgramsField;
        private bool Controllers_DailyProgramsIsLoadedField;
        private string DescriptionField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] FridayWeeklyProgramsField;
        private bool FridayWeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] HolidayWeeklyProgramsField;
        private bool HolidayWeeklyProgramsIsLoadedField;
        private System.DateTime Interval1Field;
        private System.DateTime Interval2Field;
        private System.DateTime Interval3Field;
        private System.DateTime Interval4Field;
        private System.DateTime Interval5Field;
        private System.DateTime Interval6Field;
        private System.DateTime Interval7Field;
        private System.DateTime Interval8Field;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] MondayWeeklyProgramsField;
        private bool MondayWeeklyProgramsIsLoadedField;
        private string NameField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] SaturdayWeeklyProgramsField;
        private bool SaturdayWeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] Special1WeeklyProgramsField;
        private bool Special1WeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] Special2WeeklyProgramsField;
        private bool Special2WeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] SundayWeeklyProgramsField;
        private bool SundayWeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] ThursdayWeeklyProgramsField;
        private bool ThursdayWeeklyProgramsIsLoadedField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] TuesdayWeeklyPrograms8Field;
        private bool TuesdayWeeklyPrograms8IsLoadedField;
        private System.Guid UIDField;
        private RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] WednesdayWeeklyProgramsField;
        private bool WednesdayWeeklyProgramsIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.AlarmZone.Controllers_DailyPrograms[] Controllers_DailyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] FridayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] HolidayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] MondayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] SaturdayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] Special1WeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] Special2WeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] SundayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] ThursdayWeeklyPrograms {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] TuesdayWeeklyPrograms8 {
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
        public RALNONO.Server.API.Bridge.AlarmZone.WeeklyProgram[] WednesdayWeeklyPrograms {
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
}
