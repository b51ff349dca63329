namespace RALNONO.Server.API.Bridge.Inputs {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Site {
        
        private AccessGroup[] AccessGroupsField;
        
        private bool AccessGroupsIsLoadedField;
        
        private string ApiKeyField;
        
        private Area[] AreasField;
        
        private Area[] Areas1Field;
        
        private bool Areas1IsLoadedField;
        
        private bool AreasIsLoadedField;
        
        private int BaudrateField;
        
        private Cardholder[] CardholdersField;
        
        private Cardholder[] Cardholders1Field;
        
        private bool Cardholders1IsLoadedField;
        
        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private Controller[] ControllersField;
        
        private Controller[] Controllers1Field;
        
        private bool Controllers1IsLoadedField;
        
        private bool ControllersIsLoadedField;
        
        private DailyProgram[] DailyProgramsField;
        
        private bool DailyProgramsIsLoadedField;
        
        private string DefaultCardholderDagUIDsField;
        
        private string DefaultCardholderLagUIDsField;
        
        private System.Guid DefaultCardholderMagUIDField;
        
        private Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private string FirstWorkDayInWeekField;
        
        private GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private bool HasSpecialDaysField;
        
        private Holiday[] HolidaysField;
        
        private Holiday[] Holidays1Field;
        
        private bool Holidays1IsLoadedField;
        
        private bool HolidaysIsLoadedField;
        
        private int IDField;
        
        private InputGroup[] InputGroupsField;
        
        private InputGroup[] InputGroups1Field;
        
        private bool InputGroups1IsLoadedField;
        
        private bool InputGroupsIsLoadedField;
        
        private Input[] InputsField;
        
        private Input[] Inputs1Field;
        
        private bool Inputs1IsLoadedField;
        
        private bool InputsIsLoadedField;
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private ManualEvent[] ManualEventsField;
        
        private bool ManualEventsIsLoadedField;
        
        private string NameField;
        
        private Network[] NetworksField;
        
        private Network[] Networks1Field;
        
        private bool Networks1IsLoadedField;
        
        private Network[] Networks3Field;
        
        private bool Networks3IsLoadedField;
        
        private bool NetworksIsLoadedField;
        
        private Output[] OutputsField;

        private Output[] Outputs1Field;

        private bool Outputs1IsLoadedField;

        private bool OutputsIsLoadedField;

        private Profile[] ProfilesField;

        private bool ProfilesIsLoadedField;

        private Reader[] ReadersField;

        private Reader[] Readers1Field;

        private bool Readers1IsLoadedField;

        private bool ReadersIsLoadedField;

        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;

        private bool ScheduledAdditionalReadersIsLoadedField;

        private ScheduledMAG[] ScheduledMAGsField;

        private bool ScheduledMAGsIsLoadedField;

        private SecurityGroup SecurityGroupField;

        private SecurityGroup[] SecurityGroupsField;

        private bool SecurityGroupsIsLoadedField;

        private System.Guid UIDField;

        private byte UpdateStatusField;

        private User[] UsersField;

        private User[] Users1Field;

        private bool Users1IsLoadedField;

        private bool UsersIsLoadedField;

        private VideoConfiguration[] VideoConfigurationsField;

        private bool VideoConfigurationsIsLoadedField;

        private WeeklyProgram[] WeeklyProgramsField;

        private bool WeeklyProgramsIsLoadedField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroup[] AccessGroups {
            get {
                return this.AccessGroupsField;
            }
            set {
                this.AccessGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupsIsLoaded {
            get {
                return this.AccessGroupsIsLoadedField;
            }
            set {
                this.AccessGroupsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area[] Areas {
            get {
                return this.AreasField;
            }
            set {
                this.AreasField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area[] Areas1 {
            get {
                return this.Areas1Field;
            }
            set {
                this.Areas1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Areas1IsLoaded {
            get {
                return this.Areas1IsLoadedField;
            }
            set {
                this.Areas1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AreasIsLoaded {
            get {
                return this.AreasIsLoadedField;
            }
            set {
                this.AreasIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders1 {
            get {
                return this.Cardholders1Field;
            }
            set {
                this.Cardholders1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cardholders1IsLoaded {
            get {
                return this.Cardholders1IsLoadedField;
            }
            set {
                this.Cardholders1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller[] Controllers1 {
            get {
                return this.Controllers1Field;
            }
            set {
                this.Controllers1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers1IsLoaded {
            get {
                return this.Controllers1IsLoadedField;
            }
            set {
                this.Controllers1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded {
            get {
                return this.ControllersIsLoadedField;
            }
            set {
                this.ControllersIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DailyProgram[] DailyPrograms {
            get {
                return this.DailyProgramsField;
            }
            set {
                this.DailyProgramsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DailyProgramsIsLoaded {
            get {
                return this.DailyProgramsIsLoadedField;
            }
            set {
                this.DailyProgramsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderDagUIDs {
            get {
                return this.DefaultCardholderDagUIDsField;
            }
            set {
                this.DefaultCardholderDagUIDsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderLagUIDs {
            get {
                return this.DefaultCardholderLagUIDsField;
            }
            set {
                this.DefaultCardholderLagUIDsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefaultCardholderMagUID {
            get {
                return this.DefaultCardholderMagUIDField;
            }
            set {
                this.DefaultCardholderMagUIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Department[] Departments {
            get {
                return this.DepartmentsField;
            }
            set {
                this.DepartmentsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded {
            get {
                return this.DepartmentsIsLoadedField;
            }
            set {
                this.DepartmentsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstWorkDayInWeek {
            get {
                return this.FirstWorkDayInWeekField;
            }
            set {
                this.FirstWorkDayInWeekField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSpecialDays {
            get {
                return this.HasSpecialDaysField;
            }
            set {
                this.HasSpecialDaysField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Holiday[] Holidays {
            get {
                return this.HolidaysField;
            }
            set {
                this.HolidaysField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Holiday[] Holidays1 {
            get {
                return this.Holidays1Field;
            }
            set {
                this.Holidays1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Holidays1IsLoaded {
            get {
                return this.Holidays1IsLoadedField;
            }
            set {
                this.Holidays1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidaysIsLoaded {
            get {
                return this.HolidaysIsLoadedField;
            }
            set {
                this.HolidaysIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup[] InputGroups1 {
            get {
                return this.InputGroups1Field;
            }
            set {
                this.InputGroups1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroups1IsLoaded {
            get {
                return this.InputGroups1IsLoadedField;
            }
            set {
                this.InputGroups1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded {
            get {
                return this.InputGroupsIsLoadedField;
            }
            set {
                this.InputGroupsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input[] Inputs1 {
            get {
                return this.Inputs1Field;
            }
            set {
                this.Inputs1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inputs1IsLoaded {
            get {
                return this.Inputs1IsLoadedField;
            }
            set {
                this.Inputs1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded {
            get {
                return this.InputsIsLoadedField;
            }
            set {
                this.InputsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ManualEvent[] ManualEvents {
            get {
                return this.ManualEventsField;
            }
            set {
                this.ManualEventsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualEventsIsLoaded {
            get {
                return this.ManualEventsIsLoadedField;
            }
            set {
                this.ManualEventsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks1 {
            get {
                return this.Networks1Field;
            }
            set {
                this.Networks1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks1IsLoaded {
            get {
                return this.Networks1IsLoadedField;
            }
            set {
                this.Networks1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Network[] Networks3 {
            get {
                return this.Networks3Field;
            }
            set {
                this.Networks3Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks3IsLoaded {
            get {
                return this.Networks3IsLoadedField;
            }
            set {
                this.Networks3IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs1 {
            get {
                return this.Outputs1Field;
            }
            set {
                this.Outputs1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Outputs1IsLoaded {
            get {
                return this.Outputs1IsLoadedField;
            }
            set {
                this.Outputs1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Profile[] Profiles {
            get {
                return this.ProfilesField;
            }
            set {
                this.ProfilesField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfilesIsLoaded {
            get {
                return this.ProfilesIsLoadedField;
            }
            set {
                this.ProfilesIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Reader[] Readers1 {
            get {
                return this.Readers1Field;
            }
            set {
                this.Readers1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Readers1IsLoaded {
            get {
                return this.Readers1IsLoadedField;
            }
            set {
                this.Readers1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledMAG[] ScheduledMAGs {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityGroupsIsLoaded {
            get {
                return this.SecurityGroupsIsLoadedField;
            }
            set {
                this.SecurityGroupsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID {
            get {
                return this.UIDField;
            }
            set {
                this.UIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus {
            get {
                return this.UpdateStatusField;
            }
            set {
                this.UpdateStatusField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users {
            get {
                return this.UsersField;
            }
            set {
                this.UsersField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public User[] Users1 {
            get {
                return this.Users1Field;
            }
            set {
                this.Users1Field = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Users1IsLoaded {
            get {
                return this.Users1IsLoadedField;
            }
            set {
                this.Users1IsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded {
            get {
                return this.UsersIsLoadedField;
            }
            set {
                this.UsersIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VideoConfiguration[] VideoConfigurations {
            get {
                return this.VideoConfigurationsField;
            }
            set {
                this.VideoConfigurationsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VideoConfigurationsIsLoaded {
            get {
                return this.VideoConfigurationsIsLoadedField;
            }
            set {
                this.VideoConfigurationsIsLoadedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram[] WeeklyPrograms {
            get {
                return this.WeeklyProgramsField;
            }
            set {
                this.WeeklyProgramsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WeeklyProgramsIsLoaded {
            get {
                return this.WeeklyProgramsIsLoadedField;
            }
            set {
                this.WeeklyProgramsIsLoadedField = value;
            }
        }
    }
}
