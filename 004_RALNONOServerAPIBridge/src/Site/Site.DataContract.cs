namespace RALNONO.Server.API.Bridge.Site {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public partial class Site {
        
        private RALNONO.Server.API.Bridge.Site.AccessGroup[] AccessGroupsField;
        
        private bool AccessGroupsIsLoadedField;
        
        private string ApiKeyField;
        
        private RALNONO.Server.API.Bridge.Site.Area[] AreasField;
        
        private RALNONO.Server.API.Bridge.Site.Area[] Areas1Field;
        
        private bool Areas1IsLoadedField;
        
        private bool AreasIsLoadedField;
        
        private int BaudrateField;
        
        private RALNONO.Server.API.Bridge.Site.Cardholder[] CardholdersField;
        
        private RALNONO.Server.API.Bridge.Site.Cardholder[] Cardholders1Field;
        
        private bool Cardholders1IsLoadedField;
        
        private bool CardholdersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.ObjectChangeTracker ChangeTrackerField;
        
        private RALNONO.Server.API.Bridge.Site.Controller[] ControllersField;
        
        private RALNONO.Server.API.Bridge.Site.Controller[] Controllers1Field;
        
        private bool Controllers1IsLoadedField;
        
        private bool ControllersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.DailyProgram[] DailyProgramsField;
        
        private bool DailyProgramsIsLoadedField;
        
        private string DefaultCardholderDagUIDsField;
        
        private string DefaultCardholderLagUIDsField;
        
        private System.Guid DefaultCardholderMagUIDField;
        
        private RALNONO.Server.API.Bridge.Site.Department[] DepartmentsField;
        
        private bool DepartmentsIsLoadedField;
        
        private string DescriptionField;
        
        private string FirstWorkDayInWeekField;
        
        private RALNONO.Server.API.Bridge.Site.GR_Reflex[] GR_ReflexField;
        
        private bool GR_ReflexIsLoadedField;
        
        private bool HasSpecialDaysField;
        
        private RALNONO.Server.API.Bridge.Site.Holiday[] HolidaysField;
        
        private RALNONO.Server.API.Bridge.Site.Holiday[] Holidays1Field;
        
        private bool Holidays1IsLoadedField;
        
        private bool HolidaysIsLoadedField;
        
        private int IDField;
        
        private RALNONO.Server.API.Bridge.Site.InputGroup[] InputGroupsField;
        
        private RALNONO.Server.API.Bridge.Site.InputGroup[] InputGroups1Field;
        
        private bool InputGroups1IsLoadedField;
        
        private bool InputGroupsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.Input[] InputsField;
        
        private RALNONO.Server.API.Bridge.Site.Input[] Inputs1Field;
        
        private bool Inputs1IsLoadedField;
        
        private bool InputsIsLoadedField;
        
        private bool IsPollingField;
        
        private bool IsSharedField;
        
        private RALNONO.Server.API.Bridge.Site.ManualEvent[] ManualEventsField;
        
        private bool ManualEventsIsLoadedField;
        
        private string NameField;
        
        private RALNONO.Server.API.Bridge.Site.Network[] NetworksField;
        
        private RALNONO.Server.API.Bridge.Site.Network[] Networks1Field;
        
        private bool Networks1IsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.Network[] Networks3Field;
        
        private bool Networks3IsLoadedField;
        
        private bool NetworksIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.Output[] OutputsField;
        
        private RALNONO.Server.API.Bridge.Site.Output[] Outputs1Field;
        
        private bool Outputs1IsLoadedField;
        
        private bool OutputsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.Profile[] ProfilesField;
        
        private bool ProfilesIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.Reader[] ReadersField;
        
        private RALNONO.Server.API.Bridge.Site.Reader[] Readers1Field;
        
        private bool Readers1IsLoadedField;
        
        private bool ReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.ScheduledMAG[] ScheduledMAGsField;
        
        private bool ScheduledMAGsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.SecurityGroup SecurityGroupField;
        
        private RALNONO.Server.API.Bridge.Site.SecurityGroup[] SecurityGroupsField;
        
        private bool SecurityGroupsIsLoadedField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private RALNONO.Server.API.Bridge.Site.User[] UsersField;
        
        private RALNONO.Server.API.Bridge.Site.User[] Users1Field;
        
        private bool Users1IsLoadedField;
        
        private bool UsersIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.VideoConfiguration[] VideoConfigurationsField;
        
        private bool VideoConfigurationsIsLoadedField;
        
        private RALNONO.Server.API.Bridge.Site.WeeklyProgram[] WeeklyProgramsField;
        
        private bool WeeklyProgramsIsLoadedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.AccessGroup[] AccessGroups {
            get {
                return this.AccessGroupsField;
            }
            set {
                this.AccessGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupsIsLoaded {
            get {
                return this.AccessGroupsIsLoadedField;
            }
            set {
                this.AccessGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey {
            get {
                return this.ApiKeyField;
            }
            set {
                this.ApiKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Area[] Areas {
            get {
                return this.AreasField;
            }
            set {
                this.AreasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Area[] Areas1 {
            get {
                return this.Areas1Field;
            }
            set {
                this.Areas1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Areas1IsLoaded {
            get {
                return this.Areas1IsLoadedField;
            }
            set {
                this.Areas1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AreasIsLoaded {
            get {
                return this.AreasIsLoadedField;
            }
            set {
                this.AreasIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Baudrate {
            get {
                return this.BaudrateField;
            }
            set {
                this.BaudrateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Cardholder[] Cardholders1 {
            get {
                return this.Cardholders1Field;
            }
            set {
                this.Cardholders1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cardholders1IsLoaded {
            get {
                return this.Cardholders1IsLoadedField;
            }
            set {
                this.Cardholders1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded {
            get {
                return this.CardholdersIsLoadedField;
            }
            set {
                this.CardholdersIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Site.Controller[] Controllers {
            get {
                return this.ControllersField;
            }
            set {
                this.ControllersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Controller[] Controllers1 {
            get {
                return this.Controllers1Field;
            }
            set {
                this.Controllers1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers1IsLoaded {
            get {
                return this.Controllers1IsLoadedField;
            }
            set {
                this.Controllers1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded {
            get {
                return this.ControllersIsLoadedField;
            }
            set {
                this.ControllersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.DailyProgram[] DailyPrograms {
            get {
                return this.DailyProgramsField;
            }
            set {
                this.DailyProgramsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DailyProgramsIsLoaded {
            get {
                return this.DailyProgramsIsLoadedField;
            }
            set {
                this.DailyProgramsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderDagUIDs {
            get {
                return this.DefaultCardholderDagUIDsField;
            }
            set {
                this.DefaultCardholderDagUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderLagUIDs {
            get {
                return this.DefaultCardholderLagUIDsField;
            }
            set {
                this.DefaultCardholderLagUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefaultCardholderMagUID {
            get {
                return this.DefaultCardholderMagUIDField;
            }
            set {
                this.DefaultCardholderMagUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Department[] Departments {
            get {
                return this.DepartmentsField;
            }
            set {
                this.DepartmentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded {
            get {
                return this.DepartmentsIsLoadedField;
            }
            set {
                this.DepartmentsIsLoadedField = value;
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
        public string FirstWorkDayInWeek {
            get {
                return this.FirstWorkDayInWeekField;
            }
            set {
                this.FirstWorkDayInWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.GR_Reflex[] GR_Reflex {
            get {
                return this.GR_ReflexField;
            }
            set {
                this.GR_ReflexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded {
            get {
                return this.GR_ReflexIsLoadedField;
            }
            set {
                this.GR_ReflexIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSpecialDays {
            get {
                return this.HasSpecialDaysField;
            }
            set {
                this.HasSpecialDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Holiday[] Holidays {
            get {
                return this.HolidaysField;
            }
            set {
                this.HolidaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Holiday[] Holidays1 {
            get {
                return this.Holidays1Field;
            }
            set {
                this.Holidays1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Holidays1IsLoaded {
            get {
                return this.Holidays1IsLoadedField;
            }
            set {
                this.Holidays1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidaysIsLoaded {
            get {
                return this.HolidaysIsLoadedField;
            }
            set {
                this.HolidaysIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.InputGroup[] InputGroups {
            get {
                return this.InputGroupsField;
            }
            set {
                this.InputGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.InputGroup[] InputGroups1 {
            get {
                return this.InputGroups1Field;
            }
            set {
                this.InputGroups1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroups1IsLoaded {
            get {
                return this.InputGroups1IsLoadedField;
            }
            set {
                this.InputGroups1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded {
            get {
                return this.InputGroupsIsLoadedField;
            }
            set {
                this.InputGroupsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Input[] Inputs {
            get {
                return this.InputsField;
            }
            set {
                this.InputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Input[] Inputs1 {
            get {
                return this.Inputs1Field;
            }
            set {
                this.Inputs1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inputs1IsLoaded {
            get {
                return this.Inputs1IsLoadedField;
            }
            set {
                this.Inputs1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded {
            get {
                return this.InputsIsLoadedField;
            }
            set {
                this.InputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling {
            get {
                return this.IsPollingField;
            }
            set {
                this.IsPollingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared
        {
            get
            {
                return this.IsSharedField;
            }
            set
            {
                this.IsSharedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ManualEvent[] ManualEvents {
            get {
                return this.ManualEventsField;
            }
            set {
                this.ManualEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualEventsIsLoaded {
            get {
                return this.ManualEventsIsLoadedField;
            }
            set {
                this.ManualEventsIsLoadedField = value;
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
        public RALNONO.Server.API.Bridge.Site.Network[] Networks {
            get {
                return this.NetworksField;
            }
            set {
                this.NetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Network[] Networks1 {
            get {
                return this.Networks1Field;
            }
            set {
                this.Networks1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks1IsLoaded {
            get {
                return this.Networks1IsLoadedField;
            }
            set {
                this.Networks1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Network[] Networks3 {
            get {
                return this.Networks3Field;
            }
            set {
                this.Networks3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks3IsLoaded {
            get {
                return this.Networks3IsLoadedField;
            }
            set {
                this.Networks3IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded {
            get {
                return this.NetworksIsLoadedField;
            }
            set {
                this.NetworksIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Output[] Outputs1 {
            get {
                return this.Outputs1Field;
            }
            set {
                this.Outputs1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Outputs1IsLoaded {
            get {
                return this.Outputs1IsLoadedField;
            }
            set {
                this.Outputs1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded {
            get {
                return this.OutputsIsLoadedField;
            }
            set {
                this.OutputsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Profile[] Profiles {
            get {
                return this.ProfilesField;
            }
            set {
                this.ProfilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfilesIsLoaded {
            get {
                return this.ProfilesIsLoadedField;
            }
            set {
                this.ProfilesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Reader[] Readers {
            get {
                return this.ReadersField;
            }
            set {
                this.ReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.Reader[] Readers1 {
            get {
                return this.Readers1Field;
            }
            set {
                this.Readers1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Readers1IsLoaded {
            get {
                return this.Readers1IsLoadedField;
            }
            set {
                this.Readers1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded {
            get {
                return this.ReadersIsLoadedField;
            }
            set {
                this.ReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ScheduledAdditionalReader[] ScheduledAdditionalReaders {
            get {
                return this.ScheduledAdditionalReadersField;
            }
            set {
                this.ScheduledAdditionalReadersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded {
            get {
                return this.ScheduledAdditionalReadersIsLoadedField;
            }
            set {
                this.ScheduledAdditionalReadersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.ScheduledMAG[] ScheduledMAGs {
            get {
                return this.ScheduledMAGsField;
            }
            set {
                this.ScheduledMAGsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded {
            get {
                return this.ScheduledMAGsIsLoadedField;
            }
            set {
                this.ScheduledMAGsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.SecurityGroup SecurityGroup {
            get {
                return this.SecurityGroupField;
            }
            set {
                this.SecurityGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.SecurityGroup[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityGroupsIsLoaded {
            get {
                return this.SecurityGroupsIsLoadedField;
            }
            set {
                this.SecurityGroupsIsLoadedField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.User[] Users {
            get {
                return this.UsersField;
            }
            set {
                this.UsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.User[] Users1 {
            get {
                return this.Users1Field;
            }
            set {
                this.Users1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Users1IsLoaded {
            get {
                return this.Users1IsLoadedField;
            }
            set {
                this.Users1IsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded {
            get {
                return this.UsersIsLoadedField;
            }
            set {
                this.UsersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.VideoConfiguration[] VideoConfigurations {
            get {
                return this.VideoConfigurationsField;
            }
            set {
                this.VideoConfigurationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VideoConfigurationsIsLoaded {
            get {
                return this.VideoConfigurationsIsLoadedField;
            }
            set {
                this.VideoConfigurationsIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RALNONO.Server.API.Bridge.Site.WeeklyProgram[] WeeklyPrograms {
            get {
                return this.WeeklyProgramsField;
            }
            set {
                this.WeeklyProgramsField = value;
            }
        }
        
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
