namespace RALNONO.Server.API.Bridge.Cardholders {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Site
    {
        private System.Collections.Generic.List<AccessGroup> AccessGroupsField;
        private bool AccessGroupsIsLoadedField;
        private string ApiKeyField;
        private System.Collections.Generic.List<Area> AreasField;
        private System.Collections.Generic.List<Area> Areas1Field;
        private bool Areas1IsLoadedField;
        private bool AreasIsLoadedField;
        private int BaudrateField;
        private System.Collections.Generic.List<Cardholder> CardholdersField;
        private System.Collections.Generic.List<Cardholder> Cardholders1Field;
        private bool Cardholders1IsLoadedField;
        private bool CardholdersIsLoadedField;
        private ObjectChangeTracker ChangeTrackerField;
        private System.Collections.Generic.List<Controller> ControllersField;
        private System.Collections.Generic.List<Controller> Controllers1Field;
        private bool Controllers1IsLoadedField;
        private bool ControllersIsLoadedField;
        private System.Collections.Generic.List<DailyProgram> DailyProgramsField;
        private bool DailyProgramsIsLoadedField;
        private string DefaultCardholderDagUIDsField;
        private string DefaultCardholderLagUIDsField;
        private System.Guid DefaultCardholderMagUIDField;
        private System.Collections.Generic.List<Department> DepartmentsField;
        private bool DepartmentsIsLoadedField;
        private string DescriptionField;
        private string FirstWorkDayInWeekField;
        private System.Collections.Generic.List<GR_Reflex> GR_ReflexField;
        private bool GR_ReflexIsLoadedField;
        private bool HasSpecialDaysField;
        private System.Collections.Generic.List<Holiday> HolidaysField;
        private System.Collections.Generic.List<Holiday> Holidays1Field;
        private bool Holidays1IsLoadedField;
        private bool HolidaysIsLoadedField;
        private int IDField;
        private System.Collections.Generic.List<InputGroup> InputGroupsField;
        private System.Collections.Generic.List<InputGroup> InputGroups1Field;
        private bool InputGroups1IsLoadedField;
        private bool InputGroupsIsLoadedField;
        private System.Collections.Generic.List<Input> InputsField;
        private System.Collections.Generic.List<Input> Inputs1Field;
        private bool Inputs1IsLoadedField;
        private bool InputsIsLoadedField;
        private bool IsPollingField;
        private bool IsSharedField;
        private System.Collections.Generic.List<ManualEvent> ManualEventsField;
        private bool ManualEventsIsLoadedField;
        private string NameField;
        private System.Collections.Generic.List<Network> NetworksField;
        private System.Collections.Generic.List<Network> Networks1Field;
        private bool Networks1IsLoadedField;
        private System.Collections.Generic.List<Network> Networks3Field;
        private bool Networks3IsLoadedField;
        private bool NetworksIsLoadedField;
        private System.Collections.Generic.List<Output> OutputsField;
        private System.Collections.Generic.List<Output> Outputs1Field;
        private bool Outputs1IsLoadedField;
        private bool OutputsIsLoadedField;
        private System.Collections.Generic.List<Profile> ProfilesField;
        private bool ProfilesIsLoadedField;
        private System.Collections.Generic.List<Reader> ReadersField;
        private System.Collections.Generic.List<Reader> Readers1Field;
        private bool Readers1IsLoadedField;
        private bool ReadersIsLoadedField;
        private System.Collections.Generic.List<ScheduledAdditionalReader> ScheduledAdditionalReadersField;
        private bool ScheduledAdditionalReadersIsLoadedField;
        private System.Collections.Generic.List<ScheduledMAG> ScheduledMAGsField;
        private bool ScheduledMAGsIsLoadedField;
        private SecurityGroup SecurityGroupField;
        private System.Collections.Generic.List<SecurityGroup> SecurityGroupsField;
        private bool SecurityGroupsIsLoadedField;
        private System.Guid UIDField;
        private byte UpdateStatusField;
        private System.Collections.Generic.List<User> UsersField;
        private System.Collections.Generic.List<User> Users1Field;
        private bool Users1IsLoadedField;
        private bool UsersIsLoadedField;
        private System.Collections.Generic.List<VideoConfiguration> VideoConfigurationsField;
        private bool VideoConfigurationsIsLoadedField;
        private System.Collections.Generic.List<WeeklyProgram> WeeklyProgramsField;
        private bool WeeklyProgramsIsLoadedField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AccessGroup> AccessGroups
        {
            get { return this.AccessGroupsField; }
            set { this.AccessGroupsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupsIsLoaded
        {
            get { return this.AccessGroupsIsLoadedField; }
            set { this.AccessGroupsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiKey
        {
            get { return this.ApiKeyField; }
            set { this.ApiKeyField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Area> Areas
        {
            get { return this.AreasField; }
            set { this.AreasField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Area> Areas1
        {
            get { return this.Areas1Field; }
            set { this.Areas1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Areas1IsLoaded
        {
            get { return this.Areas1IsLoadedField; }
            set { this.Areas1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AreasIsLoaded
        {
            get { return this.AreasIsLoadedField; }
            set { this.AreasIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Baudrate
        {
            get { return this.BaudrateField; }
            set { this.BaudrateField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cardholder> Cardholders
        {
            get { return this.CardholdersField; }
            set { this.CardholdersField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cardholder> Cardholders1
        {
            get { return this.Cardholders1Field; }
            set { this.Cardholders1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Cardholders1IsLoaded
        {
            get { return this.Cardholders1IsLoadedField; }
            set { this.Cardholders1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CardholdersIsLoaded
        {
            get { return this.CardholdersIsLoadedField; }
            set { this.CardholdersIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get { return this.ChangeTrackerField; }
            set { this.ChangeTrackerField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controller> Controllers
        {
            get { return this.ControllersField; }
            set { this.ControllersField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Controller> Controllers1
        {
            get { return this.Controllers1Field; }
            set { this.Controllers1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Controllers1IsLoaded
        {
            get { return this.Controllers1IsLoadedField; }
            set { this.Controllers1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ControllersIsLoaded
        {
            get { return this.ControllersIsLoadedField; }
            set { this.ControllersIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<DailyProgram> DailyPrograms
        {
            get { return this.DailyProgramsField; }
            set { this.DailyProgramsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DailyProgramsIsLoaded
        {
            get { return this.DailyProgramsIsLoadedField; }
            set { this.DailyProgramsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderDagUIDs
        {
            get { return this.DefaultCardholderDagUIDsField; }
            set { this.DefaultCardholderDagUIDsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCardholderLagUIDs
        {
            get { return this.DefaultCardholderLagUIDsField; }
            set { this.DefaultCardholderLagUIDsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefaultCardholderMagUID
        {
            get { return this.DefaultCardholderMagUIDField; }
            set { this.DefaultCardholderMagUIDField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Department> Departments
        {
            get { return this.DepartmentsField; }
            set { this.DepartmentsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepartmentsIsLoaded
        {
            get { return this.DepartmentsIsLoadedField; }
            set { this.DepartmentsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstWorkDayInWeek
        {
            get { return this.FirstWorkDayInWeekField; }
            set { this.FirstWorkDayInWeekField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<GR_Reflex> GR_Reflex
        {
            get { return this.GR_ReflexField; }
            set { this.GR_ReflexField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GR_ReflexIsLoaded
        {
            get { return this.GR_ReflexIsLoadedField; }
            set { this.GR_ReflexIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSpecialDays
        {
            get { return this.HasSpecialDaysField; }
            set { this.HasSpecialDaysField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Holiday> Holidays
        {
            get { return this.HolidaysField; }
            set { this.HolidaysField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Holiday> Holidays1
        {
            get { return this.Holidays1Field; }
            set { this.Holidays1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Holidays1IsLoaded
        {
            get { return this.Holidays1IsLoadedField; }
            set { this.Holidays1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HolidaysIsLoaded
        {
            get { return this.HolidaysIsLoadedField; }
            set { this.HolidaysIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get { return this.IDField; }
            set { this.IDField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<InputGroup> InputGroups
        {
            get { return this.InputGroupsField; }
            set { this.InputGroupsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<InputGroup> InputGroups1
        {
            get { return this.InputGroups1Field; }
            set { this.InputGroups1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroups1IsLoaded
        {
            get { return this.InputGroups1IsLoadedField; }
            set { this.InputGroups1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputGroupsIsLoaded
        {
            get { return this.InputGroupsIsLoadedField; }
            set { this.InputGroupsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Input> Inputs
        {
            get { return this.InputsField; }
            set { this.InputsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Input> Inputs1
        {
            get { return this.Inputs1Field; }
            set { this.Inputs1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inputs1IsLoaded
        {
            get { return this.Inputs1IsLoadedField; }
            set { this.Inputs1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InputsIsLoaded
        {
            get { return this.InputsIsLoadedField; }
            set { this.InputsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPolling
        {
            get { return this.IsPollingField; }
            set { this.IsPollingField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared
        {
            get { return this.IsSharedField; }
            set { this.IsSharedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ManualEvent> ManualEvents
        {
            get { return this.ManualEventsField; }
            set { this.ManualEventsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualEventsIsLoaded
        {
            get { return this.ManualEventsIsLoadedField; }
            set { this.ManualEventsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Network> Networks
        {
            get { return this.NetworksField; }
            set { this.NetworksField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Network> Networks1
        {
            get { return this.Networks1Field; }
            set { this.Networks1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks1IsLoaded
        {
            get { return this.Networks1IsLoadedField; }
            set { this.Networks1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Network> Networks3
        {
            get { return this.Networks3Field; }
            set { this.Networks3Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Networks3IsLoaded
        {
            get { return this.Networks3IsLoadedField; }
            set { this.Networks3IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworksIsLoaded
        {
            get { return this.NetworksIsLoadedField; }
            set { this.NetworksIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Output> Outputs
        {
            get { return this.OutputsField; }
            set { this.OutputsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Output> Outputs1
        {
            get { return this.Outputs1Field; }
            set { this.Outputs1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Outputs1IsLoaded
        {
            get { return this.Outputs1IsLoadedField; }
            set { this.Outputs1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OutputsIsLoaded
        {
            get { return this.OutputsIsLoadedField; }
            set { this.OutputsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Profile> Profiles
        {
            get { return this.ProfilesField; }
            set { this.ProfilesField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfilesIsLoaded
        {
            get { return this.ProfilesIsLoadedField; }
            set { this.ProfilesIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> Readers
        {
            get { return this.ReadersField; }
            set { this.ReadersField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Reader> Readers1
        {
            get { return this.Readers1Field; }
            set { this.Readers1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Readers1IsLoaded
        {
            get { return this.Readers1IsLoadedField; }
            set { this.Readers1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadersIsLoaded
        {
            get { return this.ReadersIsLoadedField; }
            set { this.ReadersIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ScheduledAdditionalReader> ScheduledAdditionalReaders
        {
            get { return this.ScheduledAdditionalReadersField; }
            set { this.ScheduledAdditionalReadersField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledAdditionalReadersIsLoaded
        {
            get { return this.ScheduledAdditionalReadersIsLoadedField; }
            set { this.ScheduledAdditionalReadersIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ScheduledMAG> ScheduledMAGs
        {
            get { return this.ScheduledMAGsField; }
            set { this.ScheduledMAGsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduledMAGsIsLoaded
        {
            get { return this.ScheduledMAGsIsLoadedField; }
            set { this.ScheduledMAGsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityGroup SecurityGroup
        {
            get { return this.SecurityGroupField; }
            set { this.SecurityGroupField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<SecurityGroup> SecurityGroups
        {
            get { return this.SecurityGroupsField; }
            set { this.SecurityGroupsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SecurityGroupsIsLoaded
        {
            get { return this.SecurityGroupsIsLoadedField; }
            set { this.SecurityGroupsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get { return this.UIDField; }
            set { this.UIDField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte UpdateStatus
        {
            get { return this.UpdateStatusField; }
            set { this.UpdateStatusField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User> Users
        {
            get { return this.UsersField; }
            set { this.UsersField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<User> Users1
        {
            get { return this.Users1Field; }
            set { this.Users1Field = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Users1IsLoaded
        {
            get { return this.Users1IsLoadedField; }
            set { this.Users1IsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsersIsLoaded
        {
            get { return this.UsersIsLoadedField; }
            set { this.UsersIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<VideoConfiguration> VideoConfigurations
        {
            get { return this.VideoConfigurationsField; }
            set { this.VideoConfigurationsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VideoConfigurationsIsLoaded
        {
            get { return this.VideoConfigurationsIsLoadedField; }
            set { this.VideoConfigurationsIsLoadedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<WeeklyProgram> WeeklyPrograms
        {
            get { return this.WeeklyProgramsField; }
            set { this.WeeklyProgramsField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WeeklyProgramsIsLoaded
        {
            get { return this.WeeklyProgramsIsLoadedField; }
            set { this.WeeklyProgramsIsLoadedField = value; }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BioTemplate", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class BioTemplate
    {
        private System.Nullable<byte> AdminLevelField;
        private System.Nullable<byte> BioContentField;
        private System.Nullable<byte> BioIndexField;
        private Cardholder CardholderField;
        private System.Nullable<System.Guid> CardholderUIDField;
        private ObjectChangeTracker ChangeTrackerField;
        private byte[] CorrambField;
        private string DescriptionField;
        private System.Nullable<byte> DuressFingerField;
        private System.Nullable<byte> EnrollementReaderField;
        private System.Nullable<byte> FingerField;
        private byte[] FingerPrintImageField;
        private byte[] IhcoreField;
        private byte[] InphaseField;
        private System.Nullable<bool> IsDeletedField;
        private byte[] IvcoreField;
        private string NameField;
        private byte[] NoiseLevelField;
        private System.Nullable<long> OwnerField;
        private System.Nullable<long> PasswordField;
        private System.Nullable<byte> QuantityField;
        private System.Nullable<byte> ScheduleField;
        private string SecurityLevelField;
        private System.Nullable<byte> SecurityThresholdField;
        private System.Nullable<byte> SensorVersionField;
        private System.Nullable<byte> TempXoffsetField;
        private System.Nullable<byte> TempYoffsetField;
        private System.Nullable<long> TemplateIDField;
        private System.Nullable<byte> TemplateVersionField;
        private System.Guid UIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> AdminLevel
        {
            get { return this.AdminLevelField; }
            set { this.AdminLevelField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioContent
        {
            get { return this.BioContentField; }
            set { this.BioContentField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> BioIndex
        {
            get { return this.BioIndexField; }
            set { this.BioIndexField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder Cardholder
        {
            get { return this.CardholderField; }
            set { this.CardholderField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CardholderUID
        {
            get { return this.CardholderUIDField; }
            set { this.CardholderUIDField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get { return this.ChangeTrackerField; }
            set { this.ChangeTrackerField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Corramb
        {
            get { return this.CorrambField; }
            set { this.CorrambField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get { return this.DescriptionField; }
            set { this.DescriptionField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> DuressFinger
        {
            get { return this.DuressFingerField; }
            set { this.DuressFingerField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> EnrollementReader
        {
            get { return this.EnrollementReaderField; }
            set { this.EnrollementReaderField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Finger
        {
            get { return this.FingerField; }
            set { this.FingerField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FingerPrintImage
        {
            get { return this.FingerPrintImageField; }
            set { this.FingerPrintImageField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ihcore
        {
            get { return this.IhcoreField; }
            set { this.IhcoreField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Inphase
        {
            get { return this.InphaseField; }
            set { this.InphaseField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsDeleted
        {
            get { return this.IsDeletedField; }
            set { this.IsDeletedField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Ivcore
        {
            get { return this.IvcoreField; }
            set { this.IvcoreField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get { return this.NameField; }
            set { this.NameField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] NoiseLevel
        {
            get { return this.NoiseLevelField; }
            set { this.NoiseLevelField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Owner
        {
            get { return this.OwnerField; }
            set { this.OwnerField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Password
        {
            get { return this.PasswordField; }
            set { this.PasswordField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Quantity
        {
            get { return this.QuantityField; }
            set { this.QuantityField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> Schedule
        {
            get { return this.ScheduleField; }
            set { this.ScheduleField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecurityLevel
        {
            get { return this.SecurityLevelField; }
            set { this.SecurityLevelField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SecurityThreshold
        {
            get { return this.SecurityThresholdField; }
            set { this.SecurityThresholdField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> SensorVersion
        {
            get { return this.SensorVersionField; }
            set { this.SensorVersionField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempXoffset
        {
            get { return this.TempXoffsetField; }
            set { this.TempXoffsetField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TempYoffset
        {
            get { return this.TempYoffsetField; }
            set { this.TempYoffsetField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TemplateID
        {
            get { return this.TemplateIDField; }
            set { this.TemplateIDField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> TemplateVersion
        {
            get { return this.TemplateVersionField; }
            set { this.TemplateVersionField = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UID
        {
            get { return this.UIDField; }
            set { this.UIDField = value; }
        }
    }
}
