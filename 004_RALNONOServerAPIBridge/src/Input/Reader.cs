namespace RALNONO.Server.API.Bridge.Input {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Reader", Namespace="http://schemas.datacontract.org/2004/07/RALNONO.Common.Entities", IsReference=true)]
    public class Reader : object {
        
        private AccessGroupUnit[] AccessGroupUnitsField;
        
        private bool AccessGroupUnitsIsLoadedField;

        private byte ActualLevelField;

        private byte AlarmZoneNumberOrF3Field;

        private System.Nullable<System.Guid> AlarmZoneUIDField;

        private string ApiKeyField;

        private Cardholder[] AreaCardholdersField;

        private bool AreaCardholdersIsLoadedField;
        
        private Output[] AvailableOutputsField;
        
        private BioDevReader BioDevReaderField;
        
        private int BoardingDirectionField;
        
        private byte BoardingFloorField;

        private bool BuzzerOnDoorAlarmField;
        
        private System.Nullable<System.Guid> CameraUIDField;
        
        private CardFormat CardFormatField;

        private System.Guid CardFormatUIDField;

        private Cardholder[] CardholdersField;

        private bool CardholdersIsLoadedField;
        
        private ObjectChangeTracker ChangeTrackerField;
        
        private bool CheckReaderConnectionField;

        private Controller ControllerField;

        private System.Guid ControllerUIDField;
        
        private CrisisLevelScenarios_Readers[] CrisisLevelScenarios_ReadersField;

        private bool CrisisLevelScenarios_ReadersIsLoadedField;
        
        private byte DefaultTransactionCodeField;
        
        private string DescriptionField;
        
        private bool DontCopyParamToRdr34Field;
        
        private bool DontDownloadCardAfterJobField;
        
        private Input DoorAlarmInputField;
        
        private System.Nullable<System.Guid> DoorAlarmInputUIDField;
        
        private Input DoorControlInput1Field;
        
        private System.Nullable<System.Guid> DoorControlInput1UIDField;
        
        private System.Nullable<System.Guid> DoorControlInput2UIDField;
        
        private System.Nullable<System.Guid> DoorRemoteInputUIDField;
        
        private byte DoorTypeField;
        
        private Input DorrControlInput2Field;
        
        private byte EntranceExitDelayOrF2Field;
        
        private Output FirstOutputField;
        
        private System.Nullable<System.Guid> FirstOutputUIDField;
        
        private bool HasBioReaderInDatabaseField;
        
        private bool HasSlavedReaderField;
        
        private bool IgnoreSlaveField;

        private Area InAreaField;

        private System.Nullable<System.Guid> InAreaUIDField;

        private byte InOutTypeField;

        private Input Input4Field;

        private InputGroup InputGroupField;
        
        private bool IsBioReaderField;

        private bool IsByPassRelayField;

        private bool IsDoorFeedBackRequestedField;

        private bool IsDoorRelayStayActivatedField;

        private bool IsEnrollmentReaderField;

        private bool IsFeedbackRequiredField;

        private bool IsIssueReaderField;

        private bool IsMotorizedReaderField;

        private bool IsParkingReaderField;

        private bool IsPinCodeWithoutHashField;

        private bool IsSharedField;

        private bool IsSlaveReaderField;

        private bool IsSoftABPField;

        private byte KeyF1CodeField;

        private LiftLocalReflex[] LiftLocalReflexesField;

        private bool LiftLocalReflexesIsLoadedField;

        private bool Misc3Field;

        private bool Misc4Field;

        private bool Misc5Field;

        private bool Misc6Field;

        private Input MotorizedReaderInputField;

        private System.Nullable<System.Guid> MotorizedReaderInputUIDField;

        private Output MotorizedReaderRelayField;
        
        private System.Nullable<System.Guid> MotorizedReaderRelayUIDField;
        
        private string NameField;
        
        private byte NumOfTrialsBeforeAlarmField;
        
        private short NumberField;
        
        private Area OutAreaField;
        
        private System.Nullable<System.Guid> OutAreaUIDField;
        
        private Output[] OutputsField;
        
        private bool OutputsIsLoadedField;
        
        private System.Guid OwnerSiteUIDField;
        
        private byte PreviousLevelField;
        
        private byte ReaderCrisisLevelField;
        
        private int ReaderFunctionIDsField;
        
        private bool ReaderScenarioField;
        
        private string[] RelatedUIDsField;
        
        private ScheduledAdditionalReader[] ScheduledAdditionalReadersField;
        
        private bool ScheduledAdditionalReadersIsLoadedField;
        
        private Output SecondOutputField;
        
        private System.Nullable<System.Guid> SecondOutputUIDField;
        
        private SecurityLevel SecurityLevel1Field;
        
        private System.Nullable<System.Guid> SecurityLevel1UIDField;
        
        private SecurityLevel SecurityLevel2Field;
        
        private System.Nullable<System.Guid> SecurityLevel2UIDField;
        
        private string SelfControllerNameField;
        
        private string SelfNetworkNameField;
        
        private string SelfRelayNameField;
        
        private string SelfSiteNameField;
        
        private string SelfWeeklyProgramNameField;
        
        private Site SiteField;
        
        private Site[] SitesField;
        
        private bool SitesIsLoadedField;
        
        private string SlaveNameField;
        
        private byte TechnologyTypeField;
        
        private byte TerminalNumberField;
        
        private System.Guid UIDField;
        
        private byte UpdateStatusField;
        
        private int VerificationLocationField;
        
        private int VerificationTypeField;
        
        private WeeklyProgram WeeklyProgramField;
        
        private System.Guid WeeklyProgramUIDField;
        
        private bool WithSharedSitesField;

        private string WrongDataInfoField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessGroupUnit[] AccessGroupUnits {
            get {
                return this.AccessGroupUnitsField;
            }
            set {
                this.AccessGroupUnitsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessGroupUnitsIsLoaded {
            get {
                return this.AccessGroupUnitsIsLoadedField;
            }
            set {
                this.AccessGroupUnitsIsLoadedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ActualLevel {
            get {
                return this.ActualLevelField;
            }
            set {
                this.ActualLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte AlarmZoneNumberOrF3 {
            get {
                return this.AlarmZoneNumberOrF3Field;
            }
            set {
                this.AlarmZoneNumberOrF3Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> AlarmZoneUID {
            get {
                return this.AlarmZoneUIDField;
            }
            set {
                this.AlarmZoneUIDField = value;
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
        public Cardholder[] AreaCardholders {
            get {
                return this.AreaCardholdersField;
            }
            set {
                this.AreaCardholdersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AreaCardholdersIsLoaded {
            get {
                return this.AreaCardholdersIsLoadedField;
            }
            set {
                this.AreaCardholdersIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] AvailableOutputs {
            get {
                return this.AvailableOutputsField;
            }
            set {
                this.AvailableOutputsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BioDevReader BioDevReader {
            get {
                return this.BioDevReaderField;
            }
            set {
                this.BioDevReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BoardingDirection {
            get {
                return this.BoardingDirectionField;
            }
            set {
                this.BoardingDirectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte BoardingFloor {
            get {
                return this.BoardingFloorField;
            }
            set {
                this.BoardingFloorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BuzzerOnDoorAlarm {
            get {
                return this.BuzzerOnDoorAlarmField;
            }
            set {
                this.BuzzerOnDoorAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> CameraUID {
            get {
                return this.CameraUIDField;
            }
            set {
                this.CameraUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardFormat CardFormat {
            get {
                return this.CardFormatField;
            }
            set {
                this.CardFormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CardFormatUID {
            get {
                return this.CardFormatUIDField;
            }
            set {
                this.CardFormatUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cardholder[] Cardholders {
            get {
                return this.CardholdersField;
            }
            set {
                this.CardholdersField = value;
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
        public ObjectChangeTracker ChangeTracker {
            get {
                return this.ChangeTrackerField;
            }
            set {
                this.ChangeTrackerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckReaderConnection {
            get {
                return this.CheckReaderConnectionField;
            }
            set {
                this.CheckReaderConnectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Controller Controller {
            get {
                return this.ControllerField;
            }
            set {
                this.ControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ControllerUID {
            get {
                return this.ControllerUIDField;
            }
            set {
                this.ControllerUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CrisisLevelScenarios_Readers[] CrisisLevelScenarios_Readers {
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
        public byte DefaultTransactionCode {
            get {
                return this.DefaultTransactionCodeField;
            }
            set {
                this.DefaultTransactionCodeField = value;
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
        public bool DontCopyParamToRdr34 {
            get {
                return this.DontCopyParamToRdr34Field;
            }
            set {
                this.DontCopyParamToRdr34Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DontDownloadCardAfterJob {
            get {
                return this.DontDownloadCardAfterJobField;
            }
            set {
                this.DontDownloadCardAfterJobField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input DoorAlarmInput {
            get {
                return this.DoorAlarmInputField;
            }
            set {
                this.DoorAlarmInputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorAlarmInputUID {
            get {
                return this.DoorAlarmInputUIDField;
            }
            set {
                this.DoorAlarmInputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input DoorControlInput1 {
            get {
                return this.DoorControlInput1Field;
            }
            set {
                this.DoorControlInput1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorControlInput1UID {
            get {
                return this.DoorControlInput1UIDField;
            }
            set {
                this.DoorControlInput1UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorControlInput2UID {
            get {
                return this.DoorControlInput2UIDField;
            }
            set {
                this.DoorControlInput2UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> DoorRemoteInputUID {
            get {
                return this.DoorRemoteInputUIDField;
            }
            set {
                this.DoorRemoteInputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte DoorType {
            get {
                return this.DoorTypeField;
            }
            set {
                this.DoorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input DorrControlInput2 {
            get {
                return this.DorrControlInput2Field;
            }
            set {
                this.DorrControlInput2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte EntranceExitDelayOrF2 {
            get {
                return this.EntranceExitDelayOrF2Field;
            }
            set {
                this.EntranceExitDelayOrF2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output FirstOutput {
            get {
                return this.FirstOutputField;
            }
            set {
                this.FirstOutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> FirstOutputUID {
            get {
                return this.FirstOutputUIDField;
            }
            set {
                this.FirstOutputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBioReaderInDatabase {
            get {
                return this.HasBioReaderInDatabaseField;
            }
            set {
                this.HasBioReaderInDatabaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasSlavedReader {
            get {
                return this.HasSlavedReaderField;
            }
            set {
                this.HasSlavedReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreSlave {
            get {
                return this.IgnoreSlaveField;
            }
            set {
                this.IgnoreSlaveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area InArea {
            get {
                return this.InAreaField;
            }
            set {
                this.InAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> InAreaUID {
            get {
                return this.InAreaUIDField;
            }
            set {
                this.InAreaUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte InOutType {
            get {
                return this.InOutTypeField;
            }
            set {
                this.InOutTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input Input4 {
            get {
                return this.Input4Field;
            }
            set {
                this.Input4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InputGroup InputGroup {
            get {
                return this.InputGroupField;
            }
            set {
                this.InputGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBioReader {
            get {
                return this.IsBioReaderField;
            }
            set {
                this.IsBioReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsByPassRelay {
            get {
                return this.IsByPassRelayField;
            }
            set {
                this.IsByPassRelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorFeedBackRequested {
            get {
                return this.IsDoorFeedBackRequestedField;
            }
            set {
                this.IsDoorFeedBackRequestedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDoorRelayStayActivated {
            get {
                return this.IsDoorRelayStayActivatedField;
            }
            set {
                this.IsDoorRelayStayActivatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnrollmentReader {
            get {
                return this.IsEnrollmentReaderField;
            }
            set {
                this.IsEnrollmentReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsFeedbackRequired {
            get {
                return this.IsFeedbackRequiredField;
            }
            set {
                this.IsFeedbackRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIssueReader {
            get {
                return this.IsIssueReaderField;
            }
            set {
                this.IsIssueReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMotorizedReader {
            get {
                return this.IsMotorizedReaderField;
            }
            set {
                this.IsMotorizedReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsParkingReader {
            get {
                return this.IsParkingReaderField;
            }
            set {
                this.IsParkingReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPinCodeWithoutHash {
            get {
                return this.IsPinCodeWithoutHashField;
            }
            set {
                this.IsPinCodeWithoutHashField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsShared {
            get {
                return this.IsSharedField;
            }
            set {
                this.IsSharedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSlaveReader {
            get {
                return this.IsSlaveReaderField;
            }
            set {
                this.IsSlaveReaderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSoftABP {
            get {
                return this.IsSoftABPField;
            }
            set {
                this.IsSoftABPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte KeyF1Code {
            get {
                return this.KeyF1CodeField;
            }
            set {
                this.KeyF1CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LiftLocalReflex[] LiftLocalReflexes {
            get {
                return this.LiftLocalReflexesField;
            }
            set {
                this.LiftLocalReflexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LiftLocalReflexesIsLoaded {
            get {
                return this.LiftLocalReflexesIsLoadedField;
            }
            set {
                this.LiftLocalReflexesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc3 {
            get {
                return this.Misc3Field;
            }
            set {
                this.Misc3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc4 {
            get {
                return this.Misc4Field;
            }
            set {
                this.Misc4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc5 {
            get {
                return this.Misc5Field;
            }
            set {
                this.Misc5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Misc6 {
            get {
                return this.Misc6Field;
            }
            set {
                this.Misc6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Input MotorizedReaderInput {
            get {
                return this.MotorizedReaderInputField;
            }
            set {
                this.MotorizedReaderInputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MotorizedReaderInputUID {
            get {
                return this.MotorizedReaderInputUIDField;
            }
            set {
                this.MotorizedReaderInputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output MotorizedReaderRelay {
            get {
                return this.MotorizedReaderRelayField;
            }
            set {
                this.MotorizedReaderRelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> MotorizedReaderRelayUID {
            get {
                return this.MotorizedReaderRelayUIDField;
            }
            set {
                this.MotorizedReaderRelayUIDField = value;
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
        public byte NumOfTrialsBeforeAlarm {
            get {
                return this.NumOfTrialsBeforeAlarmField;
            }
            set {
                this.NumOfTrialsBeforeAlarmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Area OutArea {
            get {
                return this.OutAreaField;
            }
            set {
                this.OutAreaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OutAreaUID {
            get {
                return this.OutAreaUIDField;
            }
            set {
                this.OutAreaUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Output[] Outputs {
            get {
                return this.OutputsField;
            }
            set {
                this.OutputsField = value;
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
        public System.Guid OwnerSiteUID {
            get {
                return this.OwnerSiteUIDField;
            }
            set {
                this.OwnerSiteUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte PreviousLevel {
            get {
                return this.PreviousLevelField;
            }
            set {
                this.PreviousLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte ReaderCrisisLevel {
            get {
                return this.ReaderCrisisLevelField;
            }
            set {
                this.ReaderCrisisLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReaderFunctionIDs {
            get {
                return this.ReaderFunctionIDsField;
            }
            set {
                this.ReaderFunctionIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReaderScenario {
            get {
                return this.ReaderScenarioField;
            }
            set {
                this.ReaderScenarioField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] RelatedUIDs {
            get {
                return this.RelatedUIDsField;
            }
            set {
                this.RelatedUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScheduledAdditionalReader[] ScheduledAdditionalReaders {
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
        public Output SecondOutput {
            get {
                return this.SecondOutputField;
            }
            set {
                this.SecondOutputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecondOutputUID {
            get {
                return this.SecondOutputUIDField;
            }
            set {
                this.SecondOutputUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityLevel SecurityLevel1 {
            get {
                return this.SecurityLevel1Field;
            }
            set {
                this.SecurityLevel1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityLevel1UID {
            get {
                return this.SecurityLevel1UIDField;
            }
            set {
                this.SecurityLevel1UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SecurityLevel SecurityLevel2 {
            get {
                return this.SecurityLevel2Field;
            }
            set {
                this.SecurityLevel2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> SecurityLevel2UID {
            get {
                return this.SecurityLevel2UIDField;
            }
            set {
                this.SecurityLevel2UIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfControllerName {
            get {
                return this.SelfControllerNameField;
            }
            set {
                this.SelfControllerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfNetworkName {
            get {
                return this.SelfNetworkNameField;
            }
            set {
                this.SelfNetworkNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfRelayName {
            get {
                return this.SelfRelayNameField;
            }
            set {
                this.SelfRelayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfSiteName {
            get {
                return this.SelfSiteNameField;
            }
            set {
                this.SelfSiteNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfWeeklyProgramName {
            get {
                return this.SelfWeeklyProgramNameField;
            }
            set {
                this.SelfWeeklyProgramNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Site[] Sites {
            get {
                return this.SitesField;
            }
            set {
                this.SitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesIsLoaded {
            get {
                return this.SitesIsLoadedField;
            }
            set {
                this.SitesIsLoadedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlaveName {
            get {
                return this.SlaveNameField;
            }
            set {
                this.SlaveNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TechnologyType {
            get {
                return this.TechnologyTypeField;
            }
            set {
                this.TechnologyTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte TerminalNumber {
            get {
                return this.TerminalNumberField;
            }
            set {
                this.TerminalNumberField = value;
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
        public int VerificationLocation {
            get {
                return this.VerificationLocationField;
            }
            set {
                this.VerificationLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VerificationType {
            get {
                return this.VerificationTypeField;
            }
            set {
                this.VerificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WeeklyProgram WeeklyProgram {
            get {
                return this.WeeklyProgramField;
            }
            set {
                this.WeeklyProgramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WeeklyProgramUID {
            get {
                return this.WeeklyProgramUIDField;
            }
            set {
                this.WeeklyProgramUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithSharedSites {
            get {
                return this.WithSharedSitesField;
            }
            set {
                this.WithSharedSitesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WrongDataInfo {
            get {
                return this.WrongDataInfoField;
            }
            set {
                this.WrongDataInfoField = value;
            }
        }
    }
}
